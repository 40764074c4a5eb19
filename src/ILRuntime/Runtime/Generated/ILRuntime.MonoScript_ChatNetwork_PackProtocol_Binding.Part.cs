/*
 * Bridges the static PackProtocol.decodeHasSynSeq to interpreted code. The sbyte argument is
 * popped and converted, and the method's result is pushed in its place.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_ChatNetwork_PackProtocol_Binding
    {
        static StackObject* decodeHasSynSeq_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // One argument and no instance, so the result overwrites the argument's slot at esp-1.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.SByte @maskByte = (System.SByte)typeof(System.SByte).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = global::MonoScript.ChatNetwork.PackProtocol.decodeHasSynSeq(@maskByte);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
