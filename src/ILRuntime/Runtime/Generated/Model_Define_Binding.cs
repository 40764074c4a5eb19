/*
 * Exposes the static boolean Model.Define.IsILRuntime to interpreted scripts through a boxed
 * getter and setter, and registers a stack-level copy and assign pair for the same field.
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
    unsafe partial class Model_Define_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Only static members are searched, with private ones included and name case ignored.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Model.Define);
            field = type.GetField("IsILRuntime", flag);
            app.RegisterCLRFieldGetter(field, get_IsILRuntime_0);
            app.RegisterCLRFieldSetter(field, set_IsILRuntime_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_IsILRuntime_0, AssignFromStack_IsILRuntime_0);


        }



        static object get_IsILRuntime_0(ref object o)
        {
            return global::Model.Define.IsILRuntime;
        }

        static void set_IsILRuntime_0(ref object o, object v)
        {
            // This is an unboxing cast, so v must be a boxed bool: null throws
            // NullReferenceException and a boxed int or other type throws InvalidCastException.
            global::Model.Define.IsILRuntime = (System.Boolean)v;
        }


    }
}
