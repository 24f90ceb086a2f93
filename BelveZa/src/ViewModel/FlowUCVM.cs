/*
 * Backs the flow canvas view with a view model. It wraps one FlowManager for one audio
 * configuration of a subroom and exposes for binding its columns, route collections, canvas extent
 * and viewport, filter switches and pull-out states. Both constructors resolve the room, subroom,
 * configuration and view data, then prepare the shared filter and create the manager with this
 * instance as owner. They also hook connection, kernel-wrapper and routing-progress events, and
 * Dispose undoes all of this. View input reaches small forwarding methods that re-raise public
 * events. Many settings live in the FlowConfigSession singleton or the static filter, so they are
 * shared across instances.
 */
using Common;
using Common.Dialogs;
using Common.Enumerations;
using Common.Interfaces;
using static Common.Utahsystem;
using HDLCommMgr;
using BelveZa.ChannelViewModel;
using static BelveZa.Container.CustomCanvas;
using BelveZa.Converter;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.Manager.Request;
using BelveZa.Manager.Request.Enumeration;
using BelveZa.Manager.Request.Model;
using BelveZa.ObjectModel;
using BelveZa.PropertyUC.ViewModel;
using BelveZa.Resource;
using BriteNia;
using HDLModelWrappers;
using HDLModelWrappers.Interfaces;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.ViewModel;
using RoomRWrappers.Interfaces;
using Slf;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

using FlowConfigSession = BelveZa.Manager.FlowConfigSession;
using MouseCursorHandling = BelveZa.Manager.MouseCursorHandling;
using Res = BelveZa.Resource;
using Resources = BelveZa.Properties.Resources;

namespace BelveZa.ViewModel
{
    /// <summary>
    /// Most public properties forward to the FlowManager, the FlowConfigSession singleton, the
    /// static active filter or the FVViewStateVM. Only a few values are held here: the extent,
    /// viewport and offsets, the expansion flags and the routing progress.
    /// </summary>
    public class FlowUCVM : SimpleViewModelBase
    {
        private const int All = 0;
        private const int HIDE_GROUPS = 1;
        private const int HIDE_CHANNELS = 2;
        private const int HIDE_GROUPED_CHANNELS = 3;

        /// <summary>
        /// Public, and also exposed through Manager. It stays null when the first constructor
        /// returns early on a null configuration; InitData guards against that case, but the column
        /// getters and most commands use it directly.
        /// </summary>
        public FlowManager _flowManager;

        /// <summary>
        /// Set through EditMode. Runtime makes the constructors track the stack connection and
        /// treat the kernel wrapper as an HDLRunValuesKernelWrapper.
        /// </summary>
        private EEditMode _editMode;

        private bool _isExpanded = false;
        private bool _isModifyingAnnotation = false;

        private Config _config;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        /// <summary>
        /// Per-configuration view data taken from the subroom. The extent setters,
        /// IsUsedDefaultTemplate and the flow tag methods write into it, so it must be set before
        /// any of them run.
        /// </summary>
        private FlowViewData _flowViewData;
        /// <summary>
        /// Wraps the kernel wrapper's view-state manager and answers the IsExpand pull-out
        /// properties and IsFresh.
        /// </summary>
        private FVViewStateVM _fvViewState;

        #region Public Mouse Events

        public delegate void FlowManagerEventHandler(object sender, params object[] args);
        public delegate void FlowManagerOnChangeOpacityEventHandler(double opacityLevel);
        public delegate void FlowManagerOnChangeBoldingHighlightedRouteEventHandler(bool isBolding);
        public delegate void FlowManagerOnChangeSelectedDimmingEventHandler(bool isShouldDimming);

        /// <summary>
        /// Input events re-raised by the forwarding methods further down. The view model only
        /// relays them: channel handlers get the lazy channel view model as sender, while route and
        /// button handlers get the original sender.
        /// </summary>
        public event MouseButtonEventHandler Channel_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler Channel_MouseLeftButtonUpEvt;
        public event MouseButtonEventHandler Channel_MouseRightButtonUpEvt;
        public event MouseButtonEventHandler ChannelTag_MouseRightButtonUpEvt;

        public event MouseEventHandler Channel_MouseMoveEvt;
        public event MouseEventHandler ChannelTag_MouseMoveEvt;
        public event MouseEventHandler Channel_MouseEnterEvt;
        public event MouseEventHandler Channel_MouseLeaveEvt;

        public event MouseButtonEventHandler ChannelIcon_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler ChannelIcon_MouseLeftButtonUpEvt;

        public event MouseButtonEventHandler Connector_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler Connector_MouseLeftButtonUpEvt;
        public event MouseEventHandler Connector_MouseEnterEvt;
        public event MouseEventHandler ConnectorTag_MouseEnterEvt;
        public event MouseEventHandler Connector_MouseLeaveEvt;

        public event MouseButtonEventHandler LeftConnector_MouseLeftButtonDownEvt;
        public event Connector_DragOverHandler Connector_DragOverEvent;
        public event Connector_DragOverHandler Channel_DragLeaveEvt;

        public event MouseButtonEventHandler VerticalConnector_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler VerticalConnectorTag_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler VerticalConnector_MouseLeftButtonUpEvt;

        public event MouseButtonEventHandler Route_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler Route_MouseLeftButtonUpEvt;
        public event MouseButtonEventHandler Route_MouseRightButtonUpEvt;

        public event MouseEventHandler Route_MouseEnterEvt;
        public event MouseEventHandler Route_MouseLeaveEvt;

        public event MouseButtonEventHandler TextBox_PreviewMouseLeftButtonDownEvt;
        public event KeyboardFocusChangedEventHandler TextBox_PreviewGotKeyboardFocusEvt;
        public event KeyboardFocusChangedEventHandler TextBox_PreviewLostKeyboardFocusEvt;
        public event MouseEventHandler TextBox_MouseEnterEvt;
        public event MouseEventHandler TextBox_MouseLeaveEvt;

        public event RoutedEventHandler ButtonCancel_ClickEvt;
        public event RoutedEventHandler ButtonSave_ClickEvt;
        #endregion Public Mouse Events

        #region Public Flow Manager Events

        /// <summary>
        /// Most of these are raised as (null, null). A lone null in the params position binds to
        /// the array itself, so those handlers receive args as null. Raisers that pass a single
        /// argument deliver an empty args array instead.
        /// </summary>
        public event FlowManagerEventHandler FlowManager_ReLayout;
        public event FlowManagerEventHandler FlowManager_ReLayoutAll;
        public event FlowManagerEventHandler FlowManager_LoadingPage;
        public event FlowManagerEventHandler FlowManager_CreateGroup;
        public event FlowManagerEventHandler FlowManager_CreateCanvasAnnotation;
        public event FlowManagerEventHandler FlowManager_RecalculateExtendContent;
        public event FlowManagerEventHandler FlowManager_UpdateVisualForViewPort;
        public event FlowManagerEventHandler FlowManager_ForceUpdateMousePosition;
        public event FlowManagerEventHandler FlowManager_ReindexQuadTreeRoute;
        public event FlowManagerEventHandler Flow_ChangeRoutingStyles;
        public event FlowManagerEventHandler Flow_HighlightRequest;

        /// <summary>
        /// Raised by the OpacityLevel, IsBoldingHighlightedRoutes and IsDimSelectedObjectRoutes
        /// setters, after the new value has been stored in FlowConfigSession.
        /// </summary>
        public event FlowManagerOnChangeOpacityEventHandler FlowManager_OnChangeOpacity;
        public event FlowManagerOnChangeBoldingHighlightedRouteEventHandler FlowManager_OnChangeBoldingHighlightedRoutes;
        public event FlowManagerOnChangeSelectedDimmingEventHandler FlowManager_OnChangeSelectedDimminObject;

