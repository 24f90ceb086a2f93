using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Common.Collections
{
    /// <summary>
    /// An ObservableCollection whose Reset replaces every item at once and raises one Reset
    /// notification, where Clear and one Add per item would raise a notification each.
    /// </summary>
    public class ObservableCollectionFast<T> : ObservableCollection<T>
    {
        public void Reset(IEnumerable<T> items)
        {
            CheckReentrancy();
            Items.Clear();
            foreach (T item in items)
            {
                Items.Add(item);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Count"));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
