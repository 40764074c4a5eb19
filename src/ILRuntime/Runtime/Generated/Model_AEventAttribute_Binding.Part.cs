/*
 * Exposes the Type property of AEventAttribute to interpreted code. The instance is popped and
 * converted, and the property's value is pushed in the same slot.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Model_AEventAttribute_Binding
    {
        static StackObject* get_Type_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // A getter has only the instance on the stack, so the result replaces it at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::Model.AEventAttribute instance_of_this_method = (global::Model.AEventAttribute)typeof(global::Model.AEventAttribute).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.Type;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
