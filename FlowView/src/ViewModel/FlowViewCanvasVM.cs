/*
 * View model behind the flow canvas. The constructor stores the kernel, room, subroom and
 * configuration context. It then builds a NewFlowManager, which is handed this view model and the
 * subroom's flow data for the active configuration. The column collections are not stored here:
 * they read from and write to that manager, and raise change notifications so bindings refresh.
 * The Raise and FitTo methods forward manager and context-menu requests as events carrying a
 * single payload. Scroll offsets are clamped against the stored viewport size, and the zoom scale
 * lives in the shared FlowConfigManager session rather than in this object.
 */
#region

using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager;
using FlowView.Manager.FVConfig;
using FlowView.Manager.Request;
using FlowView.Properties;
using FlowView.Resources;
using FlowView.View;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Slf;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

#endregion

namespace FlowView.ViewModel
{
    public class FlowViewCanvasVM : SimpleViewModelBase
    {
        #region private members

        /// <summary>
        /// The logger is shared under the open-canvas logger ID from the common resources, so its
        /// messages are grouped with the other canvas code.
        /// </summary>
        readonly ILogger logger = LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);
        /// <summary>
        /// Scroll offsets of the content; their setters clamp them using the viewport fields below.
        /// </summary>
        double _contentOffsetX;
        double _contentOffsetY;
        double _contentViewportWidth;
        double _contentViewportHeight;
        bool _isExpanded;
        FlowViewData _flowViewData;
        /// <summary>
        /// Property editor controls for the current selection; the collection can be replaced as a
        /// whole through SelectedPropertiesUC.
        /// </summary>
        ObservableCollection<UIElement> _selectedPropertiesUC = new ObservableCollection<UIElement>();
        ContextMenu _contextMenu = new ContextMenu();
        FlowViewStateManager _flowViewStateMgr;

        #endregion

        #region public members

        /// <summary>
        /// Width and Height start at the full content size that the offset clamping compares
        /// against.
        /// </summary>
        public double Width { get; set; } = FlowStyle.MAIN_CONTENT_SIZE;
        public double Height { get; set; } = FlowStyle.MAIN_CONTENT_SIZE;

        #endregion

        #region constructor and initial

        /// <summary>
        /// Every argument is stored before ConstructorInitialization runs, because that method
        /// reads these properties. ConfigSession is captured once here, so a later change of the
        /// active session does not reach this instance.
        /// </summary>
        public FlowViewCanvasVM(IKernelManager kernelMgr, IKernelWrapper kernelWrapper, ICommunicationManager commMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, AudioConfiguration audioConfig, EEditMode editMode, EActiveProduct activeProduct)
        {
            this.ConfigSession = FlowConfigManager.Instance.ActiveConfigSession;
            this.KernelMgr = kernelMgr;
            this.KernelWrapper = kernelWrapper;
            this.CommMgr = commMgr;
            this.Kernel = kernel;
            this.Room = physRoom;
            this.Subroom = subroom;
            this.Config = audioConfig;
            this.EditMode = editMode;
            this.ActiveProduct = activeProduct;
            ConstructorInitialization();
        }

        /// <summary>
        /// When Config is null, no flow data, state manager or Manager is created. Every
        /// Manager-based member then returns null or false, or does nothing.
        /// </summary>
        void ConstructorInitialization()
        {
            if (Config != null)
            {
                // The flow data is looked up in the subroom by configuration ID, so each
                // configuration of a subroom has its own canvas data.
                _flowViewData = Subroom.FlowViewDatas[Config.ID];
                _flowViewStateMgr = new FlowViewStateManager(KernelWrapper.ViewStateMgr);
                // The manager receives this view model and the same flow data, so both work on one
                // set of canvas data.
                this.Manager = new NewFlowManager(this.KernelMgr, this.KernelWrapper, this.CommMgr, this.Kernel,
                                               this.Room, this.Subroom, this.Config, this, _flowViewData, this.EditMode, this.ActiveProduct);
            }
            else
            {
                logger.Warn("[FlowView][Init]Config object is null");
            }
        }


        /// <summary>
        /// Only the manager is disposed. The other references are just cleared, and only on the
        /// disposing path. The base dispose runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                KernelWrapper = null;
                _flowViewData = null;
                Room = null;
                Subroom = null;
                Manager?.Dispose();
                _flowViewStateMgr = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Const, delegates and events

        /// <summary>
        /// Handlers receive args as an array; the Raise methods here put their single payload in
        /// it, and the sender is usually null.
        /// </summary>
        public delegate void FlowManagerEventHandler(object sender, params object[] args);

