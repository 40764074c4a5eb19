/*
 * Declares two class marker attributes; ILAdapter is inherited by subclasses, ILBinding is not.
 */
using System;

namespace Model
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ILAdapterAttribute : Attribute
    {
    }
}

namespace Model
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ILBindingAttribute : Attribute
    {
    	
    }
}
