/*
 * Routes script calls to getParam(string) on the Int32 form of DynamicParam to the handler
 * getParam_0. Only this closed generic type is bound, so each other element type needs its own
 * registration.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_Common_DynamicParam_1_Int32_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getParamRedirect;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MonoScript.Common.DynamicParam<System.Int32>);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("getParam", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, getParam_0);

        }


    }
}
