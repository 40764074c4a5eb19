/*
 * Lets interpreted code construct System.InvalidOperationException through two redirected
 * constructors, one that takes a message and one that takes nothing. Register finds each
 * constructor by its parameter list. Each handler creates the exception itself and pushes it onto
 * the interpreter stack as its result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Generated
{
    unsafe class System_InvalidOperationException_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate messageCtorRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate defaultCtorRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            Type type = typeof(System.InvalidOperationException);
            MethodBase method;
            Type[] args;
            // GetConstructor selects by parameter list alone. Here that is the one-string
            // overload, bound to Ctor_0.
            method = type.GetConstructor(flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);

            method = type.GetConstructor(flag, null, args = new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, Ctor_1);


        }

        /// <summary>
        /// The message at esp-1 is read and freed, and the new exception takes its slot, so the
        /// stack height does not change.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String message = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new System.InvalidOperationException(message);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The parameterless constructor has nothing to read from the stack, so no slot is freed.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // With no arguments, esp minus 0 is the current top. The new exception is pushed there
            // and the stack grows by one.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 0);


            var result_of_this_method = new System.InvalidOperationException();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
