// Stand-in for ILRuntime's method and type descriptions: hot-fix types are the CLR types of the loaded
// hot-fix assembly, and their CLR base types are the ones from other assemblies.
using System;
using System.Reflection;
using ILRuntime.Runtime.Intepreter;

namespace ILRuntime.CLR.Method
{
    public interface IMethod
    {
    }

    /// <summary>A method of a hot-fix type.</summary>
    public class ILMethod : IMethod
    {
        public ILMethod(MethodInfo definition)
        {
            Definition = definition;
        }

        public MethodInfo Definition { get; private set; }
    }

    /// <summary>A CLR method called from script.</summary>
    public class CLRMethod : IMethod
    {
        public CLRMethod(MethodBase method)
        {
            Method = method;
        }

        public MethodBase Method { get; private set; }
    }
}

namespace ILRuntime.CLR.TypeSystem
{
    public interface IType
    {
        string FullName { get; }
    }

    public class CLRType : IType
    {
        public CLRType(Type type)
        {
            TypeForCLR = type;
        }

        public Type TypeForCLR { get; private set; }

        public string FullName { get { return TypeForCLR.FullName; } }
    }

    /// <summary>A type of the hot-fix assembly.</summary>
    public class ILType : CLRType
    {
        public ILType(Type type) : base(type)
        {
        }

        /// <summary>The first base type from outside the hot-fix assembly, System.Object aside.</summary>
        public IType FirstCLRBaseType
        {
            get
            {
                for (var t = TypeForCLR.BaseType; t != null && t != typeof(object); t = t.BaseType)
                {
                    if (t.Assembly != TypeForCLR.Assembly)
                        return new CLRType(t);
                }
                return null;
            }
        }

        public IType FirstCLRInterface
        {
            get
            {
                foreach (var t in TypeForCLR.GetInterfaces())
                {
                    if (t.Assembly != TypeForCLR.Assembly)
                        return new CLRType(t);
                }
                return null;
            }
        }

        /// <summary>A method declared by this type or, unless declaredOnly, by its hot-fix base types.</summary>
        public ILRuntime.CLR.Method.IMethod GetMethod(string name, int paramCount, bool declaredOnly)
        {
            const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            for (var t = TypeForCLR; t != null && t.Assembly == TypeForCLR.Assembly; t = declaredOnly ? null : t.BaseType)
            {
                foreach (var m in t.GetMethods(flags))
                {
                    if (m.Name == name && m.GetParameters().Length == paramCount)
                        return new ILRuntime.CLR.Method.ILMethod(m);
                }
            }
            return null;
        }
    }
}

namespace ILRuntime.CLR.Utils
{
    public static class Extensions
    {
        /// <summary>
        /// Turns a stack value into the CLR value of type pt. Values are kept as CLR objects on this stack, so
        /// only a script object given for a CLR type becomes the object it holds.
        /// </summary>
        public static object CheckCLRTypes(this Type pt, object obj)
        {
            var ins = obj as ILTypeInstance;
            return ins != null && !pt.IsInstanceOfType(obj) ? ins.Instance : obj;
        }
    }
}

namespace ILRuntime.Reflection
{
    /// <summary>The real library keeps its reflection view of script types here; the project only names the namespace.</summary>
    public static class ILRuntimeReflection
    {
    }
}
