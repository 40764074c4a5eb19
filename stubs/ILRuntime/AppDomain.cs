// Stand-in for ILRuntime's AppDomain (the IL interpreter's domain): it keeps the CLR redirections and field
// bindings that are registered, and lets the host run them the way interpreted code would.
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Enviorment
{
    public unsafe delegate StackObject* CLRRedirectionDelegate(ILIntepreter intp, StackObject* esp, IList<object> mStack, CLRMethod method, bool isNewObj);
    public delegate object CLRFieldGetterDelegate(ref object target);
    public delegate void CLRFieldSetterDelegate(ref object target, object value);
    public unsafe delegate StackObject* CLRFieldBindingDelegate(ref object target, ILIntepreter intp, StackObject* esp, IList<object> mStack);
    public delegate object CLRCreateDefaultInstanceDelegate();

    /// <summary>A CLR object that stands for a script object.</summary>
    public interface CrossBindingAdaptorType
    {
        ILTypeInstance ILInstance { get; }
    }

    public class DebugService
    {
        /// <summary>The call stack at this point (hot-fix code runs as CLR code here), without this frame.</summary>
        public string GetStackTrace(ILIntepreter intp)
        {
            return new System.Diagnostics.StackTrace(1, true).ToString();
        }
    }

    public unsafe class AppDomain
    {
        // A null member is a key the maps refuse (ArgumentNullException), so a failed lookup shows at registration.
        public readonly Dictionary<MethodBase, CLRRedirectionDelegate> Redirections = new Dictionary<MethodBase, CLRRedirectionDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldGetterDelegate> FieldGetters = new Dictionary<FieldInfo, CLRFieldGetterDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldSetterDelegate> FieldSetters = new Dictionary<FieldInfo, CLRFieldSetterDelegate>();
        public readonly Dictionary<FieldInfo, CLRFieldBindingDelegate[]> FieldBindings = new Dictionary<FieldInfo, CLRFieldBindingDelegate[]>();
        public readonly Dictionary<Type, CLRCreateDefaultInstanceDelegate> DefaultInstances = new Dictionary<Type, CLRCreateDefaultInstanceDelegate>();

        public DebugService DebugService { get; } = new DebugService();

        public void RegisterCLRMethodRedirection(MethodBase mi, CLRRedirectionDelegate func)
        {
            Redirections[mi] = func;
        }

        public void RegisterCLRFieldGetter(FieldInfo f, CLRFieldGetterDelegate getter)
        {
            FieldGetters[f] = getter;
        }

        public void RegisterCLRFieldSetter(FieldInfo f, CLRFieldSetterDelegate setter)
        {
            FieldSetters[f] = setter;
        }

        public void RegisterCLRFieldBinding(FieldInfo f, CLRFieldBindingDelegate copyToStack, CLRFieldBindingDelegate assignFromStack)
        {
            FieldBindings[f] = new[] { copyToStack, assignFromStack };
        }

        public void RegisterCLRCreateDefaultInstance(Type t, CLRCreateDefaultInstanceDelegate createDefaultInstance)
        {
            DefaultInstances[t] = createDefaultInstance;
        }

        /// <summary>Calls a hot-fix method; a script instance is called on the object it holds.</summary>
        public object Invoke(IMethod m, object instance, params object[] p)
        {
            var target = instance is ILTypeInstance ? ((ILTypeInstance)instance).Instance : instance;
            return ((ILMethod)m).Definition.Invoke(target, BindingFlags.DoNotWrapExceptions, null, p, null);
        }

        /// <summary>
        /// Stand-in only: calls a CLR method through its registered redirection, as interpreted code does: the
        /// instance and arguments go on a stack, by-ref arguments as references to local slots (read back into
        /// args afterwards), and the result is read from the slot below the returned top.
        /// </summary>
        public object Call(MethodBase method, object instance, params object[] args)
        {
            var ps = method.GetParameters();
            StackObject* stack = stackalloc StackObject[2 * ps.Length + 2];
            StackObject* locals = stack + ps.Length + 1;
            var mStack = new List<object>();
            StackObject* esp = stack;
            if (!method.IsStatic && !method.IsConstructor)
                esp = ILIntepreter.PushObject(esp, mStack, instance);
            for (int i = 0; i < ps.Length; i++, esp++)
            {
                if (ps[i].ParameterType.IsByRef)
                {
                    ILIntepreter.PushObject(locals + i, mStack, args[i]);
                    esp->ObjectType = ObjectTypes.StackObjectReference;
                    esp->Reference = locals + i;
                }
                else
                    ILIntepreter.PushObject(esp, mStack, args[i]);
            }
            StackObject* ret = Redirections[method](new ILIntepreter(this), esp, mStack, new CLRMethod(method), method.IsConstructor);
            for (int i = 0; i < ps.Length; i++)
                if (ps[i].ParameterType.IsByRef)
                    args[i] = StackObject.ToObject(locals + i, this, mStack);
            var mi = method as MethodInfo;
            return mi != null && mi.ReturnType == typeof(void) ? null : StackObject.ToObject(ret - 1, this, mStack);
        }

        /// <summary>Stand-in only: a script's field load through the registered CopyToStack binding.</summary>
        public object GetField(FieldInfo field, object instance)
        {
            StackObject* stack = stackalloc StackObject[1];
            var mStack = new List<object>();
            StackObject* ret = FieldBindings[field][0](ref instance, new ILIntepreter(this), stack, mStack);
            return StackObject.ToObject(ret - 1, this, mStack);
        }

        /// <summary>Stand-in only: a script's field store through the registered AssignFromStack binding (a struct comes back re-boxed in instance).</summary>
        public void SetField(FieldInfo field, ref object instance, object value)
        {
            StackObject* stack = stackalloc StackObject[1];
            var mStack = new List<object>();
            ILIntepreter.PushObject(stack, mStack, value);
            FieldBindings[field][1](ref instance, new ILIntepreter(this), stack, mStack);
        }
    }
}
