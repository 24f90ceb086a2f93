/*
 * Wraps a List<T> so that each add, remove, lookup, count, clear or text dump runs under one
 * private lock and is atomic on its own. A pair of calls, such as Contains followed by Add, takes
 * the lock twice, so another thread can change the list in between.
 */
using System.Collections.Generic;

namespace FlowView.InternalModel
{
    public class SimpleListThreadSafe<T>
    {
        #region Property Fields

        private readonly List<T> _list = new List<T>();

        private readonly object _sync = new object();

        #endregion

        #region Functions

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
        /// <summary>
        /// Lists items in insertion order, so items 1 and 2 give "[ 1, 2 ]". A null item adds empty
        /// text, and an empty list gives "[ ]".
        /// </summary>
        public override string ToString()
        {
            lock (_sync)
            {
                if (_list.Count > 0)
                {
                    string result = "[ ";
                    result += _list[0]?.ToString();
                    for (int i = 1; i < _list.Count; i++)
                    {
                        result += ", " + _list[i]?.ToString();
                    }

                    result += " ]";

                    return result;
                }

                return "[ ]";
            }
        }
        #endregion
    }
}
