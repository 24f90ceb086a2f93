using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace SolvaNex
{
    /// <summary>
    /// The collection the flow's columns, canvases and groups hold their items in. AddRange and
    /// RemoveRange raise one change for all the items they move, which the flow's canvas reads
    /// item by item.
    /// </summary>
    public class FlowObservableCollection<T> : ObservableCollection<T>
    {
        public FlowObservableCollection()
        {
        }

        public FlowObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public void AddRange(IEnumerable<T> items)
        {
            List<T> added = items.ToList();
            if (added.Count == 0)
            {
                return;
            }
            foreach (T item in added)
            {
                Items.Add(item);
            }
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, (IList)added));
        }

        public void RemoveRange(IEnumerable<T> items)
        {
            List<T> removed = items.Where(item => Items.Remove(item)).ToList();
            if (removed.Count == 0)
            {
                return;
            }
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, (IList)removed));
        }

        /// <summary>
        /// Removes every item, raising one Remove with them (a Reset would not name them).
        /// </summary>
        public void RemoveAll()
        {
            RemoveRange(Items.ToList());
        }

        /// <summary>
        /// Keeps the items and raises a Reset, so the canvas that shows them lays them out again.
        /// </summary>
        public void Reset()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void RaiseChanged(NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(e);
        }
    }
}
