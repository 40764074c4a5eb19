/*
 * Redirects the UIAsset.assetRef getter so interpreted code reads it natively. When the value is a
 * cross-binding adaptor, the handler pushes the wrapped interpreted instance instead of the
 * adaptor. Interpreted code therefore gets back its own object.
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
    unsafe class MonoScript_Framework_UIPackage_UIAsset_Binding
    {
        static CLRRedirectionDelegate getAssetRefRedirection;
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            MethodBase method;
            Type[] args;
            Type type = typeof(MonoScript.Framework.UIPackage.UIAsset);
            args = new Type[]{};
            // assetRef is a property, so its getter is looked up by the accessor name get_assetRef
            // with no parameters.
            method = type.GetMethod("get_assetRef", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_assetRef_0);

        }

        /// <summary>
        /// The instance at esp-1 is popped and the result is written into that same slot.
        /// </summary>
        static StackObject* get_assetRef_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            MonoScript.Framework.UIPackage.UIAsset instance_of_this_method = (MonoScript.Framework.UIPackage.UIAsset)typeof(MonoScript.Framework.UIPackage.UIAsset).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.assetRef;

            object obj_result_of_this_method = result_of_this_method;
            // A CrossBindingAdaptorType is the native wrapper around an interpreted object;
            // pushing its ILInstance gives the interpreter the object it created rather than the
            // wrapper. For example, if assetRef holds an adaptor for a script-defined subclass,
            // the script receives its own instance.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            // Ordinary native values, including null, are pushed unchanged.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
