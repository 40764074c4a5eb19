/*
 * Gives interpreted code read and write access to the static flag Define.IsILRuntime. GameLoading
 * reads this flag to decide whether to build an ILRuntime domain. The o parameter is ignored
 * because the field is static.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Model_Define_Binding
    {
        static StackObject* CopyToStack_IsILRuntime_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Boolean result_of_this_method = global::Model.Define.IsILRuntime;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Writes the global flag, so a change here also affects later Mono code that reads
        /// Define.IsILRuntime.
        /// </summary>
        static StackObject* AssignFromStack_IsILRuntime_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Boolean @IsILRuntime = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::Model.Define.IsILRuntime = @IsILRuntime;
            return ptr_of_this_method;
        }
    }
}
