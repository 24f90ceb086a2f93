/*
 * Wraps a List<T> so that each add, remove, lookup, count, clear and string conversion runs under
 * one private lock, and calls from several threads never interleave inside the list. Separate
 * calls, such as Contains followed by Add, are each locked on their own and not as a pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelveZa.ObjectModel
{
    public class SimpleListThreadSafe<T>
    {
        private List<T> _list = new List<T>();


        private readonly object _sync = new object();

        public void Add(T value)
        {
            lock (_sync)
            {
                _list.Add(value);
            }
        }

        public bool Remove(T value)
        {
            lock (_sync)
            {
                // Removes only the first matching element, and returns false when none matches.
                return _list.Remove(value);
            }
        }

        public bool Contains(T value)
        {
            lock (_sync)
            {
                return _list.Contains(value);
            }
        }

        public int Count()
        {
            lock (_sync)
            {
                return _list.Count;
            }
        }

        public void Clear()
        {
            lock (_sync)
            {
                _list.Clear();
            }
        }

        public override string ToString()
        {
            lock (_sync)
            {
                if (_list.Count > 0)
                {
                    // Built inside the lock so the text reflects a single moment; for example,
                    // elements 1 and 2 give "[ 1, 2 ]", and an empty list gives "[ ]".
                    string result = "[ " + _list[0];
                    for (int i = 1; i < _list.Count; i++)
                    {
                        result = result + ", " + _list[i];
                    }

                    result = result + " ]";
                    return result;
                }

                return "[ ]";
            }
        }
    }
}
