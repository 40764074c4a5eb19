// Stand-in for InjectFix (IFix): the attributes that mark methods for hot patching. Without the IFix tool chain
// they only mark; the enum IFix.IDMAP0 is the project's own (src/IFix/IFIX4Unity.cs).
using System;

namespace IFix
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
    public class PatchAttribute : Attribute
    {
    }
}

namespace IFix.Core
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor)]
    public class IDTagAttribute : Attribute
    {
        public int ID;

        public IDTagAttribute(int id)
        {
            ID = id;
        }
    }
}
