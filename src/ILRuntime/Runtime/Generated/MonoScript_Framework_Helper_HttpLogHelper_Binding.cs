/*
 * Registers a redirection so that interpreted calls to the static reqHttpLog overload taking
 * (string, string, ELogType, int, string) go to the reqHttpLog_0 handler rather than through
 * reflection.
 */
using System;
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
    unsafe partial class MonoScript_Framework_Helper_HttpLogHelper_Binding
    {
        static CLRRedirectionDelegate reqHttpLogRedirection;
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance is left out, so only a static reqHttpLog can match; DeclaredOnly excludes
            // one inherited from a base type.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(MonoScript.Framework.Helper.HttpLogHelper);
            args = new Type[]{typeof(System.String), typeof(System.String), typeof(MonoScript.Framework.Helper.ELogType), typeof(System.Int32), typeof(System.String)};
            // The exact argument types pick one overload, and GetMethod returns null when no
            // declared method has that signature.
            method = type.GetMethod("reqHttpLog", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, reqHttpLog_0);
        }
    }
}
