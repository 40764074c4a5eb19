/*
 * Declares a class attribute that may be applied several times. It also declares a generic base
 * whose Set casts an object to T and stores it for Get.
 */
using System;

namespace Model
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class ObjectEventAttribute: Attribute
	{

	}

	public abstract class ObjectEvent<T>: IObjectEvent
	{
		private T value;

		protected ObjectEvent()
		{
		}

		protected T Get()
		{
			return value;
		}

		public void Set(object v)
		{
			this.value = (T)v;
		}

        public Type Type()
        {
            return typeof(T);
        }
    }
}
