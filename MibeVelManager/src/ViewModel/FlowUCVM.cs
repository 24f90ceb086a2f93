using Common;
using Common.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;
using MibeVel.ChannelViewModel;
using static MibeVel.Container.CustomCanvas;
using MibeVel.Enumerations;
using MibeVel.Manager;
using MibeVel.Manager.Request;
using MibeVel.Manager.Request.Enumeration;
using MibeVel.Manager.Request.Model;
using MibeVel.ObjectModel;
using MibeVel.PropertyUC.ViewModel;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.ViewModel;
using RoomRWrappers;
using RoomRWrappers.Interfaces;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using TNCommMgr;
using TNModelWrappers;
using TNModelWrappers.Interfaces;

using Res = MibeVel.Resource;
using Resources = MibeVel.Properties.Resources;

namespace MibeVel.ViewModel
{
    /// <summary>
    /// View model for the routing canvas: it exposes the channel, group, route and annotation
    /// collections owned by FlowManager, keeps canvas extent, viewport, offset and zoom state, and
    /// relays the manager's requests to the view through public events.
    /// </summary>
    public class FlowUCVM : SimpleViewModelBase
    {
        /// <summary>
        /// The constructor creates this FlowManager, and Dispose disposes it. Every column property
        /// reads from it, so those getters throw if the constructor returned early and left it null.
        /// </summary>
        public FlowManager _flowManager;

        private EEditMode _editMode;

        private bool _isExpanded = false;
        private bool _isModifyingAnnotation = false;

        private Config _config;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private FlowViewData _flowViewData;
        private FVViewStateVM _fvViewState;

        #region Public Mouse Events

        public delegate void FlowManagerEventHandler(object sender, params object[] args);

        public event KeyboardFocusChangedEventHandler TextBox_PreviewLostKeyboardFocusEvt;

        #endregion Public Mouse Events

        #region Public Flow Manager Events

        public event FlowManagerEventHandler FlowManager_ReLayout;
        public event FlowManagerEventHandler FlowManager_ReLayoutAll;
        public event FlowManagerEventHandler FlowManager_LoadingPage;
        public event FlowManagerEventHandler FlowManager_CreateGroup;
        public event FlowManagerEventHandler FlowManager_UpdateVisualForViewPort;
        public event FlowManagerEventHandler FlowManager_ForceUpdateMousePosition;
        public event FlowManagerEventHandler FlowManager_ReindexQuadTreeRoute;
        public event FlowManagerEventHandler Flow_ChangeRoutingStyles;
        public event FlowManagerEventHandler Flow_HighlightRequest;

        public event ExecutedRoutedEventHandler FlowManager_FitToPageOnStart;
        #endregion Public Flow Manager Events

        #region Private Fields
        private ILogger logger = LoggerService.GetLogger(Resources.LoggerID);

        /// <summary>
        /// Defaults to true, so plan mode can edit. In runtime mode the constructor overwrites it
        /// from the connection state.
        /// </summary>
        private bool _canEditRuntime = true;

        private ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();

        private double _contentOffsetX = Res.FlowStyle.DEFAULT_CONTENT_OFFSETX;
        private double _contentOffsetY = Res.FlowStyle.DEFAULT_CONTENT_OFFSETY;

        private double _extentWidth = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        private double _extentHeight = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        private double _contentViewportWidth;
        private double _contentViewportHeight;

        private ITNKernelWrapper _kernelWrapper;
        private TNCommunicationManager _comunicationMgr;

        #endregion Private Fields

        #region ViewModel Constructor/Destructor

