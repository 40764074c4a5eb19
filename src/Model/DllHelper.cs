using System;

namespace Model
{
    public static class DllHelper
    {
        /// <summary>
        /// The types of the loaded hot-fix assembly; none while nothing is loaded.
        /// </summary>
        public static Type[] GetHotfixTypes()
        {
            var assembly = ILScriptSystem.Instance().HotfixAssembly;
            if (assembly == null)
            {
                return new Type[0];
            }
            return assembly.GetTypes();
        }
    }
}
