using System.Collections.Concurrent;

namespace Common.Collections
{
    /// <summary>
    /// A first-in first-out queue that several threads fill and empty at once, with Queue's
    /// Dequeue.
    /// </summary>
    public class ConcurrentHybridQueue<T> : ConcurrentQueue<T>
    {
        /// <summary>
        /// The oldest item, taken off the queue; default(T) when the queue is empty.
        /// </summary>
        public T Dequeue()
        {
            T item;
            TryDequeue(out item);
            return item;
        }
    }
}