        /// <summary>
        /// Builds the view model from ready-made model objects. When audioConfig is null it only
        /// logs and returns, leaving _flowManager, _config and the wrappers null, so most members
        /// throw afterwards.
        /// </summary>
        public FlowUCVM(ITNKernelWrapper kernelWrapper, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, EEditMode editMode, TNCommunicationManager commMgr)
        {
            logger.Debug("FlowManager Constructor");
            if (audioConfig == null)
            {
                logger.Error("[FlowUCVM][FlowWCVM constructior 1] Audio Config is null");
                return;
            }
            // EditMode has to be set before IsRunTime() is called further down, because that check
            // reads _editMode.
            EditMode = editMode;
            CommMgr = commMgr;
            if (EditMode == EEditMode.Runtime)
            {
                // In runtime mode editing depends on a live device connection. The stack connect
                // and disconnect events keep CanEditRuntime in step with it, and Dispose
                // unsubscribes them.
                CanEditRuntime = commMgr.IsConnected();
                _comunicationMgr = commMgr;
                _comunicationMgr.StackConnectEvt += Flow_StackConnectEvt;
                _comunicationMgr.StackDisconnectEvt += Flow_StackDisconnectEvt;
            }
            _config = audioConfig;

            // The active filter has to exist before any filter-bound property is read, because
            // those properties go straight to FilterViewHandling._activeFilterHandling.
            FilterViewHandling.InitActiveFilterForConfig(_config.ID, physRoom);

            _kernelWrapper = kernelWrapper;
            _physRoom = physRoom;
            _subroom = subroom;
            // The indexer throws if the subroom holds no FlowViewData for this configuration ID.
            _flowViewData = subroom.FlowViewDatas[_config.ID];
            _fvViewState = new FVViewStateVM(_kernelWrapper.ViewStateMgr);
            // FlowManager receives this instance and may call back into it while it is being
            // constructed, so the fields above are assigned first.
            _flowManager = new FlowManager(kernelWrapper, kernel, physRoom, subroom, audioConfig, this, _flowViewData, editMode);

            // In runtime mode the kernel wrapper is the running values' wrapper, so the cast
            // throws if any other wrapper is passed in.
            if (IsRunTime())
            {
                ((TNRunValuesKernelWrapper)_kernelWrapper).SetRunningConfig(audioConfig);
                ((TNRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt += kernelWrapper_GroupCommandProcessedEvt;
            }
            // Only a plan wrapper raises SyncCompletedEvt. Each time it fires, the whole flow view
            // is rebuilt.
            TNPlanKernelWrapper planKernelWrapper = _kernelWrapper as TNPlanKernelWrapper;
            if (planKernelWrapper != null)
            {
                planKernelWrapper.SyncCompletedEvt += planKernelWrapper_SyncCompletedEvt;
            }
            // The stack's Dante channel names reach the channels on the canvas.
            _kernelWrapper.DanteChannelNamesConsumedEvt += DanteChannelNamesConsumedEvtHandler;

            #region Heavy Calculation Events
            //Calculating Heavy Weight Routing Event
            _flowManager.ActiveRouteComposite.StartRoutingEvenHandler += StartRouting;
            // The start, update and stop routing events drive IsRunningRouting and the progress
            // text while long route calculations run.
            _flowManager.ActiveRouteComposite.UpdateRoutingEvenHandler += UpdateRouting;
            _flowManager.ActiveRouteComposite.StopRoutingEventHandler += StopRouting;
            #endregion Heavy Calculation Events
        }

        private void Flow_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, TNCommunicationManager.ConnectionErrorType connError)
        {
            // A failed connection attempt also turns off runtime editing, because
            // connectionSuccessful is written as it arrives.
            CanEditRuntime = connectionSuccessful;
        }

        private void Flow_StackDisconnectEvt(bool userInitiated)
        {
            CanEditRuntime = false;
        }

        private void planKernelWrapper_SyncCompletedEvt()
        {
            // The loading page is raised before the rebuild, so the view can show a busy state
            // during InitData.
            RaiseEventLoaddingPage(LoadingTypeProperties.ReSyncStart);

            InitData();
        }

        private void kernelWrapper_GroupCommandProcessedEvt()
        {
            // Routes may change when a group command is processed at runtime, so they are reloaded.
            _flowManager.ActiveRouteComposite.ForceReloadRoutesIfNeeded();
        }

        /// <summary>
        /// Copies device channel names onto the canvas items: transmit channels go to Input items
        /// and receive channels to Output items. If GetFlowLazyChannel returns null for an ID, the
        /// name assignment throws.
        /// </summary>
        void DanteChannelNamesConsumedEvtHandler()
        {
            IEnumerable<LogicalComponent> source = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.DanteLineInput);
            foreach (LogicalComponent tx in source)
            {
                FlowLazyChannelVM channel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(tx.ID, Enumerations.FlowTypes.Input);
                channel.Name = tx.Name;
            }

            IEnumerable<LogicalComponent> removeThisCrap = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.DanteOutput);
            foreach (LogicalComponent ox in removeThisCrap)
            {
                FlowLazyChannelVM channel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(ox.ID, Enumerations.FlowTypes.Output);
                channel.Name = ox.Name;
            }
        }

        #region Init Routing

        /// <summary>
        /// It is a no-op when the constructor bailed out before creating FlowManager.
        /// </summary>
        public void InitData()
        {
            if (_flowManager == null)
            {
                return;
            }
            _flowManager.InitData();
        }

        #endregion Init Routing

