/*
 * Routes two methods of the Single form of DynamicParam: getParam(string) goes to getParam_0 and
 * setParam(string, float) goes to setParam_1.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_Common_DynamicParam_1_Single_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getParamRedirect;
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate setParamRedirect;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MonoScript.Common.DynamicParam<System.Single>);
            args = new Type[]{typeof(System.String)};
            method = type.GetMethod("getParam", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, getParam_0);
            // setParam matches only a string key followed by a Single value, so an overload taking
            // another value type is not redirected here.
            args = new Type[]{typeof(System.String), typeof(System.Single)};
            method = type.GetMethod("setParam", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, setParam_1);

        }


    }
}
