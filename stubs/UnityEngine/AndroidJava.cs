// Stand-in for Unity's Android bridge (UnityEngine.AndroidJavaObject / AndroidJavaClass). There is no JVM: a Java
// class name maps to the C# type of the same full name in this assembly (the Java side under stubs/Android), and
// calls go to its public members through reflection.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        private const BindingFlags Static = BindingFlags.Public | BindingFlags.Static;
        private const BindingFlags Instance = BindingFlags.Public | BindingFlags.Instance;

        /// <summary>The Java-side object (null for a class).</summary>
        internal object m_instance;
        internal Type m_type;

        public AndroidJavaObject(string className, params object[] args)
        {
            m_type = FindClass(className);
            m_instance = Activator.CreateInstance(m_type, Unwrap(args));
        }

        internal AndroidJavaObject(Type type, object instance)
        {
            m_type = type;
            m_instance = instance;
        }

        internal static Type FindClass(string className)
        {
            var type = typeof(AndroidJavaObject).Assembly.GetType(className);
            if (type == null) throw new Exception("java.lang.ClassNotFoundException: " + className);
            return type;
        }

        /// <summary>
        /// With no instance, as for an AndroidJavaClass, Call reaches static methods here, whereas
        /// in Unity Call targets instance methods and static ones need CallStatic.
        /// </summary>
        private BindingFlags Flags { get { return m_instance == null ? Static : Instance; } }

        public T GetStatic<T>(string fieldName)
        {
            object value;
            var field = m_type.GetField(fieldName, Static);
            if (field != null) value = field.GetValue(null);
            else
            {
                var prop = m_type.GetProperty(fieldName, Static);
                if (prop == null) throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
                value = prop.GetValue(null);
            }
            return Wrap<T>(value);
        }

        public void Call(string methodName, params object[] args) { Invoke(methodName, args); }

        public T Call<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, args)); }

        private object Invoke(string methodName, object[] args)
        {
            args = Unwrap(args);
            foreach (var m in m_type.GetMethods(Flags))
            {
                if (m.Name != methodName || m.GetParameters().Length != args.Length) continue;
                try { return m.Invoke(m_instance, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
            throw new Exception("java.lang.NoSuchMethodError: " + methodName);
        }

        private static T Wrap<T>(object value)
        {
            if (typeof(T) == typeof(AndroidJavaObject) && value != null && !(value is AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(value.GetType(), value);
            return value == null ? default(T) : (T)value;
        }

        private static object[] Unwrap(object[] args)
        {
            if (args == null) return new object[0];
            var result = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                result[i] = args[i] is AndroidJavaObject o && o.m_instance != null ? o.m_instance : args[i];
            return result;
        }

        /// <summary>
        /// Empty here, whereas Unity's Dispose releases the underlying Java reference.
        /// </summary>
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(FindClass(className), null) { }
    }
}