        /// <summary>
        /// Raised from FitToPageOnStart and UpdateThumbMinimap with whatever sender and
        /// routed-command arguments those callers pass. The group-command handler raises the
        /// minimap event with nulls.
        /// </summary>
        public event ExecutedRoutedEventHandler FlowManager_FitToPageOnStart;
        public event ExecutedRoutedEventHandler FlowManager_UpdateThumbMinimap;
        #endregion Public Flow Manager Events

        #region Private Fields
        /// <summary>
        /// Logger resolved once per instance from the resource logger ID; the constructors, the
        /// loading and the fit-to-page paths write debug or error lines through it.
        /// </summary>
        private ILogger logger = LoggerService.GetLogger(Resources.LoggerID);

        /// <summary>
        /// Starts true and is changed only in Runtime mode, where it follows the stack connection
        /// state through the connect and disconnect handlers.
        /// </summary>
        private bool _canEditRuntime = true;

        /// <summary>
        /// Holds the property panels built by ShowProperties. The DataContext of each element is
        /// disposed before the collection is cleared and replaced.
        /// </summary>
        private ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();

        /// <summary>
        /// Offsets start at the style defaults. These are also the lower limit that the
        /// ContentOffsetX and ContentOffsetY setters apply.
        /// </summary>
        private double _contentOffsetX = Res.FlowStyle.DEFAULT_CONTENT_OFFSETX;
        private double _contentOffsetY = Res.FlowStyle.DEFAULT_CONTENT_OFFSETY;

        /// <summary>
        /// The extent starts at the minimum main content size on both axes, and the minimap size
        /// starts equal to it. The extent setters then keep the minimap size at the larger of width
        /// and height.
        /// </summary>
        private double _extentWidth = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        private double _extentHeight = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        private double _extentMinimapSize = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;

        /// <summary>
        /// Extent values as they were before the most recent extent assignment. They are recorded
        /// even when the assigned value equals the current one.
        /// </summary>
        private double _preExtendWidth = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        private double _preExtendHeight = Res.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        /// <summary>
        /// Start at zero. Their setters never let them exceed the matching extent.
        /// </summary>
        private double _contentViewportWidth;
        private double _contentViewportHeight;

        private IHDLKernelWrapper _kernelWrapper;
        /// <summary>
        /// Assigned only in Runtime mode. Dispose unhooks the connection events only when it is
        /// non-null.
        /// </summary>
        private HDLCommunicationManager _comunicationMgr;

        private ConnectorType _currentConnectorType;
        /// <summary>
        /// Within this class only the extent setters set it, and always to true.
        /// NeedToRefreshChannel lets callers read it and reset it.
        /// </summary>
        private bool _needToRefreshChannels;
        public bool IsGrowed = false;

        #endregion Private Fields

        #region ViewModel Constructor/Destructor

