using System.Collections.Generic;

namespace Common.Collections
{
    /// <summary>
    /// A list that several threads change at once: every call holds the list's lock, and
    /// Enumerables hands out a copy, so a caller can walk the items while others add or remove.
    /// </summary>
    public class ConcurrentHybridList<T>
    {
        private readonly List<T> _items = new List<T>();

        /// <summary>
        /// The items as they stand now, in the order they were added.
        /// </summary>
        public IEnumerable<T> Enumerables
        {
            get
            {
                lock (_items)
                {
                    return _items.ToArray();
                }
            }
        }

        public int Count
        {
            get
            {
                lock (_items)
                {
                    return _items.Count;
                }
            }
        }

        public void Add(T item)
        {
            lock (_items)
            {
                _items.Add(item);
            }
        }

        public bool Remove(T item)
        {
            lock (_items)
            {
                return _items.Remove(item);
            }
        }

        public bool Contains(T item)
        {
            lock (_items)
            {
                return _items.Contains(item);
            }
        }

        public void Clear()
        {
            lock (_items)
            {
                _items.Clear();
            }
        }
    }
}
