using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DanteController.Model;

namespace DanteController.Common.Controls.DanteTree
{
    /// <summary>
    /// An item of the device tree: a device, or one of its receive or transmit channels.
    /// </summary>
    public class DanteTreeModel : INotifyPropertyChanged
    {
        private bool _treeVisible = true;
        private bool _isChecked;

        public DanteTreeModel()
        {
        }

        /// <summary>
        /// An item under the given one (null for a device, the tree's top).
        /// </summary>
        public DanteTreeModel(DanteTreeModel parent)
        {
            Parent = parent;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when TreeVisible changes.
        /// </summary>
        public event EventHandler VisibilityChanged;

        public DanteTreeModel Parent { get; private set; }

        public DanteTreeItemType Type { get; set; }

        /// <summary>
        /// The device's name and the channel's label, as "device [label]".
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The channel's label as the tree shows it.
        /// </summary>
        public string NameShowOnTree { get; set; }

        public string DeviceName { get; set; }

        public int ChannelId { get; set; }

        public ChannelModel ChannelModel { get; set; }

        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged("IsChecked"); }
        }

        /// <summary>
        /// Whether the tree shows the item (the filters and the search set it).
        /// </summary>
        public bool TreeVisible
        {
            get { return _treeVisible; }
            set
            {
                if (_treeVisible == value)
                {
                    return;
                }
                _treeVisible = value;
                OnPropertyChanged("TreeVisible");
                RaiseGraphicVisibleChanged();
                VisibilityChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether the flow draws the item: it and every item above it are shown in the tree.
        /// </summary>
        public bool GraphicVisible
        {
            get { return _treeVisible && (Parent == null || Parent.GraphicVisible); }
        }

        /// <summary>
        /// How many of a device's channels the tree shows.
        /// </summary>
        public int ChildrenVisibleCount { get; set; }

        /// <summary>
        /// A device's channels (and the flow's grouping nodes, whose children are channels).
        /// </summary>
        public ObservableCollection<DanteTreeModel> Children { get; set; } = new ObservableCollection<DanteTreeModel>();

        private void RaiseGraphicVisibleChanged()
        {
            OnPropertyChanged("GraphicVisible");
            foreach (DanteTreeModel child in Children)
            {
                child.RaiseGraphicVisibleChanged();
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
