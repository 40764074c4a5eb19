/*
 * Registers a redirection so that when interpreted code calls the parameterless get_Type getter of
 * Model.AEventAttribute, the AppDomain runs get_Type_0 instead of a reflective invoke.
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
    unsafe partial class Model_AEventAttribute_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Instance is included because get_Type is a property getter on attribute instances.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::Model.AEventAttribute);
            // An empty type array selects the overload with no parameters.
            args = new Type[]{};
            method = type.GetMethod("get_Type", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_Type_0);


        }


    }
}
