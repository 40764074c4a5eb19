/*
 * Recycle queues each object under its exact runtime type, creating that type's queue on first
 * use.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// Keeps disposed objects by type.
    /// </summary>
    public sealed class ObjectPool
    {
        public static readonly ObjectPool Instance = new ObjectPool();

        private readonly Dictionary<Type, Queue<Disposer>> dictionary = new Dictionary<Type, Queue<Disposer>>();

        public void Recycle(Disposer obj)
        {
            Queue<Disposer> queue;
            // The key is GetType(), so a subclass gets a queue separate from its base class.
            if (!this.dictionary.TryGetValue(obj.GetType(), out queue))
            {
                queue = new Queue<Disposer>();
                this.dictionary.Add(obj.GetType(), queue);
            }
            // Recycling one object twice queues it twice.
            queue.Enqueue(obj);
        }
    }
}
