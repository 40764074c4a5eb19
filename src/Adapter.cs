/*
 * Lets a host-side class stand in for a script type run by ILRuntime. A subclass of MyAdaptor
 * lists AdaptMethod entries, and Invoke picks one by index and calls it on the wrapped script
 * instance. Each entry caches its resolved IMethod, so the script type is searched only once per
 * entry.
 */
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using System;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;
using UnityEngine;

public static class AdaptHelper
{
    public class AdaptMethod
    {
        public string Name;
        public int ParamCount;
        public IMethod Method;
    }

    /// <summary>
    /// Returns the cached method when it is set. Otherwise it resolves the method by name and
    /// parameter count and stores the result in the entry, so later calls with the same entry skip
    /// the lookup.
    /// </summary>
    public static IMethod GetMethod(this ILRuntime.CLR.TypeSystem.ILType type, AdaptMethod m)
    {
        if (m.Method != null)
        {
            return m.Method;
        }

        m.Method = type.GetMethod(m.Name, m.ParamCount, false);
        if (m.Method == null)
        {
            string baseName = string.Empty;
            if (type.FirstCLRBaseType != null)
            {
                baseName = type.FirstCLRBaseType.FullName;
            }
            else if (type.FirstCLRInterface != null)
            {
                baseName = type.FirstCLRInterface.FullName;
            }
            // The message adds the first CLR base type or, failing that, the first CLR interface,
            // to show which host type was being adapted. It stays empty when neither exists.
            throw new Exception(string.Format("can't find the method: {0}.{1}:{2}, paramCount={3}", type.FullName, m.Name, baseName, m.ParamCount));
        }
        return m.Method;
    }
}

public abstract class MyAdaptor : CrossBindingAdaptorType
{
    protected ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; set; }
    protected ILTypeInstance _instance;
    AdaptHelper.AdaptMethod[] _methods;

    protected MyAdaptor(ILRuntime.Runtime.Enviorment.AppDomain appdomain, ILTypeInstance instance)
    {
        this.AppDomain = appdomain;
        this._instance = instance;
    }
    public ILTypeInstance ILInstance { get { return _instance; } set { _instance = value; } }

    protected abstract AdaptHelper.AdaptMethod[] GetAdaptMethods();

    /// <summary>
    /// GetAdaptMethods is called only on the first Invoke, and its array is kept. The index refers
    /// to a position in that array.
    /// </summary>
    protected object Invoke(int index, params object[] p)
    {
        if (_methods == null)
        {
            _methods = GetAdaptMethods();
        }
        var method = AdaptHelper.GetMethod(_instance.Type, _methods[index]);
        return AppDomain.Invoke(method, _instance, p);
    }
}
