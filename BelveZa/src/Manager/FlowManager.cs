/*
 * FlowManager drives the flow view of one active configuration. The constructor builds the
 * composite helpers for channels, annotations, routes, context menus, layout and the source
 * canvas, builds the shared template, hooks the filter-changed and request-state events and starts
 * the highlight timer. Dispose cancels the token, disposes the helpers, empties the selection and
 * unhooks those events. InitData saves the filter and loads the data model. It then reconciles the
 * stored positions of available and unavailable components, using rectangle overlap checks against
 * the input, output, in/out and gating-group layouts, before it builds the default template and
 * fills every column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Threading;

using Slf;

using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ObjectModel;
using BelveZa.PropertyUC.ViewModel;

using HDLModelWrappers.Interfaces;

using Model;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        private const int BULK_CHANNEL_GROUP_LOADING = 10;
        private const int BULK_CROSS_POINT_LOADING = 20;
        private const int BULK_GROUP_MEMBER_LOADING = 5;
        private const uint MAX_TIMEWAITING = 1;
        public const double OPACITY_CONDITION = 0.01;
        private IHDLKernelWrapper _kernelWrapper;
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private Config _activeConfig;

        private ILogger logger = LoggerService.GetLogger(Properties.Resources.LoggerID);
        private ILogger mainLogger = LoggerService.GetLogger();
        private CompositeResourceChannel _resourceChannel;
        private CompositeRoute _routeComposite;
        private CompositeResourceAnnotation _resourceAnnotation;
        private BelveZa.ViewModel.FlowUCVM _parent;
        private ContextMenuHelper _contextMenuHelper;
        private FlowViewData _flowViewData;
        private LayoutHandling _layoutHandling;
        private SourceCanvasHandling _sourceCanvasHandling;
        #region Selected object list
        /// <summary>
        /// Copied from the active config at construction, because Dispose sets _activeConfig to
        /// null before it still needs this ID to find the filter handling.
        /// </summary>
        private uint _configID;
        /// <summary>
        /// Selection state keyed by object ID. The public getters return new dictionaries and
        /// lists, so callers cannot add or remove selection entries, though the view-model objects
        /// inside are shared with this manager.
        /// </summary>
        private Dictionary<uint, FlowLazyChannelVM> _selectedChannels = new Dictionary<uint, FlowLazyChannelVM>();
        private Dictionary<uint, FlowLazyGroupVM> _selectedGroups = new Dictionary<uint, FlowLazyGroupVM>();
        private Dictionary<uint, FlowLazyGroupVM> _selectedGatingGroups = new Dictionary<uint, FlowLazyGroupVM>();
        private List<FlowRouteVM> _selectedRoutes = new List<FlowRouteVM>();
        private List<FlowRouteGroupMemberVM> _selectedRouteGroupMembers = new List<FlowRouteGroupMemberVM>();
        private List<FlowRouteGroupGroupExVM> _selectedRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();
        private List<FlowRouteGroupChannelExVM> _selectedRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
        private List<FlowReferentRouteVM> _selectedRouteRefs = new List<FlowReferentRouteVM>();
        private Dictionary<uint, FlowLazyAnnotationVM> _selectedAnnotationIcons = new Dictionary<uint, FlowLazyAnnotationVM>();
        private Dictionary<uint, FlowLazyAnnotationVM> _selectedAnnotationDetails = new Dictionary<uint, FlowLazyAnnotationVM>();
        #endregion

        #region move patch
        private Dictionary<uint, Line> _virtualLines = new Dictionary<uint, Line>();
        private List<Line> _virtualLinesCaching = new List<Line>();
        /// <summary>
        /// Created with an initial capacity of six entries, one per expected alignment guide line.
        /// </summary>
        private Dictionary<AlignmentTypes, Line> _virtualLinesAlignment = new Dictionary<AlignmentTypes, Line>(6);

        //annotation/////////////
        private Dictionary<uint, Line> _virtualLinesAnnotation = new Dictionary<uint, Line>();
        private Dictionary<uint, Line> _virtualLinesAnnotationHighlight = new Dictionary<uint, Line>();
        #endregion

        #region Selected Highlight
        private Point _currentContentPoint;
        private FlowTagVM _currentTagHover;
        private DispatcherTimer _highlightTimer;
        private uint _counter;
        private bool _isTimerRunning = false;
        private IFlowItemVM _mouseHoverItem;
        private List<IFlowDisable> _disableItems = new List<IFlowDisable>();
        private List<IFlowHighlightable> _highlightedItems = new List<IFlowHighlightable>();
        private List<IFlowHighlightable> _mouseHoverItems = new List<IFlowHighlightable>();
        #endregion

        private int _countLoadingDone = 0;

        private const int MAX_COUNT_CHANNEL_GROUP_DONE = 7;
        private const int MAX_COUNT_PAGE_LOADING_DONE = 9;

        #region data model
        private List<GatingGroup> _gatingGroupDataModel = new List<GatingGroup>();
        private Dictionary<RoutableType, List<ComponentGroup>> _inputGroupDataModel = new Dictionary<RoutableType, List<ComponentGroup>>();
        private Dictionary<RoutableType, List<ComponentGroup>> _outputGroupDataModel = new Dictionary<RoutableType, List<ComponentGroup>>();
        private Dictionary<RoutableType, List<ComponentGroup>> _inOutGroupDataModel = new Dictionary<RoutableType, List<ComponentGroup>>();
        private Dictionary<RoutableType, List<LogicalComponent>> _inputDataModel = new Dictionary<RoutableType, List<LogicalComponent>>();
        private Dictionary<RoutableType, List<DeviceResource>> _inOutDataModel = new Dictionary<RoutableType, List<DeviceResource>>();
        private Dictionary<RoutableType, List<LogicalComponent>> _outputDataModel = new Dictionary<RoutableType, List<LogicalComponent>>();
        #endregion

        #region VM data
        /// <summary>
        /// IDs of components currently unavailable on the input and output sides.
        /// CorrectFlowViewData reads them to decide which stored positions belong in the
        /// unavailable position maps.
        /// </summary>
        private List<uint> _unavailableInputComponents = new List<uint>();
        private List<uint> _unavailableOutputComponents = new List<uint>();
        #endregion

        private Dictionary<uint, Dictionary<uint, Line>> _referenceRouteDictionary =
            new Dictionary<uint, Dictionary<uint, Line>>();

        ///////////////// reference line /////////////////
        private List<Line> _referenceCatchingLines = new List<Line>();
        ///////////////////////////////////////////////////
        private RoomRWrappers.Interfaces.EEditMode _editMode;
        /// <summary>
        /// Created in the constructor, cancelled at the start of Dispose and disposed at its end.
        /// _token is the token handed out to work that should stop when the manager is released.
        /// </summary>
        private CancellationTokenSource _tokenSource;
        private CancellationToken _token;
        private bool? _isNeedToUpdatePropsView;
        private Dictionary<FlowTypes, bool> _taskStatus = new Dictionary<FlowTypes, bool>();
        private object _obj = new object();
        public Request.FlowRequestManager FlowRequestMgr = new Request.FlowRequestManager();
        /// <summary>
        /// Both boundaries start as Rect.Empty, meaning no selection boundary has been computed.
        /// </summary>
        private Rect _boundaryOfSelectedChannelGroups = Rect.Empty;
        private Rect _boundaryOfSelectedAnnotations = Rect.Empty;

        /// <summary>
        /// Wires this manager to its room, subroom, config and view data, then builds the helpers.
        /// The route composite is built after the resource channel because it takes it as an
        /// argument.
        /// </summary>
        public FlowManager(IHDLKernelWrapper kernelWrapper, Kernel kernel,
            PhysicalRoom physicalRoom, Subroom subroom, Config activeConfig, ViewModel.FlowUCVM parentContainer,
            FlowViewData flowviewData, RoomRWrappers.Interfaces.EEditMode editMode)
        {
            _tokenSource = new CancellationTokenSource();
            _token = _tokenSource.Token;
            logger.Debug("FlowManager Constructor");

            _editMode = editMode;
            _kernelWrapper = kernelWrapper;
            _kernel = kernel;
            _physRoom = physicalRoom;
            _subroom = subroom;
            _activeConfig = activeConfig;
            // Cached separately so Dispose can still use the config ID after _activeConfig is
            // cleared.
            _configID = _activeConfig.ID;
            _parent = parentContainer;
            _flowViewData = flowviewData;

            _sourceCanvasHandling = new SourceCanvasHandling();

            //Init Resource & Route & Context Menu
            _resourceChannel = new CompositeResourceChannel(_flowViewData, this);
            _resourceAnnotation = new CompositeResourceAnnotation(this, _flowViewData);
            _routeComposite = new CompositeRoute(_resourceChannel, this, _activeConfig);
            _contextMenuHelper = new ContextMenuHelper(this);
            _layoutHandling = new LayoutHandling(this);

            // Registers the filter handling's delegate before this manager subscribes to
            // UpdateFilter2 below.
            FilterViewHandling._activeFilterHandling.RegisterDelegate();

            // Builds the shared template singleton from this manager's channel resources, so it
            // must follow the creation of _resourceChannel.
            ActiveTemplate.BuildTemplate(_resourceChannel);

            FilterViewHandling._activeFilterHandling.UpdateFilter2 += new PropertyUC.ViewModel.FlowFilterUCVM.UpdateFilterDelegate(FilterChangedEventHandler);

            InitTimer();

            // Only a fresh parent view resets the tag numbering. A parent that is not fresh keeps
            // its existing tag indices.
            if (_parent.IsFresh)
            {
                Tag.TagManager.Instance.ResetIndexOfTag();
            }

            // Subscribes to a singleton. Dispose removes this handler, otherwise the singleton
            // would keep the manager reachable and keep calling it.
            Request.FlowRequestStateHandling.Instance.FlowRequestStateChange += new Request.FlowRequestStateHandling.FlowRequestStateChangeDelegate(Instance_FlowRequestStateChange);
        }

        /// <summary>
        /// Release event, reference, and object
        /// </summary>
        public void Dispose()
        {
            // Cancelled first so work watching _token stops before the fields it may read are
            // cleared below.
            _tokenSource.Cancel();

            this.logger.Debug("========================//=======================");
            this._kernel = null;
            this._parent = null;
            this._subroom = null;
            this._physRoom = null;
            this._activeConfig = null;
            this._flowViewData = null;

            // Each helper is disposed and then its reference dropped, so members that reach a
            // helper through these fields must not run after Dispose.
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

            // These line collections are set to null, not cleared, so any member that touches them
            // after Dispose would fail.
            _virtualLines = null;
            _virtualLinesCaching = null;
            _virtualLinesAlignment = null;

            _mouseHoverItem = null;
            _mouseHoverItems.Clear();
            _highlightedItems.Clear();
            // Removing a newly built delegate works because delegate equality compares target and
            // method, so it matches the handler added in InitTimer's subscription.
            _highlightTimer.Tick -= new EventHandler(Highlight_TimerTick);
            this._highlightTimer.Stop();

            //Clear reference
            FilterViewHandling filterHandling = FilterViewHandling.GetFilterHandling(_configID);
            if (filterHandling != null)
            {
                filterHandling.ReleaseEvent();
                // Removes the filter-changed handler that the constructor added to the active
                // filter handling.
                filterHandling.UpdateFilter2 -= new PropertyUC.ViewModel.FlowFilterUCVM.UpdateFilterDelegate(FilterChangedEventHandler);
            }

            _tokenSource.Dispose();

            Request.FlowRequestStateHandling.Instance.FlowRequestStateChange -= new Request.FlowRequestStateHandling.FlowRequestStateChangeDelegate(Instance_FlowRequestStateChange);
        }

        #region CONTEXT MENU PROPERTIES
        public ContextMenu ObjectContextMenu
        {
            get
            {
                // Uses a null-conditional access, so after Dispose has cleared the helper this
                // returns null instead of throwing.
                return _contextMenuHelper?.ObjectContextMenu;
            }
        }

        public ContextMenu RefRouteContextMenu
        {
            get
            {
                return _contextMenuHelper.RefRouteContextMenu;
            }
        }

        public ContextMenu RefRouteContextMenuForTag
        {
            get
            {
                return _contextMenuHelper.RefRouteContextMenuForTag;
            }
        }

        public IFlowItemVM CurrentContextMenuOwnerObject
        {
            get
            {
                return _contextMenuHelper.CurrentOwnerObject;
            }
            set
            {
                _contextMenuHelper.CurrentOwnerObject = value;
            }
        }
        #endregion

        #region RESOURCE MANAGEMENT

        public CompositeResourceChannel ActiveResourceChannel
        {
            get
            {
                return _resourceChannel;
            }
        }

        public CompositeResourceAnnotation ActiveResourceAnnotation
        {
            get
            {
                return _resourceAnnotation;
            }
        }

        #endregion

        #region SELECTION HANDLING
        public Dictionary<uint, FlowLazyGroupVM> SelectedGroups
        {
            // Returns a new dictionary each call, so a caller may iterate it while the selection
            // changes underneath.
            get { return new Dictionary<uint, FlowLazyGroupVM>(_selectedGroups); }
        }

        public Dictionary<uint, FlowLazyGroupVM> SelectedGatingGroups
        {
            get { return new Dictionary<uint, FlowLazyGroupVM>(_selectedGatingGroups); }
        }

        public Dictionary<uint, FlowLazyChannelVM> SelectedChannels
        {
            get { return new Dictionary<uint, FlowLazyChannelVM>(_selectedChannels); }
        }

        public List<FlowRouteVM> SelectedRoutes
        {
            get { return new List<FlowRouteVM>(_selectedRoutes); }
        }

        public List<FlowRouteGroupMemberVM> SelectedRouteGroupMembers
        {
            get { return new List<FlowRouteGroupMemberVM>(_selectedRouteGroupMembers); }
        }

        public List<FlowRouteGroupGroupExVM> SelectedRouteGroupGroups
        {
            get { return new List<FlowRouteGroupGroupExVM>(_selectedRouteGroupGroups); }
        }

        public List<FlowRouteGroupChannelExVM> SelectedRouteGroupChannels
        {
            get { return new List<FlowRouteGroupChannelExVM>(_selectedRouteGroupChannels); }
        }

        public List<FlowReferentRouteVM> SelectedReferenceRoutes
        {
            get { return new List<FlowReferentRouteVM>(_selectedRouteRefs); }
        }

        public Dictionary<uint, FlowLazyAnnotationVM> SelectedAnnotationDetails
        {
            get { return new Dictionary<uint, FlowLazyAnnotationVM>(_selectedAnnotationDetails); }
        }

        public Dictionary<uint, FlowLazyAnnotationVM> SelectedAnnotationIcons
        {
            get { return new Dictionary<uint, FlowLazyAnnotationVM>(_selectedAnnotationIcons); }
        }

        #endregion

        #region SOURCE CANVAS HANDLING

        public ViewModel.FlowUCVM Parent
        {
            get
            {
                return _parent;
            }
        }

        public Kernel Kernel
        {
            get
            {
                return _kernel;
            }
        }

        public PhysicalRoom PhysRoom
        {
            get
            {
                return _physRoom;
            }
        }

        public Subroom Subroom
        {
            get
            {
                return _subroom;
            }
        }

        public Config ActiveConfig
        {
            get
            {
                return _activeConfig;
            }
        }

        /// <summary>
        /// Always the process-wide Template singleton, so every manager reads and builds the same
        /// template instance.
        /// </summary>
        public Template ActiveTemplate
        {
            get
            {
                return Template.Instance;
            }
        }

        #region column
        /// <summary>
        /// Each column property passes straight through to the source canvas handler. A setter
        /// replaces the collection held there.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InputColumn
        {
            get { return _sourceCanvasHandling.InputColumn; }
            set { _sourceCanvasHandling.InputColumn = value; }
        }

        public FlowObservableCollection<IFlowItemVM> OutputColumn
        {
            get { return _sourceCanvasHandling.OutputColumn; }
            set { _sourceCanvasHandling.OutputColumn = value; }
        }

        public FlowObservableCollection<IFlowItemVM> InOutColumn
        {
            get { return _sourceCanvasHandling.InOutColumn; }
            set { _sourceCanvasHandling.InOutColumn = value; }
        }

        public FlowObservableCollection<IFlowItemVM> GatingGroupColumn
        {
            get{ return _sourceCanvasHandling.GatingGroupColumn; }
            set { _sourceCanvasHandling.GatingGroupColumn = value; }
        }

        public FlowObservableCollection<IFlowItemVM> InputGroupColumn
        {
            get { return _sourceCanvasHandling.InputGroupColumn; }
            set { _sourceCanvasHandling.InputGroupColumn = value; }
        }

        public FlowObservableCollection<IFlowItemVM> OutputGroupColumn
        {
            get { return _sourceCanvasHandling.OutputGroupColumn; }
            set { _sourceCanvasHandling.OutputGroupColumn = value; }
        }

        public FlowObservableCollection<IFlowItemVM> InOutGroupColumn
        {
            get { return _sourceCanvasHandling.InOutGroupColumn; }
            set { _sourceCanvasHandling.InOutGroupColumn = value; }
        }
        #endregion

        #region route and annotation view can ol

        public FlowObservableCollection<IFlowItemVM> RouteChannel
        {
            get { return _sourceCanvasHandling.RouteChannel; }
            set { _sourceCanvasHandling.RouteChannel = value; }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupMember
        {
            get
            {
                return _sourceCanvasHandling.RouteGroupMember;
            }
            set
            {
                _sourceCanvasHandling.RouteGroupMember = value;
            }
        }

        public FlowObservableCollection<IFlowItemVM> RefRoute
        {
            get
            {
                return _sourceCanvasHandling.RefRoute;
            }
            set
            {
                _sourceCanvasHandling.RefRoute = value;
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupGroup
        {
            get
            {
                return _sourceCanvasHandling.RouteGroupGroup;
            }
            set
            {
                _sourceCanvasHandling.RouteGroupGroup = value;
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupChannel
        {
            get
            {
                return _sourceCanvasHandling.RouteGroupChannel;
            }
            set
            {
                _sourceCanvasHandling.RouteGroupChannel = value;
            }
        }

        public FlowObservableCollection<IFlowItemVM> AnnotationDetail
        {
            get
            {
                return _sourceCanvasHandling.AnnotationDetail;
            }
            set
            {
                _sourceCanvasHandling.AnnotationDetail = value;
            }
        }

        public FlowObservableCollection<IFlowItemVM> AnnotationIcon
        {
            get
            {
                return _sourceCanvasHandling.AnnotationIcon;
            }
            set
            {
                _sourceCanvasHandling.AnnotationIcon = value;
            }
        }

        #endregion

        #endregion

        #region ROUTING HANDLING
        public CompositeRoute ActiveRouteComposite
        {
            get
            {
                return _routeComposite;
            }
        }
        #endregion CONNECT

        /// <summary>
        /// Get flow context menu helper. All tag, refRoute will use this context menu
        /// </summary>
        public ContextMenuHelper FlowContextMenuHelper
        {
            get
            {
                return _contextMenuHelper;
            }
        }

        public Point CurrentContentPoint
        {
            get
            {
                return this._currentContentPoint;
            }
            set
            {
                _currentContentPoint = value;
            }
        }

        /// <summary>
        /// True only in Runtime mode. IsUnnormalEditMode below is true for Runtime, MacroRecord and
        /// any other mode except Normal.
        /// </summary>
        public bool IsRuntime()
        {
            return (_editMode == RoomRWrappers.Interfaces.EEditMode.Runtime);
        }

        public bool IsMacroRecord()
        {
            return (_editMode == RoomRWrappers.Interfaces.EEditMode.MacroRecord);
        }

        public bool IsUnnormalEditMode()
        {
            return (_editMode != RoomRWrappers.Interfaces.EEditMode.Normal);
        }

        public RoomRWrappers.Interfaces.EEditMode CurrentEditMode()
        {
            return _editMode;
        }

        /// <summary>
        /// The order matters: the data model must exist before position correction, because the
        /// overlap checks read the data models and unavailable ID lists. Correction must finish
        /// before the default template is built from _flowViewData, and the columns are filled last
        /// from that template.
        /// </summary>
        internal void InitData()
        {
            logger.Debug("[FlowManager] InitData");
            FilterViewHandling._activeFilterHandling.SaveFilter(_physRoom);
            InitDataModel();

            // Mutates the position maps inside _flowViewData in place, so the template and columns
            // built afterwards see the corrected positions.
            CorrectFlowViewData();

            ActiveTemplate.BuildTemplateDefault(_gatingGroupDataModel,
                _inputGroupDataModel,
                _inputDataModel,
                _inOutGroupDataModel,
                _inOutDataModel,
                _outputGroupDataModel,
                _outputDataModel,
                _flowViewData);

            InitInputColumn();
            InitInOutColumn();
            InitOutputColumn();
            InitGatingGroupColumn();
            InitInputGroupColumn();
            InitOutputGroupColumn();
            InitInOutGroupColumn();
        }

        private void CorrectFlowViewData()
        {
            // Input and output sides are corrected independently, each with its own unavailable ID
            // list and pair of position maps.
            CorrectFlowViewData(_unavailableInputComponents, _flowViewData.FlowPositionInput,
                    _flowViewData.FlowUnavailableFlowPositionInput, _flowViewData);

            CorrectFlowViewData(_unavailableOutputComponents, _flowViewData.FlowPositionOutput,
                _flowViewData.FlowUnavailableFlowPositionOutput, _flowViewData);
        }

        /// <summary>
        /// Reconciles two position maps against the current unavailable list. Stored unavailable
        /// positions whose component is available again move back into availableDataList when they
        /// overlap nothing. Positions of components now unavailable move from availableDataList
        /// into unavailableDataList. Example: list {5}, available {3,5:(10,20)}, unavailable
        /// {5:(1,1),7,8}, where 7 overlaps and 8 does not. The result is available {3,8} and
        /// unavailable {5:(10,20),7}.
        /// </summary>
        private void CorrectFlowViewData(List<uint> unavailableList,
            Dictionary<uint, Point> availableDataList,
            Dictionary<uint, Point> unavailableDataList, FlowViewData flowviewData)
        {
            Dictionary<uint, Point> candidateFlowUnavailablePositinsPosition = new Dictionary<uint, Point>();
            // Candidates are the stored unavailable positions whose component is no longer in the
            // unavailable list, i.e. components that have become available again.
            foreach (var flowUnaPos in unavailableDataList)
            {
                if (!unavailableList.Contains(flowUnaPos.Key))
                {
                    candidateFlowUnavailablePositinsPosition.Add(flowUnaPos.Key, flowUnaPos.Value);
                }
            }
            Dictionary<uint, Point> nonOverlappedPositions = new Dictionary<uint, Point>();
            Dictionary<uint, Point> overlappedPositions = new Dictionary<uint, Point>();
            foreach (KeyValuePair<uint, Point> candidate in candidateFlowUnavailablePositinsPosition)
            {
                // The overlap checks read the live position maps in _flowViewData. These are not
                // modified until the loop below, so every candidate is judged against the same
                // layout.
                if (IsOverlappedPosition(candidate))
                {
                    overlappedPositions.Add(candidate.Key, candidate.Value);
                }
                else
                {
                    nonOverlappedPositions.Add(candidate.Key, candidate.Value);
                }
            }
            //Merge non overlapped position into Position dic (need to use re-add it for dic next position)
            foreach (KeyValuePair<uint, Point> nonOverlappedPosition in nonOverlappedPositions)
            {
                // Add throws on an existing key, so any current position for the ID is removed
                // first and the remembered unavailable position replaces it.
                availableDataList.Remove(nonOverlappedPosition.Key);
                availableDataList.Add(nonOverlappedPosition.Key, nonOverlappedPosition.Value);
            }
            //Remove original ID on FlowPositionDic (Target is always 0,0,0,0)
            //And remove the component ID that is listed on unavailable list
            foreach (uint unavailableID in unavailableList)
            {
                Point temp;
                // Only IDs that actually have an available position are moved. Their point
                // overwrites any older entry in the unavailable map, so the most recent position
                // is kept.
                if (availableDataList.TryGetValue(unavailableID, out temp))
                {
                    availableDataList.Remove(unavailableID);
                    unavailableDataList.Remove(unavailableID);

                    unavailableDataList.Add(unavailableID, temp);
                }

            }
            //the overlapped position is only getting the item on the Available Group
            foreach (var element in new Dictionary<uint, Point>(unavailableDataList))
            {
                if (availableDataList.ContainsKey(element.Key))
                {
                    unavailableDataList.Remove(element.Key);
                }
            }
        }

        #region checking overlapped
        /// <summary>
        /// Linear scan over every logical component of the current subroom. Returns null when the
        /// ID is not found. The component list is fetched again on each call, so each candidate
        /// costs a full scan.
        /// </summary>
        private LogicalComponent GetLogicalComponentById(uint id)
        {
            foreach (LogicalComponent source in _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.All))
            {
                if (source.ID == id)
                {
                    return source;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the candidate's rectangle from its stored point and the template size for its
        /// routable type, then tests it against the input, output, in/out and gating-group layouts
        /// in that order. The first hit returns true. An ID with no logical component returns
        /// false, so its position counts as non-overlapping and is restored.
        /// </summary>
        private bool IsOverlappedPosition(KeyValuePair<uint, Point> candidate)
        {
            LogicalComponent lcomponent = GetLogicalComponentById(candidate.Key);

            if (lcomponent != null)
            {
                // The component's routable type picks both its flow column type and the object
                // size used for the rectangle.
                RoutableType candidateType = (RoutableType)lcomponent.RoutableType;

                FlowTypes candidateFlowType = FlowFactory.Instance.GetChannelFlowTypeFromRoutableType(candidateType);

                Template.ColumnObjectSizeInfo info = ActiveTemplate.GetObjectSizeInfo(candidateFlowType, candidateType);

                //the required source rect position is base from the reference position
                Rect candidateRect = ActiveTemplate.GetSizeMarginWithoutBorderOfObject(candidate.Value.X, candidate.Value.Y,
                    info.BoundSize.Width, info.BoundSize.Height);


                // Each check gets the candidate's ID, its rectangle, the data model and the
                // position map of one column type.
                if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _inputDataModel, _flowViewData.FlowPositionInput, FlowTypes.Input))
                {
                    return true;
                }
                else if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _outputDataModel, _flowViewData.FlowPositionOutput, FlowTypes.Output))
                {
                    return true;
                }
                else if (IsOverlappedOnTheCollection(candidate.Key, candidateRect, _inOutDataModel, _flowViewData.FlowPositionInOut, FlowTypes.InOut))
                {
                    return true;
                }
                else if (IsNotOverlappedOnTheCollection(candidateRect, _gatingGroupDataModel, _flowViewData.FlowPositionGatingGroups))
                {
                    return true;
                }
            }


            return false;
        }


        /// <summary>
        /// Returns true at the first gating group whose positioned rectangle intersects
        /// candidateRect, and false for an empty model or no intersection. WPF rectangles that only
        /// share an edge count as intersecting, and an empty rectangle never intersects.
        /// </summary>
        private bool IsNotOverlappedOnTheCollection(Rect candidateRect, List<GatingGroup> dataModel, Dictionary<uint, Point> positions)
        {
            FlowTypes candidateFlowType = FlowTypes.GatingGroup;
            RoutableType candidateType = RoutableType.NONE;

            // All gating groups share one size, taken with RoutableType.NONE, so it is looked up
            // once outside the loop.
            Template.ColumnObjectSizeInfo info = ActiveTemplate.GetObjectSizeInfo(candidateFlowType, candidateType);

            foreach (var existLogicalComponent in dataModel)
            {
                Point posDataLogical;

                // Gating groups with no stored position are skipped and cannot cause an overlap.
                if (positions.TryGetValue(existLogicalComponent.ID, out posDataLogical))
                {

                    // Each group's rectangle includes its margin, so the candidate is kept clear
                    // of the space around the group as well as the group itself.
                    Rect sourceRect = ActiveTemplate.GetSizeMarginOfObject(posDataLogical.X, posDataLogical.Y,
                        info.BoundSize.Width, info.BoundSize.Height);

                    if (candidateRect.IntersectsWith(sourceRect))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #endregion checking overlapped
    }
}
