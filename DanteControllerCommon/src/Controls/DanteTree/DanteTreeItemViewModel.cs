using System.Collections.ObjectModel;
using System.ComponentModel;
using DanteController.Common.Utilities;

namespace DanteController.Common.Controls.DanteTree
{
    /// <summary>
    /// An item of the channel selection trees: a root, a device (ChannelId -1) or one of its
    /// channels, with its place in the tree and its expanded and selected states.
    /// </summary>
    public class DanteTreeItemViewModel : INotifyPropertyChanged
    {
        private string _displayName;
        private bool _isExpanded;
        private bool _isSelected;

        public DanteTreeItemViewModel(DanteTreeItemViewModel parent, bool isExpanded)
        {
            Parent = parent;
            _isExpanded = isExpanded;
            Children = new ObservableCollection<DanteTreeItemViewModel>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The label of a tree's root.
        /// </summary>
        public static string GetRootLabel()
        {
            return Help.GetUIString("DANTE_TREE_ROOT");
        }

        public DanteTreeItemViewModel Parent { get; private set; }

        public ObservableCollection<DanteTreeItemViewModel> Children { get; private set; }

        public string DeviceName { get; set; }

        public int ChannelId { get; set; }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; OnPropertyChanged("DisplayName"); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { _isExpanded = value; OnPropertyChanged("IsExpanded"); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
