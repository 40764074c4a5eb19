/*
 * Registers a redirection for the parameterless static Model.IdGenerater.GenerateId so interpreted
 * calls run GenerateId_0 directly instead of going through reflection.
 */
using System;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class Model_IdGenerater_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Model.IdGenerater);
            // The empty argument array picks the overload with no parameters; an overload taking
            // arguments would not match.
            args = new Type[]{};
            method = type.GetMethod("GenerateId", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, GenerateId_0);


        }


    }
}