        /// <summary>
        /// Builds the view model from kernel objects that are already resolved. A null audioConfig
        /// is logged and the constructor returns at once, before the mode, wrapper, view data and
        /// manager are set. In Runtime mode the wrapper must be an HDLRunValuesKernelWrapper,
        /// because it is cast to that type. A plan wrapper instead gets its sync-completed event
        /// hooked.
        /// </summary>
        public FlowUCVM(IHDLKernelWrapper kernelWrapper, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, EEditMode editMode, HDLCommunicationManager commMgr)
        {
            logger.Debug("FlowManager Constructor");
            if (audioConfig == null)
            {
                logger.Error("[FlowUCVM][FlowWCVM constructior 1] Audio Config is null");
                return;
            }
            // The mode is stored before anything else, because IsRunTime and the runtime-only
            // wiring below read the field.
            EditMode = editMode;
            if (EditMode == EEditMode.Runtime)
            {
                // CanEditRuntime starts from the current connection state and afterwards follows
                // the connect and disconnect events.
                CanEditRuntime = commMgr.IsConnected();
                _comunicationMgr = commMgr;
                _comunicationMgr.StackConnectEvt += Flow_StackConnectEvt;
                _comunicationMgr.StackDisconnectEvt += Flow_StackDisconnectEvt;
            }
            _config = audioConfig;

            // Must run before any filter-backed property is used. Those properties go through the
            // static FilterViewHandling state that this call prepares for the configuration ID.
            FilterViewHandling.InitActiveFilterForConfig(_config.ID, kernel, physRoom);

            _kernelWrapper = kernelWrapper;
            _physRoom = physRoom;
            _subroom = subroom;
            // Looks up the view data by configuration ID, so the subroom must already hold an
            // entry for this configuration.
            _flowViewData = subroom.FlowViewDatas[_config.ID];
            _fvViewState = new FVViewStateVM(_kernelWrapper.ViewStateMgr);
            // The manager is given this instance, which gives it a way back into the view model's
            // events and properties.
            _flowManager = new FlowManager(kernelWrapper, kernel, physRoom, subroom, audioConfig, this, _flowViewData, editMode);

            // Runtime-only wiring. The running configuration is registered with the wrapper;
            // Dispose later releases it and unhooks the group event using the same cast.
            if (IsRunTime())
            {
                ((HDLRunValuesKernelWrapper)_kernelWrapper).SetRunningConfig(audioConfig);
                ((HDLRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt += kernelWrapper_GroupCommandProcessedEvt;
            }
            // Only a plan wrapper gets the sync hook. For a running-values wrapper the as-cast
            // yields null and this step is skipped.
            HDLPlanKernelWrapper planKernelWrapper = _kernelWrapper as HDLPlanKernelWrapper;
            if (planKernelWrapper != null)
            {
                planKernelWrapper.SyncCompletedEvt += planKernelWrapper_SyncCompletedEvt;
            }

            #region Heavy Calculation Events
            //Calculating Heavy Weight Routing Event
            _flowManager.ActiveRouteComposite.StartRoutingEvenHandler += StartRouting;
            // The start, update and stop callbacks drive IsRunningRouting and the progress values.
            // Dispose removes them before it disposes the manager.
            _flowManager.ActiveRouteComposite.UpdateRoutingEvenHandler += UpdateRouting;
            _flowManager.ActiveRouteComposite.StopRoutingEventHandler += StopRouting;
            #endregion Heavy Calculation Events
        }

        /// <summary>
        /// Resolves everything from IDs. The raw editMode value is cast to EEditMode, and the
        /// kernel, room, subroom and configuration then come from the chosen wrapper. Each ID must
        /// resolve to an existing object, since every result is used directly. The rest of the
        /// wiring matches the first constructor.
        /// </summary>
        public FlowUCVM(KernelMgr kernelMgr, HDLCommunicationManager commMgr, UInt32 physRoomID, UInt32 subroomID, UInt32 audioConfigID, UInt32 editMode)
        {
            EditMode = (EEditMode)(Int32)editMode;
            if (EditMode == EEditMode.Runtime)
            {
                CanEditRuntime = commMgr.IsConnected();
                _comunicationMgr = commMgr;
                _comunicationMgr.StackConnectEvt += Flow_StackConnectEvt;
                _comunicationMgr.StackDisconnectEvt += Flow_StackDisconnectEvt;
            }
            // Normal selects the active kernel wrapper. Every other mode, Runtime included, reads
            // from the running-values wrapper.
            if (_editMode == EEditMode.Normal)
            {
                _kernelWrapper = (IHDLKernelWrapper)kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernelWrapper = (IHDLKernelWrapper)kernelMgr.RunningValuesWrapper;
            }

            // The kernel comes from the chosen wrapper, so in runtime modes the room and
            // configuration objects are those held by the running-values kernel.
            Kernel kernel = _kernelWrapper.TheKernel;
            _physRoom = kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            AudioConfiguration audioConfig = _subroom.GetAudioConfiguration(audioConfigID);
            _config = audioConfig;
            FilterViewHandling.InitActiveFilterForConfig(_config.ID, kernel, _physRoom);

            // Same lookup rule as the first constructor: the subroom must hold view data for this
            // configuration ID.
            _flowViewData = _subroom.FlowViewDatas[audioConfig.ID];
            _fvViewState = new FVViewStateVM(_kernelWrapper.ViewStateMgr);
            _flowManager = new FlowManager(_kernelWrapper, kernel, _physRoom, _subroom, audioConfig, this, _flowViewData, EditMode);

            // In Runtime mode the running-values wrapper must be an HDLRunValuesKernelWrapper, or
            // the cast throws.
            if (IsRunTime())
            {
                ((HDLRunValuesKernelWrapper)_kernelWrapper).SetRunningConfig(audioConfig);
                ((HDLRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt += kernelWrapper_GroupCommandProcessedEvt;
            }
            HDLPlanKernelWrapper planKernelWrapper = _kernelWrapper as HDLPlanKernelWrapper;
            if (planKernelWrapper != null)
            {
                planKernelWrapper.SyncCompletedEvt += planKernelWrapper_SyncCompletedEvt;
            }

            #region Heavy Calculation Events
            //Calculating Heavy Weight Routing Event
            _flowManager.ActiveRouteComposite.StartRoutingEvenHandler += StartRouting;
            _flowManager.ActiveRouteComposite.UpdateRoutingEvenHandler += UpdateRouting;
            _flowManager.ActiveRouteComposite.StopRoutingEventHandler += StopRouting;
            #endregion Heavy Calculation Events
        }

        /// <summary>
        /// CanEditRuntime takes the connection's success flag, so a failed connection attempt also
        /// disables runtime editing.
        /// </summary>
        private void Flow_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, HDLCommunicationManager.ConnectionErrorType connError)
        {
            CanEditRuntime = connectionSuccessful;
        }

        /// <summary>
        /// Every disconnect disables runtime editing, whether or not the user started it.
        /// </summary>
        private void Flow_StackDisconnectEvt(bool userInitiated)
        {
            CanEditRuntime = false;
        }

        /// <summary>
        /// After the plan wrapper finishes a sync, subscribers are told a resync load is starting,
        /// and then the manager reloads its data.
        /// </summary>
        private void planKernelWrapper_SyncCompletedEvt()
        {
            RaiseEventLoaddingPage(LoadingTypeProperties.ReSyncStart);

            InitData();
        }

        /// <summary>
        /// Processed group commands can change routes. Routes are reloaded when the route composite
        /// finds it needed, and then the minimap is refreshed with null arguments.
        /// </summary>
        private void kernelWrapper_GroupCommandProcessedEvt()
        {
            _flowManager.ActiveRouteComposite.ForceReloadRoutesIfNeeded();
            this.UpdateThumbMinimap(null, null);
        }

        /// <summary>
        /// Copies the current logical component names onto the lazy channels that share their
        /// component ID. Dante line inputs are looked up as input channels and Dante outputs as
        /// output channels. The lookup must find a channel for every component of the subroom,
        /// since each result is used directly.
        /// </summary>
        void DanteChannelNamesConsumedEvtHandler()
        {
            IEnumerable<LogicalComponent> source = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.DanteLineInput);
            foreach (LogicalComponent tx in source)
            {
                FlowLazyChannelVM channel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(tx.ID, Enumerations.FlowTypes.Input);
                channel.Name = tx.Name;
            }

            // Second pass over the subroom's Dante output components, matched against output-side
            // lazy channels.
            IEnumerable<LogicalComponent> removeThisCrap = _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.DanteOutput);
            foreach (LogicalComponent ox in removeThisCrap)
            {
                FlowLazyChannelVM channel = _flowManager.ActiveResourceChannel.GetFlowLazyChannel(ox.ID, Enumerations.FlowTypes.Output);
                channel.Name = ox.Name;
            }
        }

        #region Init Routing

        /// <summary>
        /// Can be called after the first constructor returned early, because a null manager makes
        /// it do nothing.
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
        /// The filter is reset first. While the wrapper is still referenced, the connection and
        /// wrapper events are unhooked and the running configuration is released; then the wrapper
        /// and model references are dropped. Open property panels are disposed next. The routing
        /// handlers are removed before the manager is disposed, so no progress callback reaches
        /// this instance afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ResetFilter();
                if (_comunicationMgr != null)
                {
                    _comunicationMgr.StackConnectEvt -= Flow_StackConnectEvt;
                    _comunicationMgr.StackDisconnectEvt -= Flow_StackDisconnectEvt;
                    _comunicationMgr = null;
                }
                // unsubscribe from all our events
                HDLRunValuesKernelWrapper wrapper = _kernelWrapper as HDLRunValuesKernelWrapper;
                if (wrapper != null)
                {
                    // Releases the configuration that the constructor registered through
                    // SetRunningConfig.
                    wrapper.ReleaseRunningConfig((AudioConfiguration)_config);
                }
                HDLPlanKernelWrapper planKernelWrapper = _kernelWrapper as HDLPlanKernelWrapper;
                if (planKernelWrapper != null)
                {
                    planKernelWrapper.SyncCompletedEvt -= planKernelWrapper_SyncCompletedEvt;
                }
                // Must come before _kernelWrapper is cleared, because the unhook casts the
                // wrapper.
                if (IsRunTime())
                {
                    ((HDLRunValuesKernelWrapper)_kernelWrapper).GroupCommandProcessedEvt -= kernelWrapper_GroupCommandProcessedEvt;
                }
                _kernelWrapper = null;

                _flowViewData = null;
                _physRoom = null;
                _subroom = null;

                // Runs after the wrapper is cleared. It depends only on the panel collection and
                // Application.Current.
                this.DisposeAndClearSelectedChannelItems();

                if (_flowManager != null)
                {
                    if (_flowManager.ActiveRouteComposite != null)
                    {
                        _flowManager.ActiveRouteComposite.StartRoutingEvenHandler -= StartRouting;
                        _flowManager.ActiveRouteComposite.UpdateRoutingEvenHandler -= UpdateRouting;
                        _flowManager.ActiveRouteComposite.StopRoutingEventHandler -= StopRouting;
                    }

                    // The manager is disposed last but is not set to null, so Manager still
                    // returns the disposed instance.
                    _flowManager.Dispose();
                }

                _fvViewState = null;
            }

            base.Dispose(disposing);
        }

        #endregion ViewModel Constructor/Destructor

        #region Main Canvas Binding

        /// <summary>
        /// The extent setters set this to true. Callers read it to decide on a channel refresh and
        /// clear it through this setter.
        /// </summary>
        public bool NeedToRefreshChannel
        {
            get
            {
                return _needToRefreshChannels;
            }
            set
            {
                _needToRefreshChannels = value;
            }
        }

