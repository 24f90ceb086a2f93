using System.Collections.ObjectModel;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Popups.Sort.ViewModel
{
    /// <summary>
    /// View model of the sort and filter popup: its title, the choices and the row chosen when it
    /// opens. IsOnFilterLog marks the call log's filter, whose choices have no A-Z description.
    /// </summary>
    public class SortVM : SimpleViewModelBase
    {
        string _titlePopup;
        bool _isOnFilterLog;
        ObservableCollection<SortEntry> _sortCollections = new ObservableCollection<SortEntry>();
        int _activeIndex;

        public string TitlePopup
        {
            get { return _titlePopup; }
            set
            {
                _titlePopup = value;
                RaisePropertyChanged("TitlePopup");
            }
        }

        public bool IsOnFilterLog
        {
            get { return _isOnFilterLog; }
            set
            {
                _isOnFilterLog = value;
                RaisePropertyChanged("IsOnFilterLog");
            }
        }

        public ObservableCollection<SortEntry> SortCollections
        {
            get { return _sortCollections; }
            set
            {
                _sortCollections = value;
                RaisePropertyChanged("SortCollections");
            }
        }

        /// <summary>
        /// The row of SortCollections, not an entry's Id.
        /// </summary>
        public int ActiveIndex
        {
            get { return _activeIndex; }
            set
            {
                _activeIndex = value;
                RaisePropertyChanged("ActiveIndex");
            }
        }
    }
}
