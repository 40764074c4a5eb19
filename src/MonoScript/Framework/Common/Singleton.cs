using System;

namespace MonoScript.Framework.Common
{
    /// <summary>
    /// One shared T, created on first use. Creation is thread-safe, as finalizers reach Instance
    /// from the finalizer thread.
    /// </summary>
    public class Singleton<T> where T : class, new()
    {
        private static readonly Lazy<T> s_instance = new Lazy<T>(() => new T());

        public static T Instance
        {
            get { return s_instance.Value; }
        }
    }
}
