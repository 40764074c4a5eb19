/*
 * Gives interpreted code direct access to seven System.IO.File calls: two WriteAllText overloads,
 * OpenWrite, Exists, WriteAllBytes, ReadAllLines and ReadAllBytes. Register resolves each overload
 * by its exact parameter types and binds it to a numbered handler. The handlers read arguments
 * from the top of the interpreter stack downward, so the last parameter is read first, and they
 * free every slot right after reading it. Each then runs the real File method. If the method
 * returns a value, it is pushed where the first argument sat; for void methods the handler just
 * returns that position, so the stack shrinks by the argument count.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class System_IO_File_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate writeAllTextEncodingRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate openWriteRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate writeAllTextRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate existsRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate writeAllBytesRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate readAllLinesRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate readAllBytesRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            Type type = typeof(System.IO.File);
            MethodBase method;
            Type[] args;
            // The two WriteAllText overloads are registered separately. The three-parameter form
            // with an Encoding goes to WriteAllText_0 and the two-parameter form goes to
            // WriteAllText_2, so a call reaches whichever matches its signature.
            method = type.GetMethod("WriteAllText", flag, null, args = new Type[] { typeof(System.String), typeof(System.String), typeof(System.Text.Encoding) }, null);
            app.RegisterCLRMethodRedirection(method, WriteAllText_0);

            method = type.GetMethod("OpenWrite", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, OpenWrite_1);
            method = type.GetMethod("WriteAllText", flag, null, args = new Type[] { typeof(System.String), typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, WriteAllText_2);
            method = type.GetMethod("Exists", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, Exists_3);
            // typeof(System.Byte[]) must match the parameter type exactly for GetMethod to find
            // WriteAllBytes(string, byte[]).
            method = type.GetMethod("WriteAllBytes", flag, null, args = new Type[] { typeof(System.String), typeof(System.Byte[]) }, null);
            app.RegisterCLRMethodRedirection(method, WriteAllBytes_4);
            method = type.GetMethod("ReadAllLines", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, ReadAllLines_5);
            method = type.GetMethod("ReadAllBytes", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, ReadAllBytes_6);


        }

        /// <summary>
        /// Handles WriteAllText(path, contents, encoding). The arguments sit at esp-3 (path), esp-2
        /// (contents) and esp-1 (encoding), and are read from the top down in reverse order.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* WriteAllText_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // Three arguments go in and nothing comes out. Returning esp-3 lowers the stack by
            // three, which is how a void call leaves no value behind.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 3);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the object taken from the slot to the declared parameter type
            // before the cast.
            System.Text.Encoding encoding = (System.Text.Encoding)typeof(System.Text.Encoding).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.String contents = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 3);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            System.IO.File.WriteAllText(path, contents, encoding);

            // No PushObject here, because WriteAllText returns void.
            return __ret;
        }

        /// <summary>
        /// Handles OpenWrite(path): one argument goes in and the stream that OpenWrite returns
        /// comes out in the path's slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* OpenWrite_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = System.IO.File.OpenWrite(path);
            object obj_result_of_this_method = result_of_this_method;
            // If the returned object is a cross-binding adaptor, the interpreter receives the
            // script-side instance it wraps, through ILInstance, rather than the adaptor itself.
            // Otherwise the CLR object is pushed as is.
            if (obj_result_of_this_method is CrossBindingAdaptorType)
            {
                return ILIntepreter.PushObject(__ret, __mStack, ((CrossBindingAdaptorType)obj_result_of_this_method).ILInstance);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Two-argument WriteAllText has contents at esp-1 and path at esp-2. It returns esp-2, so
        /// both slots are dropped.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* WriteAllText_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String contents = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            System.IO.File.WriteAllText(path, contents);

            return __ret;
        }

        /// <summary>
        /// WriteAllBytes(path, bytes) uses the same layout: bytes on top at esp-1, path below at
        /// esp-2, and a void return of esp-2.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* WriteAllBytes_4(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.Byte[] bytes = (System.Byte[])typeof(System.Byte[]).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 2);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // Both slots are freed before the file is written, so if WriteAllBytes throws, the
            // argument slots have already been released.
            __intp.Free(ptr_of_this_method);


            System.IO.File.WriteAllBytes(path, bytes);

            return __ret;
        }

        /// <summary>
        /// ReadAllLines and ReadAllBytes share the one-in, one-out layout. The path at esp-1 is
        /// read and freed, and the string[] or byte[] result is pushed into that slot.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ReadAllLines_5(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            // An exception from the read leaves the handler before PushObject, so no result is
            // written in that case.
            var result_of_this_method = System.IO.File.ReadAllLines(path);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Works like ReadAllLines_5, but the whole file comes back as a single byte array instead
        /// of lines.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* ReadAllBytes_6(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = System.IO.File.ReadAllBytes(path);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