        /// <summary>
        /// Column getters read straight from the manager. The setters do nothing while the manager
        /// is null, and then raise no change notification either. Every column and route collection
        /// below follows the same pattern.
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
        /// A new width marks channels for refresh and is written into the view data. The minimap
        /// size becomes the larger side, and the viewport width is set to the same value, which its
        /// setter clamps to the extent. For example, 3000 assigned to a 2000 x 1500 extent gives a
        /// previous width of 2000, a minimap size of 3000, a viewport width of 3000 and a
        /// MaxContenOffsetX of 0.
        /// </summary>
        public double ExtentWidth
        {
            get { return _extentWidth; }
            set
            {
                // Recorded before the equality check, so assigning the current width also makes
                // PreExtendWidth equal to it.
                _preExtendWidth = _extentWidth;
                if (_extentWidth != value)
                {
                    _needToRefreshChannels = true;
                    _extentWidth = value;
                    _flowViewData.FlowCanvasExtentWidth = _extentWidth;
                    RaisePropertyChanged("ExtentWidth");
                    ExtentMiniMapSize = Math.Max(_extentWidth, _extentHeight);
                    this.ContentViewportWidth = value;
                }
            }
        }

        /// <summary>
        /// Mirrors ExtentWidth on the vertical axis. For example, 2500 assigned to a 2000 x 1500
        /// extent gives a minimap size of 2500 and a viewport height of 2500.
        /// </summary>
        public double ExtentHeight
        {
            get { return _extentHeight; }
            set
            {
                _preExtendHeight = _extentHeight;
                if (_extentHeight != value)
                {
                    _needToRefreshChannels = true;
                    _extentHeight = value;
                    _flowViewData.FlowCanvasExtentHeight = _extentHeight;
                    RaisePropertyChanged("ExtentHeight");
                    ExtentMiniMapSize = Math.Max(_extentWidth, _extentHeight);
                    this.ContentViewportHeight = value;
                }
            }
        }

        public double PreExtendWidth
        {
            get
            {
                return _preExtendWidth;
            }
            set
            {
                _preExtendWidth = value;
            }
        }

        public double PreExtendHeight
        {
            get
            {
                return _preExtendHeight;
            }
            set
            {
                _preExtendHeight = value;
            }
        }

        /// <summary>
        /// Raises a change notification only when the value actually changes.
        /// </summary>
        public double ExtentMiniMapSize
        {
            get { return _extentMinimapSize; }
            set
            {
                if (_extentMinimapSize != value)
                {
                    _extentMinimapSize = value;
                    RaisePropertyChanged("ExtentMiniMapSize");
                }
            }
        }

        #region Headers Properties

        /// <summary>
        /// Largest horizontal scroll offset. An extent of 3000 with a 1200 viewport gives 1800. It
        /// is 0 right after an extent change, because the extent setter also sets the viewport to
        /// the full extent.
        /// </summary>
        public double MaxContenOffsetX
        {
            get { return _extentWidth - _contentViewportWidth; }
        }

        public double MaxContentOffsetY
        {
            get { return _extentHeight - _contentViewportHeight; }
        }


        /// <summary>
        /// The lower scroll bounds are fixed at zero. They do not use the DEFAULT_CONTENT_OFFSET
        /// style values that the offset setters clamp to.
        /// </summary>
        public double MinContentOffsetX
        {
            get { return 0; }
        }

        public double MinContentOffsetY
        {
            get { return 0; }
        }
        #endregion
        #endregion Flow Canvas Properties

        #region Network Properties

        /// <summary>
        /// True only in Runtime mode, the same check that backs the private IsRunTime.
        /// </summary>
        public bool IsControlMode
        {
            get
            {
                return _editMode == EEditMode.Runtime;
            }
        }

        /// <summary>
        /// Writes the field and notifies, with no other side effects. The constructors set it
        /// before they choose wrappers and subscribe to events.
        /// </summary>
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

