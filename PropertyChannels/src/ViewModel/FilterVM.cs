namespace PropertyChannels.ViewModel
{
    using System.ComponentModel;
    using System.Windows;
    using RmrProtocol_V10;
    using RoomRWrappers.Enumerations;
    using ViewModelSupport;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    /// <summary>
    /// One filter of a channel's filter bank, as its <see cref="FilterGroupVM"/> draws and edits
    /// it: the filter's values are read from and written to its node, and each change of the node
    /// is raised under the same name.
    /// </summary>
    public class FilterVM : ViewModelBase
    {
        private readonly LogGraphVM _graph;
        private bool _selected;
        private Visibility _indeterminate = Visibility.Hidden;
        private Thickness _nodeMargin;

        public FilterVM(FilterGroupVM groupVM, CFilter node, LogGraphVM graph, bool isAutoSync, EEditMode editMode)
        {
            GroupVM = groupVM;
            Node = node;
            _graph = graph;
            IsAutoSync = isAutoSync;
            EditMode = editMode;
            FilterTypes = new FilterTypeCollection(this, node);
            FilterSlopes = new FilterSlopeCollection(this, node);
            FilterSubTypes = new FilterSubTypeCollection(this, node);
            Node.PropertyChanged += Node_PropertyChanged;
        }

        protected override void Dispose(bool disposing)
        {
            Node.PropertyChanged -= Node_PropertyChanged;
            FilterTypes.Dispose();
            FilterSlopes.Dispose();
            FilterSubTypes.Dispose();
            base.Dispose(disposing);
        }

        private void Node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public FilterGroupVM GroupVM { get; }

        public CFilter Node { get; }

        public bool IsAutoSync { get; set; }

        public EEditMode EditMode { get; set; }

        public FilterTypeCollection FilterTypes { get; }

        public FilterSlopeCollection FilterSlopes { get; }

        public FilterSubTypeCollection FilterSubTypes { get; }

        public EFilterType FilterType
        {
            get { return (EFilterType)Node.FilterType; }
            set { Node.FilterType = (byte)value; }
        }

        public ENode_Slope FilterSlope
        {
            get { return (ENode_Slope)Node.FilterSlope; }
            set { Node.FilterSlope = (byte)value; }
        }

        public EHighOrLowPassType FilterSubType
        {
            get { return (EHighOrLowPassType)Node.FilterSubType; }
            set { Node.FilterSubType = (byte)value; }
        }

        public decimal Frequency
        {
            get { return Node.Frequency; }
            set { Node.Frequency = value; }
        }

        public decimal FilterGain
        {
            get { return Node.FilterGain; }
            set { Node.FilterGain = value; }
        }

        public decimal Bandwidth
        {
            get { return Node.Bandwidth; }
            set { Node.Bandwidth = value; }
        }

        public bool Enable
        {
            get { return Node.Enable != 0; }
            set { Node.Enable = (byte)(value ? 1 : 0); }
        }

        /// <summary>
        /// Whether this filter is its group's selected filter (set by the group).
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; RaisePropertyChanged("Selected"); }
        }

        /// <summary>
        /// Visible when this filter differs between the selected channels.
        /// </summary>
        public Visibility Indeterminate
        {
            get { return _indeterminate; }
            set { _indeterminate = value; RaisePropertyChanged("Indeterminate"); }
        }

        /// <summary>
        /// Where the view places the filter's node on the graph.
        /// </summary>
        public Thickness NodeMargin
        {
            get { return _nodeMargin; }
            set { _nodeMargin = value; RaisePropertyChanged("NodeMargin"); }
        }

        /// <summary>
        /// The view's click on the node: the group makes this filter its selected one.
        /// </summary>
        public void NodeSelected()
        {
            RaisePropertyChanged("NodeSelected");
        }
    }
}
