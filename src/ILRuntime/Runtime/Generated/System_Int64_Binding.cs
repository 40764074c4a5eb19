/*
 * Redirects System.Int64 members so interpreted code can call them on long values without going
 * through reflection. Register binds five overloads to handlers: parameterless ToString,
 * CompareTo(long), TryParse(string, out long), Parse(string) and ToString(string). The two
 * ToString handlers here read the receiver through GetInstance and push the resulting string onto
 * the interpreter stack in place of the receiver.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class System_Int64_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate toStringRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate compareToRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate tryParseRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate parseRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate toStringFormatRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            Type type = typeof(System.Int64);
            MethodBase method;
            Type[] args;
            // new Type[0] picks the parameterless ToString. The format overload is registered
            // further down under its own handler.
            method = type.GetMethod("ToString", flag, null, args = new Type[0], null);
            app.RegisterCLRMethodRedirection(method, ToString_0);
            method = type.GetMethod("CompareTo", flag, null, args = new Type[] { typeof(System.Int64) }, null);
            app.RegisterCLRMethodRedirection(method, CompareTo_1);
            // MakeByRefType makes the lookup match the out long parameter of TryParse(string, out
            // long). A plain typeof(long) would describe a different signature.
            method = type.GetMethod("TryParse", flag, null, args = new Type[] { typeof(System.String), typeof(System.Int64).MakeByRefType() }, null);
            app.RegisterCLRMethodRedirection(method, TryParse_2);
            method = type.GetMethod("Parse", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, Parse_3);
            method = type.GetMethod("ToString", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, ToString_4);


        }

        /// <summary>
        /// Handles long.ToString() with no arguments. The receiver is the single slot at esp-1, and
        /// its string replaces it, so the stack height stays the same.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The receiver is read through GetInstance rather than the ToObject and CheckCLRTypes
            // pair used for the other arguments in these bindings.
            System.Int64 instance_of_this_method = GetInstance(__domain, ptr_of_this_method, __mStack);

            var result_of_this_method = instance_of_this_method.ToString();

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Handles long.ToString(format). The format string is on top at esp-1, with the receiver
        /// below it at esp-2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ToString_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Returning from esp-2 makes the result overwrite the receiver slot. For example,
            // 42L.ToString("D5") leaves one slot holding "00042".
            ILRuntime.Runtime.Stack.StackObject* __ret = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // The format slot is freed once its string has been read, before the receiver is
            // fetched.
            System.String @format = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.Int64 instance_of_this_method = GetInstance(__domain, ptr_of_this_method, __mStack);

            // Any exception from ToString(format) skips PushObject, so nothing is written to the
            // return slot.
            var result_of_this_method = instance_of_this_method.ToString(@format);

            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
