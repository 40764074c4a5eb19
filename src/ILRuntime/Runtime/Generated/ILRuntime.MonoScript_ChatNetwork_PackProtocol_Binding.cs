/*
 * Routes script calls to PackProtocol.decodeHasSynSeq, matched by its single sbyte parameter, to
 * the handler decodeHasSynSeq_0.
 */
using System;
using System.Reflection;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_ChatNetwork_PackProtocol_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate decodeHasSynSeqRedirect;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MonoScript.ChatNetwork.PackProtocol);
            // The parameter type must be System.SByte exactly, so an overload taking byte would
            // not match this lookup.
            args = new Type[]{typeof(System.SByte)};
            method = type.GetMethod("decodeHasSynSeq", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, decodeHasSynSeq_0);

        }


    }
}