        /// <summary>
        /// Notifies on every assignment, even when the value is unchanged.
        /// </summary>
        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set
            {
                _canEditRuntime = value;
                RaisePropertyChanged("CanEditRuntime");
            }
        }

        /// <summary>
        /// ShowProperties builds panels only while this is true. It sets it back to false when the
        /// selection yields no panel at all.
        /// </summary>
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

        /// <summary>
        /// The grid, pin-all and sort settings live in the FlowConfigSession singleton and are
        /// shared by every instance. These setters raise no change notification.
        /// </summary>
        public bool IsShowGrid
        {
            get
            {
                return FlowConfigSession.Instance.IsShowingGrid;
            }
            set
            {
                FlowConfigSession.Instance.IsShowingGrid = value;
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

        /// <summary>
        /// Shares its backing value with SelectedSortType; only SelectedSortType raises a
        /// notification.
        /// </summary>
        public SortTypes SortType
        {
            get
            {
                return FlowConfigSession.Instance.SortType;
            }
            set
            {
                FlowConfigSession.Instance.SortType = value;
            }
        }

        #endregion UserControl Properties

        #region Model Properties

        public ConnectorType CurrentConnectorType
        {
            get { return _currentConnectorType; }
            set
            {
                _currentConnectorType = value;
            }
        }

        /// <summary>
        /// The style is stored in the session first. Then Flow_ChangeRoutingStyles is raised with
        /// the new style, boxed, as sender and null arguments, and only then are bindings notified.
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
        /// An offset below the style default snaps to the default, and so does any offset while the
        /// viewport spans the whole extent. For example, with a 1200 viewport of a 3000 extent, 500
        /// is kept; once the viewport equals the extent, 500 becomes the default.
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
        /// Same rule as ContentOffsetX, applied to the vertical axis.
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
        /// Clamps to the current extent: with an extent of 3000, 3500 becomes 3000 and 1200 is
        /// kept. Set the extent first, because a viewport assigned before the extent grows stays
        /// clamped to the old size.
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

        /// <summary>
        /// Same clamp as ContentViewportWidth. It reads the limit through ExtentHeight, which
        /// returns the same field.
        /// </summary>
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
        /// Zoom factor held in the session singleton, so every instance shares it. Assigning it
        /// always notifies.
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

        /// <summary>
        /// Each of these three settings is stored in the session first. Then its custom event is
        /// raised with the new value, and finally bindings are notified.
        /// </summary>
        public double OpacityLevel
        {
            get { return FlowConfigSession.Instance.CurrentOpacityLevel; }
            set
            {
                FlowConfigSession.Instance.CurrentOpacityLevel = value;
                FlowManager_OnChangeOpacity?.Invoke(value);
                RaisePropertyChanged("OpacityLevel");
            }
        }

        public bool IsBoldingHighlightedRoutes
        {
            get { return FlowConfigSession.Instance.IsBoldingHighlightedRoutes; }
            set
            {
                FlowConfigSession.Instance.IsBoldingHighlightedRoutes = value;
                FlowManager_OnChangeBoldingHighlightedRoutes?.Invoke(value);
                RaisePropertyChanged("IsBoldingHighlightedRoutes");
            }
        }

        public bool IsDimSelectedObjectRoutes
        {
            get { return FlowConfigSession.Instance.IsDimSelectedObjectRoutes; }
            set
            {
                FlowConfigSession.Instance.IsDimSelectedObjectRoutes = value;
                FlowManager_OnChangeSelectedDimminObject?.Invoke(value);
                RaisePropertyChanged("IsDimSelectedObjectRoutes");
            }
        }

        public FlowManager Manager
        {
            get { return _flowManager; }
        }

        #endregion Model Properties

        #region UserControl Binding Properties

        /// <summary>
        /// Replacing the collection does not dispose the old panels. ShowProperties disposes them
        /// beforehand through DisposeAndClearSelectedChannelItems.
        /// </summary>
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
        /// Reads and writes the flow view data directly, so _flowViewData must be set.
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

        public SortTypes SelectedSortType
        {
            get
            {
                return FlowConfigSession.Instance.SortType;
            }
            set
            {
                FlowConfigSession.Instance.SortType = value;
                RaisePropertyChanged("SelectedSortType");
            }
        }

        /// <summary>
        /// The filter properties read and write the static FilterViewHandling member rather than
        /// per-instance state. They depend on the constructor having called
        /// InitActiveFilterForConfig.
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

        public bool ShowGroups
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.ShowGroups;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.ShowGroups = value;
                RaisePropertyChanged("ShowGroups");
            }
        }

        /// <summary>
        /// Changes the group state through the filter's own method and notifies ShowGroups, without
        /// going through the ShowGroups setter.
        /// </summary>
        internal void SetGroupStateOnly(bool value)
        {
            FilterViewHandling._activeFilterHandling.SetGroupStateOnly(value);
            RaisePropertyChanged("ShowGroups");
        }

        /// <summary>
        /// After the toggle, notifications go out for ShowGroups and the nine resource-type filters
        /// so bindings re-read them. None is raised under the name ShowIndividualResources itself.
        /// </summary>
        public bool ShowIndividualResources
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.ShowIndividualResources;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.ShowIndividualResources = value;
                RaisePropertyChanged("ShowGroups");
                RaisePropertyChanged("Microphone");
                RaisePropertyChanged("ProcBlk");
                RaisePropertyChanged("Fader");
                RaisePropertyChanged("Telco");
                RaisePropertyChanged("Voip");
                RaisePropertyChanged("USB");
                RaisePropertyChanged("Output");
                RaisePropertyChanged("Dante");
                RaisePropertyChanged("Skype");
            }
        }

        /// <summary>
        /// Nullable three-state value. Its setter notifies under the name Dante.
        /// </summary>
        public bool? DanteChannels
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.DanteChannels;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.DanteChannels = value;
                RaisePropertyChanged("Dante");
            }
        }

        /// <summary>
        /// Unlike the other filter setters, this one writes and notifies only when the value
        /// differs.
        /// </summary>
        public bool Microphone
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Microphone;
            }
            set
            {
                if (FilterViewHandling._activeFilterHandling.Microphone != value)
                {
                    FilterViewHandling._activeFilterHandling.Microphone = value;
                    RaisePropertyChanged("Microphone");
                }
            }
        }

        public bool ProcBlk
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.ProcBlk;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.ProcBlk = value;
                RaisePropertyChanged("ProcBlk");
            }
        }

        public bool Fader
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Fader;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Fader = value;
                RaisePropertyChanged("Fader");
            }
        }

        public bool Telco
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Telco;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Telco = value;
                RaisePropertyChanged("Telco");
            }
        }

        public bool Voip
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Voip;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Voip = value;
                RaisePropertyChanged("Voip");
            }
        }

        public bool USB
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.USB;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.USB = value;
                RaisePropertyChanged("USB");
            }
        }

        public bool Output
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Output;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Output = value;
                RaisePropertyChanged("Output");
            }
        }

        public bool Dante
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Dante;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Dante = value;
                RaisePropertyChanged("Dante");
            }
        }

        public bool Skype
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Skype;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Skype = value;
                RaisePropertyChanged("Skype");
            }
        }

        /// <summary>
        /// Called from Dispose to reset the shared filter state.
        /// </summary>
        private void ResetFilter()
        {
            FilterViewHandling._activeFilterHandling.ResetFilter();
        }

        public bool HuddleMicrophone
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.HuddleMicrophone;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.HuddleMicrophone = value;
                RaisePropertyChanged("HuddleMicrophone");
            }
        }

        public bool HuddleLineInput
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.HuddleLineInput;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.HuddleLineInput = value;
                RaisePropertyChanged("HuddleLineInput");
            }
        }

        public bool HuddleAux
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.HuddleAux;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.HuddleAux = value;
                RaisePropertyChanged("HuddleAux");
            }
        }

        public bool Bluetooth
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Bluetooth;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Bluetooth = value;
                RaisePropertyChanged("Bluetooth");
            }
        }

        public bool HuddleUSB
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.HuddleUSB;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.HuddleUSB = value;
                RaisePropertyChanged("HuddleUSB");
            }
        }

        public bool HuddleProcblock
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.HuddleProcblock;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.HuddleProcblock = value;
                RaisePropertyChanged("HuddleProcblock");
            }
        }

        public bool HuddleOutput
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.HuddleOutput;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.HuddleOutput = value;
                RaisePropertyChanged("HuddleOutput");
            }
        }

        /// <summary>
        /// Like ShowIndividualResources, it notifies its own name and all seven huddle filters
        /// after the toggle.
        /// </summary>
        public bool ShowIndividualHuddleResources
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.ShowIndividualHuddleResources;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.ShowIndividualHuddleResources = value;
                RaisePropertyChanged("ShowIndividualHuddleResources");
                RaisePropertyChanged("HuddleMicrophone");
                RaisePropertyChanged("HuddleLineInput");
                RaisePropertyChanged("HuddleAux");
                RaisePropertyChanged("Bluetooth");
                RaisePropertyChanged("HuddleUSB");
                RaisePropertyChanged("HuddleProcblock");
                RaisePropertyChanged("HuddleOutput");
            }
        }

        /// <summary>
        /// Each pull-out flag is stored by FVViewStateVM under its PullOutComponent key.
        /// </summary>
        public bool IsExpandFilterUC
        {
            get
            {
                return _fvViewState.GetViewState(PullOutComponent.FilterUC);
            }
            set
            {
                _fvViewState.SetViewState(PullOutComponent.FilterUC, value);
                RaisePropertyChanged("IsExpandFilterUC");
            }
        }

        public bool IsExpandPulloutUC
        {
            get
            {
                return _fvViewState.GetViewState(PullOutComponent.PullOut);
            }
            set
            {
                _fvViewState.SetViewState(PullOutComponent.PullOut, value);
                RaisePropertyChanged("IsExpandPulloutUC");
            }
        }

        public bool IsExpandSortUC
        {
            get
            {
                return _fvViewState.GetViewState(PullOutComponent.SortUC);
            }
            set
            {
                _fvViewState.SetViewState(PullOutComponent.SortUC, value);
                RaisePropertyChanged("IsExpandSortUC");
            }
        }

        public bool IsExpandHoverDimmingUC
        {
            get
            {
                return _fvViewState.GetViewState(PullOutComponent.HoverDimmingUC);
            }
            set
            {
                _fvViewState.SetViewState(PullOutComponent.HoverDimmingUC, value);
                RaisePropertyChanged("IsExpandHoverDimmingUC");
            }
        }

        public bool IsExpandRouteOptionUC
        {
            get
            {
                return _fvViewState.GetViewState(PullOutComponent.RouteOptionUC);
            }
            set
            {
                _fvViewState.SetViewState(PullOutComponent.RouteOptionUC, value);
                RaisePropertyChanged("IsExpandRouteOptionUC");
            }
        }

        /// <summary>
        /// Uses the same PullOut key as IsExpandPulloutUC, so both read the same state, but each
        /// setter notifies only its own name.
        /// </summary>
        public bool IsExpandPullout
        {
            get
            {
                return _fvViewState.GetViewState(PullOutComponent.PullOut);
            }
            set
            {
                _fvViewState.SetViewState(PullOutComponent.PullOut, value);
                RaisePropertyChanged("IsExpandPullout");
            }
        }
        #endregion

        #region Commands

        private ICommand _showFiltersCommand;
        /// <summary>
        /// Commands are created on first access and then cached, so bindings keep a single
        /// instance.
        /// </summary>
        public ICommand ShowFiltersCommand
        {
            get
            {
                if (_showFiltersCommand == null)
                {
                    _showFiltersCommand = new RelayCommand(
                        param => this.ExecuteShowFiltersCommand(param),
                        param => this.CanShowFiltersCommand(param)
                    );
                }
                return _showFiltersCommand;
            }

        }

        private void ExecuteShowFiltersCommand(object e)
        {

        }

        public bool CanShowFiltersCommand(object e)
        {
            return true;
        }

        private ICommand _clearAllRoutesCommand;
        public ICommand ClearAllRoutesCommand
        {
            get
            {
                if (_clearAllRoutesCommand == null)
                {
                    _clearAllRoutesCommand = new RelayCommand(
                        param => this.ExecuteClearAllRoutesCommand(param),
                        param => this.CanClearAllRoutesCommand(param)
                    );
                }
                return _clearAllRoutesCommand;
            }

        }

        private void ExecuteClearAllRoutesCommand(object e)
        {
            _flowManager.ExecuteClearAllRoutesCommand();
        }

        private bool CanClearAllRoutesCommand(object e)
        {
            CommandManager.InvalidateRequerySuggested();
            return _flowManager.CanExecuteClearAllRoutesCommand();
        }

        private ICommand _resetLayoutCommand;
        public ICommand ResetLayoutCommand
        {
            get
            {
                if (_resetLayoutCommand == null)
                {
                    _resetLayoutCommand = new RelayCommand(
                        param => this.ExecuteResetLayoutCommand(param),
                        param => this.CanResetLayoutCommand(param)
                    );
                }
                return _resetLayoutCommand;
            }

        }

        /// <summary>
        /// The cursor is reset and a dialog is marked as the current action before the modal
        /// confirmation. On Yes, a ChangeLayout request is queued, the action is reset, the queue
        /// is pushed to the view and the route layout is checked for a relayout.
        /// ResetFvAction(true) runs after either answer, so the dialog state is cleared even when
        /// the user declines.
        /// </summary>
        private void ExecuteResetLayoutCommand(object e)
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            if (MessageBoxResult.Yes == Common.Dialogs.C1MessageBox.Show(Resources.ConfirmResetLayout,
                Resources.ResetLayout,
                MessageBoxButton.YesNo,
                MessageBoxImage.Warning,
                MessageBoxResult.Yes))
            {
                // Enqueued without a sort option, unlike ResetLayout(SortTypes).
                _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.ChangeLayout);
                FlowRequestStateHandling.Instance.ResetFvAction();
                _flowManager.PushRequestToFV();

                _flowManager.CheckRouteLayoutInNormalMode(RoutingRequest.OnRelayout);
            }
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        /// <summary>
        /// Sub-requests other than SubRelayout and SubSort are ignored.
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
        /// A plain relayout restores name sorting, then lays out with the start point reset.
        /// </summary>
        private void ExecuteSingleRelayoutCommand()
        {
            ResetSortOption();
            ResetLayout(true);
        }

        public bool CanResetLayoutCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// Queues the layout change together with the sort option instead of relaying out at once,
        /// then pushes the queue to the view.
        /// </summary>
        internal void ResetLayout(SortTypes args)
        {            
            _flowManager.FlowRequestMgr.EnqueueNewFlowRequest(RequestEnum.ChangeLayout, args);
            _flowManager.PushRequestToFV();
        }

        /// <summary>
        /// SelectedSortType writes the sort to the session before ResetLayout, and ResetLayout
        /// reads the sort back from the session, so the relayout uses the new order.
        /// </summary>
        public void ExecuteSingleSortCommand(SortTypes args)
        {
            this.SelectedSortType = args;
            ResetLayout(true);
        }

        /// <summary>
        /// Relays out with the session's sort type, then raises FlowManager_ReLayout, the same
        /// event ReInitQuadTree raises without a relayout.
        /// </summary>
        internal void ResetLayout(bool needToResetStartPoint = false)
        {
            _flowManager.ReLayout(needToResetStartPoint, FlowConfigSession.Instance.SortType);
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        /// <summary>
        /// Raises the relayout event without laying anything out.
        /// </summary>
        internal void ReInitQuadTree()
        {
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        internal void ReInitAllQuadTree()
        {
            if (FlowManager_ReLayoutAll != null)
            {
                FlowManager_ReLayoutAll(null, null);
            }
        }

        internal void ReInitQuadTreeRoute()
        {
            if (FlowManager_ReindexQuadTreeRoute != null)
            {
                FlowManager_ReindexQuadTreeRoute(null, null);
            }
        }

        /// <summary>
        /// Lays out only the newly added kernel items, then raises the same relayout event.
        /// </summary>
        internal void ResetLayoutForNewAddedItem()
        {
            _flowManager.ReLayout_NewAddedKernel();
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        private void ResetSortOption()
        {
            SelectedSortType = SortTypes.SName;                
        }
        #endregion Commands

        #region Properties Related Events
        /// <summary>
        /// Rebuilds the property panels for the current selection. The old panels are disposed
        /// first, and nothing more happens unless the area is expanded. The order of the calls
        /// below fixes the order on screen, and a type missing from them gets no panel.
        /// Gating-group and route panels follow. An empty result collapses the area; otherwise the
        /// new collection replaces the old one and annotation editing ends.
        /// </summary>
        public void ShowProperties()
        {
            DisposeAndClearSelectedChannelItems();

            if (_isExpanded)
            {
                ObservableCollection<UIElement> newSelectedPropertiesUC = new ObservableCollection<UIElement>();

                // Channels and groups share one pass: both feed the per-type buckets.
                if (_flowManager.SelectedChannels.Count > 0 || _flowManager.SelectedGroups.Count > 0)
                {
                    Dictionary<RoutableType, List<FlowLazyChannelVM>> resource = CreateChannelTypeResource();

                    CreateChannelPropertiesView(RoutableType.Input, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Microphone, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleMicrophone, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleLineInput, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleAuxReceive, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HDMI_Video_Tx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Telco, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.ISDN, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Handset, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.LCD_Projector_CODEC, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.UsbTx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Huddle_USB_Tx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.ProcBlk, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Fader_Input, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Fader, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Output, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HuddleOutput, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HDMI_Video_Rx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.HDMI_Video_Switch, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.RX_Video_Switch, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.RX_Audio_Switch, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.TX_Audio_Switch, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.Telephony_Output_Switch, resource, newSelectedPropertiesUC);

                    CreateChannelPropertiesView(RoutableType.Telephony_Input_Switch, resource, newSelectedPropertiesUC);

                    CreateChannelPropertiesView(RoutableType.UsbRx, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.DanteTxChannel, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.DanteRxChannel, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.SkypeTransmit, resource, newSelectedPropertiesUC);

                    CreateChannelPropertiesView(RoutableType.SkypeReceive, resource, newSelectedPropertiesUC);
                    CreateChannelPropertiesView(RoutableType.SourceSelector, resource, newSelectedPropertiesUC);
                }

                // The gating-group panel is appended after all channel panels, whatever channels
                // are selected.
                if (_flowManager.SelectedGatingGroups.Count > 0)
                {
                    CreateGatingGroupPropertiesView(newSelectedPropertiesUC);
                }


                // The manager decides whether the route panel is shown; when it is, the route
                // panel comes last.
                if (_flowManager.CanShowRouteProperties())
                {
                    CreateRoutePropertiesView(newSelectedPropertiesUC);
                }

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
        /// Disposes the view model behind each panel, then clears the collection in place. Returns
        /// without doing anything when no WPF Application object exists. Each element must be a
        /// FrameworkElement whose DataContext implements IDisposable, since both casts are used
        /// directly.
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
        /// Buckets the selection by RoutableType, skipping duplicates and groups without members;
        /// groups go into the same lists as channels. For example, microphones m1 and m2 plus a
        /// fader group g that has members give {Microphone: [m1, m2], Fader: [g]}. A memberless
        /// group leaves no entry.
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

                // Contains uses equality on the view model, so a channel selected twice is listed
                // once.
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
        /// One item gives a full panel. A group gets a group panel if its component group has
        /// members, otherwise the area collapses and no panel is added; a channel gets a channel
        /// panel. Two or more items give one ad hoc panel over each channel's property object, with
        /// groups expanded into members and duplicates skipped. For example, [m1, group{m1, m2}]
        /// gives [p(m1), p(m2)] when the lookups return equal objects.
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
                    // Collects property objects in list order, with members taking the position of
                    // their group. A group ID that does not resolve is skipped.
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
        /// The panel's update event is wired to the manager before the manager fills the panel,
        /// then its view is appended.
        /// </summary>
        private void CreateRoutePropertiesView(ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            FlowRoutesPropsVM routePropsVM = new FlowRoutesPropsVM();
            routePropsVM.UpdateRoutePropertiesEvent += _flowManager.UpdateRouteProperties;

            _flowManager.InitFlowRoutesProps(routePropsVM);

            newSelectedPropertiesUC.Add(routePropsVM.GetRoutePropertiesView());
        }

        /// <summary>
        /// Builds a gating-group panel from the manager's room, its active configuration and that
        /// configuration's command consumer, loads the groups into it and appends its view.
        /// </summary>
        private void CreateGatingGroupPropertiesView(ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            FlowGatingGroupsPropsVM gatingGroupPropsVM = new FlowGatingGroupsPropsVM(this.Manager.PhysRoom, this.Manager.ActiveConfig, this.Manager.ActiveConfig.CommandConsumer, EditMode, EActiveProduct.Hdl);
            
            this.Manager.LoadGatingGroup(gatingGroupPropsVM);

            newSelectedPropertiesUC.Add(gatingGroupPropsVM.GetGatingGroupPropertiesView());
        }

        #endregion Properties Related Events

        private ICommand _createAnnotationCommand;
        public ICommand CreateAnnotationCommand
        {
            get
            {
                if (_createAnnotationCommand == null)
                {
                    _createAnnotationCommand = new RelayCommand(
                        param => this.ExecuteCreateAnnotationCommand(param),
                        param => this.CanCreateAnnotationCommand(param)
                    );
                }
                return _createAnnotationCommand;
            }

        }

        #region Flow Manager Events

        /// <summary>
        /// Raised with only a null sender, so handlers get an empty args array.
        /// </summary>
        private void ExecuteCreateAnnotationCommand(object e)
        {
            if (FlowManager_CreateCanvasAnnotation != null)
            {
                FlowManager_CreateCanvasAnnotation(null);
            }
        }

        private bool CanCreateAnnotationCommand(object e)
        {
            return true;
        }

        internal void RecalculateExtendContent()
        {
            if (FlowManager_RecalculateExtendContent != null)
            {
                FlowManager_RecalculateExtendContent(null);
            }
        }

        internal void UpdateVisualForViewPort()
        {
            if (FlowManager_UpdateVisualForViewPort != null)
            {
                FlowManager_UpdateVisualForViewPort(null);
            }
        }

        /// <summary>
        /// The shift vector travels as the sender argument, and args is empty.
        /// </summary>
        internal void ForceUpdateMousePosition(Vector shiftVector)
        {
            if (FlowManager_ForceUpdateMousePosition != null)
            {
                FlowManager_ForceUpdateMousePosition(shiftVector);
            }
        }

        #endregion Flow Manager Events

        #region Dispath Mouse Event to FlowManager

        #region Channel Item Mouse Events

        /// <summary>
        /// Each channel forwarder re-raises its event with the lazy channel as sender, and only
        /// when a handler is attached.
        /// </summary>
        public void Channel_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Channel_MouseLeftButtonDownEvt != null)
            {
                Channel_MouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        public void Channel_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Channel_MouseLeftButtonUpEvt != null)
            {
                Channel_MouseLeftButtonUpEvt(lazyParentVM, e);
            }
        }

        public void Channel_MouseRightButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Channel_MouseRightButtonUpEvt != null)
            {
                Channel_MouseRightButtonUpEvt(lazyParentVM, e);
            }
        }

        public void ChannelTag_MouseRightButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (ChannelTag_MouseRightButtonUpEvt != null)
            {
                ChannelTag_MouseRightButtonUpEvt(lazyParentVM, e);
            }
        }

        public void Channel_MouseMove(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Channel_MouseMoveEvt != null)
            {
                Channel_MouseMoveEvt(lazyParentVM, e);
            }
        }

        public void ChannelTag_MouseMove(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (ChannelTag_MouseMoveEvt != null)
            {
                ChannelTag_MouseMoveEvt(lazyParentVM, e);
            }
        }

        public void Channel_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Channel_MouseEnterEvt != null)
            {
                Channel_MouseEnterEvt(lazyParentVM, e);
            }
        }

        /// <summary>
        /// Leave is forwarded only when an enter handler is also attached.
        /// </summary>
        public void Channel_MouseLeave(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Channel_MouseLeaveEvt != null && Channel_MouseEnterEvt != null)
            {
                Channel_MouseLeaveEvt(lazyParentVM, e);
            }
        }

        #endregion Channel Item Mouse Events

        #region Channel Icon
        internal void ChannelIcon_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (ChannelIcon_MouseLeftButtonDownEvt != null)
            {
                ChannelIcon_MouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        internal void ChannelIcon_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (ChannelIcon_MouseLeftButtonUpEvt != null)
            {
                ChannelIcon_MouseLeftButtonUpEvt(lazyParentVM, e);
            }
        }
        #endregion

        #region Main Connector
        public void Connector_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Connector_MouseLeftButtonDownEvt != null)
            {
                Connector_MouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        internal void Connector_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Connector_MouseLeftButtonUpEvt != null)
            {
                Connector_MouseLeftButtonUpEvt(lazyParentVM, e);
            }
        }

        public void Connector_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Connector_MouseEnterEvt != null)
            {
                Connector_MouseEnterEvt(lazyParentVM, e);
            }
        }

        public void ConnectorTag_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (ConnectorTag_MouseEnterEvt != null)
            {
                ConnectorTag_MouseEnterEvt(lazyParentVM, e);
            }
        }

        public void Connector_MouseLeave(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Connector_MouseLeaveEvt != null)
            {
                Connector_MouseLeaveEvt(lazyParentVM, e);
            }
        }

        public void Connector_DragOver(FlowLazyChannelVM lazyParentVM, DragEventArgs e)
        {
            if (Connector_DragOverEvent != null)
            {
                Connector_DragOverEvent(lazyParentVM, e);
            }
        }

        public void Channel_DragLeave(FlowLazyChannelVM lazyParentVM, DragEventArgs e)
        {
            if (Channel_DragLeaveEvt != null)
            {
                Channel_DragLeaveEvt(lazyParentVM, e);
            }
        }

        #endregion Main Connector

        #region Left Connector

        internal void LeftConnected_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (LeftConnector_MouseLeftButtonDownEvt != null)
            {
                LeftConnector_MouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        #endregion Left Connector

        #region Vertical Connector
        internal void VerticalConnector_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (VerticalConnector_MouseLeftButtonDownEvt != null)
            {
                VerticalConnector_MouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        internal void VerticalConnectorTag_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (VerticalConnectorTag_MouseLeftButtonDownEvt != null)
            {
                VerticalConnectorTag_MouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        internal void VerticalConnector_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (VerticalConnector_MouseLeftButtonUpEvt != null)
            {
                VerticalConnector_MouseLeftButtonUpEvt(lazyParentVM, e);
            }
        }

        /// <summary>
        /// Forwards through VerticalConnector_MouseLeftButtonUpEvt, so subscribers receive both tag
        /// releases and connector releases on that one event.
        /// </summary>
        internal void VerticalConnectorTag_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (VerticalConnector_MouseLeftButtonUpEvt != null)
            {
                VerticalConnector_MouseLeftButtonUpEvt(lazyParentVM, e);
            }
        }
        #endregion

        #region Route Events

        public void Route_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Route_MouseRightButtonUpEvt != null)
            {
                Route_MouseRightButtonUpEvt(sender, e);
            }
        }

        public void Route_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Route_MouseLeftButtonUpEvt != null)
            {
                Route_MouseLeftButtonUpEvt(sender, e);
            }
        }

        public void Route_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Route_MouseLeftButtonDownEvt != null)
            {
                Route_MouseLeftButtonDownEvt(sender, e);
            }
        }

        public void Route_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Route_MouseEnterEvt != null)
            {
                Route_MouseEnterEvt(sender, e);
            }
        }

        /// <summary>
        /// As with channels, leave is forwarded only when an enter handler exists.
        /// </summary>
        public void Route_MouseLeave(object sender, MouseEventArgs e)
        {
            if (Route_MouseLeaveEvt != null && Route_MouseEnterEvt != null)
            {
                Route_MouseLeaveEvt(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Handlers receive the loading type as args[0], with a null sender.
        /// </summary>
        internal void RaiseEventLoaddingPage(LoadingTypeProperties loadingTypeDone)
        {
            logger.Debug("[FlowUCVM] RaiseEventLoaddingPage");
            if (FlowManager_LoadingPage != null)
            {
                FlowManager_LoadingPage(null, loadingTypeDone);
            }
        }

        /// <summary>
        /// The target channel is passed as the sender, and args is empty.
        /// </summary>
        internal void ExecuteAddGroupCommand(FlowLazyChannelVM targetChannel)
        {
            if (FlowManager_CreateGroup != null)
            {
                FlowManager_CreateGroup(targetChannel);
            }
        }

        #region Textbox Mouse Events

        public void Textbox_PreviewMouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (TextBox_PreviewMouseLeftButtonDownEvt != null)
            {
                TextBox_PreviewMouseLeftButtonDownEvt(lazyParentVM, e);
            }
        }

        public void Textbox_PreviewGotKeyboardFocus(FlowLazyChannelVM lazyParentVM, KeyboardFocusChangedEventArgs e)
        {
            if (TextBox_PreviewGotKeyboardFocusEvt != null)
            {
                TextBox_PreviewGotKeyboardFocusEvt(lazyParentVM, e);
            }
        }

        public void Textbox_PreviewLostKeyboardFocus(FlowLazyChannelVM lazyParentVM, KeyboardFocusChangedEventArgs e)
        {
            if (TextBox_PreviewLostKeyboardFocusEvt != null)
            {
                TextBox_PreviewLostKeyboardFocusEvt(lazyParentVM, e);
            }
        }

        public void Textbox_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (TextBox_MouseEnterEvt != null)
            {
                TextBox_MouseEnterEvt(lazyParentVM, e);
            }
        }

        public void Textbox_MouseLeave(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (TextBox_MouseLeaveEvt != null)
            {
                TextBox_MouseLeaveEvt(lazyParentVM, e);
            }
        }



        #endregion Textbox Mouse Events

        public void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonCancel_ClickEvt != null)
            {
                ButtonCancel_ClickEvt(sender, e);
            }
        }

        public void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonSave_ClickEvt != null)
            {
                ButtonSave_ClickEvt(sender, e);
            }
        }

        /// <summary>
        /// Logs, then forwards the sender and the routed-command arguments unchanged.
        /// </summary>
        public void FitToPageOnStart(object sender, ExecutedRoutedEventArgs e)
        {
            logger.Debug("[FlowUCVM] FitToPageOnStart");
            if (FlowManager_FitToPageOnStart != null)
            {
                FlowManager_FitToPageOnStart(sender, e);
            }
        }

        public void UpdateThumbMinimap(object sender, ExecutedRoutedEventArgs e)
        {
            if (FlowManager_UpdateThumbMinimap != null)
            {
                FlowManager_UpdateThumbMinimap(sender, e);
            }
        }

        public void ChangeRoutingStyle(object sender, ExecutedRoutedEventArgs e)
        {
            if (Flow_ChangeRoutingStyles != null)
            {
                Flow_ChangeRoutingStyles(sender, e);
            }
        }

        /// <summary>
        /// The hovered object becomes the sender, and args is empty.
        /// </summary>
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

        /// <summary>
        /// Used by the constructors and by Dispose to decide when to cast to
        /// HDLRunValuesKernelWrapper.
        /// </summary>
        private bool IsRunTime()
        {
            return _editMode == EEditMode.Runtime;
        }

        /// <summary>
        /// Needs the manager; it inverts the manager's IsUnnormalEditMode result.
        /// </summary>
        public bool IsNormalEditMode
        {
            get
            {
                return !_flowManager.IsUnnormalEditMode();
            }
        }

        #endregion State Properties

        #region Flow Tag Properties and Methods

        public Dictionary<string, FlowTagInfo> FlowTagDataInfo
        {
            get
            {
                return _flowViewData.FlowTags;
            }
        }

        /// <summary>
        /// Replaces any tag stored under the same key, so adding a duplicate key does not throw.
        /// </summary>
        public void AddNewFlowTag(string keyName, FlowTagInfo flowTagInfo)
        {
            if (_flowViewData.FlowTags.ContainsKey(keyName))
            {
                _flowViewData.FlowTags.Remove(keyName);
            }

            _flowViewData.FlowTags.Add(keyName, flowTagInfo);
        }

        /// <summary>
        /// Dictionary.Remove ignores a missing key.
        /// </summary>
        public void RemoveFlowTag(string keyName)
        {
            _flowViewData.FlowTags.Remove(keyName);
        }

        #endregion Flow Tag Properties and Methods

        #region Flow Heavy Calculation Related 

        /// <summary>
        /// This returns true while no routing is running, so the keyboard may be used.
        /// </summary>
        public bool IsFreeForAccessKeyboard
        {
            get
            {
                return !_isRunningRouting;
            }
        }

        /// <summary>
        /// Requests are dequeued only when no routing is running and the request-state singleton
        /// reports free.
        /// </summary>
        public bool IsFreeForDequeuing
        {
            get
            {
                return !this.IsRunningRouting && FlowRequestStateHandling.Instance.IsFree;
            }
        }

        /// <summary>
        /// Within this class it is set by StartRouting and UpdateRouting and cleared by
        /// StopRouting.
        /// </summary>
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
        /// Expects the current count in args[0] and the total in args[1]; fewer than two entries
        /// throw. Progress is an integer percentage, truncated: 37 of 120 gives 3700 / 120 = 30 and
        /// the text "37 / 120". A total of 0 gives 0 instead of dividing by zero. 100 * current
        /// overflows int for counts above about 21 million.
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
            // Setting the flag here too keeps it true even if the start callback was missed.
            IsRunningRouting = true;
            RoutingProcess = pro;
            RoutingProcessText = textToPrint;
            MouseCursorHandling.Instance.ResetMouseCuror();
        }

        /// <summary>
        /// Publishes the final counts the same way as UpdateRouting. RoutingProcess is first set to
        /// 100 and then replaced by the computed share: 120 of 120 ends at 100, while 90 of 120
        /// ends at 75.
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


            // The flag is cleared first. Then the manager extends the canvas content, and all quad
            // trees are reindexed through FlowManager_ReLayoutAll.
            IsRunningRouting = false;
            _flowManager.ForceExtendContent();
            ReInitAllQuadTree();
        }

        #endregion Flow Heavy Calculation Related 
    }
}
