/*
 * Serves as the WPF view model behind a flow canvas of channels, groups, routes and annotations,
 * most of whose data and layout work is handed to a FlowManager built in every constructor. Two
 * constructors start from a tree collection, optionally with crosspoints; the third resolves room,
 * subroom and audio configuration from a kernel wrapper chosen by edit mode and, in runtime mode,
 * follows the communication manager's connection state. Column, filter and canvas-geometry
 * properties forward to FlowManager, to the shared FilterViewHandling active filter, or to the
 * FlowConfigSession singleton. Extent, viewport and offset values clamp one another in their
 * setters. Item views call the forwarding methods, which re-raise mouse, keyboard, drag and button
 * input as events for the hosting control to handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using TNCommMgr;
using TNKernelManager;
using RoomRWrappers.Interfaces;

using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using ViewModelSupport;

using DanteControllerFlow.Manager;

using Common;
using Common.Dialogs;

using Model;
using DanteController.Common.Utilities;
using static Common.Utahsystem;
using DanteControllerFlow.Resource;
using System.Windows.Threading;

using BelveZa.ObjectModel;

using Slf;
using PropertyChannels.Interfaces;
using TNModelWrappers;
using TNModelWrappers.Interfaces;
using Common.Interfaces;
using DanteController.Common.Controls.DanteTree;
using PropertyChannels.ViewModel;
using PropertyChannels;
using DanteControllerFlow.Container;
using static DanteControllerFlow.Container.CustomCanvas;
using Props = DanteControllerFlow.Properties;
using DanteController.Model.DeviceModel;

namespace DanteControllerFlow.ViewModel
{
    /// <summary>
    /// Relies on SimpleViewModelBase for RaisePropertyChanged and for the Dispose(bool) pattern
    /// that the override below extends and finishes by calling into.
    /// </summary>
    public class FlowUCVM : SimpleViewModelBase
    {
        #region Variables

        //using for remember state of group ui
        private const int All = 0;
        /// <summary>
        /// Group display states numbered 1 to 3 alongside All, which is 0.
        /// </summary>
        private const int HIDE_GROUPS = 1;
        private const int HIDE_CHANNELS = 2;
        private const int HIDE_GROUPED_CHANNELS = 3;

        /// <summary>
        /// One logger per instance, taken by the resource logger ID. It writes the Debug traces in
        /// the constructors, the loading event and fit-to-page.
        /// </summary>
        private Slf.ILogger logger = Slf.LoggerService.GetLogger( Props.Resources.LoggerID );

        /// <summary>
        /// Every constructor assigns this field before returning. The column getters dereference it
        /// with no null check, so it must stay assigned for as long as views bind to those columns.
        /// </summary>
        public FlowManager FlowManager;
        // Flow Controller manager

        EEditMode _editMode = EEditMode.Normal;

        /// <summary>
        /// Starts true. Only the runtime branch of the kernel constructor and the two connection
        /// handlers change it internally, so a normal-mode instance keeps true unless the public
        /// setter is used.
        /// </summary>
        bool _canEditRuntime = true;

        // array of input output and inout properties UserControl
        ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();

        /// <summary>
        /// Gates ShowProperties. While it is false, that method only disposes and clears the
        /// current panels and builds no new ones.
        /// </summary>
        bool _isExpanded = false;
        /// <summary>
        /// ShowProperties resets this to false whenever it publishes at least one property panel.
        /// </summary>
        bool _isModifyingAnnotation = false;

        /// <summary>
        /// Assigned only by the kernel constructor. Dispose passes it back to ReleaseRunningConfig
        /// when the wrapper is the running-values wrapper.
        /// </summary>
        private Config _config;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private FlowViewData _flowViewData;

        /// <summary>
        /// The offset setters clamp these values, and the viewport setters keep the viewport sizes
        /// no larger than the extents below.
        /// </summary>
        private double _contentOffsetX = 0, _contentOffsetY = 0;        
        private double _contentViewportWidth = 0, _contentViewportHeight = 0;

        /// <summary>
        /// Both extents start at the minimum main-content size, so the viewport clamps have a
        /// nonzero bound before the first auto fit.
        /// </summary>
        private double _extentWidth = Resource.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        private double _extentHeight = Resource.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;
        /// <summary>
        /// The extent setters keep this equal to the larger of the two extents, which gives the
        /// minimap a square side.
        /// </summary>
        private double _extentMinimapSize = Resource.FlowStyle.MIN_EXTENT_MAIN_CONTENT_SIZE;

        /// <summary>
        /// A tree collection contains information about userspaces.
        /// </summary>
        private ObservableCollection<DanteTreeModel> _tree;
        /// <summary>
        /// Assigned only by the kernel-manager constructor, from either the active wrapper or the
        /// running-values wrapper. Dispose nulls it after using it for release and unsubscribe.
        /// </summary>
        private ITNKernelWrapper _kernelWrapper;
        /// <summary>
        /// Non-null only in runtime mode. Dispose uses this to decide whether connection handlers
        /// need removing.
        /// </summary>
        private TNCommunicationManager _comunicationMgr = null;
        /// <summary>
        /// Plain storage with no change notification, so bindings do not see updates.
        /// </summary>
        private ConnectorType _currentConnectorType;

        public bool IsGrowed;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds a kernel-less instance for a tree collection. It prepares the shared filter and a
        /// new FlowViewData, both for ID 1, then hands them to FlowManager together with the tree.
        /// </summary>
        public FlowUCVM(ObservableCollection<DanteTreeModel> treeCollection)
        {
            logger.Debug("FlowManager Constructor");
            // Must run before FlowManager is created, because the current EditMode value is passed
            // to its constructor.
            EditMode = EEditMode.Normal;
            _tree = treeCollection;

            // Selects the shared active filter for configuration 1, the same ID that the
            // FlowViewData gets on the next line.
            FilterViewHandling.InitActiveFilterForConfig(1);
            _flowViewData = new FlowViewData((uint)1);
            FlowManager = new FlowManager(this, _flowViewData, EditMode, treeCollection);

            // No constructor of this kind assigns _kernelWrapper, so the type test sees null and
            // no SyncCompletedEvt subscription is made. Tree-built instances therefore never
            // reload on sync.
            if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper)
            {
                ((TNModelWrappers.TNPlanKernelWrapper)_kernelWrapper).SyncCompletedEvt += new Model.Interfaces.SyncCompleted(planKernelWrapper_SyncCompletedEvt);
            }
        }
        // dialog
        public FlowUCVM(ObservableCollection<DanteTreeModel> treeCollection, List<DanteCrosspoint> crosspoints)
        {
            // Follows the same steps as the tree-only constructor, except that the crosspoint list
            // is also handed to FlowManager.
            logger.Debug("FlowManager Constructor");
            EditMode = EEditMode.Normal;
            _tree = treeCollection;
            FilterViewHandling.InitActiveFilterForConfig(1);
            _flowViewData = new FlowViewData((uint)1);

            FlowManager = new FlowManager(this, _flowViewData, EditMode, treeCollection, crosspoints);

            // As in the tree-only constructor, _kernelWrapper is still null here, so this test
            // fails and nothing is subscribed.
            if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper)
            {
                ((TNModelWrappers.TNPlanKernelWrapper)_kernelWrapper).SyncCompletedEvt += new Model.Interfaces.SyncCompleted(planKernelWrapper_SyncCompletedEvt);
            }
        }

        /// <summary>
        /// Constructor of Flow UI ViewModel
        /// </summary>
        /// <param name="kernelMgr">KernelManager</param>
        /// <param name="commMgr">Communication Manager</param>
        /// <param name="physRoomID">ID of room</param>
        /// <param name="subroomID">ID of subroom</param>
        /// <param name="audioConfigID">ID of audio configuration</param>
        /// <param name="editMode">Edit mode</param>
        public FlowUCVM(KernelMgr kernelMgr, TNCommunicationManager commMgr, uint physRoomID, uint subroomID, uint audioConfigID, uint editMode)
        {
            // The raw uint is cast with no range check. The code below compares only against
            // Runtime and Normal, so an undefined value acts like a non-normal, non-runtime mode.
            EditMode = (EEditMode)editMode;

            // In runtime mode the initial edit permission comes from the current connection. The
            // two handlers then keep it in step, and Dispose removes them again.
            if (EditMode == EEditMode.Runtime)
            {
                // commMgr is dereferenced only in runtime mode. Other modes may pass null.
                CanEditRuntime = commMgr.IsConnected();
                _comunicationMgr = commMgr;
                _comunicationMgr.StackConnectEvt += new TNCommunicationManager.ConnectionEventDelegate(Flow_StackConnectEvt);
                _comunicationMgr.StackDisconnectEvt += new RmrProtocol_V10.DisconnectEventDelegate(Flow_StackDisconnectEvt);

            }

            // Normal reads from the active (planning) wrapper. Every other mode, Runtime included,
            // reads from the running-values wrapper. For example, editMode Runtime takes the else
            // branch.
            if (_editMode == EEditMode.Normal)
            {
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernelWrapper = (ITNKernelWrapper)kernelMgr.RunningValuesWrapper;
            }

            // Resolves in a chain: room by physRoomID, then subroom by subroomID, then
            // configuration by audioConfigID. The view data is found by the configuration's own ID
            // in the subroom's FlowViewDatas.
            Kernel kernel = _kernelWrapper.TheKernel;
            _physRoom = kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            AudioConfiguration config = _subroom.GetAudioConfiguration(audioConfigID);
            _config = config;
            _flowViewData = _subroom.FlowViewDatas[config.ID];

            // Unlike the tree constructors, FlowManager receives the kernel objects directly,
            // together with the view data already stored for this configuration.
            FlowManager = new FlowManager(kernel, _physRoom, _subroom, config, this, _flowViewData, EditMode);

            // Tells the running-values wrapper which configuration is live. Dispose pairs this
            // with ReleaseRunningConfig for the same _config.
            if (IsRunTime())
            {
                (_kernelWrapper as TNRunValuesKernelWrapper).SetRunningConfig(config);
            }

            // Subscribes only when the chosen wrapper is a plan wrapper. After each sync,
            // planKernelWrapper_SyncCompletedEvt announces a reload and re-initialises the data.
            if (_kernelWrapper is TNModelWrappers.TNPlanKernelWrapper)
            {
                ((TNModelWrappers.TNPlanKernelWrapper)_kernelWrapper).SyncCompletedEvt += new Model.Interfaces.SyncCompleted(planKernelWrapper_SyncCompletedEvt);
            }
        }

        /// <summary>
        /// Edit permission follows the success flag, so a failed connection attempt also turns
        /// editing off. The device info and error type are ignored.
        /// </summary>
        private void Flow_StackConnectEvt(bool connectionSuccessful, IDiscoveryDeviceInfo deviceInfo, TNCommunicationManager.ConnectionErrorType connError)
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
        /// Raises the loading event with ReSyncStart first, so listeners see the reload begin, then
        /// rebuilds the flow data through FlowManager.InitData.
        /// </summary>
        private void planKernelWrapper_SyncCompletedEvt()
        {
            RaiseEventLoaddingPage(LoadingTypeProperties.ReSyncStart);

            InitData();
        }

        /// <summary>
        /// Copies names from the subroom's Dante input components, then its Dante output
        /// components, onto the lazy channels with the same component ID and flow direction. It
        /// uses _physRoom and _subroom, which only the kernel constructor sets, and uses each
        /// looked-up channel without a null check.
        /// </summary>
        private void DanteChannelNamesConsumedEvtHandler()
        {
            foreach (LogicalComponent component in _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.ioDanteAudioDevicesForInput))
            {
                FlowManager.ActiveResourceChannel.GetFlowLazyChannel(component.ID, FlowTypes.Input).Name = component.Name;
            }

            foreach (LogicalComponent component in _physRoom.GetLogicalComponentsForSubroom(_subroom.ID, LogicalComponentType.ioDanteAudioDevicesForOutput))
            {
                FlowManager.ActiveResourceChannel.GetFlowLazyChannel(component.ID, FlowTypes.Output).Name = component.Name;
            }
        }

        /// <summary>
        /// Public entry point for reloading. It is also the last step after a plan sync.
        /// </summary>
        public void InitData()
        {
            FlowManager.InitData();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Cleanup runs only for managed disposal. Runtime connection handlers and the plan sync
        /// handler are removed before the references are dropped, and the property panels are
        /// disposed before FlowManager itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_comunicationMgr != null)
                {
                    // Removing a freshly created delegate works because delegate equality compares
                    // target and method, so it matches the one added in the constructor.
                    _comunicationMgr.StackConnectEvt -= new TNCommunicationManager.ConnectionEventDelegate(Flow_StackConnectEvt);
                    _comunicationMgr.StackDisconnectEvt -= new RmrProtocol_V10.DisconnectEventDelegate(Flow_StackDisconnectEvt);

                    _comunicationMgr = null;
                }

                // The running configuration is released only for running-values wrappers. _config
                // is cast back to AudioConfiguration, the type the kernel constructor stored in
                // it.
                if (_kernelWrapper is TNRunValuesKernelWrapper)
                {
                    ((TNRunValuesKernelWrapper)_kernelWrapper).ReleaseRunningConfig((AudioConfiguration)_config);
                }

                if (_kernelWrapper is TNPlanKernelWrapper)
                {
                    ((TNPlanKernelWrapper)_kernelWrapper).SyncCompletedEvt -= new Model.Interfaces.SyncCompleted(planKernelWrapper_SyncCompletedEvt);
                }

                // These references are dropped after use. ExtentWidth and ExtentHeight write into
                // _flowViewData, so they must not be set after disposal.
                _kernelWrapper = null;
                _flowViewData = null;
                _physRoom = null;
                _subroom = null;

                // Disposes each panel's DataContext and empties the panel collection before
                // FlowManager is disposed.
                DisposeAndClearSelectedChannelItems();

                FlowManager.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each column property from here through AnnotationIcon works the same way. The getter
        /// returns FlowManager's collection, and the setter replaces it on FlowManager and notifies
        /// under its own name. When FlowManager is null the setter does nothing and raises no
        /// notification.
        /// </summary>
        public FlowObservableCollection<IFlowItemVM> InputColumn
        {
            get
            {
                return FlowManager.InputColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.InputColumn = value;
                    RaisePropertyChanged("InputColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> OutputColumn
        {
            get
            {
                return FlowManager.OutputColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.OutputColumn = value;
                    RaisePropertyChanged("OutputColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> InOutColumn
        {
            get
            {
                return FlowManager.InOutColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.InOutColumn = value;
                    RaisePropertyChanged("InOutColumn");
                }
            }
        }


        public FlowObservableCollection<IFlowItemVM> GatingGroupColumn
        {
            get
            {
                return FlowManager.GatingGroupColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.GatingGroupColumn = value;
                    RaisePropertyChanged("GatingGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> InputGroupColumn
        {
            get
            {
                return FlowManager.InputGroupColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.InputGroupColumn = value;
                    RaisePropertyChanged("InputGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> OutputGroupColumn
        {
            get
            {
                return FlowManager.OutputGroupColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.OutputGroupColumn = value;
                    RaisePropertyChanged("OutputGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> InOutGroupColumn
        {
            get
            {
                return FlowManager.InOutGroupColumn;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.InOutGroupColumn = value;
                    RaisePropertyChanged("InOutGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteChannel
        {
            get
            {
                return FlowManager.RouteChannel;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.RouteChannel = value;
                    RaisePropertyChanged("RouteChannel");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupMember
        {
            get
            {
                return FlowManager.RouteGroupMember;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.RouteGroupMember = value;
                    RaisePropertyChanged("RouteGroupMember");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RefRoute
        {
            get
            {
                return FlowManager.RefRoute;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.RefRoute = value;
                    RaisePropertyChanged("RefRoute");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupGroup
        {
            get
            {
                return FlowManager.RouteGroupGroup;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.RouteGroupGroup = value;
                    RaisePropertyChanged("RouteGroupGroup");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> RouteGroupChannel
        {
            get
            {
                return FlowManager.RouteGroupChannel;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.RouteGroupChannel = value;
                    RaisePropertyChanged("RouteGroupChannel");
                }
            }
        }

        // annotation
        public FlowObservableCollection<IFlowItemVM> AnnotationDetail
        {
            get
            {
                return FlowManager.AnnotationDetail;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.AnnotationDetail = value;
                    RaisePropertyChanged("AnnotationDetail");
                }
            }
        }

        public FlowObservableCollection<IFlowItemVM> AnnotationIcon
        {
            get
            {
                return FlowManager.AnnotationIcon;
            }
            set
            {
                if (FlowManager != null)
                {
                    FlowManager.AnnotationIcon = value;
                    RaisePropertyChanged("AnnotationIcon");
                }
            }
        }

        /// <summary>
        /// Setting a new width, for example 3000 while the height is 2000, stores it and saves it
        /// in the view data. It notifies, sets the minimap size to Max(3000, 2000) = 3000, then
        /// pushes 3000 into ContentViewportWidth. Because the field is updated first, that clamp
        /// uses the new extent. Setting an equal value does nothing.
        /// </summary>
        public double ExtentWidth
        {
            get
            {
                return _extentWidth;
            }
            set
            {
                if (_extentWidth != value)
                {
                    _extentWidth = value;
                    // Save size of Flow canvas got from Auto fit
                    _flowViewData.FlowCanvasExtentWidth = _extentWidth;
                    RaisePropertyChanged("ExtentWidth");
                    ExtentMiniMapSize = Math.Max(_extentWidth, _extentHeight);
                    ContentViewportWidth = value;
                }
            }
        }

        /// <summary>
        /// Mirrors ExtentWidth for height. After a change the viewport height equals the extent, so
        /// MaxContentOffsetY reads 0 until a smaller viewport is set.
        /// </summary>
        public double ExtentHeight
        {
            get
            {
                return _extentHeight;
            }
            set
            {
                if (_extentHeight != value)
                {
                    _extentHeight = value;
                    // Save size of Flow canvas got from Auto fit
                    _flowViewData.FlowCanvasExtentHeight = _extentHeight;
                    RaisePropertyChanged("ExtentHeight");
                    ExtentMiniMapSize = Math.Max(_extentWidth, _extentHeight);
                    ContentViewportHeight = value;
                }
            }
        }

        /// <summary>
        /// The equality check suppresses a notification when the larger extent side has not
        /// changed.
        /// </summary>
        public double ExtentMiniMapSize
        {
            get
            {
                return _extentMinimapSize;
            }
            set
            {
                if (_extentMinimapSize != value)
                {
                    _extentMinimapSize = value;
                    RaisePropertyChanged("ExtentMiniMapSize");
                }
            }
        }

        /// <summary>
        /// Derived on each read as extent minus viewport, for example 3000 - 1200 = 1800. No change
        /// notification is raised for it.
        /// </summary>
        public double MaxContenOffsetX
        {
            get
            {
                return _extentWidth - _contentViewportWidth;
            }
        }
        /// <summary>
        /// Same derivation for the vertical axis, extent height minus viewport height, also without
        /// notification.
        /// </summary>
        public double MaxContentOffsetY
        {
            get
            {
                return _extentHeight - _contentViewportHeight;
            }
        }
        /// <summary>
        /// Fixed lower bounds, consistent with the offset setters turning negatives into 0.
        /// </summary>
        public double MinContentOffsetX
        {
            get
            {
                return 0;
            }
        }
        public double MinContentOffsetY
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Always notifies, even when the value is unchanged. Changing it after construction does
        /// not re-choose the kernel wrapper, which only the constructor picks from this value.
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

        /// <summary>
        /// Notifies on every assignment, so repeated connect events raise repeated notifications.
        /// </summary>
        public bool CanEditRuntime
        {
            get
            {
                return _canEditRuntime;
            }
            set
            {
                _canEditRuntime = value;
                RaisePropertyChanged("CanEditRuntime");
            }
        }

        /// <summary>
        /// ShowProperties reads the backing field and sets this back to false when the current
        /// selection yields no panels.
        /// </summary>
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                _isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        /// <summary>
        /// Cleared by ShowProperties whenever a non-empty panel list is published.
        /// </summary>
        public bool IsModifyingAnnotation
        {
            get
            {
                return _isModifyingAnnotation;
            }
            set
            {
                _isModifyingAnnotation = value;
                RaisePropertyChanged("IsModifyingAnnotation");
            }
        }

        /// <summary>
        /// Stored in the FlowConfigSession singleton, so every instance shares it. No change
        /// notification is raised here.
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

        /// <summary>
        /// Also session-wide and without notification, like IsShowGrid.
        /// </summary>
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

        public ConnectorType CurrentConnectorType
        {
            get
            {
                return _currentConnectorType;
            }
            set
            {
                _currentConnectorType = value;
            }
        }

        /// <summary>
        /// Negative values and any value set while the whole width is visible (viewport equal to
        /// extent) become 0. Only the lower bound is enforced: with extent 3000 and viewport 1200,
        /// a value of 2500 is stored as given although MaxContenOffsetX is 1800.
        /// </summary>
        public double ContentOffsetX
        {
            get
            {
                return _contentOffsetX;
            }
            set
            {
                if (value < 0 || _contentViewportWidth == _extentWidth)
                    _contentOffsetX = 0;
                else
                    _contentOffsetX = value;
                RaisePropertyChanged("ContentOffsetX");
            }
        }

        /// <summary>
        /// Same rules as ContentOffsetX on the vertical axis. It is forced to 0 when the viewport
        /// height equals the extent height.
        /// </summary>
        public double ContentOffsetY
        {
            get
            {
                return _contentOffsetY;
            }
            set
            {
                if (value < 0 || _extentHeight == _contentViewportHeight)
                    _contentOffsetY = 0;
                else
                    _contentOffsetY = value;
                RaisePropertyChanged("ContentOffsetY");
            }
        }

        /// <summary>
        /// Clamped to the extent. For example, 4000 against an extent of 3000 stores 3000, which
        /// makes the maximum horizontal offset 0.
        /// </summary>
        public double ContentViewportWidth
        {
            get
            {
                return _contentViewportWidth;
            }
            set
            {
                if (value < _extentWidth)
                    _contentViewportWidth = value;
                else
                {
                    _contentViewportWidth = _extentWidth;
                }
                RaisePropertyChanged("ContentViewportWidth");
            }
        }

        /// <summary>
        /// Compares through the ExtentHeight property, which returns the same backing field, so it
        /// clamps exactly as the width does.
        /// </summary>
        public double ContentViewportHeight
        {
            get
            {
                return _contentViewportHeight;
            }
            set
            {
                if (value < ExtentHeight)
                    _contentViewportHeight = value;
                else
                    _contentViewportHeight = _extentHeight;
                RaisePropertyChanged("ContentViewportHeight");
            }
        }

        /// <summary>
        /// The scale lives in the session singleton and is shared by all instances. Only this
        /// instance's bindings are notified when it is set.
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
        /// Read-only alias of the FlowManager field. The gating-group panel builder reads room and
        /// configuration through it.
        /// </summary>
        public FlowManager Manager
        {
            get
            {
                return FlowManager;
            }
        }

        //Property control user control FlowIOLeftRoutingControl
        public ObservableCollection<UIElement> SelectedPropertiesUC
        {
            get
            {
                return _selectedPropertiesUC;
            }
            // Assigning only swaps the reference and does not dispose the old elements.
            // ShowProperties disposes and clears the old collection before it assigns a new one.
            set
            {
                _selectedPropertiesUC = value;
                RaisePropertyChanged("SelectedPropertiesUC");
            }
        }
        #endregion

        #region Filter

        /// <summary>
        /// Every filter property reads and writes FilterViewHandling._activeFilterHandling, a
        /// shared active filter. Only the tree constructors initialise it, so the kernel
        /// constructor works with whichever filter is already active.
        /// </summary>
        public bool CanFilterGroups
        {
            get { return FilterViewHandling._activeFilterHandling.CanFilterGroups; }
            set
            {
                FilterViewHandling._activeFilterHandling.CanFilterGroups = value;
                RaisePropertyChanged("CanFilterGroups");
            }
        }

        public bool ShowGroups
        {
            get { return FilterViewHandling._activeFilterHandling.ShowGroups; }
            set
            {
                FilterViewHandling._activeFilterHandling.ShowGroups = value;
                RaisePropertyChanged("ShowGroups");
            }
        }

        /// <summary>
        /// Goes through the filter's own SetGroupStateOnly instead of the ShowGroups setter, then
        /// raises ShowGroups so bindings re-read the value.
        /// </summary>
        internal void SetGroupStateOnly(bool value)
        {
            FilterViewHandling._activeFilterHandling.SetGroupStateOnly(value);
            RaisePropertyChanged("ShowGroups");
        }

        /// <summary>
        /// After the change, ShowGroups and seven resource-type flags are re-announced so their
        /// bindings re-read the filter. Dante and DanteChannels are not in that list.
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
            }
        }

        /// <summary>
        /// A nullable flag, so bindings can also pass null. The setter notifies under the name
        /// Dante, so the Dante property's bindings refresh, not those bound to DanteChannels.
        /// </summary>
        public Boolean? DanteChannels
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
        public bool Microphone
        {
            get
            {
                return FilterViewHandling._activeFilterHandling.Microphone;
            }
            set
            {
                FilterViewHandling._activeFilterHandling.Microphone = value;
                RaisePropertyChanged("Microphone");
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

        /// <summary>
        /// Resets the shared active filter without raising any property notifications from this
        /// view model.
        /// </summary>
        private void ResetFilter() {
            FilterViewHandling._activeFilterHandling.ResetFilter();
        }

        #endregion

        #region Show filters command

        /// <summary>
        /// The command is created lazily on the first get and reused afterwards. Its CanExecute
        /// always returns true.
        /// </summary>
        private ICommand _showFiltersCommand;
        public ICommand ShowFiltersCommand
        {
            get
            {
                if (_showFiltersCommand == null)
                {
                    _showFiltersCommand = new RelayCommand(param => this.ExecuteShowFiltersCommand(param),
                                                            param => this.CanShowFiltersCommand(param));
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

        #endregion

        #region Reset Layout Command

        private ICommand _resetLayoutCommand;
        public ICommand ResetLayoutCommand
        {
            get
            {
                if (_resetLayoutCommand == null)
                {
                    _resetLayoutCommand = new RelayCommand(param => this.ExecuteResetLayoutCommand(param),
                                                            param => this.CanResetLayoutCommand(param));
                }
                return _resetLayoutCommand;
            }
        }
        /// <summary>
        /// The mouse cursor is reset before the modal confirmation opens. A confirmed reset passes
        /// true, so FlowManager also resets the start point.
        /// </summary>
        private void ExecuteResetLayoutCommand(object e)
        {
            MouseCursorHandling.Instance.ResetMouseCuror();

            MessageBoxResult result = C1MessageBox.Show(WindowUtils.GetDanteWindow(), Props.Resources.ConfirmResetLayout, Props.Resources.ResetLayout, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes);
            // The dialog offers Yes and No, with Yes as the default; the layout is reset only when
            // the result equals Yes.
            if (result == MessageBoxResult.Yes)
                ResetLayout(true);
        }

        public bool CanResetLayoutCommand(object e)
        {
            return true;
        }

        /// <summary>
        /// FlowManager recomputes positions first, then the event tells subscribers to redraw. With
        /// the args written as null, C# binds that null as the params array itself, so subscribers
        /// receive args == null rather than an array holding null.
        /// </summary>
        internal void ResetLayout(bool needToResetStartPoint = false)
        {
            FlowManager.ReLayout(needToResetStartPoint);
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }

        /// <summary>
        /// Lays out newly added kernel items through FlowManager, then raises the same relayout
        /// event with args == null, like ResetLayout.
        /// </summary>
        internal void ResetLayoutForNewAddedItem()
        {
            FlowManager.ReLayout_NewAddedKernel();
            if (FlowManager_ReLayout != null)
            {
                FlowManager_ReLayout(null, null);
            }
        }
        #endregion

        #region Groups and Channel

        //This function will display properties window and show all selected items.
        public void ShowProperties()
        {
            {
                // Old panels are always disposed first, so a collapsed view ends with an empty
                // panel list.
                DisposeAndClearSelectedChannelItems();
                if (_isExpanded)
                {
                    ObservableCollection<UIElement> newSelectedPropertiesUC = new ObservableCollection<UIElement>();
                    Dictionary<RoutableType, List<FlowLazyChannelVM>> resources = new Dictionary<RoutableType, List<FlowLazyChannelVM>>();

                    // Channel-type panels are attempted only when channels or groups are selected.
                    // The sixteen calls all share one type map and one target list, and their
                    // order fixes the order of the panels.
                    if (FlowManager.SelectedChannels.Count > 0 || FlowManager.SelectedGroups.Count > 0)
                    {
                        resources = CreateChannelTypeResource();
                        CreateChannelPropertiesView(RoutableType.Microphone, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Output, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.ProcBlk, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Fader, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Voip, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.SoftphoneRecv2Chan, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Telco, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.D2Way8Analog, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.D2Way8Io, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.D2Way16Io, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.D2Way32Io, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Amixer, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Matrix, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Dante, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.Softphone, resources, newSelectedPropertiesUC);
                        CreateChannelPropertiesView(RoutableType.USB, resources, newSelectedPropertiesUC);
                    }

                    // Gating-group and route panels are appended after the channel-type entries,
                    // each only when its own condition holds.
                    if (FlowManager.SelectedGatingGroups.Count > 0)
                    {
                        CreateGatingGroupPropertiesView(newSelectedPropertiesUC);
                    }

                    if (FlowManager.CanShowRouteProperties())
                    {
                        CreateRoutePropertiesView(newSelectedPropertiesUC);
                    }

                    // An empty result collapses the view. Otherwise the new list replaces the
                    // bound collection and annotation editing ends.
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
        }
        
        /// <summary>
        /// Does nothing when no WPF Application exists. Otherwise every element must be a
        /// FrameworkElement whose DataContext implements IDisposable, or the casts throw. The same
        /// collection instance is cleared and kept.
        /// </summary>
        private void DisposeAndClearSelectedChannelItems()
        {
            if (Application.Current != null)
            {
                if (_selectedPropertiesUC != null)
                {
                    foreach (UIElement element in _selectedPropertiesUC)
                    {
                        ((IDisposable)(((FrameworkElement)element).DataContext)).Dispose();
                    }

                    _selectedPropertiesUC.Clear();
                }
            }
        }

        /// <summary>
        /// Groups the selection by RoutableType. For example, channels A and B (Microphone), group
        /// G (Microphone, with members) and group H (Fader, no members) give {Microphone: [A, B,
        /// G]}. H is skipped, and Contains keeps duplicates out.
        /// </summary>
        private Dictionary<RoutableType, List<FlowLazyChannelVM>> CreateChannelTypeResource()
        {
            Dictionary<RoutableType, List<FlowLazyChannelVM>> resource = new Dictionary<RoutableType, List<FlowLazyChannelVM>>();

            foreach (FlowLazyChannelVM channelVM in FlowManager.SelectedChannels.Values)
            {
                if (!resource.ContainsKey(channelVM.RoutableType))
                {
                    resource.Add(channelVM.RoutableType, new List<FlowLazyChannelVM>());
                }
                if (!resource[channelVM.RoutableType].Contains(channelVM))
                {
                    resource[channelVM.RoutableType].Add(channelVM);
                }
            }

            // Groups go into the same lists as channels, and only groups that have at least one
            // member are counted.
            foreach (FlowLazyGroupVM groupVM in FlowManager.SelectedGroups.Values)
            {
                if (groupVM.HasMember())
                {
                    if (!resource.ContainsKey(groupVM.RoutableType))
                    {
                        resource.Add(groupVM.RoutableType, new List<FlowLazyChannelVM>());
                    }
                    if (!resource[groupVM.RoutableType].Contains(groupVM))
                    {
                        resource[groupVM.RoutableType].Add(groupVM);
                    }
                }
            }

            return resource;
        }

        private void CreateChannelPropertiesView(RoutableType routableType, Dictionary<RoutableType, List<FlowLazyChannelVM>> resource, ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
        }

        /// <summary>
        /// FlowManager.UpdateRouteProperties is subscribed to the new view model's update event
        /// before FlowManager fills it. The resulting view is then appended to the panel list.
        /// </summary>
        private void CreateRoutePropertiesView(ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            FlowRoutesPropsVM routeVM = new FlowRoutesPropsVM();
            routeVM.UpdateRoutePropertiesEvent += new UpdateRoutePropertiesHandler(FlowManager.UpdateRouteProperties);
            FlowManager.InitFlowRoutesProps(routeVM);
            newSelectedPropertiesUC.Add(routeVM.GetRoutePropertiesView());
        }

		/// <summary>
		/// Builds the gating-group view model from the manager's room, active configuration and its
		/// command consumer, the current edit mode and a fixed product value. The manager then
		/// loads the groups into it before its view is appended.
		/// </summary>
		private void CreateGatingGroupPropertiesView(ObservableCollection<UIElement> newSelectedPropertiesUC)
        {
            FlowGatingGroupsPropsVM gatingGroupVM = new FlowGatingGroupsPropsVM(this.Manager.PhysRoom, this.Manager.ActiveConfig, this.Manager.ActiveConfig.CommandConsumer, EditMode, Common.Enumerations.EActiveProduct.TimpNR);
            this.Manager.LoadGatingGroup(gatingGroupVM);
            newSelectedPropertiesUC.Add(gatingGroupVM.GetGatingGroupPropertiesView());
        }

        #endregion

        #region Post Canvas
        private ICommand _createAnnotationCommand;
        public ICommand CreateAnnotationCommand
        {
            get
            {
                if (_createAnnotationCommand == null)
                {
                    _createAnnotationCommand = new RelayCommand(param => this.ExecuteCreateAnnotationCommand(param),
                                                            param => this.CanCreateAnnotationCommand(param));
                }
                return _createAnnotationCommand;
            }
        }

        /// <summary>
        /// The event is raised with a null sender and an empty args array. Without a subscriber the
        /// command has no effect.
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
        #endregion

        #region Recalculate ExtendContent
        /// <summary>
        /// Asks the view, through the event, to recompute the content extent. Nothing happens if
        /// nobody subscribed.
        /// </summary>
        internal void RecalculateExtendContent()
        {
            if (FlowManager_RecalculateExtendContent != null)
                FlowManager_RecalculateExtendContent(null);
        }
        #endregion

        #region MouseDrag
        /// <summary>
        /// Each forwarding method from here on passes its arguments unchanged to the event of
        /// matching name, and drops the input when that event has no subscriber.
        /// </summary>
        public void Channel_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Channel_MouseLeftButtonDownEvt != null)
                Channel_MouseLeftButtonDownEvt(lazyParentVM, e);
        }

        public void Channel_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Channel_MouseLeftButtonUpEvt != null)
                Channel_MouseLeftButtonUpEvt(lazyParentVM, e);
        }

        public void Channel_MouseRightButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Channel_MouseRightButtonUpEvt != null)
                Channel_MouseRightButtonUpEvt(lazyParentVM, e);
        }

        public void Channel_MouseMove(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Channel_MouseMoveEvt != null)
                Channel_MouseMoveEvt(lazyParentVM, e);
        }

        public void Channel_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Channel_MouseEnterEvt != null)
                Channel_MouseEnterEvt(lazyParentVM, e);
        }

        /// <summary>
        /// The leave event is raised only when both the leave and the enter events have
        /// subscribers.
        /// </summary>
        public void Channel_MouseLeave(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Channel_MouseLeaveEvt != null)
                if (Channel_MouseEnterEvt != null)
                    Channel_MouseLeaveEvt(lazyParentVM, e);
        }

        internal void ChannelIcon_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (ChannelIcon_MouseLeftButtonDownEvt != null)
                ChannelIcon_MouseLeftButtonDownEvt(lazyParentVM, e);
        }

        internal void ChannelIcon_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (ChannelIcon_MouseLeftButtonUpEvt != null)
                ChannelIcon_MouseLeftButtonUpEvt(lazyParentVM, e);
        }

        public void Connector_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Connector_MouseLeftButtonDownEvt != null)
                Connector_MouseLeftButtonDownEvt(lazyParentVM, e);
        }

        internal void Connector_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (Connector_MouseLeftButtonUpEvt != null)
                Connector_MouseLeftButtonUpEvt(lazyParentVM, e);
        }

        public void Connector_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Connector_MouseEnterEvt != null)
                Connector_MouseEnterEvt(lazyParentVM, e);
        }

        public void Connector_MouseLeave(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (Connector_MouseLeaveEvt != null)
                Connector_MouseLeaveEvt(lazyParentVM, e);
        }

        /// <summary>
        /// The null-conditional Invoke is the same subscriber check in shorter form.
        /// </summary>
        public void Connector_DragOver(FlowLazyChannelVM lazyParentVM, DragEventArgs e)
        {
            Connector_DragOverEvent?.Invoke(lazyParentVM, e);
        }

        public void Channel_DragLeave(FlowLazyChannelVM lazyParentVM, DragEventArgs e)
        {
            Channel_DragLeaveEvt?.Invoke(lazyParentVM, e);
        }

        /// <summary>
        /// Forwards to LeftConnector_MouseLeftButtonDownEvt, whose name differs from this method's.
        /// </summary>
        internal void LeftConnected_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (LeftConnector_MouseLeftButtonDownEvt != null)
                LeftConnector_MouseLeftButtonDownEvt(lazyParentVM, e);
        }

        internal void VerticalConnector_MouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (VerticalConnector_MouseLeftButtonDownEvt != null)
                VerticalConnector_MouseLeftButtonDownEvt(lazyParentVM, e);
        }

        internal void VerticalConnector_MouseLeftButtonUp(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (VerticalConnector_MouseLeftButtonUpEvt != null)
                VerticalConnector_MouseLeftButtonUpEvt(lazyParentVM, e);
        }

        public void Route_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Route_MouseRightButtonUpEvt != null)
                Route_MouseRightButtonUpEvt(sender, e);
        }

        public void Route_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (Route_MouseLeftButtonUpEvt != null)
                Route_MouseLeftButtonUpEvt(sender, e);
        }

        public void Route_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Route_MouseLeftButtonDownEvt != null)
                Route_MouseLeftButtonDownEvt(sender, e);
        }

        public void Route_MouseEnter(object sender, MouseEventArgs e)
        {
            if (Route_MouseEnterEvt != null)
                Route_MouseEnterEvt(sender, e);
        }

        /// <summary>
        /// Like Channel_MouseLeave, this is raised only when Route_MouseEnterEvt also has a
        /// subscriber.
        /// </summary>
        public void Route_MouseLeave(object sender, MouseEventArgs e)
        {
            if (Route_MouseLeaveEvt != null)
                if (Route_MouseEnterEvt != null)
                    Route_MouseLeaveEvt(sender, e);
        }
        #endregion

        #region Loading

        /// <summary>
        /// Logs even when no one listens. The loading type is not an object[], so C# wraps it into
        /// a one-element args array.
        /// </summary>
        internal void RaiseEventLoaddingPage(LoadingTypeProperties loadingTypeDone)
        {
            logger.Debug("[FlowUCVM] RaiseEventLoaddingPage");
            if (FlowManager_LoadingPage != null)
                FlowManager_LoadingPage(null, loadingTypeDone);
        }

        #endregion

        #region Adding group

        /// <summary>
        /// The target channel travels as the sender argument, with an empty args array.
        /// </summary>
        internal void ExecuteAddGroupCommand(FlowLazyChannelVM targetChannel)
        {
            if (FlowManager_CreateGroup != null)
                FlowManager_CreateGroup(targetChannel);
        }

        #endregion

        #region Textbox
        /// <summary>
        /// Text box input from channel items is forwarded with the owning channel view model as the
        /// sender.
        /// </summary>
        public void Textbox_PreviewMouseLeftButtonDown(FlowLazyChannelVM lazyParentVM, MouseButtonEventArgs e)
        {
            if (TextBox_PreviewMouseLeftButtonDownEvt != null)
                TextBox_PreviewMouseLeftButtonDownEvt(lazyParentVM, e);
        }

        public void Textbox_PreviewGotKeyboardFocus(FlowLazyChannelVM lazyParentVM, KeyboardFocusChangedEventArgs e)
        {
            if (TextBox_PreviewGotKeyboardFocusEvt != null)
                TextBox_PreviewGotKeyboardFocusEvt(lazyParentVM, e);
        }

        public void Textbox_PreviewLostKeyboardFocus(FlowLazyChannelVM lazyParentVM, KeyboardFocusChangedEventArgs e)
        {
            if (TextBox_PreviewLostKeyboardFocusEvt != null)
                TextBox_PreviewLostKeyboardFocusEvt(lazyParentVM, e);
        }

        public void Textbox_MouseEnter(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (TextBox_MouseEnterEvt != null)
                TextBox_MouseEnterEvt(lazyParentVM, e);
        }

        public void Textbox_MouseLeave(FlowLazyChannelVM lazyParentVM, MouseEventArgs e)
        {
            if (TextBox_MouseLeaveEvt != null)
                TextBox_MouseLeaveEvt(lazyParentVM, e);
        }
        #endregion

        #region Post Canvas
        /// <summary>
        /// Cancel and save clicks are passed through with the original sender and arguments.
        /// </summary>
        public void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonCancel_ClickEvt != null)
                ButtonCancel_ClickEvt(sender, e);
        }

        public void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonSave_ClickEvt != null)
                ButtonSave_ClickEvt(sender, e);
        }
        #endregion

        #region SV2

        /// <summary>
        /// Handle fit to page on start.
        /// Today, FlowManager is not initiated in FlowUC => must subscribe this event in flowUC to call this executed fit to page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FitToPageOnStart(object sender, ExecutedRoutedEventArgs e)
        {
            // Logs first, then forwards the routed-command arguments to the subscribing view.
            logger.Debug("[FlowUCVM] FitToPageOnStart");
            if (FlowManager_FitToPageOnStart != null)
                FlowManager_FitToPageOnStart(sender, e);
        }


        /// <summary>
        /// Handle thumbnail minimap on start.
        /// Today, FlowManager is not initiated in FlowUC => must subscribe this event in flowUC to call this executed fit to page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UpdateThumbMinimap(object sender, ExecutedRoutedEventArgs e)
        {
            // Forwards the routed command to the subscriber that refreshes the minimap thumbnail.
            if (FlowManager_UpdateThumbMinimap != null)
                FlowManager_UpdateThumbMinimap(sender, e);
        }
        #endregion

        #region RunTime

        /// <summary>
        /// Only Runtime counts. The kernel constructor uses this to decide whether to register the
        /// running configuration.
        /// </summary>
        private bool IsRunTime()
        {
            return (_editMode == EEditMode.Runtime);
        }

        /// <summary>
        /// Reads FlowManager's state rather than the EditMode property, and raises no change
        /// notification.
        /// </summary>
        public bool IsNormalEditMode
        {
            get
            {
                return !FlowManager.IsUnnormalEditMode();
            }
        }

        #endregion

        /// <summary>
        /// Each event in this block is raised only by the forwarding method of matching name above.
        /// </summary>
        public event MouseButtonEventHandler Channel_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler Channel_MouseLeftButtonUpEvt;
        public event MouseButtonEventHandler Channel_MouseRightButtonUpEvt;
        public event MouseEventHandler Channel_MouseMoveEvt;
        public event MouseEventHandler Channel_MouseEnterEvt;
        public event MouseEventHandler Channel_MouseLeaveEvt;

        //Only Flow use
        public event MouseButtonEventHandler ChannelIcon_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler ChannelIcon_MouseLeftButtonUpEvt;
        public event MouseButtonEventHandler Connector_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler Connector_MouseLeftButtonUpEvt;
        public event MouseEventHandler Connector_MouseEnterEvt;
        public event MouseEventHandler Connector_MouseLeaveEvt;
        public event MouseButtonEventHandler LeftConnector_MouseLeftButtonDownEvt;

        /// <summary>
        /// One handler type serves both drag-over on connectors and drag-leave on channels.
        /// </summary>
        public event Connector_DragOverHandler Connector_DragOverEvent;
        public event Connector_DragOverHandler Channel_DragLeaveEvt;

        //Only Pinpanel use
        public event MouseButtonEventHandler VerticalConnector_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler VerticalConnector_MouseLeftButtonUpEvt;
        public event MouseButtonEventHandler Route_MouseLeftButtonDownEvt;
        public event MouseButtonEventHandler Route_MouseLeftButtonUpEvt;
        public event MouseButtonEventHandler Route_MouseRightButtonUpEvt;
        public event MouseEventHandler Route_MouseEnterEvt;
        public event MouseEventHandler Route_MouseLeaveEvt;

        // UserCanvasChange
        public event MouseButtonEventHandler TextBox_PreviewMouseLeftButtonDownEvt;
        public event KeyboardFocusChangedEventHandler TextBox_PreviewGotKeyboardFocusEvt;
        public event KeyboardFocusChangedEventHandler TextBox_PreviewLostKeyboardFocusEvt;
        public event MouseEventHandler TextBox_MouseEnterEvt;
        public event MouseEventHandler TextBox_MouseLeaveEvt;

        // Buttons
        public event RoutedEventHandler ButtonCancel_ClickEvt;
        public event RoutedEventHandler ButtonSave_ClickEvt;

        // FlowManager Reset Layout Event
        public event FlowManagerEventHandler FlowManager_ReLayout;
        /// <summary>
        /// Receives the LoadingTypeProperties value as args[0], for example ReSyncStart after a
        /// plan sync.
        /// </summary>
        public event FlowManagerEventHandler FlowManager_LoadingPage;
        /// <summary>
        /// Subscribers receive the target channel as sender and no further arguments.
        /// </summary>
        public event FlowManagerEventHandler FlowManager_CreateGroup;
        public event FlowManagerEventHandler FlowManager_CreateCanvasAnnotation;
        // SV2
        public event FlowManagerEventHandler FlowManager_RecalculateExtendContent;

        //SV1_3.1.1
        public event ExecutedRoutedEventHandler FlowManager_FitToPageOnStart;
        public event ExecutedRoutedEventHandler FlowManager_UpdateThumbMinimap;

        // FlowManager Event Handler
        public delegate void FlowManagerEventHandler(object sender, params object[] args);
    }
}
