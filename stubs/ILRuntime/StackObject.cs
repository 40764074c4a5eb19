// Stand-in for ILRuntime's evaluation stack slot.
using System.Collections.Generic;

namespace ILRuntime.Runtime.Stack
{
    public enum ObjectTypes
    {
        Null,
        Object,
        StackObjectReference,
    }

    public unsafe struct StackObject
    {
        public ObjectTypes ObjectType;
        /// <summary>Index of the object in the managed stack.</summary>
        public int Value;
        /// <summary>The slot a by-reference argument points to.</summary>
        public StackObject* Reference;

        public static object ToObject(StackObject* esp, ILRuntime.Runtime.Enviorment.AppDomain appdomain, IList<object> mStack)
        {
            switch (esp->ObjectType)
            {
                case ObjectTypes.Object:
                    return mStack[esp->Value];
                case ObjectTypes.StackObjectReference:
                    return ToObject(esp->Reference, appdomain, mStack);
                default:
                    return null;
            }
        }
    }
}
