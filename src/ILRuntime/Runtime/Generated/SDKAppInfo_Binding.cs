/*
 * Gives ILRuntime's interpreter direct access, without reflection, to seven string fields of the
 * host type SDKAppInfo. Register looks up each field by name and passes the AppDomain four
 * delegates per field. Two of them are a getter and setter that work on boxed objects. The other
 * two are a pair that moves the value between the field and the interpreter's evaluation stack.
 * Every delegate casts its target to SDKAppInfo, so it expects an instance of that type, and the
 * delegates are attached to the domain only once Register has run.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Static holder for the registration routine and its per-field accessor delegates; the numeric
    /// suffix on each accessor name matches the order in which Register binds the fields.
    /// </summary>
    unsafe class SDKAppInfo_Binding
    {
        /// <summary>
        /// Each field gets the same three registration calls in turn. The local field variable is
        /// reassigned before each group, so each group uses the FieldInfo looked up just above it.
        /// </summary>
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits the lookup to fields declared on SDKAppInfo itself, so an
            // inherited field is not found and GetField returns null. Instance and Static are both
            // set, so the name matches either kind of public field.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            FieldInfo field;
            Type[] args;
            // The global:: prefix resolves to the top-level SDKAppInfo rather than any type of the
            // same name inside the ILRuntime namespaces.
            Type type = typeof(global::SDKAppInfo);

            field = type.GetField("branch", flag);
            app.RegisterCLRFieldGetter(field, get_branch_0);
            app.RegisterCLRFieldSetter(field, set_branch_0);
            // Registers the stack-based pair alongside the boxed getter and setter, so the domain
            // holds both ways of reaching branch.
            app.RegisterCLRFieldBinding(field, CopyToStack_branch_0, AssignFromStack_branch_0);
            field = type.GetField("channel", flag);
            app.RegisterCLRFieldGetter(field, get_channel_1);
            app.RegisterCLRFieldSetter(field, set_channel_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_channel_1, AssignFromStack_channel_1);
            field = type.GetField("platform", flag);
            app.RegisterCLRFieldGetter(field, get_platform_2);
            app.RegisterCLRFieldSetter(field, set_platform_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_platform_2, AssignFromStack_platform_2);
            field = type.GetField("versionName", flag);
            app.RegisterCLRFieldGetter(field, get_versionName_3);
            app.RegisterCLRFieldSetter(field, set_versionName_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_versionName_3, AssignFromStack_versionName_3);
            field = type.GetField("appId", flag);
            app.RegisterCLRFieldGetter(field, get_appId_4);
            app.RegisterCLRFieldSetter(field, set_appId_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_appId_4, AssignFromStack_appId_4);
            field = type.GetField("appKey", flag);
            app.RegisterCLRFieldGetter(field, get_appKey_5);
            app.RegisterCLRFieldSetter(field, set_appKey_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_appKey_5, AssignFromStack_appKey_5);
            field = type.GetField("versionCode", flag);
            app.RegisterCLRFieldGetter(field, get_versionCode_6);
            app.RegisterCLRFieldSetter(field, set_versionCode_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_versionCode_6, AssignFromStack_versionCode_6);


        }



        /// <summary>
        /// Returns the field through the boxed path; o is only read and cast, never reassigned,
        /// even though it arrives by reference.
        /// </summary>
        static object get_branch_0(ref object o)
        {
            return ((global::SDKAppInfo)o).branch;
        }

        /// <summary>
        /// Reads branch and pushes it at __ret. Because a string is a reference, PushObject keeps
        /// it in the managed list __mStack rather than in the raw StackObject slot. The method
        /// returns whatever pointer PushObject yields.
        /// </summary>
        static StackObject* CopyToStack_branch_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).branch;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// A null v passes the string cast and stores null. A non-string v makes the cast throw
        /// InvalidCastException before anything is assigned.
        /// </summary>
        static void set_branch_0(ref object o, object v)
        {
            ((global::SDKAppInfo)o).branch = (System.String)v;
        }

        /// <summary>
        /// Turns the stack slot at ptr_of_this_method into an object via the domain and __mStack.
        /// CheckCLRTypes converts it to the CLR form of System.String before the cast. The method
        /// then returns the same pointer it was given, without advancing it.
        /// </summary>
        static StackObject* AssignFromStack_branch_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            // The domain is needed by StackObject.ToObject to resolve the slot's contents.
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).branch = @value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Same boxed read as get_branch_0, applied to channel.
        /// </summary>
        static object get_channel_1(ref object o)
        {
            return ((global::SDKAppInfo)o).channel;
        }

        /// <summary>
        /// Pushes channel the same way CopyToStack_branch_0 pushes branch.
        /// </summary>
        static StackObject* CopyToStack_channel_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).channel;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_channel_1(ref object o, object v)
        {
            ((global::SDKAppInfo)o).channel = (System.String)v;
        }

        /// <summary>
        /// Mirrors AssignFromStack_branch_0 for channel: convert the slot, check it against
        /// System.String, assign, and return the unchanged pointer.
        /// </summary>
        static StackObject* AssignFromStack_channel_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).channel = @value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of platform.
        /// </summary>
        static object get_platform_2(ref object o)
        {
            return ((global::SDKAppInfo)o).platform;
        }

        /// <summary>
        /// Pushes platform onto the interpreter stack through __mStack.
        /// </summary>
        static StackObject* CopyToStack_platform_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).platform;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores v into platform; only null or a string gets past the cast.
        /// </summary>
        static void set_platform_2(ref object o, object v)
        {
            ((global::SDKAppInfo)o).platform = (System.String)v;
        }

        /// <summary>
        /// Reads the stack value into platform after the System.String type check.
        /// </summary>
        static StackObject* AssignFromStack_platform_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).platform = @value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of versionName.
        /// </summary>
        static object get_versionName_3(ref object o)
        {
            return ((global::SDKAppInfo)o).versionName;
        }

        /// <summary>
        /// Pushes versionName at __ret and returns the pointer from PushObject.
        /// </summary>
        static StackObject* CopyToStack_versionName_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).versionName;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Assigns versionName from a boxed string, or null.
        /// </summary>
        static void set_versionName_3(ref object o, object v)
        {
            ((global::SDKAppInfo)o).versionName = (System.String)v;
        }

        /// <summary>
        /// Writes the converted stack value into versionName and leaves ptr_of_this_method
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_versionName_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).versionName = @value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of appId.
        /// </summary>
        static object get_appId_4(ref object o)
        {
            return ((global::SDKAppInfo)o).appId;
        }

        /// <summary>
        /// Pushes appId onto the interpreter stack.
        /// </summary>
        static StackObject* CopyToStack_appId_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).appId;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores a string or null into appId.
        /// </summary>
        static void set_appId_4(ref object o, object v)
        {
            ((global::SDKAppInfo)o).appId = (System.String)v;
        }

        /// <summary>
        /// Converts the slot to a string and assigns it to appId.
        /// </summary>
        static StackObject* AssignFromStack_appId_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).appId = @value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of appKey.
        /// </summary>
        static object get_appKey_5(ref object o)
        {
            return ((global::SDKAppInfo)o).appKey;
        }

        /// <summary>
        /// Pushes appKey at __ret via PushObject.
        /// </summary>
        static StackObject* CopyToStack_appKey_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).appKey;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Stores a string or null into appKey.
        /// </summary>
        static void set_appKey_5(ref object o, object v)
        {
            ((global::SDKAppInfo)o).appKey = (System.String)v;
        }

        /// <summary>
        /// Assigns the checked stack value to appKey.
        /// </summary>
        static StackObject* AssignFromStack_appKey_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).appKey = @value;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Boxed read of versionCode, which these accessors treat as a string like the other six
        /// fields.
        /// </summary>
        static object get_versionCode_6(ref object o)
        {
            return ((global::SDKAppInfo)o).versionCode;
        }

        /// <summary>
        /// Pushes versionCode as a reference kept in __mStack, the same as the other string fields.
        /// </summary>
        static StackObject* CopyToStack_versionCode_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::SDKAppInfo)o).versionCode;
            return ILRuntime.Runtime.Intepreter.ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// The cast is to System.String, so any other value type passed in v throws
        /// InvalidCastException.
        /// </summary>
        static void set_versionCode_6(ref object o, object v)
        {
            ((global::SDKAppInfo)o).versionCode = (System.String)v;
        }

        /// <summary>
        /// Uses the same System.String conversion as the other fields before assigning versionCode,
        /// and returns the pointer it received.
        /// </summary>
        static StackObject* AssignFromStack_versionCode_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            var @value = (System.String)typeof(System.String).CheckCLRTypes(ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::SDKAppInfo)o).versionCode = @value;
            return ptr_of_this_method;
        }


    }
}
