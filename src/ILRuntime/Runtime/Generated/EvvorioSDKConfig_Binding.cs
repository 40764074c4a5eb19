/*
 * Lets interpreted scripts read and write three static fields of EvvorioSDKConfig by handing the
 * AppDomain delegates that touch each field directly. Register must run before scripts touch those
 * fields; it looks each field up once and attaches four delegates per field. The getter and setter
 * work on boxed objects, while the CopyToStack and AssignFromStack pair move values straight
 * between the field and the interpreter's evaluation stack. Every delegate ignores its ref object
 * o argument, since all three fields are static and there is no instance to read.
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
    /// <summary>
    /// Binds three static fields of EvvorioSDKConfig so interpreted scripts reach them without
    /// reflection; each field gets a getter, a setter and a pair of stack-level copy and assign
    /// delegates.
    /// </summary>
    unsafe class EvvorioSDKConfig_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Static without Instance limits lookups to static fields; NonPublic lets private
            // fields bind, and IgnoreCase means the field names below match regardless of letter
            // case.
            BindingFlags flag = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.IgnoreCase;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::EvvorioSDKConfig);
            // The same field variable is reused for each lookup, so each group of three
            // registrations must follow its own GetField call before the next lookup overwrites
            // it.
            field = type.GetField("appInfo", flag);
            app.RegisterCLRFieldGetter(field, get_appInfo_0);
            app.RegisterCLRFieldSetter(field, set_appInfo_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_appInfo_0, AssignFromStack_appInfo_0);
            field = type.GetField("resVersion", flag);
            app.RegisterCLRFieldGetter(field, get_resVersion_1);
            app.RegisterCLRFieldSetter(field, set_resVersion_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_resVersion_1, AssignFromStack_resVersion_1);
            field = type.GetField("account", flag);
            app.RegisterCLRFieldGetter(field, get_account_2);
            app.RegisterCLRFieldSetter(field, set_account_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_account_2, AssignFromStack_account_2);


        }



        static object get_appInfo_0(ref object o)
        {
            return global::EvvorioSDKConfig.appInfo;
        }

        /// <summary>
        /// Pushes the current field value into the slot at __ret and hands back the stack pointer
        /// PushObject returns, which the interpreter uses as the new top.
        /// </summary>
        static StackObject* CopyToStack_appInfo_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::EvvorioSDKConfig.appInfo;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when v holds any type that does not
        /// convert to SDKAppInfo.
        /// </summary>
        static void set_appInfo_0(ref object o, object v)
        {
            global::EvvorioSDKConfig.appInfo = (global::SDKAppInfo)v;
        }

        static StackObject* AssignFromStack_appInfo_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes converts the value read from the stack slot into a form the SDKAppInfo
            // cast accepts before the field is overwritten.
            global::SDKAppInfo @appInfo = (global::SDKAppInfo)typeof(global::SDKAppInfo).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::EvvorioSDKConfig.appInfo = appInfo;
            // Returns the slot pointer unchanged, so the caller decides how far to pop.
            return ptr_of_this_method;
        }

        static object get_resVersion_1(ref object o)
        {
            return global::EvvorioSDKConfig.resVersion;
        }

        static StackObject* CopyToStack_resVersion_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::EvvorioSDKConfig.resVersion;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_resVersion_1(ref object o, object v)
        {
            // A null v is stored as a null string; any non-string object throws
            // InvalidCastException.
            global::EvvorioSDKConfig.resVersion = (System.String)v;
        }

        static StackObject* AssignFromStack_resVersion_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @resVersion = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::EvvorioSDKConfig.resVersion = resVersion;
            return ptr_of_this_method;
        }

        static object get_account_2(ref object o)
        {
            return global::EvvorioSDKConfig.account;
        }

        static StackObject* CopyToStack_account_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = global::EvvorioSDKConfig.account;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_account_2(ref object o, object v)
        {
            global::EvvorioSDKConfig.account = (System.String)v;
        }

        static StackObject* AssignFromStack_account_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @account = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            global::EvvorioSDKConfig.account = account;
            return ptr_of_this_method;
        }


    }
}
