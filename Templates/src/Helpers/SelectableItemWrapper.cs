/*
 * Wraps one item with a bindable IsSelected flag that raises a change notification on every set,
 * even when the value is unchanged.
 */
using ViewModelSupport;

namespace Templates.Helpers
{
    public class SelectableItemWrapper<T> : ViewModelBase
    {
        private bool _isSelected;

        public SelectableItemWrapper(T item)
        {
            Item = item;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }

        public T Item { get; set; }
    }
}
