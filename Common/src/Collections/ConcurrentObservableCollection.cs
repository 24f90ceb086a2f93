using System.Collections.ObjectModel;

namespace Common.Collections
{
    /// <summary>
    /// An ObservableCollection that several threads change at once: each change holds the
    /// collection's lock, so a matrix's cells can be added and removed while others read them.
    /// </summary>
    public class ConcurrentObservableCollection<T> : ObservableCollection<T>
    {
        private readonly object _lock = new object();

        protected override void InsertItem(int index, T item)
        {
            lock (_lock)
            {
                base.InsertItem(index, item);
            }
        }

        protected override void RemoveItem(int index)
        {
            lock (_lock)
            {
                base.RemoveItem(index);
            }
        }

        protected override void SetItem(int index, T item)
        {
            lock (_lock)
            {
                base.SetItem(index, item);
            }
        }

        protected override void ClearItems()
        {
            lock (_lock)
            {
                base.ClearItems();
            }
        }
    }
}