        public event FlowManagerEventHandler FlowManager_LoadingPage;
        public event FlowManagerEventHandler FlowManager_UpdateGUI;
        public event FlowManagerEventHandler FlowManager_HighlightRequest;
        public event FlowManagerEventHandler FlowManager_FitToPageByContextMenu;
        public event FlowManagerEventHandler FlowManager_ShowPropertiesByContextMenu;
        public event FlowManagerEventHandler FlowManager_SnapsViewPortToTargetItem;
        public event ExecutedRoutedEventHandler FlowManager_FitToPageOnStart;
        #endregion
        #region public properties matrix

        public ICommunicationManager CommMgr { get; set; }
        public FlowConfigSession ConfigSession { get; }
        public IKernelManager KernelMgr { get; private set; }
        public IKernelWrapper KernelWrapper { get; private set; }
        public Kernel Kernel { get; private set; }
        public PhysicalRoom Room { get; private set; }
        public Subroom Subroom { get; private set; }
        public AudioConfiguration Config { get; private set; }
        public EEditMode EditMode { get; private set; }
        public EActiveProduct ActiveProduct { get; private set; }

        public NewFlowManager Manager { get; private set; }
        #endregion

        #region public properties canvasUI

        /// <summary>
        /// False when no manager exists, so a canvas without a configuration never reports control
        /// mode.
        /// </summary>
        public bool IsControlMode => this.Manager != null && this.Manager.IsControlMode;

        public Thickness CanvasMargin
        {
            get
            {
                // Runtime mode gets a 4-unit left margin and every other mode gets none;
                // PropertiesExpanderMargin follows the same rule.
                return this.EditMode == EEditMode.Runtime ? new Thickness(4, 0, 0, 0) : new Thickness(0);
            }
        }

        public Thickness PropertiesExpanderMargin
        {
            get
            {
                return this.EditMode == EEditMode.Runtime ? new Thickness(4, 0, 4, 4) : new Thickness(0);
            }
        }

        public double ContentOffsetX
        {
            get { return this._contentOffsetX; }
            set
            {
                // The clamp reads the stored viewport width, so the viewport should be set before
                // the offset. For example, -12 becomes 0. A value of 30 also becomes 0 while the
                // viewport width equals MAIN_CONTENT_SIZE, and stays 30 otherwise.
                this._contentOffsetX = value < 0 || this._contentViewportWidth == FlowStyle.MAIN_CONTENT_SIZE ? 0 : value;
                RaisePropertyChanged("ContentOffsetX");
            }
        }

        public double ContentOffsetY
        {
            get { return this._contentOffsetY; }
            set
            {
                // Same rule on the vertical axis, checked against the stored viewport height.
                this._contentOffsetY = value < 0 || this._contentViewportHeight == FlowStyle.MAIN_CONTENT_SIZE ? 0 : value;
                RaisePropertyChanged("ContentOffsetY");
            }
        }

        public double ContentViewportWidth
        {
            get { return this._contentViewportWidth; }
            set
            {
                this._contentViewportWidth = value;
                RaisePropertyChanged("ContentViewportWidth");
            }
        }

        public double ContentViewportHeight
        {
            get { return this._contentViewportHeight; }
            set
            {
                this._contentViewportHeight = value;
                RaisePropertyChanged("ContentViewportHeight");
            }
        }

        /// <summary>
        /// The scale is kept in the config session, not in a field, so it outlives this view model.
        /// A change made directly on the session is not announced from here.
        /// </summary>
        public double ContentScale
        {
            get { return this.ConfigSession.CurrentContentScale; }
            set
            {
                this.ConfigSession.CurrentContentScale = value;
                RaisePropertyChanged("ContentScale");
            }
        }

        public ObservableCollection<UIElement> SelectedPropertiesUC
        {
            get { return _selectedPropertiesUC; }
            set
            {
                this._selectedPropertiesUC = value;
                RaisePropertyChanged("SelectedPropertiesUC");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                this._isExpanded = value;
                RaisePropertyChanged("IsExpanded");
            }
        }

        public ContextMenu ContextMenu
        {
            get { return _contextMenu; }
            set
            {
                this._contextMenu = value;
                RaisePropertyChanged("ContextMenu");
            }
        }

        #endregion

        #region public methods

        internal void InitData()
        {
            Manager?.InitData();
        }

        #endregion

        #region CLASS EVENT-HANDLING METHODS

