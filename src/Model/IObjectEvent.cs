using System;

namespace Model
{
    /// <summary>
    /// An event that receives the objects of one type: Type() names the type, Set hands it one.
    /// </summary>
    public interface IObjectEvent
    {
        Type Type();
        void Set(object value);
    }
}
