/*
 * Drives a filter editor for one or more audio channels at once. Construction builds one
 * FilterGroupVM per channel in _channels, all sharing one LogGraphVM, picks a selected group, and
 * shows the AudioFilter view either as an adorner or in a modal PropertyDialog. When a group
 * reports a change named by a filter index, the reference channel's filter at that index is copied
 * to every channel. Indeterminate markers are then recomputed wherever the channels' filters
 * differ. The group list follows later changes to _channels, and Dispose detaches the handlers.
 * Table and graph flags feed derived visibility properties, and SizeChanged fits the graph to
 * 16:9.
 */
using Common;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
    public class AudioFilterVM : ExtendedPropertiesBaseVM
    {
        #region Fields

        /// <summary>
        /// Set only in the Adorner layout, where it hosts ViewChannel beside the adorned element
        /// and its Loaded event moves focus to the close button.
        /// </summary>
        PropertyAdorner _propertyAdorner;
        bool _tableIsVisible = true;
        bool _maintainAspectRatio = true;
        bool _graphIsVisible = true;

        ICommand _Grid_SizeChangedCommand;

        readonly bool _showWatermark;

        /// <summary>
        /// Set only in the Dialog layout.
        /// </summary>
        PropertyDialog propertyDialog;

        #endregion Fields

        #region Constructor

        public AudioFilterVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Must be assigned before InitializeContructor runs, because its switch chooses
            // between adorner and dialog from this value.
            this._layoutType = layoutType;
            this._propertyBase.PropertyChanged += new PropertyChangedEventHandler(PropertyBase_PropertyChanged);
            InitializeContructor(adornedElement, adornedLocationElement);
        }

        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            Graph = new LogGraphVM();

            FilterGroups = new ObservableCollection<FilterGroupVM>();

            // A null channel or a null room object is skipped. A non-null room object that does
            // not implement IHaveRFilters makes the cast throw.
            foreach (IWPropertyChannel item in _channels)
            {
                IHaveRFilters haveRFilters = (IHaveRFilters)item?.GetRoomRObject();
                if (haveRFilters == null)
                    continue;

                FilterGroupVM grpVM = new FilterGroupVM(_propertyBase, haveRFilters, Graph, IsAutoApply, EditMode);
                FilterGroups.Add(grpVM);
                // This is a reference comparison: the group whose filter object is the same
                // instance as Reference becomes the selection. When no group matches, the first
                // group is chosen below.
                if (haveRFilters == Reference)
                {
                    SelectedFilterGroup = grpVM;
                }
                // Group notifications named by a filter index drive MakeSame(string), and node
                // notifications drive SetIndeterminates. Dispose undoes both subscriptions.
                grpVM.PropertyChanged += GroupVM_PropertyChanged;

                foreach (CFilter node in haveRFilters.Filters)
                {
                    node.PropertyChanged += new PropertyChangedEventHandler(Node_PropertyChanged);
                }
            }
            // Channels added or removed later gain or lose a group in _channels_CollectionChanged.
            _channels.CollectionChanged += _channels_CollectionChanged;

            if (FilterGroups.Count > 0 && SelectedFilterGroup == null)
            {
                SelectedFilterGroup = FilterGroups[0];
            }

            // This must run after the groups exist, because it writes the Indeterminate flag on
            // each group's Filters.
            SetIndeterminates();

            _adornedUIElement = adornedElement;
            ViewChannel = new AudioFilter();
            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    // The adorner is added only when the element has an adorner layer. When the
                    // view loses focus, the adorner is removed again.
                    _propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, ViewChannel, PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);
                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }
                    _propertyAdorner.Loaded += new RoutedEventHandler(_propertyAdorner_Loaded);
                    ViewChannel.AudioFilterLostFocus += new RoutedEventHandler(_vChannel_LostFocus);
                    ViewChannel.DataContext = this;
                    break;

                case EExtendedPropertiesLayoutType.Dialog:
                    propertyDialog = new PropertyDialog();
                    propertyDialog.ResizeMode = ResizeMode.CanResizeWithGrip;

                    // In the dialog, the view sits in the presenter and is marked as not being an
                    // adorner.
                    propertyDialog.presenter.Content = ViewChannel;
                    ViewChannel.DataContext = this;

                    if (ViewChannel != null)
                        ((IPropertyChannelView)ViewChannel).IsAdorner = false;

                    // These checks are not exclusive. When _propertyBase implements several of
                    // these interfaces, the last matching check sets the title.
                    if (_propertyBase is IPropertyGroup)
                    {
                        propertyDialog.Title = String.Format("{0} {1} ({2})", Resources.FiltersDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name);
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        propertyDialog.Title = String.Format("{0} {1} ({2})", Resources.FiltersDlgTitle, global::Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        propertyDialog.Title = String.Format("{0} {1}", Resources.FiltersDlgTitle, Reference.Name);
                    }

                    // ShowDialog is modal, so the constructor does not return until the dialog is
                    // closed.
                    propertyDialog.ShowDialog();

                    break;
            }

        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Each handler attached during construction is detached and each group is disposed.
            // For groups added through _channels_CollectionChanged, which never had handlers
            // attached, removing a handler has no effect.
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(PropertyBase_PropertyChanged);


            foreach (FilterGroupVM group in FilterGroups)
            {
                group.PropertyChanged -= GroupVM_PropertyChanged;

                foreach (CFilter node in group._refChannel.Filters)
                {
                    node.PropertyChanged -= Node_PropertyChanged;
                }
                group.Dispose();
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;
        }

        #endregion Constructor

        #region Public Properties

        /// <summary>
        /// Gets the ViewChannel associated with this viewmodel
        /// </summary>
        public AudioFilter ViewChannel { get; private set; }

        public ObservableCollection<FilterGroupVM> FilterGroups { get; private set; }
        FilterGroupVM _selectedFilterGroup;
        /// <summary>
        /// The setter moves the IsSelected flag from the previous group to the new one, so at most
        /// one group is flagged through it. Assigning null clears the selection.
        /// </summary>
        public FilterGroupVM SelectedFilterGroup
        {
            get { return _selectedFilterGroup; }
            set
            {
                if (_selectedFilterGroup != null)
                    _selectedFilterGroup.IsSelected = false;
                _selectedFilterGroup = value;
                if (_selectedFilterGroup != null)
                    _selectedFilterGroup.IsSelected = true;
                RaisePropertyChanged("SelectedFilterGroup");
            }
        }

        /// <summary>
        /// None of the three dependent properties stores a value; each derives from this flag. They
        /// are notified by name so bindings re-read them.
        /// </summary>
        public bool TableIsVisible
        {
            get { return _tableIsVisible; }
            set
            {
                _tableIsVisible = value;
                RaisePropertyChanged("TableVisibility");
                RaisePropertyChanged("TableExpanderDirection");
                RaisePropertyChanged("MinimizedTableVisibility");
            }
        }
        public ExpandDirection TableExpanderDirection
        {
            get { return TableIsVisible ? ExpandDirection.Up : ExpandDirection.Right; }
            set { }
        }
        public Visibility TableVisibility
        {
            get { return TableIsVisible ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility MinimizedTableVisibility
        {
            get { return !TableIsVisible ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Graph Data
        /// </summary>
        public LogGraphVM Graph { get; set; }
        /// <summary>
        /// True once at least one channel has supplied a filter group.
        /// </summary>
        public bool WatermarkIsEnabled
        {
            get { return FilterGroups.Count > 0; }
        }

        /// <summary>
        /// positions adorned element[s] in graph.
        /// invisible border keeps the aspect ratio 16:9
        /// </summary>
        public Thickness AspectMargin { get; set; }

        /// <summary>
        /// Force Table and Graph to be 16:9 Aspect Ratio
        /// </summary>
        public bool MaintainAspectRatio
        {
            get { return _maintainAspectRatio; }
            set { _maintainAspectRatio = value; }
        }
        /// <summary>
        /// Visibility of the graph and right pointing arrow
        /// </summary>
        public bool GraphIsVisible
        {
            get { return _graphIsVisible; }
            set
            {
                // Notifies every property that derives from this flag; WatermarkButtonVisibility
                // is Collapsed whatever the flag.
                _graphIsVisible = value;
                RaisePropertyChanged("GraphVisibility");
                RaisePropertyChanged("PhaseButtonVisibility");
                RaisePropertyChanged("WatermarkButtonVisibility");
                RaisePropertyChanged("GraphExpanderDirection");
            }
        }

        public bool ShowPhase
        {
            get
            {
                return _showPhase;
            }
            // Only the selected group is affected. Hidden, unlike Collapsed, keeps the curve's
            // layout space, and PhasePath is reset to null.
            set
            {
                _showPhase = value;
                SelectedFilterGroup.PhasePathVisibility = value ? Visibility.Visible : Visibility.Hidden;
                SelectedFilterGroup.PhasePath = null;
            }
        }
        bool _showPhase;

        public bool ShowWatermark
        {
            get
            {
                return _showWatermark;
            }
            // The assigned value is not stored. Any assignment makes the selected group's filter
            // path visible and hides every other group's.
            set
            {
                foreach (FilterGroupVM item in FilterGroups)
                {
                    if (item == SelectedFilterGroup)
                    {
                        item.FilterPathVisibility = Visibility.Visible;
                    }
                    else
                    {
                        item.FilterPathVisibility = Visibility.Hidden;
                    }
                }
            }
        }

        public ExpandDirection GraphExpanderDirection
        {
            get { return GraphIsVisible ? ExpandDirection.Up : ExpandDirection.Right; }
            set { }
        }
        public Visibility PhaseButtonVisibility
        {
            get { return GraphIsVisible ? Visibility.Visible : Visibility.Collapsed; }
        }
        public Visibility WatermarkButtonVisibility
        {
            get { return Visibility.Collapsed; }
        }
        public Visibility GraphVisibility
        {
            get { return GraphIsVisible ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool IsSlopeVisible
        {
            get
            {
                // A null Reference yields false, because an `is` test on null is false.
                // IsHighLowVisible applies the same six-type test.
                if (Reference?.GetRoomRObject() is COutputGR || Reference?.GetRoomRObject() is COutput || Reference?.GetRoomRObject() is CSpeakerOutput || Reference?.GetRoomRObject() is CProcBlock || Reference?.GetRoomRObject() is CHuddleMicrophone || Reference?.GetRoomRObject() is CHuddleProcBlock)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsHighLowVisible
        {
            get
            {
                if (Reference?.GetRoomRObject() is COutputGR || Reference?.GetRoomRObject() is COutput || Reference?.GetRoomRObject() is CSpeakerOutput || Reference?.GetRoomRObject() is CProcBlock || Reference?.GetRoomRObject() is CHuddleMicrophone || Reference?.GetRoomRObject() is CHuddleProcBlock)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// With MaintainAspectRatio set, the larger of w and h is trimmed so the area becomes 16:9,
        /// and the trimmed amount becomes the right or bottom margin. The remaining size, less
        /// fixed room for labels, is passed to the graph.
        /// </summary>
        internal void SizeChanged(double w, double h)
        {
            double mh = 0;
            double mw = 0;

            if (MaintainAspectRatio)
            {
                double ar = 1600.0 / 900.0;
                double newH = w / ar;
                double newW = h * ar;

                // For w=1000, h=700: newH=562.5 fits, so mh=137.5 and h=562.5. For w=800, h=300:
                // newH=450 exceeds 300, so newW≈533.3, mw≈266.7 and w≈533.3.
                if (newH > h)
                {
                    mw = w - newW;
                    w = newW;
                }
                else
                {
                    mh = h - newH;
                    h = newH;
                }
            }
            AspectMargin = new Thickness(0, 0, mw, mh);
            RaisePropertyChanged("AspectMargin");

            // leave room for 50px plus for channel names
            Graph.SizeChanged(w - 70, h - 50);
        }

        internal void MakeSame()
        {
            foreach (FilterGroupVM grpVM in FilterGroups)
            {
                if (grpVM != SelectedFilterGroup)
                {
                }
            }
        }

        void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is queued at Input priority, which runs after pending layout and render work,
            // so the close button is ready to take focus.
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new ThreadStart(delegate
            {
                ViewChannel.buttonClose.Focus();
            }));
        }

        void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            // Losing focus closes the editor by removing the adorner from the adorned element.
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        #endregion Public Methods

        #region ICommands

        /// <summary>
        /// Gets the Command_SizeChanged Command
        /// </summary>
        public ICommand Grid_SizeChangedCommand
        {
            get
            {
                // The command is created once and cached, and its CanExecute always returns true.
                if (_Grid_SizeChangedCommand == null)
                {
                    _Grid_SizeChangedCommand = new RelayCommand((param) => this.ExecuteApplyRefFilterCommand(param), (param) => true);
                }

                return _Grid_SizeChangedCommand;
            }
        }

        /// <summary>
        /// Executes the Apply Reference Channel command.
        /// </summary>
        void ExecuteApplyRefFilterCommand(object e)
        {

        }
        #endregion ICommands

        #region Private Methods

        private void GroupVM_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is passed as text and is treated as a filter index only if it
            // parses as an integer.
            MakeSame(e.PropertyName);
        }

        /// <summary>
        /// For index n, the payload of Reference's filter n is copied into filter n of every
        /// channel in _channels. For example, a group raising "3" spreads filter 3.
        /// SetIndeterminates runs whether or not the name parsed.
        /// </summary>
        private void MakeSame(string p)
        {
            int nFilter;
            if (int.TryParse(p, out nFilter))
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (((IHaveRFilters)channel).Filters[nFilter]).SetPayloadData(((Reference?.GetRoomRObject() as IHaveRFilters).Filters[nFilter]).Payload);
                }
            }
            SetIndeterminates();
        }

        void SetIndeterminates()
        {
            // With a single channel there is nothing to compare, and the indicators are left as
            // they are.
            if (_channels.Count > 1)
            {
                // For each filter index i, channels 1 and up are compared with channel 0. If any
                // differs, filter i shows its indicator in every group. For example, with three
                // channels where only channel 2 differs at index 4, all groups show the indicator
                // on filter 4.
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    bool isDifferent = false;
                    for (int j = 1; j < _channels.Count; j++)
                    {
                        if (!(_channels[j]?.GetRoomRObject() as IHaveRFilters).Filters[i].FilterEquals((_channels[0]?.GetRoomRObject() as IHaveRFilters).Filters[i]))
                        {
                            isDifferent = true;
                        }
                    }
                    foreach (FilterGroupVM fVM in FilterGroups)
                    {
                        fVM.Filters[i].Indeterminate = (isDifferent ? Visibility.Visible : Visibility.Hidden);
                    }
                }
            }
        }

        void Node_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these filter parameter names re-evaluate the indicators, and other
            // notifications are ignored.
            switch (e.PropertyName)
            {
                case "Frequency":
                case "Bandwidth":
                case "Enable":
                case "FilterGain":
                case "FilterType":
                case "FilterSubType":
                case "FilterSlope":
                    SetIndeterminates();
                    break;
            }
        }
        void PropertyBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Name and LiveStatus changes on the base are re-raised under the same names, so
            // bindings on this view model refresh.
            switch (e.PropertyName)
            {
                case "Name":
                    RaisePropertyChanged("Name");
                    break;
                case "LiveStatus":
                    RaisePropertyChanged("LiveStatus");
                    break;
            }
        }

        #endregion Private Methods

        #region Event Handlers

        void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each added channel gets a new group bound to the shared graph. Unlike groups built
            // at construction, these groups get no change handlers.
            if (e.NewItems != null)
            {
                foreach (IHaveRFilters haveRFilters in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    FilterGroupVM grpVM = new FilterGroupVM(_propertyBase, haveRFilters, Graph, IsAutoApply, EditMode);
                    FilterGroups.Add(grpVM);
                }
            }
            if (e.OldItems != null)
            {
                // For each removed channel, the first group whose _refChannel is that channel's
                // room object is dropped.
                foreach (IHaveRFilters haveRFilters in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    foreach (FilterGroupVM fgVM in FilterGroups)
                    {
                        if (fgVM._refChannel == haveRFilters)
                        {
                            FilterGroups.Remove(fgVM);
                            // Leaving the loop right after Remove stops the enumeration over
                            // FilterGroups from continuing on a collection it has just changed,
                            // which would throw.
                            break;
                        }
                    }
                }
            }
        }

        #endregion Event Handlers



    }
}
