using System;
using Model;

namespace Model
{
    public abstract class Disposer: IDisposable
	{
		protected Disposer()
		{
#if !THREAD_TEST
            ObjectEvents.Instance.Add(this); 
#endif
        }

		public long Id { get; set; }

		public virtual void Dispose()
		{
            Id = 0;

			ObjectPool.Instance.Recycle(this);
		}
	}
}
