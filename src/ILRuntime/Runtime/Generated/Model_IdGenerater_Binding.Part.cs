/*
 * Exposes the static IdGenerater.GenerateId to interpreted code.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Model_IdGenerater_Binding
    {
        static StackObject* GenerateId_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // No instance and no arguments, so nothing is popped; the new id is pushed at esp
            // itself, growing the stack by one.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            var result_of_this_method = global::Model.IdGenerater.GenerateId();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
