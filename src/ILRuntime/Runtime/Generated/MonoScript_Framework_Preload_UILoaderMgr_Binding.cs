/*
 * Routes two UILoaderMgr instance methods, addLoader(UILoader) and printDebugInfo(), from
 * interpreted code straight to the native object. Each handler reads its operands downward from
 * the stack top, with the last argument at esp-1 and the instance below the arguments. It frees
 * each slot after reading it, calls the method, and returns the lowest consumed slot as the new
 * stack top. Because both methods return void, nothing is pushed in its place.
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
    unsafe class MonoScript_Framework_Preload_UILoaderMgr_Binding
    {
        static CLRRedirectionDelegate addLoaderRedirection;
        static CLRRedirectionDelegate printDebugInfoRedirection;
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(MonoScript.Framework.Preload.UILoaderMgr);
            args = new Type[]{typeof(MonoScript.Framework.Preload.UILoader)};
            method = type.GetMethod("addLoader", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, addLoader_0);
            args = new Type[]{};
            method = type.GetMethod("printDebugInfo", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, printDebugInfo_1);
        }

        /// <summary>
        /// Stack layout: esp-1 holds loader and esp-2 holds the UILoaderMgr, so __ret = esp-2 pops
        /// both operands.
        /// </summary>
        static StackObject* addLoader_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            MonoScript.Framework.Preload.UILoader loader = (MonoScript.Framework.Preload.UILoader)typeof(MonoScript.Framework.Preload.UILoader).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The slot is freed only after its value has been copied into the local, so the
            // reference stays usable for the call.
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A null instance passes the cast but makes the call below throw
            // NullReferenceException.
            MonoScript.Framework.Preload.UILoaderMgr instance_of_this_method = (MonoScript.Framework.Preload.UILoaderMgr)typeof(MonoScript.Framework.Preload.UILoaderMgr).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.addLoader(loader);

            // Returning __ret with nothing written leaves the stack two slots lower, matching a
            // void call.
            return __ret;
        }

        /// <summary>
        /// Only the instance is on the stack, so a single slot at esp-1 is consumed.
        /// </summary>
        static StackObject* printDebugInfo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            MonoScript.Framework.Preload.UILoaderMgr instance_of_this_method = (MonoScript.Framework.Preload.UILoaderMgr)typeof(MonoScript.Framework.Preload.UILoaderMgr).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            instance_of_this_method.printDebugInfo();

            // As with addLoader, nothing is pushed because printDebugInfo returns void.
            return __ret;
        }


    }
}
