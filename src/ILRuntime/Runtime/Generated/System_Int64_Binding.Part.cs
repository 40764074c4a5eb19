/*
 * Lets hot-fix code call three Int64 members through stack bindings: CompareTo on a receiver, and
 * the static TryParse and Parse. Each binding reads its arguments from the top slot down, calls
 * the real method, and pushes the result where the deepest argument was, so the interpreter
 * resumes just past it.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class System_Int64_Binding
    {
        /// <summary>
        /// Reads the receiving long. A script passes a value-type receiver by reference, and ToObject reads
        /// through the reference; the slot is left to the caller.
        /// </summary>
        static System.Int64 GetInstance(ILRuntime.Runtime.Enviorment.AppDomain __domain, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            return (System.Int64)typeof(System.Int64).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
        }

        static StackObject* CompareTo_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // The receiver at esp-2 and the value on top are replaced by one int result.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.Int64 @value = (System.Int64)typeof(System.Int64).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // The receiver slot is read but not freed; the pushed result overwrites it.
            System.Int64 instance_of_this_method = GetInstance(__domain, ptr_of_this_method, __mStack);

            // Gives a negative, zero or positive int; 3L compared with 5L gives a negative value.
            var result_of_this_method = instance_of_this_method.CompareTo(@value);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// TryParse(string, out long): esp-1 is the reference to the script's variable for result, which gets
        /// the parsed value (0 when parsing fails) before the slot is freed.
        /// </summary>
        static StackObject* TryParse_2(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            // s is the first argument, so it lies under the out reference, at esp-2.
            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            System.String @s = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            System.Int64 @result;
            // For example "-12" returns true with -12, while "12.5", "", null or
            // "9223372036854775808" return false.
            var result_of_this_method = System.Int64.TryParse(@s, out @result);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // This write through the reference is the only way the parsed value reaches the
            // script's variable; the pushed bool carries no number.
            ILIntepreter.AssignToReference(ptr_of_this_method, __mStack, @result);
            __intp.Free(ptr_of_this_method);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* Parse_3(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            System.String @s = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // Parse throws on null, malformed or out-of-range text; the exception leaves before
            // anything is pushed, after the argument slot is already freed.
            var result_of_this_method = System.Int64.Parse(@s);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
    }
}
