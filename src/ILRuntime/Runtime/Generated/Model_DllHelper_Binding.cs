/*
 * Redirects interpreted calls to the parameterless static Model.DllHelper.GetHotfixTypes so they
 * run through GetHotfixTypes_0, which calls the method directly and pushes its result for the
 * script instead of going through reflection.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class Model_DllHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Model.DllHelper);
            args = new Type[]{};
            method = type.GetMethod("GetHotfixTypes", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GetHotfixTypes_0);


        }


        /// <summary>
        /// Called by the interpreter with __esp at the current stack top.
        /// </summary>
        static StackObject* GetHotfixTypes_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Subtracting zero slots because the method takes no arguments, so the return value
            // lands at the current top rather than over any popped parameters.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = global::Model.DllHelper.GetHotfixTypes();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
