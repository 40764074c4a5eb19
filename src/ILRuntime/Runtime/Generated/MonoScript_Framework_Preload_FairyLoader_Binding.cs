/*
 * Exposes four FairyLoader instance fields (packPath, type, typeName and url) to the ILRuntime
 * interpreter so interpreted code can read and write them without reflection. Register looks up
 * each field by name and gives the domain two pairs of delegates for it: a getter and setter that
 * work on plain object values, and a copy/assign pair that moves the value between the field and
 * an interpreter StackObject slot. The copy handlers push the field value into the slot they are
 * given, and the assign handlers turn the slot back into a CLR object, check it against the field
 * type and store it. Every handler casts the target o to FairyLoader, so it must be that type.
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
    unsafe class MonoScript_Framework_Preload_FairyLoader_Binding
    {
        static CLRFieldGetterDelegate packPathGetter;
        static CLRFieldSetterDelegate packPathSetter;
        static CLRFieldBindingDelegate packPathCopyToStack;
        static CLRFieldBindingDelegate packPathAssignFromStack;
        static CLRFieldGetterDelegate typeGetter;
        static CLRFieldSetterDelegate typeSetter;
        static CLRFieldBindingDelegate typeCopyToStack;
        static CLRFieldBindingDelegate typeAssignFromStack;
        static CLRFieldGetterDelegate typeNameGetter;
        static CLRFieldSetterDelegate typeNameSetter;
        static CLRFieldBindingDelegate typeNameCopyToStack;
        static CLRFieldBindingDelegate typeNameAssignFromStack;
        static CLRFieldGetterDelegate urlGetter;
        static CLRFieldSetterDelegate urlSetter;
        static CLRFieldBindingDelegate urlCopyToStack;
        static CLRFieldBindingDelegate urlAssignFromStack;
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Both Instance and Static are included, and NonPublic means a field is found whatever
            // its access; DeclaredOnly means a field inherited from a base class would come back
            // null.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            Type type = typeof(MonoScript.Framework.Preload.FairyLoader);
            field = type.GetField("packPath", flag);
            app.RegisterCLRFieldGetter(field, get_packPath_0);
            app.RegisterCLRFieldSetter(field, set_packPath_0);
            // This pair works on StackObject slots directly rather than on object values; the
            // getter and setter above are registered separately for the same field.
            app.RegisterCLRFieldBinding(field, CopyToStack_packPath_0, AssignFromStack_packPath_0);
            field = type.GetField("type", flag);
            app.RegisterCLRFieldGetter(field, get_type_1);
            app.RegisterCLRFieldSetter(field, set_type_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_type_1, AssignFromStack_type_1);
            field = type.GetField("typeName", flag);
            app.RegisterCLRFieldGetter(field, get_typeName_2);
            app.RegisterCLRFieldSetter(field, set_typeName_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_typeName_2, AssignFromStack_typeName_2);
            field = type.GetField("url", flag);
            app.RegisterCLRFieldGetter(field, get_url_3);
            app.RegisterCLRFieldSetter(field, set_url_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_url_3, AssignFromStack_url_3);


        }



        /// <summary>
        /// Returns the field as an object; o is passed by ref to fit the delegate type but is never
        /// reassigned.
        /// </summary>
        static object get_packPath_0(ref object o)
        {
            return ((MonoScript.Framework.Preload.FairyLoader)o).packPath;
        }

        /// <summary>
        /// Reads packPath and pushes it into the slot at __ret, returning the pointer that
        /// PushObject hands back to the interpreter.
        /// </summary>
        static StackObject* CopyToStack_packPath_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((MonoScript.Framework.Preload.FairyLoader)o).packPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast accepts null but throws InvalidCastException if v is not a string.
        /// </summary>
        static void set_packPath_0(ref object o, object v)
        {
            ((MonoScript.Framework.Preload.FairyLoader)o).packPath = (System.String)v;
        }

        /// <summary>
        /// Reads the value from the slot without consuming it and returns the same pointer, leaving
        /// slot cleanup to the interpreter.
        /// </summary>
        static StackObject* AssignFromStack_packPath_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject resolves the slot, including references held in __mStack, into an object,
            // and CheckCLRTypes adapts it to string before the cast.
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Framework.Preload.FairyLoader)o).packPath = @v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns the field as a System.Type object.
        /// </summary>
        static object get_type_1(ref object o)
        {
            return ((MonoScript.Framework.Preload.FairyLoader)o).type;
        }

        /// <summary>
        /// Pushes the Type value at __ret the same way as the packPath handler.
        /// </summary>
        static StackObject* CopyToStack_type_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((MonoScript.Framework.Preload.FairyLoader)o).type;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A value that is not a System.Type fails the cast; null is stored as is.
        /// </summary>
        static void set_type_1(ref object o, object v)
        {
            ((MonoScript.Framework.Preload.FairyLoader)o).type = (System.Type)v;
        }

        static StackObject* AssignFromStack_type_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Same conversion as for packPath but to System.Type, so a slot holding any other
            // object throws at the cast.
            System.Type @v = (System.Type)typeof(System.Type).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Framework.Preload.FairyLoader)o).type = @v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns typeName boxed as object.
        /// </summary>
        static object get_typeName_2(ref object o)
        {
            return ((MonoScript.Framework.Preload.FairyLoader)o).typeName;
        }

        /// <summary>
        /// Pushes typeName into the __ret slot.
        /// </summary>
        static StackObject* CopyToStack_typeName_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((MonoScript.Framework.Preload.FairyLoader)o).typeName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Like packPath, only a string or null is accepted.
        /// </summary>
        static void set_typeName_2(ref object o, object v)
        {
            ((MonoScript.Framework.Preload.FairyLoader)o).typeName = (System.String)v;
        }

        static StackObject* AssignFromStack_typeName_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The slot value is converted and checked as a string before it is assigned.
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Framework.Preload.FairyLoader)o).typeName = @v;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Returns url as an object.
        /// </summary>
        static object get_url_3(ref object o)
        {
            return ((MonoScript.Framework.Preload.FairyLoader)o).url;
        }

        /// <summary>
        /// Pushes url into the __ret slot.
        /// </summary>
        static StackObject* CopyToStack_url_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((MonoScript.Framework.Preload.FairyLoader)o).url;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_url_3(ref object o, object v)
        {
            ((MonoScript.Framework.Preload.FairyLoader)o).url = (System.String)v;
        }

        /// <summary>
        /// Same flow as the other assign handlers: convert the slot to a string, store it in url,
        /// and hand back the unchanged slot pointer.
        /// </summary>
        static StackObject* AssignFromStack_url_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @v = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Framework.Preload.FairyLoader)o).url = @v;
            return ptr_of_this_method;
        }


    }
}
