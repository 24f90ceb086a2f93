/*
 * Manages one flow view for a single config, holding the selection state and the helper composites
 * that draw channels, routes and annotations. The constructor stores the room and config objects
 * and creates the helpers. It registers with the active filter, builds the template, starts the
 * highlight timer and subscribes to the filter and request-state events. InitData must run after
 * construction: it saves the filter, builds the data model, moves stored group positions between
 * the visible and invisible stores, and then fills the display columns. Dispose cancels the shared
 * token, disposes the helpers, empties the selections and unsubscribes, after which most members
 * can no longer be used.
 */
using Model;
using RoomRWrappers.Interfaces;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using TNModelWrappers.Interfaces;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using RoomRWrappers;
using System.Threading;
using static Common.Utahsystem;
using MibeVel.ChannelViewModel;
using MibeVel.PropertyUC.ViewModel;
using MibeVel.ObjectModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Tag;
using System.Windows.Threading;
using MibeVel.Manager.Request;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Logger bound to the resource logger ID; mainLogger below is the default logger.
        /// </summary>
        private Slf.ILogger logger = Slf.LoggerService.GetLogger(MibeVel.Properties.Resources.LoggerID);
        private Slf.ILogger mainLogger = Slf.LoggerService.GetLogger();
        private ITNKernelWrapper _kernelWrapper;
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private Config _activeConfig;
        private CompositeResourceChannel _resourceChannel;
        private CompositeRoute _routeComposite;
        private CompositeResourceAnnotation _resourceAnnotation;
        private MibeVel.ViewModel.FlowUCVM _parent;
        private ContextMenuHelper _contextMenuHelper;
        private FlowViewData _flowViewData;
        private LayoutHandling _layoutHandling;
        private SourceCanvasHandling _sourceCanvasHandling;
        
        /// <summary>
        /// Selection state keyed by item ID; the public Selected... properties hand out copies of
        /// these collections, never the collections themselves.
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

        /// <summary>
        /// Both boundaries start as Rect.Empty, which has no position or size, rather than a zero
        /// rectangle at the origin.
        /// </summary>
        private Rect _boundaryOfSelectedChannelGroups = Rect.Empty;
        private Rect _boundaryOfSelectedAnnotations = Rect.Empty;

        private uint _configID;
        private const int BULK_CHANNEL_GROUP_LOADING = 10;
        private const int BULK_CROSS_POINT_LOADING = 20;
        private const int BULK_GROUP_MEMBER_LOADING = 5;
        private const uint MAX_TIMEWAITING = 1;
        public FlowRequestManager FlowRequestMgr = new FlowRequestManager();
        private FlowTagVM _currentTagHover = null;
      
        public const double OPACITY_CONDITION = 0.01;

        /// <summary>
        /// Created by InitTimer in the constructor; Dispose detaches Highlight_TimerTick and stops
        /// it.
        /// </summary>
        private DispatcherTimer _highlightTimer;
        private uint _counter = 0;
        private bool _isTimerRunning = false;
        private IFlowItemVM _mouseHoverItem = null;
  
        private Dictionary<uint, Line> _virtualLines = new Dictionary<uint, Line>();
        private List<Line> _virtualLinesCaching = new List<Line>();
        /// <summary>
        /// Keyed by AlignmentTypes, with an initial capacity of 6.
        /// </summary>
        private Dictionary<AlignmentTypes, Line> _virtualLinesAlignment = new Dictionary<AlignmentTypes, Line>(6);
        private Dictionary<uint, Line> _virtualLinesAnnotation = new Dictionary<uint, Line>();
        private Dictionary<uint, Line> _virtualLinesAnnotationHighlight = new Dictionary<uint, Line>();
        private List<IFlowDisable> _disableItems = new List<IFlowDisable>();
        private List<IFlowHighlightable> _highlightedItems = new List<IFlowHighlightable>();

        private List<IFlowHighlightable> _mouseHoverItems = new List<IFlowHighlightable>();
        private List<GatingGroup> _gatingGroupDataModel = new List<GatingGroup>();
        private Dictionary<RoutableType, List<ComponentGroup>> _inputGroupDataModel = new Dictionary<RoutableType, List<ComponentGroup>>();
        private Dictionary<RoutableType, List<ComponentGroup>> _outputGroupDataModel = new Dictionary<RoutableType, List<ComponentGroup>>();
        private Dictionary<RoutableType, List<ComponentGroup>> _inOutGroupDataModel = new Dictionary<RoutableType, List<ComponentGroup>>();
        private Dictionary<RoutableType, List<LogicalComponent>> _inputDataModel = new Dictionary<RoutableType, List<LogicalComponent>>();
        private Dictionary<RoutableType, List<DeviceResource>> _inOutDataModel = new Dictionary<RoutableType, List<DeviceResource>>();
        private Dictionary<RoutableType, List<LogicalComponent>> _outputDataModel = new Dictionary<RoutableType, List<LogicalComponent>>();
        /// <summary>
        /// IDs of groups that are currently invisible, one list per column kind;
        /// CorrectFlowViewData treats each list as the set of hidden group IDs.
        /// </summary>
        private List<uint> _invisibleInputGroupModel = new List<uint>();
        private List<uint> _invisibleOutputGroupModel = new List<uint>();
        private List<uint> _invisibleInOutGroupModel = new List<uint>();

        /// <summary>
        /// Two-level lookup: an outer uint key maps to an inner dictionary of lines keyed by uint.
        /// </summary>
        private Dictionary<uint, Dictionary<uint, Line>> _referenceRouteDictionary = new Dictionary<uint, Dictionary<uint, Line>>();
        private List<Line> _referenceCatchingLines = new List<Line>();

        private object _obj = new object();
        private int _countLoadingDone = 0;
        private const int MAX_COUNT_CHANNEL_GROUP_DONE = 7;
        private const int MAX_COUNT_PAGE_LOADING_DONE = 9;

        /// <summary>
        /// Status flag per FlowTypes value.
        /// </summary>
        private Dictionary<MibeVel.Enumerations.FlowTypes, bool> _taskStatus = new Dictionary<FlowTypes, bool>();
        private EEditMode _editMode;

        /// <summary>
        /// Created in the constructor, cancelled first and disposed last in Dispose; _token is
        /// taken from it once and shared by anything that checks for cancellation.
        /// </summary>
        private System.Threading.CancellationTokenSource _tokenSource;
        private CancellationToken _token;
        private Point _currentContentPoint;
        private bool? _isNeedToUpdatePropsView;

        /// <summary>
        /// Stores the view context, then builds the helpers in dependency order and hooks up the
        /// filter, timer, tag and request-state handling.
        /// </summary>
        public FlowManager(ITNKernelWrapper kernelWrapper, Kernel kernel, PhysicalRoom physicalRoom, Subroom subroom, Config activeConfig,
            MibeVel.ViewModel.FlowUCVM parentContainer, FlowViewData flowviewData, EEditMode editMode)
        {
            _tokenSource = new System.Threading.CancellationTokenSource();
            _token = _tokenSource.Token;
            logger.Debug("FlowManager Constructor");
            _editMode = editMode;
            _kernelWrapper = kernelWrapper;
            _kernel = kernel;
            _physRoom = physicalRoom;
            _subroom = subroom;
            _activeConfig = activeConfig;
            // The ID is copied because Dispose sets _activeConfig to null before it looks up the
            // filter handling by this ID.
            _configID = _activeConfig.ID;
            _parent = parentContainer;
            _flowViewData = flowviewData;

            _sourceCanvasHandling = new SourceCanvasHandling();
            _resourceChannel = new CompositeResourceChannel(_flowViewData, this);
            _resourceAnnotation = new CompositeResourceAnnotation(this, _flowViewData);
            // The route composite is built from _resourceChannel, so the channel composite must be
            // created first.
            _routeComposite = new CompositeRoute(_resourceChannel, this, _activeConfig);
            _contextMenuHelper = new ContextMenuHelper(this);
            _layoutHandling = new LayoutHandling(this);

            // The delegate is registered on the active filter handling before the template is
            // built from the channel composite and before this manager subscribes to
            // UpdateFilter2.
            FilterViewHandling._activeFilterHandling.RegisterDelegate();
            ActiveTemplate.BuildTemplate(_resourceChannel);
            FilterViewHandling._activeFilterHandling.UpdateFilter2 += new PropertyUC.ViewModel.FlowFilterUCVM.UpdateFilterDelegate(FilterChangedEventHandler);
            InitTimer();       
            // Tag indexes are reset only when the parent view is fresh; an existing view keeps its
            // tag numbering.
            if (_parent.IsFresh)
            {
                TagManager.Instance.ResetIndexOfTag();
            }
            // Subscribes to a singleton event, so the singleton keeps a reference to this manager
            // until Dispose unsubscribes.
            FlowRequestStateHandling.Instance.FlowRequestStateChange += new FlowRequestStateHandling.FlowRequestStateChangeDelegate(Instance_FlowRequestStateChange);
        }

        /// <summary>
        /// Tears down in a fixed order: cancel the token, drop references, dispose and null the
        /// helpers, empty the selections, stop the timer and unsubscribe from events.
        /// </summary>
        public void Dispose()
        {
            // Cancelling first lets work that watches _token stop before the fields it reads are
            // set to null below.
            _tokenSource.Cancel();
            logger.Debug("========================//=======================");
            _kernel = null;
            _parent = null;
            _subroom = null;
            _physRoom = null;
            _activeConfig = null;

            _flowViewData = null;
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

            // Selection collections are emptied but kept, while the virtual-line collections below
            // are set to null.
            _selectedGroups.Clear();
            _selectedRoutes.Clear();
            _selectedChannels.Clear();
            _selectedGatingGroups.Clear();
            _selectedRouteGroupMembers.Clear();
            _selectedRouteGroupGroups.Clear();
            _selectedRouteGroupChannels.Clear();
            _selectedAnnotationIcons.Clear();
            _selectedAnnotationDetails.Clear();

            _virtualLines = null;
            _virtualLinesCaching = null;
            _virtualLinesAlignment = null;

            _mouseHoverItem = null;
            _mouseHoverItems.Clear();
            _highlightedItems.Clear();

            // The tick handler is removed before the timer stops, so no further tick reaches this
            // manager.
            _highlightTimer.Tick -= Highlight_TimerTick;
            _highlightTimer.Stop();

            // Looks the filter handling up by the cached _configID, because _activeConfig was set
            // to null above.
            FilterViewHandling filterHandling = FilterViewHandling.GetFilterHandling(_configID);
            if (filterHandling != null)
            {
                filterHandling.ReleaseEvent();
                // Removing with a new delegate instance works because delegates with the same
                // target and method compare equal.
                filterHandling.UpdateFilter2 -= new PropertyUC.ViewModel.FlowFilterUCVM.UpdateFilterDelegate(FilterChangedEventHandler);
            }
            // The token source is disposed only after Cancel, at the very end, so nothing cancels
            // a disposed source here.
            _tokenSource.Dispose();
            FlowRequestStateHandling.Instance.FlowRequestStateChange -= new FlowRequestStateHandling.FlowRequestStateChangeDelegate(Instance_FlowRequestStateChange);
        }

        /// <summary>
        /// Applies the new filter to the flow, then clears the highlight and the selection, so the
        /// properties, the content extent and the route layout are recomputed before the viewport
        /// is redrawn.
        /// </summary>
        internal void FilterChangedEventHandler()
        {
            // After Dispose, _parent is null, so a late filter event returns here without touching
            // the disposed helpers.
            if (_parent == null)
                return;

            // Applies the filter held by the static active filter handling, not the one looked up
            // by _configID in Dispose.
            FilterViewHandling._activeFilterHandling.ApplyNewFilter(this);

            UnHighlightAllItems();
            UnSelectAllItems();
            UpdateProperties();
            ExtendContent();

            // Route layout is rechecked with OnRelayout after the content extent changes, and only
            // then is the viewport redrawn.
            CheckRouteLayout(RoutingRequest.OnRelayout);

            _parent.UpdateVisualForViewPort();
        }

        #region Boilerplate Properties

        public ContextMenu ObjectContextMenu
        {
            // The null-conditional makes this return null once Dispose has cleared
            // _contextMenuHelper; the other menu properties read the helper directly.
            get { return _contextMenuHelper?.ObjectContextMenu; }
        }
        public ContextMenu RefRouteContextMenu
        {
            get { return _contextMenuHelper.RefRouteContextMenu; }
        }

        public ContextMenu RefRouteContextMenuForTag
        {
            get { return _contextMenuHelper.RefRouteContextMenuForTag; }
        }
        public IFlowItemVM CurrentContextMenuOwnerObject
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
        public Dictionary<uint, FlowLazyGroupVM> SelectedGroups
        {
            // Returns a shallow copy: callers can iterate it while the selection changes, and
            // edits to the copy do not change the selection.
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

        public MibeVel.ViewModel.FlowUCVM Parent
        {
            get { return _parent; }
        }
        public Kernel Kernel
        {
            get { return _kernel; }
        }
        public PhysicalRoom PhysRoom
        {
            get { return _physRoom; }
        }
        public Subroom Subroom
        {
            get { return _subroom; }
        }
        public Config ActiveConfig
        {
            get { return _activeConfig; }
        }
        public Template ActiveTemplate
        {
            // Always returns the Template singleton, so every manager shares the same template.
            get { return Template.Instance; }
        }
        public FlowObservableCollection<IFlowItemVM> InputColumn
        {
            // The column collections live in _sourceCanvasHandling; the setter replaces the
            // collection there, not its contents.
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
            get { return _sourceCanvasHandling.GatingGroupColumn; }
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
        public FlowObservableCollection<IFlowItemVM> RouteChannel
        {
            get { return _sourceCanvasHandling.RouteChannel; }
            set { _sourceCanvasHandling.RouteChannel = value; }
        }
        public FlowObservableCollection<IFlowItemVM> RouteGroupMember
        {
            get { return _sourceCanvasHandling.RouteGroupMember; }
            set { _sourceCanvasHandling.RouteGroupMember = value; }
        }
        public FlowObservableCollection<IFlowItemVM> RefRoute
        {
            get { return _sourceCanvasHandling.RefRoute; }
            set { _sourceCanvasHandling.RefRoute = value; }
        }
        public FlowObservableCollection<IFlowItemVM> RouteGroupGroup
        {
            get { return _sourceCanvasHandling.RouteGroupGroup; }
            set { _sourceCanvasHandling.RouteGroupGroup = value; }
        }
        public FlowObservableCollection<IFlowItemVM> RouteGroupChannel
        {
            get { return _sourceCanvasHandling.RouteGroupChannel; }
            set { _sourceCanvasHandling.RouteGroupChannel = value; }
        }
        public FlowObservableCollection<IFlowItemVM> AnnotationDetail
        {
            get { return _sourceCanvasHandling.AnnotationDetail; }
            set { _sourceCanvasHandling.AnnotationDetail = value; }
        }

        public FlowObservableCollection<IFlowItemVM> AnnotationIcon
        {
            get { return _sourceCanvasHandling.AnnotationIcon; }
            set { _sourceCanvasHandling.AnnotationIcon = value; }
        }

        /// <summary>
        /// Plain storage for a content point; nothing in this class reads it beyond this property.
        /// </summary>
        public Point CurrentContentPoint
        {
            get { return _currentContentPoint; }
            set { _currentContentPoint = value; }
        }

        public CompositeRoute ActiveRouteComposite
        {
            get { return _routeComposite; }
        }

        public ContextMenuHelper FlowContextMenuHelper
        {
            get { return _contextMenuHelper; }
        }

        #endregion

        #region Mode Utilities

        public bool IsRuntime()
        {
            // Exact match on Runtime; MacroRecord or any other mode returns false.
            return _editMode == EEditMode.Runtime;
        }

        public bool IsMacroRecord()
        {
            return _editMode == EEditMode.MacroRecord;
        }

        public bool IsUnnormalEditMode()
        {
            // True for every mode other than Normal, including Runtime and MacroRecord.
            return _editMode != EEditMode.Normal;
        }

        /// <summary>
        /// Returns the mode given to the constructor; it never changes afterwards.
        /// </summary>
        public EEditMode CurrentEditMode()
        {
            return _editMode;
        }
        #endregion

        /// <summary>
        /// The order matters: the filter is saved for the room, the data model is built, stored
        /// positions are corrected, the template is built from the models and positions, and only
        /// then are the columns filled from it.
        /// </summary>
        internal void InitData()
        {
            this.logger.Debug("[FlowManager] InitData");
            FilterViewHandling._activeFilterHandling.SaveFilter(this._physRoom);
            InitDataModel();
            CorrectFlowViewData();
            ActiveTemplate.BuildTemplateDefault(_gatingGroupDataModel, _inputGroupDataModel, _inputDataModel, _inOutGroupDataModel, _inOutDataModel,
                                                        _outputGroupDataModel, _outputDataModel, _flowViewData);
            // Build dataSource for display
            InitInputColumn();
            InitInOutColumn();
            InitOutputColumn();
            InitGatingGroupColumn();
            InitInputGroupColumn();
            InitOutputGroupColumn();
            InitInOutGroupColumn();
        }

        /// <summary>
        /// Runs the same correction for input, output and in/out groups, each pairing its invisible
        /// ID list with that kind's visible and invisible position stores.
        /// </summary>
        private void CorrectFlowViewData()
        {
            CorrectFlowViewData(this._invisibleInputGroupModel,
                this._flowViewData.FlowPositionInputGroup, this._flowViewData.FlowPositionOfInvisibleInputGroup, this._flowViewData);
            CorrectFlowViewData(this._invisibleOutputGroupModel,
                this._flowViewData.FlowPositionOutputGroup, this._flowViewData.FlowPositionOfInvisibleOutputGroup, this._flowViewData);
            CorrectFlowViewData(this._invisibleInOutGroupModel,
                this._flowViewData.FlowPositionInOutGroup, this._flowViewData.FlowPositionOfInvisibleInOutGroup, this._flowViewData);
        }

        /// <summary>
        /// Moves positions between the visible store (availableDataList) and the hidden store
        /// (unavailableDataList) so they match the current list of hidden IDs (unavailableList).
        /// Example: hidden IDs {5}, visible {5:(40,0)}, hidden store {3:(0,0)}, with 3 not
        /// overlapping. Group 3 moves back to visible and 5 moves to the hidden store, giving
        /// visible {3:(0,0)} and hidden {5:(40,0)}.
        /// </summary>
        private void CorrectFlowViewData(List<uint> unavailableList, Dictionary<uint, Point> availableDataList,
            Dictionary<uint, Point> unavailableDataList, FlowViewData flowviewData)
        {
            // Collects stored hidden positions whose IDs are no longer hidden, that is, groups
            // that have become visible again.
            Dictionary<uint, Point> unavailableTemporaryList = new Dictionary<uint, Point>();
            foreach (KeyValuePair<uint, Point> otherItem in unavailableDataList)
            {
                if (!unavailableList.Contains(otherItem.Key))
                {
                    unavailableTemporaryList.Add(otherItem.Key, otherItem.Value);
                }
            }

            // Groups whose stored position overlaps something go into worstList and are not moved,
            // so they stay in the hidden store.
            Dictionary<uint, Point> tempList = new Dictionary<uint, Point>();
            Dictionary<uint, Point> worstList = new Dictionary<uint, Point>();
            foreach (KeyValuePair<uint, Point> invisibleObject in unavailableTemporaryList)
            {
                if (this.IsOverlappedPosition(invisibleObject))
                {
                    worstList.Add(invisibleObject.Key, invisibleObject.Value);
                    continue;
                }
                tempList.Add(invisibleObject.Key, invisibleObject.Value);
            }

            // Restores non-overlapping positions as visible; Remove before Add replaces an
            // existing visible position instead of throwing on a duplicate key.
            foreach (KeyValuePair<uint, Point> normalItemObject in tempList)
            {
                availableDataList.Remove(normalItemObject.Key);
                availableDataList.Add(normalItemObject.Key, normalItemObject.Value);
            }

            // Each hidden ID that still has a visible position has that position moved into the
            // hidden store; hidden IDs with no visible position are skipped.
            foreach (uint itemId in unavailableList)
            {
                Point position;
                if (!availableDataList.TryGetValue(itemId, out position))
                {
                    continue;
                }
                availableDataList.Remove(itemId);
                unavailableDataList.Remove(itemId);
                // Before the move is stored, one overlapping old entry is dropped from each of the
                // three hidden stores, so the hidden position does not collide with older hidden
                // entries.
                ClearAllOldPositionOverlappedToAddTheNew(itemId, position, flowviewData);
                // Removing the ID from the hidden store first keeps this Add from throwing on an
                // ID that was already stored there.
                unavailableDataList.Add(itemId, position); 
            }

            // Iterates over a copy because removing from the dictionary while enumerating it would
            // throw; this drops hidden entries whose IDs now also have a visible position.
            foreach (KeyValuePair<uint, Point> invisibleObject in new Dictionary<uint, Point>(unavailableDataList))
            {
                if (availableDataList.ContainsKey(invisibleObject.Key))
                {
                    unavailableDataList.Remove(invisibleObject.Key);
                }
            }            
        }

        private void ClearAllOldPositionOverlappedToAddTheNew(uint currentId, Point currentPosition, FlowViewData flowViewData)
        {
            // Builds the boundary of the group at its new position, using the object size that the
            // template gives for the group's own flow type and routable type.
            RoutableType routableType = (RoutableType)this.GetSubroomGroupById(currentId).RoutableType;
            FlowTypes flowType = FlowFactory.Instance.GetGroupFlowTypeFromRoutableType(routableType);
            Template.ColumnObjectSizeInfo sizeObject = ActiveTemplate.GetObjectSizeInfo(flowType, routableType);
            Rect newBoundary = ActiveTemplate.GetSizeMarginWithoutBorderOfObject(currentPosition.X, currentPosition.Y, sizeObject.BoundSize.Width, sizeObject.BoundSize.Height);
            // Each hidden store is measured with its own column's object size. The routable type
            // passed picks that size: AudioInput for input groups, UProcessor for in/out groups and
            // AudioOutput for output groups.
            this.ClearAllOldPositionOverlappedToAddTheNew(currentId, newBoundary, flowViewData.FlowPositionOfInvisibleInputGroup, FlowTypes.InputGroup, RoutableType.AudioInput);
            this.ClearAllOldPositionOverlappedToAddTheNew(currentId, newBoundary, flowViewData.FlowPositionOfInvisibleInOutGroup, FlowTypes.InOutGroup, RoutableType.UProcessor);
            this.ClearAllOldPositionOverlappedToAddTheNew(currentId, newBoundary, flowViewData.FlowPositionOfInvisibleOutputGroup, FlowTypes.OutputGroup, RoutableType.AudioOutput);
        }

        /// <summary>
        /// Removes the first entry in the store whose object overlaps newBoundary, sized by the
        /// given flow and routable type; at most one entry is removed per call.
        /// </summary>
        private void ClearAllOldPositionOverlappedToAddTheNew(uint newId, Rect newBoundary, Dictionary<uint, Point> toBeCleanedDataCollection,
            FlowTypes flowtype, RoutableType routableType)
        {
            Template.ColumnObjectSizeInfo sizeObject = ActiveTemplate.GetObjectSizeInfo(flowtype, routableType);
            uint overlappedId = 0;
            foreach (KeyValuePair<uint, Point> item in toBeCleanedDataCollection)
            {
                if (this.IsOverlapped(newId, newBoundary, item.Key, sizeObject.BoundSize, toBeCleanedDataCollection))
                {
                    overlappedId = item.Key;
                    break;
                }
            }
            // With no overlap, overlappedId stays 0, so this Remove finds nothing unless an entry
            // with ID 0 is stored.
            toBeCleanedDataCollection.Remove(overlappedId);
        }

        /// <summary>
        /// Linear search over the subroom's logical components of all types; returns null when no
        /// component has the ID.
        /// </summary>
        private LogicalComponent GetLogicalComponentById(uint id)
        {
            foreach (LogicalComponent lc in _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.ALL))
            {
                if (lc.ID == id)
                {
                    return lc;
                }
            }
            return null;
        }

        /// <summary>
        /// Linear search over all groups of the current subroom; returns null when no group has the
        /// ID.
        /// </summary>
        private ComponentGroup GetSubroomGroupById(uint id)
        {
            foreach (ComponentGroup item in _physRoom.GetAllSubroomGroups(_subroom.ID))
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
