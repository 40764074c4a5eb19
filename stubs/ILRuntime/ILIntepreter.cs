// Stand-in for ILRuntime's interpreter stack operations and script objects: slots of a StackObject stack,
// with objects kept in the managed list beside it.
using System;
using System.Collections.Generic;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Intepreter
{
    public unsafe class ILIntepreter
    {
        public ILIntepreter(ILRuntime.Runtime.Enviorment.AppDomain domain)
        {
            AppDomain = domain;
        }

        public ILRuntime.Runtime.Enviorment.AppDomain AppDomain { get; private set; }

        public static StackObject* Minus(StackObject* a, int b)
        {
            return a - b;
        }

        /// <summary>Writes obj into the slot at esp (null as a Null slot) and returns the slot above it.</summary>
        public static StackObject* PushObject(StackObject* esp, IList<object> mStack, object obj, bool isBox = false)
        {
            if (obj == null)
            {
                esp->ObjectType = ObjectTypes.Null;
            }
            else
            {
                esp->ObjectType = ObjectTypes.Object;
                esp->Value = mStack.Count;
                mStack.Add(obj);
            }
            return esp + 1;
        }

        /// <summary>Stores value in the slot that the by-reference (ref/out) argument at esp points to.</summary>
        public static void AssignToReference(StackObject* esp, IList<object> mStack, object value)
        {
            PushObject(esp->Reference, mStack, value);
        }

        public void Free(StackObject* esp)
        {
            esp->ObjectType = ObjectTypes.Null;
            esp->Reference = null;
        }
    }

    /// <summary>An object of a hot-fix type.</summary>
    public class ILTypeInstance
    {
        public ILTypeInstance(ILType type)
        {
            Type = type;
            Instance = Activator.CreateInstance(type.TypeForCLR, true);
        }

        public ILType Type { get; private set; }

        public object Instance { get; private set; }
    }
}
