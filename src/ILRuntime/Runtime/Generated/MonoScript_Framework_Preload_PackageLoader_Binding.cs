/*
 * Redirects interpreted calls to PackageLoader's parameterless constructor to Ctor_0, which builds
 * the object natively and leaves it on the interpreter stack.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe class MonoScript_Framework_Preload_PackageLoader_Binding
    {
        static CLRRedirectionDelegate ctorRedirection;
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // With NonPublic included and an empty argument list, this finds the parameterless
            // constructor even if it is not public.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(MonoScript.Framework.Preload.PackageLoader);
            args = new Type[]{};
            method = type.GetConstructor(flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }

        static StackObject* Ctor_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The constructor takes no arguments, so nothing is popped and the new object goes
            // into the slot at the current stack top.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new MonoScript.Framework.Preload.PackageLoader();

            // isNewObj is not consulted: a fresh object is pushed on every call.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