        /// <summary>
        /// The loading type is the only item in args, and the sender is null.
        /// </summary>
        internal void RaiseLoaddingPageEvent(LoadingTypeProperties loadingType)
        {
            logger.Debug("[FlowUCVM] RaiseEventLoaddingPage");
            FlowManager_LoadingPage?.Invoke(null, loadingType);
        }

        /// <summary>
        /// Unlike the other relays, this passes the original sender and routed-command arguments
        /// through unchanged.
        /// </summary>
        public void FitToPageOnStart(object sender, ExecutedRoutedEventArgs e)
        {
            logger.Debug("[FlowUCVM] FitToPageOnStart");
            FlowManager_FitToPageOnStart?.Invoke(sender, e);
        }

        public void FitToPageByContextMenu()
        {
            FlowManager_FitToPageByContextMenu.Invoke(null, null);
        }

        public void ShowPropertiesByContextMenu()
        {
            FlowManager_ShowPropertiesByContextMenu.Invoke(null, null);
        }
        internal void RaiseUpdateGUIEvent(RequestType requestType)
        {
            logger.Debug("[FlowUCVM] RaiseUpdateGUIEvent");
            FlowManager_UpdateGUI?.Invoke(null, requestType);
        }
        /// <summary>
        /// With the null-conditional Invoke, targetItem.Bound is evaluated only when a handler is
        /// attached. The handler receives the node's bounds, not the node itself.
        /// </summary>
        public void SnapViewPortToTargetItem(FlowLazyNode targetItem)
        {
            FlowManager_SnapsViewPortToTargetItem?.Invoke(null, targetItem.Bound);
        }
        #endregion

        #region Flow Columns And FlowItem Bindings properties

        /// <summary>
        /// Each column property returns null when no manager exists. Its setter then drops the
        /// value without any notification. The getter reads the manager live, so if the manager
        /// replaces a collection itself, no change is raised from here.
        /// </summary>
        public FlowObservableCollection<IFlowItem> InputColumn
        {
            get => Manager?.InputColumn;
            set
            {
                if (Manager != null)
                {
                    this.Manager.InputColumn = value;
                    RaisePropertyChanged("InputColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> OutputColumn
        {
            get => Manager?.OutputColumn;
            set
            {
                if (Manager != null)
                {
                    this.Manager.OutputColumn = value;
                    RaisePropertyChanged("OutputColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> InOutColumn
        {
            get => Manager?.InOutColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.InOutColumn = value;
                    RaisePropertyChanged("InOutColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> MixerBlockColumn
        {
            get => Manager?.MixerBlockColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.MixerBlockColumn = value;
                    RaisePropertyChanged("MixerBlockColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> RouteChannelChannel
        {
            get => Manager?.RouteChannelChannel;
            set
            {
                if (Manager != null)
                {
                    Manager.RouteChannelChannel = value;
                    RaisePropertyChanged("RouteChannelChannel");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> RouteMembership
        {
            get => Manager?.RouteMembership;
            set
            {
                if (Manager != null)
                {
                    Manager.RouteMembership = value;
                    RaisePropertyChanged("RouteMembership");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> GatingGroupColumn
        {
            get => Manager?.GatingGroupColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.GatingGroupColumn = value;
                    RaisePropertyChanged("GatingGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> CameraColumn
        {
            get => Manager?.CameraColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.CameraColumn = value;
                    RaisePropertyChanged("CameraColumn");
                }
            }
        }
        public FlowObservableCollection<IFlowItem> GroupColumn
        {
            get => Manager?.GroupColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.GroupColumn = value;
                    RaisePropertyChanged("GroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> RouteFromGroupColumn
        {
            get => Manager?.RouteFromGroupColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.RouteFromGroupColumn = value;
                    RaisePropertyChanged("RouteFromGroupColumn");
                }
            }
        }

        public FlowObservableCollection<IFlowItem> ColoredBoxColumn
        {
            get => Manager?.ColoredBoxColumn;
            set
            {
                if (Manager != null)
                {
                    Manager.ColoredBoxColumn = value;
                    RaisePropertyChanged("ColoredBoxColumn");
                }
            }
        }

        #endregion

        #region Otras propiedades

        /// <summary>
        /// An empty array is passed instead of null, so handlers that inspect args see a length of
        /// zero.
        /// </summary>
        internal void HighlightOnMouseHover(object sender)
        {
            FlowManager_HighlightRequest?.Invoke(sender, new object[0]);
        }

        #endregion
    }
}
