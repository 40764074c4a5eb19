/*
 * Redirects three UILoader members from interpreted code to native calls: the pkgName property's
 * setter and getter, and preLoadFile(Action). Register finds the property accessors by their
 * compiler-generated names set_pkgName and get_pkgName, since a property is called through those
 * methods. Each handler pops its operands from the interpreter stack, with the last argument at
 * esp-1 and the instance beneath it, and frees each slot after reading it. Then it invokes the
 * member on the native UILoader. Only the getter pushes a result; the two void members return the
 * lowest popped slot.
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
    unsafe class MonoScript_Framework_Preload_UILoader_Binding
    {
        static CLRRedirectionDelegate setPkgNameRedirection;
        static CLRRedirectionDelegate preLoadFileRedirection;
        static CLRRedirectionDelegate getPkgNameRedirection;
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(MonoScript.Framework.Preload.UILoader);
            args = new Type[]{typeof(System.String)};
            // The single string parameter selects the setter; GetMethod returns null if UILoader
            // declares no such accessor itself.
            method = type.GetMethod("set_pkgName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, set_pkgName_0);
            args = new Type[]{typeof(System.Action)};
            method = type.GetMethod("preLoadFile", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, preLoadFile_1);
            args = new Type[]{};
            method = type.GetMethod("get_pkgName", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_pkgName_2);
        }
        /// <summary>
        /// esp-1 holds the new value and esp-2 the UILoader; __ret = esp-2 drops both because the
        /// setter returns nothing.
        /// </summary>
        static StackObject* set_pkgName_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The value goes through ToObject and CheckCLRTypes before the string cast, so a
            // non-string value throws here.
            System.String @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            MonoScript.Framework.Preload.UILoader instance_of_this_method = (MonoScript.Framework.Preload.UILoader)typeof(MonoScript.Framework.Preload.UILoader).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // This assigns through the property, which runs the real setter rather than writing a
            // field.
            instance_of_this_method.pkgName = value;

            return __ret;
        }

        /// <summary>
        /// esp-1 holds the callback and esp-2 the instance, and both are popped.
        /// </summary>
        static StackObject* preLoadFile_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the stack object to System.Action before the cast, and a null
            // callback passes through unchanged.
            System.Action loaded = (System.Action)typeof(System.Action).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            MonoScript.Framework.Preload.UILoader instance_of_this_method = (MonoScript.Framework.Preload.UILoader)typeof(MonoScript.Framework.Preload.UILoader).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // The handler only hands the callback to preLoadFile; when it runs is up to that
            // method.
            instance_of_this_method.preLoadFile(loaded);

            return __ret;
        }

        /// <summary>
        /// Consumes the single instance slot and writes the property value into that same slot, so
        /// the stack depth stays the same.
        /// </summary>
        static StackObject* get_pkgName_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            MonoScript.Framework.Preload.UILoader instance_of_this_method = (MonoScript.Framework.Preload.UILoader)typeof(MonoScript.Framework.Preload.UILoader).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.pkgName;

            // A null pkgName is pushed as null.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