        /// <summary>
        /// Teardown order: reset the filter, detach the connection events, release the running
        /// config, detach the wrapper events, then dispose the property panels and FlowManager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The filter lives in shared static state, so it is reset here to keep this view's
                // settings from carrying over to the next view that uses it.
                this.ResetFilter();
                if (_comunicationMgr != null)
                {
                    _comunicationMgr.StackConnectEvt -= Flow_StackConnectEvt;
                    _comunicationMgr.StackDisconnectEvt -= Flow_StackDisconnectEvt;
                    _comunicationMgr = null;
                }
                // unsubscribe from all our events
                TNRunValuesKernelWrapper wrapper = _kernelWrapper as TNRunValuesKernelWrapper;
                if (wrapper != null)
                {
                    // This balances the SetRunningConfig call made in the constructor for runtime
                    // wrappers.
                    wrapper.ReleaseRunningConfig((AudioConfiguration)_config);
                }
                TNPlanKernelWrapper planKernelWrapper = _kernelWrapper as TNPlanKernelWrapper;
                if (planKernelWrapper != null)
                {
                    planKernelWrapper.SyncCompletedEvt -= planKernelWrapper_SyncCompletedEvt;
                }
                // IsRunTime() is checked while _kernelWrapper is still set. The cast on the next
                // line would throw after the field is nulled a line later.
                if (IsRunTime())
                {
                    ((TNRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt -= kernelWrapper_GroupCommandProcessedEvt;
                }
                if (_kernelWrapper != null)
                {
                    _kernelWrapper.DanteChannelNamesConsumedEvt -= DanteChannelNamesConsumedEvtHandler;
                }
                _kernelWrapper = null;

                _flowViewData = null;
                _physRoom = null;
                _subroom = null;

                // Property panel view models are disposed before FlowManager, because they were
                // created with a reference to it.
                this.DisposeAndClearSelectedChannelItems();

                if (_flowManager != null)
                {
                    if (_flowManager.ActiveRouteComposite != null)
                    {
                        // The routing handlers are detached before FlowManager is disposed, so the
                        // composite no longer holds a reference to this instance.
                        _flowManager.ActiveRouteComposite.StartRoutingEvenHandler -= StartRouting;
                        _flowManager.ActiveRouteComposite.UpdateRoutingEvenHandler -= UpdateRouting;
                        _flowManager.ActiveRouteComposite.StopRoutingEventHandler -= StopRouting;
                    }

                    _flowManager.Dispose();
                }

                _fvViewState = null;
            }

            base.Dispose(disposing);
        }

        #endregion ViewModel Constructor/Destructor

        #region Main Canvas Binding

