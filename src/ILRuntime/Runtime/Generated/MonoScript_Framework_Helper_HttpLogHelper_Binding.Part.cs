/*
 * Lets interpreted hot-fix code call the static HttpLogHelper.reqHttpLog through a stack binding.
 * It reads the arguments from the top slot downward, converts each to its parameter type and frees
 * its slot, then calls the real method with them in declared order.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_Framework_Helper_HttpLogHelper_Binding
    {
        /// <summary>
        /// Five arguments, the last one on top; the call returns nothing, so all five slots are dropped.
        /// </summary>
        static StackObject* reqHttpLog_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The first argument, tag, sits five slots below the top; the interpreter resumes here
            // with no value pushed.
            StackObject* __ret = ILIntepreter.Minus(__esp, 5);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @extra = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Int32 @code = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            // CheckCLRTypes adapts the slot's value to ELogType before the cast.
            MonoScript.Framework.Helper.ELogType @logType = (MonoScript.Framework.Helper.ELogType)typeof(MonoScript.Framework.Helper.ELogType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            System.String @content = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 5);
            System.String @tag = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The arguments go back in declared order, the reverse of the order they were read; if
            // reqHttpLog throws, every argument slot is already freed.
            MonoScript.Framework.Helper.HttpLogHelper.reqHttpLog(@tag, @content, @logType, @code, @extra);

            return __ret;
        }
    }
}
