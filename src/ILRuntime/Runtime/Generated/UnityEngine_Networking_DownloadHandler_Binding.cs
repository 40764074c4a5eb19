/*
 * Redirects interpreted reads of the DownloadHandler data and text properties to the native
 * getters. Register finds each property's get accessor by its method name with an empty parameter
 * list and binds it to a redirect. Each redirect converts the single instance slot at the top of
 * the interpreter stack, frees it, reads the property, and pushes the result into that same slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class UnityEngine_Networking_DownloadHandler_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(UnityEngine.Networking.DownloadHandler);
            args = new Type[]{};
            // get_data is the compiler-generated accessor for the data property. The empty args
            // array matches its parameterless signature.
            method = type.GetMethod("get_data", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_data_0);
            args = new Type[]{};
            method = type.GetMethod("get_text", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_text_1);

        }


        static unsafe StackObject* get_data_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // An instance getter takes only this from the stack, so the return slot and the
            // instance slot are both esp-1. The result overwrites the instance.
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.DownloadHandler instance_of_this_method = (UnityEngine.Networking.DownloadHandler)typeof(UnityEngine.Networking.DownloadHandler).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The byte array returned by data is pushed as an object reference.
            var result_of_this_method = instance_of_this_method.data;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static unsafe StackObject* get_text_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            UnityEngine.Networking.DownloadHandler instance_of_this_method = (UnityEngine.Networking.DownloadHandler)typeof(UnityEngine.Networking.DownloadHandler).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // The string returned by text is pushed the same way as data, reusing the instance's
            // slot.
            var result_of_this_method = instance_of_this_method.text;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
