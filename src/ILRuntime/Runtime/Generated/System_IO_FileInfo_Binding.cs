/*
 * Redirects two FileInfo members for interpreted code: the DirectoryName getter and the
 * constructor that takes a file name. Register finds both by reflection and binds them to the
 * handlers below. Each handler reads one value from the interpreter stack, frees its slot and
 * pushes the CLR result back into that same slot.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.Runtime.Generated
{
    unsafe class System_IO_FileInfo_Binding
    {
        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate directoryNameRedirection;

        static ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate ctorRedirection;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            Type type = typeof(System.IO.FileInfo);
            MethodBase method;
            Type[] args;
            // A property getter is looked up by its accessor name get_DirectoryName with an empty
            // parameter list.
            method = type.GetMethod("get_DirectoryName", flag, null, args = new Type[] { }, null);
            app.RegisterCLRMethodRedirection(method, get_DirectoryName_0);

            // GetConstructor takes no name, so the one-string parameter list alone picks
            // FileInfo(string).
            method = type.GetConstructor(flag, null, args = new Type[] { typeof(System.String) }, null);
            app.RegisterCLRMethodRedirection(method, Ctor_0);


        }

        /// <summary>
        /// For an instance getter the only stack slot is the receiver. The FileInfo at esp-1 is
        /// read and freed, then replaced by the DirectoryName string.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* get_DirectoryName_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // CheckCLRTypes adapts the object taken from the slot to FileInfo before the cast.
            System.IO.FileInfo instance_of_this_method = (System.IO.FileInfo)typeof(System.IO.FileInfo).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.DirectoryName;

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The handler does not look at isNewObj and builds the FileInfo itself. The new object
        /// therefore comes back as the handler's result, in the slot that held the file name. For
        /// example, new FileInfo("a/b.txt") leaves one slot holding the FileInfo.
        /// </summary>
        static unsafe ILRuntime.Runtime.Stack.StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, ILRuntime.Runtime.Stack.StackObject* __esp, System.Collections.Generic.IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            ILRuntime.Runtime.Stack.StackObject* ptr_of_this_method;
            ILRuntime.Runtime.Stack.StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            System.String fileName = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);


            var result_of_this_method = new System.IO.FileInfo(fileName);

            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


    }
}
