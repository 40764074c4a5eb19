/*
 * Gives interpreted scripts direct access to the static callback Model.ActionHelper.s_cb, a Func
 * taking two strings and a Type and returning an object. Register attaches a boxed getter and
 * setter plus a stack-level copy and assign pair; all four ignore the instance argument because
 * the field is static.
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
    unsafe class Model_ActionHelper_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::Model.ActionHelper);
            // NonPublic in the flags lets this bind even if s_cb is private.
            field = type.GetField("s_cb", flag);
            app.RegisterCLRFieldGetter(field, get_s_cb_0);
            app.RegisterCLRFieldSetter(field, set_s_cb_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_s_cb_0, AssignFromStack_s_cb_0);


        }



        static object get_s_cb_0(ref object o)
        {
            return global::Model.ActionHelper.s_cb;
        }

        static StackObject* CopyToStack_s_cb_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::Model.ActionHelper.s_cb;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_s_cb_0(ref object o, object v)
        {
            // Assigning null clears the callback; a delegate of any other signature fails the cast
            // with InvalidCastException.
            global::Model.ActionHelper.s_cb = (System.Func<System.String, System.String, System.Type, System.Object>)v;
        }

        static StackObject* AssignFromStack_s_cb_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the stack slot's value to its CLR form before the cast, so a
            // value that does not become this exact Func type throws here.
            System.Func<System.String, System.String, System.Type, System.Object> @s_cb = (System.Func<System.String, System.String, System.Type, System.Object>)typeof(System.Func<System.String, System.String, System.Type, System.Object>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::Model.ActionHelper.s_cb = s_cb;
            // The pointer is returned unchanged; popping the slot is left to the caller.
            return ptr_of_this_method;
        }


    }
}
