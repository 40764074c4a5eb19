/*
 * Gives script code direct access to three DynamicData properties: intParams, strParams and
 * floatParams. Register finds each property's getter method by name and binds it to a handler.
 * Each handler takes the DynamicData instance off the stack, reads the property, and leaves the
 * result in the instance's slot, so the stack depth does not change.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe class MonoScript_Common_DynamicData_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getIntParamsRedirect;
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getStrParamsRedirect;
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getFloatParamsRedirect;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly means the getters must be declared on DynamicData itself, and a
            // property inherited from a base type would not be matched.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            Type[] args;
            Type type = typeof(global::MonoScript.Common.DynamicData);
            // Each getter is looked up with an empty parameter list because a property getter
            // takes no arguments.
            args = new Type[]{};
            method = type.GetMethod("get_intParams", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_intParams_0);
            args = new Type[]{};
            method = type.GetMethod("get_strParams", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_strParams_1);
            args = new Type[]{};
            method = type.GetMethod("get_floatParams", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_floatParams_2);


        }


        /// <summary>
        /// With the stack top at slot n, the instance is at n-1. __ret is that same slot, so the
        /// property value overwrites the instance and the caller gets one value in place of one.
        /// </summary>
        static StackObject* get_intParams_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // A slot that holds something other than a DynamicData makes the cast throw. A null
            // instance passes the cast and then throws NullReferenceException on the property
            // read.
            global::MonoScript.Common.DynamicData instance_of_this_method = (global::MonoScript.Common.DynamicData)typeof(global::MonoScript.Common.DynamicData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.intParams;
            // The result is pushed as an object whatever its static type, and PushObject returns
            // the slot after __ret as the new top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Uses the same stack layout as get_intParams_0, one slot in and one slot out, but reads
        /// strParams.
        /// </summary>
        static StackObject* get_strParams_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::MonoScript.Common.DynamicData instance_of_this_method = (global::MonoScript.Common.DynamicData)typeof(global::MonoScript.Common.DynamicData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.strParams;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Works the same as the other two handlers but reads floatParams. The instance is copied
        /// out of its slot before Free, so the read does not depend on the slot after it is
        /// released.
        /// </summary>
        static StackObject* get_floatParams_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);


            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::MonoScript.Common.DynamicData instance_of_this_method = (global::MonoScript.Common.DynamicData)typeof(global::MonoScript.Common.DynamicData).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.floatParams;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
