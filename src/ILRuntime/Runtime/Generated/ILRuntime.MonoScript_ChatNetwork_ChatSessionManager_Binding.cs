/*
 * Routes script calls on ChatSessionManager to host handlers. Register looks up Send by its exact
 * signature and the parameterless constructor, then binds them to Send_0 and Ctor_0.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_ChatNetwork_ChatSessionManager_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate sendRedirect;
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate ctorRedirect;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MonoScript.ChatNetwork.ChatSessionManager);
            // Send matches only with the parameter list (int, byte[], int), so an overload with
            // any other parameters is not redirected.
            args = new Type[]{typeof(System.Int32), typeof(byte[]), typeof(System.Int32)};
            method = type.GetMethod("Send", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Send_0);
            args = new Type[]{};
            // GetConstructor with an empty array selects the parameterless constructor, and script
            // uses of new ChatSessionManager() go to Ctor_0.
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }


        /// <summary>
        /// A parameterless constructor has nothing on the stack, so Minus(__esp, 0) makes the
        /// return slot the current top. The new object is pushed there, which grows the stack by
        /// one slot.
        /// </summary>
        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);
            var result_of_this_method = new global::MonoScript.ChatNetwork.ChatSessionManager();
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
