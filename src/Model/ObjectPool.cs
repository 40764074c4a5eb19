using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Keeps disposed objects by type until Fetch hands one out again.
    /// </summary>
    public sealed class ObjectPool
    {
        public static readonly ObjectPool Instance = new ObjectPool();

        private readonly Dictionary<Type, Queue<Disposer>> dictionary = new Dictionary<Type, Queue<Disposer>>();

        public void Recycle(Disposer obj)
        {
            lock (this.dictionary)
            {
                Queue<Disposer> queue;
                if (!this.dictionary.TryGetValue(obj.GetType(), out queue))
                {
                    queue = new Queue<Disposer>();
                    this.dictionary.Add(obj.GetType(), queue);
                }
                queue.Enqueue(obj);
            }
        }

        /// <summary>
        /// A recycled T, or a new one when none is kept.
        /// </summary>
        public T Fetch<T>() where T : Disposer, new()
        {
            lock (this.dictionary)
            {
                Queue<Disposer> queue;
                if (this.dictionary.TryGetValue(typeof(T), out queue) && queue.Count > 0)
                {
                    return (T)queue.Dequeue();
                }
            }
            return new T();
        }
    }
}
