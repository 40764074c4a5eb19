/*
 * Bridges interpreted calls to ChatSessionManager.Send. The method reads three arguments and the
 * instance off the interpreter stack and frees each slot. It calls the Mono method with the
 * arguments in declared order. Because Send returns nothing, the consumed slots are given back.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_ChatNetwork_ChatSessionManager_Binding
    {
        /// <summary>
        /// Send(int, byte[], int): the instance is at esp-4 and the arguments above it, session_id on top.
        /// </summary>
        static StackObject* Send_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Four slots are consumed (instance plus three arguments), so __ret marks where the
            // caller's stack resumes; no value is pushed for a void method.
            StackObject* __ret = ILIntepreter.Minus(__esp, 4);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int32 @session_id = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Each slot is freed after being read so the managed object it held is released from
            // __mStack.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.Byte[] @msg = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            System.Int32 @nCmd = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 4);
            global::MonoScript.ChatNetwork.ChatSessionManager instance_of_this_method = (global::MonoScript.ChatNetwork.ChatSessionManager)typeof(global::MonoScript.ChatNetwork.ChatSessionManager).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The reads went top-down, but the call restores declared order: nCmd from esp-3, msg
            // from esp-2 and session_id from esp-1.
            instance_of_this_method.Send(@nCmd, @msg, @session_id);

            return __ret;
        }
    }
}
