using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Common.Collections
{
    /// <summary>
    /// A dictionary that several threads change at once, with Dictionary's Add and Remove: a walk
    /// over it sees the entries as they stand while others add or remove.
    /// </summary>
    public class ConcurrentHybridDictionary<TKey, TValue> : ConcurrentDictionary<TKey, TValue>
    {
        /// <summary>
        /// Throws ArgumentException when the key is there already.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            ((IDictionary<TKey, TValue>)this).Add(key, value);
        }

        public bool Remove(TKey key)
        {
            TValue value;
            return TryRemove(key, out value);
        }
    }
}
