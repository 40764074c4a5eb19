/*
 * Bridges getParam and setParam of DynamicParam<float> to interpreted code. getParam pops the key
 * and the instance and pushes the float result in the instance's slot. setParam pops value, name
 * and instance, from the top down, and pushes nothing. The two methods shrink the stack by one and
 * by three slots.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_Common_DynamicParam_1_Single_Binding
    {
        static StackObject* getParam_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Same layout as the int version: instance at esp-2, key at esp-1, result written back
            // at esp-2.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @key = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            global::MonoScript.Common.DynamicParam<System.Single> instance_of_this_method = (global::MonoScript.Common.DynamicParam<System.Single>)typeof(global::MonoScript.Common.DynamicParam<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.getParam(@key);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// setParam(string, float) returns nothing: the instance and both arguments are dropped.
        /// </summary>
        static StackObject* setParam_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Three slots are consumed and none pushed, so the returned pointer is simply esp-3.
            StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // value was the last argument pushed, so it is read first from esp-1, with name below
            // it at esp-2.
            System.Single @value = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @name = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 3);
            global::MonoScript.Common.DynamicParam<System.Single> instance_of_this_method = (global::MonoScript.Common.DynamicParam<System.Single>)typeof(global::MonoScript.Common.DynamicParam<System.Single>).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Arguments are passed in declared order, name then value, even though they were read
            // in reverse.
            instance_of_this_method.setParam(@name, @value);

            return __ret;
        }
    }
}
