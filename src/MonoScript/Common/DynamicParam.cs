/*
 * Keeps named values of one type in a dictionary: setting a name again replaces its value, and
 * reading a name never set returns default(T).
 */
using System.Collections.Generic;

namespace MonoScript.Common
{
    public class DynamicParam<T>
    {
        Dictionary<string, T> _dicDatas = new Dictionary<string, T>();

        public DynamicParam()
        {
        }

        public void setParam(string name, T value)
        {
            _dicDatas[name] = value;
        }

        public T getParam(string name)
        {
            T value = default(T);
            _dicDatas.TryGetValue(name, out value);
            return value;
        }
    }
}
