/*
 * Routes getParam(string) on the String form of DynamicParam to a handler. The handler takes the
 * key and the instance off the stack, calls the real method, and leaves its result where the
 * instance was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class MonoScript_Common_DynamicParam_1_String_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getParamRedirect;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MonoScript.Common.DynamicParam<System.String>);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("getParam", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, getParam_0);

        }


        /// <summary>
        /// With the top at slot n, the key is at n-1 and the instance is at n-2. __ret is n-2, so
        /// the call uses two slots and yields one: a top of 6 becomes 5 after the push.
        /// </summary>
        static StackObject* getParam_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The key is read and freed first because it sits above the instance.
            System.String @key = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A lower slot that holds something other than DynamicParam<string> makes this cast
            // throw InvalidCastException.
            global::MonoScript.Common.DynamicParam<System.String> instance_of_this_method = (global::MonoScript.Common.DynamicParam<System.String>)typeof(global::MonoScript.Common.DynamicParam<System.String>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // A null instance passes the cast above and throws NullReferenceException here.
            var result_of_this_method = instance_of_this_method.getParam(@key);

            // The string result goes into the former instance slot, and PushObject returns the
            // slot above it as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }



    }
}