        /// <summary>
        /// The getter does not check _flowManager for null, while the setter does and silently
        /// ignores the value when it is null.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InputColumn
        {
            get { return _flowManager.InputColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.InputColumn = value;
                    RaisePropertyChanged("InputColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> OutputColumn
        {
            get { return _flowManager.OutputColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.OutputColumn = value;
                    RaisePropertyChanged("OutputColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> InOutColumn
        {
            get { return _flowManager.InOutColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.InOutColumn = value;
                    RaisePropertyChanged("InOutColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> GatingGroupColumn
        {
            get { return _flowManager.GatingGroupColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.GatingGroupColumn = value;
                    RaisePropertyChanged("GatingGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> InputGroupColumn
        {
            get { return _flowManager.InputGroupColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.InputGroupColumn = value;
                    RaisePropertyChanged("InputGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> OutputGroupColumn
        {
            get { return _flowManager.OutputGroupColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.OutputGroupColumn = value;
                    RaisePropertyChanged("OutputGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> InOutGroupColumn
        {
            get { return _flowManager.InOutGroupColumn; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.InOutGroupColumn = value;
                    RaisePropertyChanged("InOutGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteChannel
        {
            get { return _flowManager.RouteChannel; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.RouteChannel = value;
                    RaisePropertyChanged("RouteChannel");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupMember
        {
            get { return _flowManager.RouteGroupMember; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.RouteGroupMember = value;
                    RaisePropertyChanged("RouteGroupMember");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RefRoute
        {
            get { return _flowManager.RefRoute; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.RefRoute = value;
                    RaisePropertyChanged("RefRoute");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupGroup
        {
            get { return _flowManager.RouteGroupGroup; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.RouteGroupGroup = value;
                    RaisePropertyChanged("RouteGroupGroup");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupChannel
        {
            get { return _flowManager.RouteGroupChannel; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.RouteGroupChannel = value;
                    RaisePropertyChanged("RouteGroupChannel");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> AnnotationDetail
        {
            get { return _flowManager.AnnotationDetail; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.AnnotationDetail = value;
                    RaisePropertyChanged("AnnotationDetail");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> AnnotationIcon
        {
            get { return _flowManager.AnnotationIcon; }
            set
            {
                if (_flowManager != null)
                {
                    _flowManager.AnnotationIcon = value;
                    RaisePropertyChanged("AnnotationIcon");
                }
            }
        }

        #endregion Main Canvas Binding

        #region Flow Canvas Properties
        /// <summary>
        /// A real change persists the new width in FlowViewData and makes the viewport width the
        /// new extent.
        /// </summary>
        public double ExtentWidth
        {
            get { return _extentWidth; }
            set
            {
                if (_extentWidth != value)
                {
                    _extentWidth = value;
                    _flowViewData.FlowCanvasExtentWidth = _extentWidth;
                    RaisePropertyChanged("ExtentWidth");
                    // This runs after _extentWidth is updated, because the viewport setter clamps
                    // to the extent and would otherwise clamp to the old width.
                    this.ContentViewportWidth = value;
                }
            }
        }

        public double ExtentHeight
        {
            get { return _extentHeight; }
            set
            {
                if (_extentHeight != value)
                {
                    _extentHeight = value;
                    _flowViewData.FlowCanvasExtentHeight = _extentHeight;
                    RaisePropertyChanged("ExtentHeight");
                    // Likewise, this runs after _extentHeight is updated, so the viewport is
                    // clamped against the new height.
                    this.ContentViewportHeight = value;
                }
            }
        }

        #endregion Flow Canvas Properties

        #region Network Properties

        public bool IsControlMode
        {
            get
            {
                return _editMode == EEditMode.Runtime;
            }
        }

        public EEditMode EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                _editMode = value;
                RaisePropertyChanged("EditMode");
            }
        }

        #endregion Network Properties

        #region UserControl Properties

        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set
            {
                _canEditRuntime = value;
                RaisePropertyChanged("CanEditRuntime");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public bool IsModifyingAnnotation
        {
            get { return _isModifyingAnnotation; }
            set
            {
                _isModifyingAnnotation = value;
                RaisePropertyChanged("IsModifyingAnnotation");
            }
        }

        public bool IsPinAll
        {
            get
            {
                return FlowConfigSession.Instance.IsPinAll;
            }
            set
            {
                FlowConfigSession.Instance.IsPinAll = value;
            }
        }

        #endregion UserControl Properties

        #region Model Properties

        /// <summary>
        /// Changing the style persists it to the session and raises Flow_ChangeRoutingStyles with
        /// the enum value as sender, so handlers can read the new style from sender.
        /// </summary>
        public  ERoutingStyles RoutingStyle
        {
            get
            {
                return FlowConfigSession.Instance.RoutingStyle;
            }
            set
            {
                FlowConfigSession.Instance.RoutingStyle = value;
                ChangeRoutingStyle(value, null);
                RaisePropertyChanged("RoutingStyle");
            }
        }

        /// <summary>
        /// Values below the default offset snap to the default. Once the viewport covers the full
        /// width, scrolling makes no sense, so any value snaps to the default then too. No upper
        /// clamp against MaxContenOffsetX is applied here.
        /// </summary>
        public double ContentOffsetX
        {
            get { return _contentOffsetX; }
            set
            {
                if (value < Res.FlowStyle.DEFAULT_CONTENT_OFFSETX
                    || _contentViewportWidth == _extentWidth)
                {
                    _contentOffsetX = Res.FlowStyle.DEFAULT_CONTENT_OFFSETX;
                }
                else
                {
                    _contentOffsetX = value;
                }
                RaisePropertyChanged("ContentOffsetX");
            }
        }

        /// <summary>
        /// The same clamping rule as ContentOffsetX, applied on the vertical axis.
        /// </summary>
        public double ContentOffsetY
        {
            get { return _contentOffsetY; }
            set
            {
                if (value < Res.FlowStyle.DEFAULT_CONTENT_OFFSETY
                    || _extentHeight == _contentViewportHeight)
                {
                    _contentOffsetY = Res.FlowStyle.DEFAULT_CONTENT_OFFSETY;
                }
                else
                {
                    _contentOffsetY = value;
                }
                RaisePropertyChanged("ContentOffsetY");
            }
        }

        /// <summary>
        /// The viewport is never larger than the extent. Both offset setters rely on this when they
        /// check whether the viewport equals the extent, meaning no scrolling is possible.
        /// </summary>
        public double ContentViewportWidth
        {
            get { return _contentViewportWidth; }
            set
            {
                if (value < _extentWidth)
                {
                    _contentViewportWidth = value;
                }
                else
                {
                    _contentViewportWidth = _extentWidth;
                }
                RaisePropertyChanged("ContentViewportWidth");
            }
        }

        public double ContentViewportHeight
        {
            get { return _contentViewportHeight; }
            set
            {
                if (value < this.ExtentHeight)
                {
                    _contentViewportHeight = value;
                }
                else
                {
                    _contentViewportHeight = _extentHeight;
                }
                RaisePropertyChanged("ContentViewportHeight");
            }
        }

        /// <summary>
        /// Zoom is kept in the FlowConfigSession singleton, so it is shared across instances rather
        /// than stored per view.
        /// </summary>
        public double ContentScale
        {
            get
            {
                return FlowConfigSession.Instance.CurrentContentScale;
            }
            set
            {
                FlowConfigSession.Instance.CurrentContentScale = value;
                RaisePropertyChanged("ContentScale");
            }
        }

        public double OpacityLevel
        {
            get { return FlowConfigSession.Instance.CurrentOpacityLevel; }
            set
            {
                FlowConfigSession.Instance.CurrentOpacityLevel = value;
                RaisePropertyChanged("OpacityLevel");
            }
        }

        public bool IsBoldingHighlightedRoutes
        {
            get { return FlowConfigSession.Instance.IsBoldingHighlightedRoutes; }
            set
            {
                FlowConfigSession.Instance.IsBoldingHighlightedRoutes = value;
                RaisePropertyChanged("IsBoldingHighlightedRoutes");
            }
        }

        public bool IsDimSelectedObjectRoutes
        {
            get { return FlowConfigSession.Instance.IsDimSelectedObjectRoutes; }
            set
            {
                FlowConfigSession.Instance.IsDimSelectedObjectRoutes = value;
                RaisePropertyChanged("IsDimSelectedObjectRoutes");
            }
        }

        public FlowManager Manager
        {
            get { return _flowManager; }
        }

        /// <summary>
        /// The communication manager the view was opened with, in every edit mode; the channels'
        /// property panels take it.
        /// </summary>
        internal TNCommunicationManager CommMgr { get; private set; }

        #endregion Model Properties

        #region UserControl Binding Properties

        public ObservableCollection<UIElement> SelectedPropertiesUC
        {
            get
            {
                return _selectedPropertiesUC;
            }
            set
            {
                _selectedPropertiesUC = value;
                RaisePropertyChanged("SelectedPropertiesUC");
            }
        }

        /// <summary>
        /// Stored in the FlowViewData of the current configuration, so the setting persists
        /// together with that data.
        /// </summary>
        public bool IsUsedDefaultTemplate
        {
            get
            {
                return _flowViewData.IsUsedDefaultTemplate;
            }
            set
            {
                _flowViewData.IsUsedDefaultTemplate = value;
                RaisePropertyChanged("IsUsedDefaultTemplate");
            }
        }

        /// <summary>
        /// Every filter property reads and writes the shared active filter set up in the
        /// constructor.
        /// </summary>
        public bool CanFilterGroups
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.CanFilterGroups;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.CanFilterGroups = value;
                RaisePropertyChanged("CanFilterGroups");
            }
        }

        internal void SetGroupStateOnly(bool value)
        {
            FilterViewHandling._activeFilterHandling.SetGroupStateOnly(value);
            RaisePropertyChanged("ShowGroups");
        }

        private void ResetFilter()
        {
            FilterViewHandling._activeFilterHandling.ResetFilter();
        }

        #endregion

        #region Commands

        private ICommand _clearAllRoutesCommand;
        public ICommand ClearAllRoutesCommand
        {
            get
            {
                if (_clearAllRoutesCommand == null)
                {
                    _clearAllRoutesCommand = new RelayCommand(
                        param => _flowManager.ExecuteClearAllRoutesCommand(),
                        param => _flowManager.CanExecuteClearAllRoutesCommand()
                    );
                }
                return _clearAllRoutesCommand;
            }
        }

        /// <summary>
        /// A note on the canvas itself (no owner), its icon placed at the view port's top left.
        /// </summary>
        private ICommand _createAnnotationCommand;
        public ICommand CreateAnnotationCommand
        {
            get
            {
                if (_createAnnotationCommand == null)
                {
                    _createAnnotationCommand = new RelayCommand(
                        param => _flowManager.ExecuteCreateAnnotationIconCommand(new Point(ContentOffsetX, ContentOffsetY))
                    );
                }
                return _createAnnotationCommand;
            }
        }

        /// <summary>
        /// The Delete key: the selected routes, and outside runtime the selected annotations,
        /// members, groups and reference routes.
        /// </summary>
        private ICommand _deleteAllSelectedItemCommand;
        public ICommand DeleteAllSelectedItemCommand
        {
            get
            {
                if (_deleteAllSelectedItemCommand == null)
                {
                    _deleteAllSelectedItemCommand = new RelayCommand(param => _flowManager.DeleteAllSelectedItem());
                }
                return _deleteAllSelectedItemCommand;
            }
        }

        /// <summary>
        /// Handles one dequeued ChangeLayout request. Sub-request types other than SubRelayout and
        /// SubSort are ignored.
        /// </summary>
        public void ExecuteSingleChangeLayoutCommand(ChangeLayoutRequest changeLayoutRequest)
        {
            switch (changeLayoutRequest.SubRequestType)
            {
                case RequestEnum.SubRelayout:
                    ExecuteSingleRelayoutCommand();
                    break;
                case RequestEnum.SubSort:
                    ExecuteSingleSortCommand(changeLayoutRequest.SortOption);
                    break;
            }
        }

        /// <summary>
        /// A plain relayout drops back to sorting by name before it recomputes positions, and it
        /// resets the start point.
        /// </summary>
        private void ExecuteSingleRelayoutCommand()
        {
            FlowConfigSession.Instance.SortType = SortTypes.SName;
            ResetLayout(true);
        }

        public void ExecuteSingleSortCommand(SortTypes args)
        {
            FlowConfigSession.Instance.SortType = args;
            ResetLayout(true);
        }

        /// <summary>
        /// Positions are recomputed with the session sort type, and then subscribers are told to
        /// rebuild their quad tree for the new layout.
        /// </summary>
        internal void ResetLayout(bool needToResetStartPoint = false)
        {
            _flowManager.ReLayout(needToResetStartPoint, FlowConfigSession.Instance.SortType);
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        internal void ReInitQuadTree()
        {
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        internal void ReInitQuadTreeRoute()
        {
            if (FlowManager_ReindexQuadTreeRoute != null)
            {
                FlowManager_ReindexQuadTreeRoute(null, null);
            }
        }

        internal void ResetLayoutForNewAddedItem()
        {
            _flowManager.ReLayout_NewAddedKernel();
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        #endregion Commands

        #region Properties Related Events
        /// <summary>
        /// Rebuilds the property panels for the current selection, and only while the pane is
        /// expanded. The old panels are always disposed first, even when the pane is collapsed. If
        /// nothing is selected, the pane collapses.
        /// </summary>
        public void ShowProperties()
        {
            DisposeAndClearSelectedChannelItems();

            if (_isExpanded)
            {
                ObservableCollection<UIElement> newSelectedPropertiesUC = new ObservableCollection<UIElement>();

                if (_flowManager.SelectedChannels.Count > 0 || _flowManager.SelectedGroups.Count > 0)
                {
                    Dictionary<RoutableType, List<FlowLazyChannelVM>> resource = CreateChannelTypeResource();

                    // Panels are built in a fixed order of routable types, which sets their order
                    // in the pane. A type missing from this list never gets a panel.
                    CreateChannelPropertiesView(RoutableType.Input, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Microphone, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleMicrophone, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleLineInput, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleAuxReceive, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Telco, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.UsbTx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.ProcBlk, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Fader, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Output, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleOutput, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.UsbRx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.DanteTxChannel, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.DanteRxChannel, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.SkypeTransmit, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.SkypeReceive, resource, newSelectedPropertiesUC);
                }

                if (_flowManager.SelectedGatingGroups.Count > 0)
                {
                    CreateGatingGroupPropertiesView(newSelectedPropertiesUC);
                }

                if (_flowManager.CanShowRouteProperties())
                {
                    CreateRoutePropertiesView(newSelectedPropertiesUC);
                }

                // If no panel could be built, for example because only groups without members were
                // selected, the pane collapses instead of showing empty content.
                if (newSelectedPropertiesUC.Count == 0)
                {
                    IsExpanded = false;
                }
                else
                {
                    SelectedPropertiesUC = newSelectedPropertiesUC;
                    IsModifyingAnnotation = false;
                }
            }
        }

        /// <summary>
        /// Every panel's DataContext is assumed to be an IDisposable view model. Nothing is
        /// disposed when the application object is gone, as during shutdown.
        /// </summary>
        private void DisposeAndClearSelectedChannelItems()
        {
            if (Application.Current == null)
            {
                return;
            }

            if (_selectedPropertiesUC != null)
            {
                foreach (var channelItem in _selectedPropertiesUC)
                {
                    var viewImpl = channelItem as FrameworkElement;
                    var viewModel = viewImpl.DataContext as IDisposable;
                    viewModel.Dispose();
                }

                _selectedPropertiesUC.Clear();
            }
        }

        /// <summary>
        /// Sorts the selected channels and groups by routable type, without duplicates. Groups with
        /// no members are left out, so they get no panel.
        /// </summary>
        private Dictionary<RoutableType, List<FlowLazyChannelVM>> CreateChannelTypeResource()
        {
            Dictionary<RoutableType, List<FlowLazyChannelVM>> resource = new Dictionary<RoutableType, List<FlowLazyChannelVM>>();

            foreach (FlowLazyChannelVM lazyChannelVM in _flowManager.SelectedChannels.Values)
            {
                if (!resource.ContainsKey(lazyChannelVM.RoutableType))
                {
                    resource.Add(lazyChannelVM.RoutableType, new List<FlowLazyChannelVM>());
                }

                if (!resource[lazyChannelVM.RoutableType].Contains(lazyChannelVM))
                {
                    resource[lazyChannelVM.RoutableType].Add(lazyChannelVM);
                }
            }

            foreach (FlowLazyGroupVM lazyGroupVM in _flowManager.SelectedGroups.Values)
            {
                if (lazyGroupVM.HasMember())
                {
                    if (!resource.ContainsKey(lazyGroupVM.RoutableType))
                    {
                        resource.Add(lazyGroupVM.RoutableType, new List<FlowLazyChannelVM>());
                    }

                    if (!resource[lazyGroupVM.RoutableType].Contains(lazyGroupVM))
                    {
                        resource[lazyGroupVM.RoutableType].Add(lazyGroupVM);
                    }
                }
            }

            return resource;
        }

        /// <summary>
        /// One item of a type gets a single-item panel. Two or more get an ad hoc panel built over
        /// the combined property objects. Groups are expanded into their members, and members
        /// already present are not added again.
        /// </summary>
        private void CreateChannelPropertiesView(RoutableType routableType, Dictionary<RoutableType, List<FlowLazyChannelVM>> resource, ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            if (resource != null && resource.ContainsKey(routableType))
            {
                List<FlowLazyChannelVM> lazyChannels;
                resource.TryGetValue(routableType, out lazyChannels);
                PropertyBaseVM propertyBaseVM = null;
                if (lazyChannels.Count == 1)
                {
                    if (lazyChannels[0] is FlowLazyGroupVM)
                    {
                        // The cached lazy group may already have lost its members. An empty group
                        // collapses the pane instead of getting a panel.
                        if (_flowManager.PhysRoom.GetComponentGroupByID(lazyChannels[0].Id).HasMembers())
                        {
                            propertyBaseVM = FlowFactory.Instance.CreateFullPropertyGroupVM(routableType, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, _flowManager, lazyChannels);
                        }
                        else
                        {
                            IsExpanded = false;
                        }
                    }
                    else
                    {
                        propertyBaseVM = FlowFactory.Instance.CreateFullPropertyChannelVM(routableType, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, _flowManager, lazyChannels);
                    }
                }
                else
                {
                    // Duplicates are removed before the ad hoc panel is built, so a channel that
                    // is both selected and inside a selected group is edited only once.
                    List<IWPropertyChannel> ahocChannels = new List<IWPropertyChannel>();

                    foreach (FlowLazyChannelVM lazyChannelVM in lazyChannels)
                    {
                        if (lazyChannelVM is FlowLazyGroupVM)
                        {
                            ComponentGroup componentGroup = _flowManager.PhysRoom.GetComponentGroupByID(lazyChannelVM.Id);
                            if (componentGroup != null)
                            {
                                foreach (uint groupMemberID in componentGroup.MemberIDs)
                                {
                                    IWPropertyChannel propertyChannel = _flowManager.ActiveConfig.GetPropertyObject(_flowManager.PhysRoom.GetIRoutableObject(groupMemberID));
                                    if (!ahocChannels.Contains(propertyChannel))
                                    {
                                        ahocChannels.Add(propertyChannel);
                                    }
                                }
                            }
                        }
                        else
                        {
                            IWPropertyChannel propertyChannel = _flowManager.ActiveConfig.GetPropertyObject(_flowManager.PhysRoom.GetIRoutableObject(lazyChannelVM.Id));
                            if (!ahocChannels.Contains(propertyChannel))
                            {
                                ahocChannels.Add(propertyChannel);
                            }
                        }
                    }

                    propertyBaseVM = FlowFactory.Instance.CreateFullPropertyAdHocVM(routableType, ahocChannels, EExtendedPropertiesLayoutType.PropertiesOnly, EditMode, CanEditRuntime, _flowManager);
                }
                if (propertyBaseVM != null)
                {
                    newSelectedPropertiesUC.Add((UIElement)propertyBaseVM.ViewChannel);
                }

            }
        }

        /// <summary>
        /// Edits made in the route panel flow back into FlowManager through
        /// UpdateRoutePropertiesEvent.
        /// </summary>
        private void CreateRoutePropertiesView(ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            FlowRoutesPropsVM routePropsVM = new FlowRoutesPropsVM();
            routePropsVM.UpdateRoutePropertiesEvent += _flowManager.UpdateRouteProperties;

            _flowManager.InitFlowRoutesProps(routePropsVM);

            newSelectedPropertiesUC.Add(routePropsVM.GetRoutePropertiesView());
        }

        private void CreateGatingGroupPropertiesView(ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            FlowGatingGroupsPropsVM gatingGroupPropsVM = new FlowGatingGroupsPropsVM(this.Manager.PhysRoom, this.Manager.ActiveConfig, this.Manager.ActiveConfig.CommandConsumer, EditMode, EActiveProduct.TimpNR);
            
            this.Manager.LoadGatingGroup(gatingGroupPropsVM);

            newSelectedPropertiesUC.Add(gatingGroupPropsVM.GetGatingGroupPropertiesView());
        }

        #endregion Properties Related Events

        #region Flow Manager Events

        internal void UpdateVisualForViewPort()
        {
            if (FlowManager_UpdateVisualForViewPort != null)
            {
                FlowManager_UpdateVisualForViewPort(null);
            }
        }

        internal void ForceUpdateMousePosition(Vector shiftVector)
        {
            if (FlowManager_ForceUpdateMousePosition != null)
            {
                FlowManager_ForceUpdateMousePosition(shiftVector);
            }
        }

        #endregion Flow Manager Events

        #region Dispath Mouse Event to FlowManager

        internal void RaiseEventLoaddingPage(LoadingTypeProperties loadingTypeDone)
        {
            logger.Debug("[FlowUCVM] RaiseEventLoaddingPage");
            if (FlowManager_LoadingPage != null)
            {
                FlowManager_LoadingPage(null, loadingTypeDone);
            }
        }

        internal void ExecuteAddGroupCommand(FlowLazyChannelVM targetChannel)
        {
            if (FlowManager_CreateGroup != null)
            {
                FlowManager_CreateGroup(targetChannel);
            }
        }

        #region Textbox Mouse Events

        public void Textbox_PreviewLostKeyboardFocus(FlowLazyChannelVM lazyParentVM, KeyboardFocusChangedEventArgs e)
        {
            if (TextBox_PreviewLostKeyboardFocusEvt != null)
            {
                TextBox_PreviewLostKeyboardFocusEvt(lazyParentVM, e);
            }
        }

        #endregion Textbox Mouse Events

        public void FitToPageOnStart(object sender, ExecutedRoutedEventArgs e)
        {
            logger.Debug("[FlowUCVM] FitToPageOnStart");
            if (FlowManager_FitToPageOnStart != null)
            {
                FlowManager_FitToPageOnStart(sender, e);
            }
        }

        public void ChangeRoutingStyle(object sender, ExecutedRoutedEventArgs e)
        {
            if (Flow_ChangeRoutingStyles != null)
            {
                Flow_ChangeRoutingStyles(sender, e);
            }
        }

        internal void HighlightOnMouseHover(object sender)
        {
            if (Flow_HighlightRequest != null)
            {
                Flow_HighlightRequest(sender);
            }
        }
        #endregion Dispath Mouse Event to FlowManager

        #region State Properties

        public bool IsFresh
        {
            get
            {
                return _fvViewState.IsFreshState;
            }
        }

        private bool IsRunTime()
        {
            return _editMode == EEditMode.Runtime;
        }

        #endregion State Properties

        #region Flow Tag Properties and Methods

        /// <summary>
        /// This returns the live dictionary in FlowViewData, so changes made by callers persist
        /// with the view data.
        /// </summary>
        public Dictionary<string, FlowTagInfo> FlowTagDataInfo
        {
            get
            {
                return _flowViewData.FlowTags;
            }
        }

        /// <summary>
        /// An existing tag with the same key is replaced rather than throwing on a duplicate key.
        /// </summary>
        public void AddNewFlowTag(string keyName, FlowTagInfo flowTagInfo)
        {
            if (_flowViewData.FlowTags.ContainsKey(keyName))
            {
                _flowViewData.FlowTags.Remove(keyName);
            }

            _flowViewData.FlowTags.Add(keyName, flowTagInfo);
        }

        public void RemoveFlowTag(string keyName)
        {
            _flowViewData.FlowTags.Remove(keyName);
        }

        #endregion Flow Tag Properties and Methods

        #region Flow Heavy Calculation Related 

        /// <summary>
        /// Queued requests are dequeued only when no routing is running and the request state
        /// machine is idle.
        /// </summary>
        public bool IsFreeForDequeuing
        {
            get
            {
                return !this.IsRunningRouting && FlowRequestStateHandling.Instance.IsFree;
            }
        }

        private bool _isRunningRouting = false;

        public bool IsRunningRouting
        {
            get { return _isRunningRouting; }
            set
            {
                if (_isRunningRouting != value)
                {
                    _isRunningRouting = value;
                    RaisePropertyChanged("IsRunningRouting");
                }
            }
        }

        private void StartRouting(object sender, params object[] args)
        {
            IsRunningRouting = true;
        }

        private string _routingProcessText = "";
        private double _routingProcess = 0;
        public string RoutingProcessText
        {
            get
            {
                return _routingProcessText;
            }
            set
            {
                _routingProcessText = value;
                RaisePropertyChanged("RoutingProcessText");
            }
        }

        public double RoutingProcess
        {
            get
            {
                return _routingProcess;
            }
            set
            {
                _routingProcess = value;
                RaisePropertyChanged("RoutingProcess");
            }
        }

        /// <summary>
        /// args[0] is the current count and args[1] is the total. Integer percent: 37 of 120 gives
        /// 30. A total of 0 gives 0 instead of dividing by zero.
        /// </summary>
        private void UpdateRouting(object sender, params object[] args)
        {

            int current = Convert.ToInt32(args[0]);
            int overAll = Convert.ToInt32(args[1]);
            int pro = 0;
            if (overAll != 0)
            {
                pro = (100 * current) / overAll;
            }
            string textToPrint = current + " / " + overAll;
            // Set again on every update, so progress shown after a missed start still marks
            // routing as running.
            IsRunningRouting = true;
            RoutingProcess = pro;
            RoutingProcessText = textToPrint;
            MouseCursorHandling.Instance.ResetMouseCuror();
        }

        /// <summary>
        /// The final counts overwrite the 100 set first. The extent then grows to fit the new
        /// routes, and the quad trees are rebuilt for the new geometry.
        /// </summary>
        private void StopRouting(object sender, params object[] args)
        {
            RoutingProcess = 100;
            int current = Convert.ToInt32(args[0]);
            int overAll = Convert.ToInt32(args[1]);
            int pro = 0;
            if (overAll != 0)
            {
                pro = (100 * current) / overAll;
            }
            string textToPrint = current + " / " + overAll;
            RoutingProcess = pro;
            RoutingProcessText = textToPrint;

            IsRunningRouting = false;
            _flowManager.ForceExtendContent();
            ReInitAllQuadTree();
        }

        private void ReInitAllQuadTree()
        {
            if (FlowManager_ReLayoutAll != null)
            {
                FlowManager_ReLayoutAll(null, null);
            }
        }

        #endregion Flow Heavy Calculation Related 
    }
}
