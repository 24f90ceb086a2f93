/*
 * Keeps the state behind one flow view: the channel, annotation and route composites, the context
 * menu helper and the layout handler are all built with this manager passed in, so they share its
 * selections, columns and edit mode. The kernel constructor works on a room configuration, while
 * the two tree-based constructors work on a tree collection and crosspoint list and subscribe to
 * channel adapter events. Selections are exposed only as copies, and the column collections are
 * forwarded to the source canvas handler. Dispose detaches the event handlers, disposes the
 * composites and clears the selections, and the manager is not usable after it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Diagnostics;

using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using RoomRWrappers.Interfaces;
using static DanteController.Model.ChannelModel;
using static Common.Utahsystem;
using DanteController.Common.Controls.DanteTree;
using DanteControllerFlow.ChannelViewModel;
using System.Diagnostics.Eventing.Reader;
using DanteController.Business.Adapter.DanteProperties;
using DanteControllerFlow.PropertyUC.ViewModel;
using Common.Interfaces;
using System.Runtime.CompilerServices;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        private uint _index = 1;

        /// <summary>
        /// One logger per instance, looked up by the logger ID held in the project resources; the
        /// constructors, Dispose and InitData write their debug traces through it.
        /// </summary>
        private Slf.ILogger logger = Slf.LoggerService.GetLogger(DanteControllerFlow.Properties.Resources.LoggerID);

        const int BULK_CHANNEL_GROUP_LOADING = 10;
        const int BULK_CROSS_POINT_LOADING = 20;
        const int BULK_GROUP_MEMBER_LOADING = 5;
        const uint MAX_TIMEWAITING = 1;

        /// <summary>
        /// The kernel, room and subroom are set only by the kernel constructor; with the tree-based
        /// constructors they stay null, and so do their public getters.
        /// </summary>
        Model.Kernel _kernel = null;
        Model.PhysicalRoom _physRoom = null;
        Model.Subroom _subroom = null;
        private Model.Config _activeConfig = null;

        /// <summary>
        /// These three composites are created in every constructor, and the route composite takes
        /// the channel composite as an argument, so the channel composite must exist first.
        /// </summary>
        private CompositeResourceChannel _resourceChannel = null;
        private CompositeRoute _routeComposite = null;
        private CompositeResourceAnnotation _resourceAnnotation = null;

        //Ini Selected Object List
        private Dictionary<uint, ChannelViewModel.FlowLazyChannelVM> _selectedChannels =
            new Dictionary<uint, ChannelViewModel.FlowLazyChannelVM>();

        /// <summary>
        /// Selection collections are keyed by a uint id where the item has one and kept as plain
        /// lists otherwise; the public Selected properties hand out copies of them, never these
        /// instances.
        /// </summary>
        private Dictionary<uint, ChannelViewModel.FlowLazyGroupVM> _selectedGroups =
            new Dictionary<uint, ChannelViewModel.FlowLazyGroupVM>();

        private Dictionary<uint, ChannelViewModel.FlowLazyGroupVM> _selectedGatingGroups =
            new Dictionary<uint, ChannelViewModel.FlowLazyGroupVM>();

        private List<ChannelViewModel.FlowRouteVM> _selectedRoutes = new List<ChannelViewModel.FlowRouteVM>();

        private List<ChannelViewModel.FlowRouteGroupMemberVM> _selectedRouteGroupMembers =
            new List<ChannelViewModel.FlowRouteGroupMemberVM>();

        private List<ChannelViewModel.FlowRouteGroupGroupExVM> _selectedRouteGroupGroups =
            new List<ChannelViewModel.FlowRouteGroupGroupExVM>();

        private List<ChannelViewModel.FlowRouteGroupChannelExVM> _selectedRouteGroupChannels =
            new List<ChannelViewModel.FlowRouteGroupChannelExVM>();

        private List<ChannelViewModel.FlowReferentRouteVM> _selectedRouteRefs =
            new List<ChannelViewModel.FlowReferentRouteVM>();

        private Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM> _selectedAnnotationIcons =
            new Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM>();

        private Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM> _selectedAnnotationDetails =
            new Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM>();

        //End Selected Object List

        private DanteControllerFlow.ViewModel.FlowUCVM _parent = null;

        private ContextMenuHelper _contextMenuHelper = null;

        private Model.FlowViewData _flowViewData = null;

        private LayoutHandling _layoutHandling = null;

        private SourceCanvasHandling _sourceCanvasHandling = null;

        // Virtual Line Selections
        private Dictionary<uint, Line> _virtualLines = new Dictionary<uint, Line>();
        private List<Line> _virtualLinesCaching = new List<Line>();
        /// <summary>
        /// The capacity of 6 is only a starting size; the dictionary still grows if more alignment
        /// types are added.
        /// </summary>
        private Dictionary<Enumerations.AlignmentTypes, Line> _virtualLinesAlignment = new Dictionary<Enumerations.AlignmentTypes, Line>(6);
        private Dictionary<uint, Line> _virtualLinesAnnotation = new Dictionary<uint, Line>();
        private Dictionary<uint, Line> _virtualLinesAnnotationHighlight = new Dictionary<uint, Line>();

        #region timer to highlight

        /// <summary>
        /// The highlight timer is created by InitTimer, which every constructor calls last; Dispose
        /// unhooks Highlight_TimerTick from it and stops it, so it must exist before Dispose runs.
        /// </summary>
        DispatcherTimer _highlightTimer;
        uint _counter = 0;
        bool _isTimerRunning = false;
        ChannelViewModel.IFlowItemVM _mouseHoverItem = null;

        // Invoke after all chanels loaded
        public delegate void AllChannelsLoadedDelegate();
        /// <summary>
        /// Event that callers can subscribe to; the shown code declares it but does not raise it.
        /// </summary>
        public event AllChannelsLoadedDelegate OnAllChannelsLoaded;

        private int _countLoadingDone = 0;
        private const int MAX_COUNT_CHANNEL_GROUP_DONE = 7;
        private const int MAX_COUNT_PAGE_LOADING_DONE = 8;

        /// <summary>
        /// Items currently disabled, highlighted or under the mouse; Dispose clears the highlight
        /// and hover lists but leaves the disabled list as it is.
        /// </summary>
        private List<ChannelViewModel.IFlowDisable> _disableItems = new List<IFlowDisable>();
        private List<ChannelViewModel.IFlowHighlightable> _highlightedItems = new List<IFlowHighlightable>();
        private List<ChannelViewModel.IFlowHighlightable> _mouseHoverItems = new List<IFlowHighlightable>();

        private List<Model.GatingGroup> _gatingGroupDataModel = new List<Model.GatingGroup>();
        /// <summary>
        /// Group and component data models are kept per RoutableType and filled by InitDataModel;
        /// InitData then passes them all to BuildTemplateDefault.
        /// </summary>
        private Dictionary<RoutableType, List<Model.ComponentGroup>> _inputGroupDataModel = new Dictionary<RoutableType, List<Model.ComponentGroup>>();
        private Dictionary<RoutableType, List<Model.ComponentGroup>> _outputGroupDataModel = new Dictionary<RoutableType, List<Model.ComponentGroup>>();
        private Dictionary<RoutableType, List<Model.ComponentGroup>> _inOutGroupDataModel = new Dictionary<RoutableType, List<Model.ComponentGroup>>();
        private Dictionary<RoutableType, List<Model.LogicalComponent>> _inputDataModel = new Dictionary<RoutableType, List<Model.LogicalComponent>>();
        private Dictionary<RoutableType, List<Model.DeviceResource>> _inOutDataModel = new Dictionary<RoutableType, List<Model.DeviceResource>>();
        private Dictionary<RoutableType, List<Model.LogicalComponent>> _outputDataModel = new Dictionary<RoutableType, List<Model.LogicalComponent>>();

        private Dictionary<uint, DanteTreeModel> _inputDanteTreeModel = new Dictionary<uint, DanteTreeModel>();
        private Dictionary<uint, DanteTreeModel> _outputDanteTreeModel = new Dictionary<uint, DanteTreeModel>();

        private Dictionary<uint, Dictionary<uint, Line>> _referenceRouteDictionary = new Dictionary<uint, Dictionary<uint, Line>>();
        private List<Line> _referenceCatchingLines = new List<Line>();

        /// <summary>
        /// Replaced in both tree-based constructors: the first gives it a new empty list, while the
        /// second stores the caller's list itself, so changes made by either side are seen by both.
        /// </summary>
        private List<DanteController.Model.DeviceModel.DanteCrosspoint> _crosspoints = new List<DanteController.Model.DeviceModel.DanteCrosspoint>();

        /// <summary>
        /// Rect.Empty marks that no boundary has been computed yet for the selected channel groups
        /// or annotations.
        /// </summary>
        private Rect _boundaryOfSelectedChannelGroups = Rect.Empty;
        private Rect _boundaryOfSelectedAnnotations = Rect.Empty;

        /// <summary>
        /// Public flag that starts as true; the shown code does not read it.
        /// </summary>
        public bool HaveToSendSubscribeCommand = true;

        // Mode indicate normal mode, shortcut edit mode or macro edit mode
        private RoomRWrappers.Interfaces.EEditMode _editMode;
        /// <summary>
        /// Builds a manager for a kernel and room configuration. The collaborators are created in
        /// dependency order: the canvas handler first, then the channel composite, which the route
        /// composite takes, and the template is built only once the channel composite exists. Only
        /// this constructor registers with the active filter handler and subscribes to its
        /// UpdateFilter2 event; it does not subscribe to the Rx/Tx adapter events.
        /// </summary>
        public FlowManager(
            Model.Kernel kernel, 
            Model.PhysicalRoom physicalRoom, 
            Model.Subroom subroom,
            Model.Config activeConfig,
            ViewModel.FlowUCVM parentContainer, 
            Model.FlowViewData flowviewData,
            EEditMode editMode)
        {
            logger.Debug("FlowManager Constructor");
            _editMode = editMode;
            _kernel = kernel;
            _physRoom = physicalRoom;
            _subroom = subroom;
            _activeConfig = activeConfig;
            _parent = parentContainer;

            _flowViewData = flowviewData;
            _sourceCanvasHandling = new SourceCanvasHandling();
            _resourceChannel = new CompositeResourceChannel(_flowViewData, this);
            _resourceAnnotation = new CompositeResourceAnnotation(this, _flowViewData);
            _routeComposite = new CompositeRoute(_resourceChannel, this, _activeConfig);
            _contextMenuHelper = new ContextMenuHelper(this);
            _layoutHandling = new LayoutHandling(this);

            // The filter handler is reached through a static field, so it is shared state outside
            // this instance rather than owned by it.
            FilterViewHandling._activeFilterHandling.RegisterDelegate();

            
            ActiveTemplate.BuildTemplate(_resourceChannel);
            FilterViewHandling._activeFilterHandling.UpdateFilter2 += FilterChangedEventHandler;

            InitTimer();
        }

        // DANTE
        private ObservableCollection<DanteTreeModel> _tree;
        /// <summary>
        /// Builds a tree-based manager with no kernel or room, using a fresh empty crosspoint list
        /// and an audio configuration made from a new protocol object and a null second argument.
        /// Kernel, PhysRoom and Subroom stay null, so InitData, which passes the room to
        /// SaveFilter, gets a null room from this path.
        /// </summary>
        public FlowManager(
           DanteControllerFlow.ViewModel.FlowUCVM parentContainer,
           Model.FlowViewData flowviewData,
           EEditMode editMode,
           ObservableCollection<DanteTreeModel> tree)
        {
            logger.Debug("FlowManager Constructor");
            _editMode = editMode;
            TreeCollection = tree;
            _crosspoints = new List<DanteController.Model.DeviceModel.DanteCrosspoint>();
            // A placeholder active configuration is still needed because the route composite below
            // takes it as a constructor argument.
            _activeConfig = new Model.AudioConfiguration(new RmrProtocol_V10.CAudioConfiguration(), null);
            _parent = parentContainer;

            _flowViewData = flowviewData;
            _sourceCanvasHandling = new SourceCanvasHandling();
            _resourceChannel = new CompositeResourceChannel(_flowViewData, this);
            _resourceAnnotation = new CompositeResourceAnnotation(this, _flowViewData);
            _routeComposite = new CompositeRoute(_resourceChannel,this, _activeConfig);
            _contextMenuHelper = new ContextMenuHelper(this);
            _layoutHandling = new LayoutHandling(this);


            ActiveTemplate.BuildTemplate(_resourceChannel);

            InitTimer();

            // These handlers are subscribed here; Dispose shown below unsubscribes them.
            GetRxChannelsAdapter.OnRoutingChanged += HandleRoutingChangedNotify;
            GetTxChannelsAdapter.OnTransmitterChannelNameChanged += OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnRecieverChannelNameChanged += OnChannelNameFunctionChanged;
        }

        /// <summary>
        /// Same as the tree-based constructor above, but keeps the caller's crosspoint list instead
        /// of creating a new one.
        /// </summary>
        public FlowManager(
          DanteControllerFlow.ViewModel.FlowUCVM parentContainer,
          Model.FlowViewData flowviewData,
          EEditMode editMode,
          ObservableCollection<DanteTreeModel> tree, List<DanteController.Model.DeviceModel.DanteCrosspoint> crosspoints)
        {
            logger.Debug("FlowManager Constructor");
            _editMode = editMode;
            TreeCollection = tree;
            _crosspoints = crosspoints;
            _activeConfig = new Model.AudioConfiguration(new RmrProtocol_V10.CAudioConfiguration(), null);
            _parent = parentContainer;

            _flowViewData = flowviewData;
            _sourceCanvasHandling = new SourceCanvasHandling();
            _resourceChannel = new CompositeResourceChannel(_flowViewData, this);
            _resourceAnnotation = new CompositeResourceAnnotation(this, _flowViewData);
            _routeComposite = new CompositeRoute(_resourceChannel, this, _activeConfig);
            _contextMenuHelper = new ContextMenuHelper(this);
            _layoutHandling = new LayoutHandling(this);


            ActiveTemplate.BuildTemplate(_resourceChannel);

            InitTimer();

            GetRxChannelsAdapter.OnRoutingChanged += HandleRoutingChangedNotify;
            GetTxChannelsAdapter.OnTransmitterChannelNameChanged += OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnRecieverChannelNameChanged += OnChannelNameFunctionChanged;
        }

        /// <summary>
        /// Updates one channel's display name after a rename event. It finds the device in the tree
        /// by name, then the child whose type and channel id match, and sets its tree label to the
        /// channel label, or to the id padded to two digits when the label is empty (id 5 gives
        /// "05", id 12 stays "12"). A Transmitter maps to the Output flow channel and anything else
        /// to Input, and the view model name becomes "Device [label]", so for device MixA and label
        /// "05" it becomes "MixA [05]".
        /// </summary>
        public void OnChannelNameFunctionChanged(DanteController.Model.ChannelModel e, DanteTreeItemType channelType)
        {
            try
            {
                // Where never returns null, so the null-conditional does nothing here; First
                // throws when no device matches, and the catch below absorbs that.
                var dataDevice = TreeCollection.Where(d => d.DeviceName == e.DeviceName)?.First();
                // First with a predicate throws if no child matches; a null Children list makes
                // dataChannel null, and the assignment below then throws.
                var dataChannel = dataDevice?.Children?.First(t => t.Type == channelType && t.ChannelId == e.ChannelNumber);
                dataChannel.NameShowOnTree =
                    string.IsNullOrEmpty(e.ChannelLabel) ? (dataChannel.ChannelId.ToString().Length < 2 ? "0" + dataChannel.ChannelId.ToString() : dataChannel.ChannelId.ToString()) : e.ChannelLabel;
                FlowLazyChannelVM resultChannel;
                if (channelType == DanteTreeItemType.Transmitter)
                {
                    resultChannel = ActiveResourceChannel.GetFlowLazyChannel(e.DeviceName, e.ChannelNumber, DanteControllerFlow.Enumerations.FlowTypes.Output);
                }
                else
                {
                    resultChannel = ActiveResourceChannel.GetFlowLazyChannel(e.DeviceName, e.ChannelNumber, DanteControllerFlow.Enumerations.FlowTypes.Input);
                }
                // The visual's DataContext is expected to be a FlowChannelVM; any other type
                // yields null and the name assignment throws, which the catch absorbs.
                var channelVM = ((FrameworkElement)resultChannel.Visual).DataContext as ChannelViewModel.FlowChannelVM;
                channelVM.Name = $"{e.DeviceName}" + " [" + $"{dataChannel.NameShowOnTree}" + "]";
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Tears down this manager and must be called only once: after it the composites, helpers
        /// and view data are null, so a second call would throw on the first Dispose call, and the
        /// column getters return null.
        /// </summary>
        public void Dispose()
        {
            logger.Debug("========================//=======================");
            // Removing a handler that was never added is a no-op for C# events, so this runs
            // safely for whichever constructor was used.
            FilterViewHandling._activeFilterHandling.UpdateFilter2 -= FilterChangedEventHandler;
            GetRxChannelsAdapter.OnRoutingChanged -= HandleRoutingChangedNotify;
            GetTxChannelsAdapter.OnTransmitterChannelNameChanged -= OnChannelNameFunctionChanged;
            GetRxChannelsAdapter.OnRecieverChannelNameChanged -= OnChannelNameFunctionChanged;
            _kernel = null;
            _parent = null;
            _subroom = null;
            _physRoom = null;
            _activeConfig = null;
            _flowViewData = null;

            // The composites are disposed before their fields are cleared, because the
            // null-conditional-free calls need the live objects; the layout handler is only
            // dropped, not disposed.
            _routeComposite.Dispose();
            _resourceChannel.Dispose();
            _contextMenuHelper.Dispose();
            _resourceAnnotation.Dispose();
            _sourceCanvasHandling.Dispose();

            _routeComposite = null;
            _resourceChannel = null;
            _contextMenuHelper = null;
            _layoutHandling = null;
            _sourceCanvasHandling = null;

            _selectedGroups.Clear();
            _selectedRoutes.Clear();
            _selectedChannels.Clear();
            _selectedGatingGroups.Clear();
            _selectedRouteGroupMembers.Clear();
            _selectedRouteGroupGroups.Clear();
            _selectedRouteGroupChannels.Clear();
            _selectedAnnotationIcons.Clear();
            _selectedAnnotationDetails.Clear();

            // The line caches are set to null rather than cleared, so any later access to them
            // throws instead of finding an empty collection.
            _virtualLines = null;
            _virtualLinesCaching = null;
            _virtualLinesAlignment = null;

            _mouseHoverItem = null;
            _mouseHoverItems.Clear();
            _highlightedItems.Clear();

            // The handler is detached before the timer is stopped, so no further tick reaches this
            // manager.
            _highlightTimer.Tick -= Highlight_TimerTick;
            _highlightTimer.Stop();
        }

        /// <summary>
        /// Loads the data models and fills the canvas. The order matters: the filter is saved for
        /// the current room first, InitDataModel fills the model dictionaries, BuildTemplateDefault
        /// uses those models, and only then are the channel columns and the group columns filled.
        /// </summary>
        internal void InitData()
        {
            logger.Debug("[FlowManager] InitData");

            FilterViewHandling._activeFilterHandling.SaveFilter(_physRoom);

            InitDataModel();

            ActiveTemplate.BuildTemplateDefault(_gatingGroupDataModel, _inputGroupDataModel, _inputDataModel, _inOutGroupDataModel, _inOutDataModel, _outputGroupDataModel, _outputDataModel, _flowViewData);

            InitInputColumn();

            InitOutputColumn();

            InitInOutColumn();

            InitGatingGroupColumn();

            InitInputGroupColumn();

            InitOutputGroupColumn();

            InitInOutGroupColumn();


        }

        /// <summary>
        /// The context menu properties pass straight through to the helper, so they throw once
        /// Dispose has set it to null.
        /// </summary>
        public ContextMenu ObjectContextMenu
        {
            get { return _contextMenuHelper.ObjectContextMenu; }
        }

        public ContextMenu RefRouteContextMenu
        {
            get { return _contextMenuHelper.RefRouteContextMenu; }
        }

        public ChannelViewModel.IFlowItemVM CurrentContextMenuOwnerObject
        {
            get { return _contextMenuHelper.CurrentOwnerObject; }
            set { _contextMenuHelper.CurrentOwnerObject = value; }
        }

        public CompositeResourceChannel ActiveResourceChannel
        {
            get { return _resourceChannel; }
        }

        public CompositeResourceAnnotation ActiveResourceAnnotation
        {
            get { return _resourceAnnotation; }
        }

        /// <summary>
        /// Returns a new dictionary holding the same entries, so adding or removing entries through
        /// the result never changes the manager's selection, although the view model objects
        /// themselves are shared.
        /// </summary>
        public Dictionary<uint, ChannelViewModel.FlowLazyGroupVM> SelectedGroups
        {
            get { return new Dictionary<uint, ChannelViewModel.FlowLazyGroupVM>(this._selectedGroups); }
        }

        public Dictionary<uint, ChannelViewModel.FlowLazyGroupVM> SelectedGatingGroups
        {
            get { return new Dictionary<uint, FlowLazyGroupVM>(this._selectedGatingGroups); }
        }

        public Dictionary<uint, ChannelViewModel.FlowLazyChannelVM> SelectedChannels
        {
            get { return new Dictionary<uint, ChannelViewModel.FlowLazyChannelVM>(this._selectedChannels); }
        }

        /// <summary>
        /// Same copy rule as the dictionaries: a new list each call, with the same item references.
        /// </summary>
        public List<ChannelViewModel.FlowRouteVM> SelectedRoutes
        {
            get { return new List<ChannelViewModel.FlowRouteVM>(this._selectedRoutes); }
        }

        public List<ChannelViewModel.FlowRouteGroupMemberVM> SelectedRouteGroupMembers
        {
            get { return new List<ChannelViewModel.FlowRouteGroupMemberVM>(this._selectedRouteGroupMembers); }
        }

        public List<ChannelViewModel.FlowRouteGroupGroupExVM> SelectedRouteGroupGroups
        {
            get { return new List<ChannelViewModel.FlowRouteGroupGroupExVM>(this._selectedRouteGroupGroups); }
        }

        public List<ChannelViewModel.FlowRouteGroupChannelExVM> SelectedRouteGroupChannels
        {
            get { return new List<ChannelViewModel.FlowRouteGroupChannelExVM>(this._selectedRouteGroupChannels); }
        }

        /// <summary>
        /// Exposes the reference-route selection, the one selection list that Dispose does not
        /// clear.
        /// </summary>
        public List<ChannelViewModel.FlowReferentRouteVM> SelectedReferenceRoutes
        {
            get { return new List<ChannelViewModel.FlowReferentRouteVM>(this._selectedRouteRefs); }
        }

        public Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM> SelectedAnnotationDetails
        {
            get { return new Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM>(this._selectedAnnotationDetails); }
        }

        public Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM> SelectedAnnotationIcons
        {
            get { return new Dictionary<uint, PropertyUC.ViewModel.FlowLazyAnnotationVM>(this._selectedAnnotationIcons); }
        }

        /// <summary>
        /// Parent, Kernel, PhysRoom, Subroom and ActiveConfig return null after Dispose, and the
        /// last four also reflect which constructor was used.
        /// </summary>
        public ViewModel.FlowUCVM Parent
        {
            get { return this._parent; }
        }

        public Model.Kernel Kernel
        {
            get { return this._kernel; }
        }

        public Model.PhysicalRoom PhysRoom
        {
            get { return this._physRoom; }
        }

        public Model.Subroom Subroom
        {
            get { return this._subroom; }
        }

        public Model.Config ActiveConfig
        {
            get { return _activeConfig; }
        }

        /// <summary>
        /// Reads the static Template.Instance on each access instead of keeping a per-manager
        /// template; every constructor builds it from this manager's channel composite.
        /// </summary>
        public Template ActiveTemplate
        {
            get { return Template.Instance; }
        }
        
        /// <summary>
        /// Getters use the null-conditional and return null once the canvas handler is gone;
        /// setters do not, and throw a NullReferenceException after Dispose.
        /// </summary>
        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> InputColumn
        {
            get { return _sourceCanvasHandling?.InputColumn; }
            set { _sourceCanvasHandling.InputColumn = value; }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> OutputColumn
        {
            get { return _sourceCanvasHandling?.OutputColumn; }
            set { _sourceCanvasHandling.OutputColumn = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> InOutColumn
        {
            get { return _sourceCanvasHandling?.InOutColumn; }
            set { _sourceCanvasHandling.InOutColumn = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> GatingGroupColumn
        {
            get { return _sourceCanvasHandling?.GatingGroupColumn; }
            set { _sourceCanvasHandling.GatingGroupColumn = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> InputGroupColumn
        {
            get { return _sourceCanvasHandling?.InputGroupColumn; }
            set { _sourceCanvasHandling.InputGroupColumn = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> OutputGroupColumn
        {
            get { return _sourceCanvasHandling?.OutputGroupColumn; }
            set { _sourceCanvasHandling.OutputGroupColumn = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> InOutGroupColumn
        {
            get { return _sourceCanvasHandling?.InOutGroupColumn; }
            set { _sourceCanvasHandling.InOutGroupColumn = value;  }
        }

        /// <summary>
        /// The route collections follow the same forwarding rule as the channel columns above,
        /// reading and writing the canvas handler's collections directly.
        /// </summary>
        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> RouteChannel
        {
            get { return _sourceCanvasHandling?.RouteChannel; }
            set { _sourceCanvasHandling.RouteChannel = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> RouteGroupMember
        {
            get { return _sourceCanvasHandling?.RouteGroupMember; }
            set { _sourceCanvasHandling.RouteGroupMember = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> RefRoute
        {
            get { return _sourceCanvasHandling?.RefRoute; }
            set { _sourceCanvasHandling.RefRoute = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> RouteGroupGroup
        {
            get { return _sourceCanvasHandling?.RouteGroupGroup; }
            set { _sourceCanvasHandling.RouteGroupGroup = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> RouteGroupChannel
        {
            get { return _sourceCanvasHandling?.RouteGroupChannel; }
            set { _sourceCanvasHandling.RouteGroupChannel = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> AnnotationDetail
        {
            get { return _sourceCanvasHandling?.AnnotationDetail; }
            set { _sourceCanvasHandling.AnnotationDetail = value;  }
        }

        public SolvaNex.FlowObservableCollection<ChannelViewModel.IFlowItemVM> AnnotationIcon
        {
            get { return _sourceCanvasHandling?.AnnotationIcon; }
            set { _sourceCanvasHandling.AnnotationIcon = value;  }
        }

        public CompositeRoute ActiveRouteComposite
        {
            get { return _routeComposite; }
        }

        public ContextMenuHelper FlowContextMenuHelper
        {
            get { return _contextMenuHelper; }
        }

        /// <summary>
        /// Set only by the tree-based constructors; with the kernel constructor it stays null, and
        /// OnChannelNameFunctionChanged then fails and swallows the exception.
        /// </summary>
        public ObservableCollection<DanteTreeModel> TreeCollection {
            get { return _tree; }
            set { _tree = value; }
        }

        /// <summary>
        /// The edit mode is fixed at construction, so these checks give the same answer for the
        /// whole life of the manager.
        /// </summary>
        public bool IsRuntime()
        {
            return _editMode == RoomRWrappers.Interfaces.EEditMode.Runtime;
        }

        public bool IsMacroRecord()
        {
            return _editMode == RoomRWrappers.Interfaces.EEditMode.MacroRecord;
        }

        public bool IsUnnormalEditMode()
        {
            // True for every mode other than Normal, which includes both Runtime and MacroRecord,
            // so it is a broader test than the two checks above.
            return _editMode != RoomRWrappers.Interfaces.EEditMode.Normal;
        }

        public RoomRWrappers.Interfaces.EEditMode CurrentEditMode()
        {
            return _editMode;
        }

        #endregion
    }
}
