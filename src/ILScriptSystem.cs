/*
 * Holds one shared hot-fix context and builds reflection-based handles into its assembly.
 * createObject instantiates a class by full name through its parameterless constructor.
 * getInstMethod and getStaticMethod wrap a named method for later calls. Every factory returns
 * null until HotfixAssembly is set, and also when the class name is not found or the instance is
 * null.
 */
using System;
using System.Reflection;

using Model;

public class ILScriptSystem {
    private static ILScriptSystem s_inst;
    public ILRuntime.Runtime.Enviorment.AppDomain AppDomain;
    public System.Reflection.Assembly HotfixAssembly;

    public bool enableProfile = false;

    public ILScriptSystem() {
    }

    /// <summary>
    /// Created on the first call and then shared.
    /// </summary>
    public static ILScriptSystem Instance() {
        if(s_inst == null) {
            s_inst = new ILScriptSystem();
        }

        return s_inst;
    }

    public InstanceObject createObject(string strClass) {
        if(null != HotfixAssembly) {
            Type t = HotfixAssembly.GetType(strClass);
            if(null != t) {
                return new InstanceObject(){ type = t, instObj = Activator.CreateInstance(t) };
            }
        }

        return null;
    }
    
    public IInstanceMethod getInstMethod(InstanceObject instObj, string method, int paramsCount = 0) {
        if(null == instObj) {
            return null;
        }

        if(null != HotfixAssembly) {
            return new MonoInstanceMethod(instObj.type, method, instObj.instObj);
        }

        return null;
    }
    
    public IStaticMethod getStaticMethod(string strClass, string method, int paramsCount = 0) {
        if(null != HotfixAssembly) {
            Type t = HotfixAssembly.GetType(strClass);
            if(null != t) {
                return new MonoStaticMethod(t, method);
            }
        }

        return null;
    }
}

public class InstanceObject {
    public Type type;
    public System.Object instObj;
}
