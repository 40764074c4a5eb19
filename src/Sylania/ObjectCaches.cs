using System.Collections.Generic;

namespace Sylania
{
    /// <summary>
    /// Objects shared by index, such as animation state names, so callers can pass an int instead
    /// of the object itself.
    /// </summary>
    public static class ObjectCaches
    {
        static List<object> _sharedObjects = new List<object>();

        /// <summary>
        /// Adds obj once and returns its index; an object already held keeps its first index.
        /// </summary>
        public static int AddSharedObject(object obj)
        {
            int index = _sharedObjects.IndexOf(obj);
            if (index < 0)
            {
                index = _sharedObjects.Count;
                _sharedObjects.Add(obj);
            }
            return index;
        }

        /// <summary>
        /// Null for an index not held or an object of another type.
        /// </summary>
        public static T GetSharedObject<T>(int index) where T : class
        {
            return index >= 0 && index < _sharedObjects.Count ? _sharedObjects[index] as T : null;
        }
    }
}
