using System;

namespace Model
{
    /// <summary>
    /// Marks a class as handling the event named by Type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AEventAttribute : Attribute
    {
        public string Type { get; private set; }

        public AEventAttribute(string type)
        {
            this.Type = type;
        }
    }
}
