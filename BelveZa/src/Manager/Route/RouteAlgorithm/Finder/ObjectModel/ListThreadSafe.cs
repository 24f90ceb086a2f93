/*
 * Wraps a List<T> so that each single operation runs under one private lock, making individual
 * adds, removes, reads and clears atomic with respect to each other. Separate calls each take the
 * lock anew, so a Count followed by ElementAt or Last can see a list that another thread changed
 * in between. The type does not implement IEnumerable<T>, so callers read items through First,
 * ElementAt and Last.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BelveZa.Manager.Route.RouteAlgorithm.Finder.ObjectModel
{
    public class ListThreadSafe<T>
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

        /// <summary>
        /// The source is enumerated while this list's lock is held.
        /// </summary>
        public void AddRange(IEnumerable<T> value)
        {
            lock (_sync)
            {
                _list.AddRange(value);
            }
        }

        /// <summary>
        /// Takes a snapshot of value under value's lock, then adds it under this list's lock,
        /// never holding both at once.
        /// </summary>
        public void AddRange(ListThreadSafe<T> value)
        {
            T[] items;
            lock (value._sync)
            {
                items = value._list.ToArray();
            }
            AddRange(items);
        }

        /// <summary>
        /// Removes only the first equal element and returns false if none matches.
        /// </summary>
        public Boolean Remove(T value)
        {
            lock (_sync)
            {
                return _list.Remove(value);
            }
        }

        public Boolean Contains(T value)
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

        /// <summary>
        /// Concatenates each element's ToString between brackets; an empty list gives "[ ]".
        /// </summary>
        public override string ToString()
        {
            lock (_sync)
            {
                if (_list.Count > 0)
                {
                    string result = "[ " + _list[0];
                    for (int i = 1; i < _list.Count; i++)
                    {
                        result += ", " + _list[i];
                    }
                    result += " ]";
                    return result;
                }
                else
                {
                    return "[ ]";
                }
            }
        }
        /// <summary>
        /// First, ElementAt and Last index the list directly, so an empty list or an out-of-range
        /// index throws ArgumentOutOfRangeException rather than returning a default.
        /// </summary>
        public T First()
        {
            lock (_sync)
            {
                return _list[0];
            }
        }

        public T ElementAt(int index)
        {
            lock (_sync)
            {
                return _list[index];
            }
        }

        public T Last()
        {
            lock (_sync)
            {
                return _list[_list.Count - 1];
            }
        }

        public void Reverse()
        {
            lock (_sync)
            {
                _list.Reverse();
            }
        }
    }
}
