/*
 * Lets interpreted script code call three static System.IO.Directory methods directly on the host
 * instead of through reflection. Register looks up each overload by its exact parameter list and
 * binds it to a handler. The handlers below read their argument off the interpreter stack, free
 * that slot, call the real Directory method and write the result into the slot where the argument
 * was.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class System_IO_Directory_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate existsRedirection;
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate createDirectoryRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getFilesRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly keeps inherited members out of the lookup. Including both Instance and
            // Static lets one set of flags serve static methods and instance members alike.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            Type type = typeof(System.IO.Directory);
            MethodBase method;
            Type[] args;
            // The Type[] passed here selects a single overload, the one that takes one string, so
            // Directory calls with other parameter lists are not routed to these handlers.
            method = type.GetMethod("Exists", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, Exists_0);
            method = type.GetMethod("CreateDirectory", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, CreateDirectory_1);
            method = type.GetMethod("GetFiles", flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, GetFiles_2);


        }
        /// <summary>
        /// Handles Directory.CreateDirectory(string) for the interpreter. It takes the one argument
        /// from the top slot and hands back the DirectoryInfo that the call returns.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* CreateDirectory_1(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            // With one argument, the return slot is that argument's own slot at esp-1. After the
            // call the stack has the same height, with the result in place of the path.
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            // The path is already held in a local, so its slot can be released before the call,
            // and the result is then written into that same slot.
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = System.IO.Directory.CreateDirectory(path);

            // PushObject stores the DirectoryInfo through __mStack and returns the stack pointer
            // the interpreter continues from.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Uses the same one-in, one-out pattern for GetFiles(string). The path at esp-1 is read
        /// and freed, and the string array of file names replaces it on the stack.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* GetFiles_2(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String path = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = System.IO.Directory.GetFiles(path);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
