/*
 * Hosts a flow diagram as a WPF user control, with a zoom-and-pan control around a content canvas,
 * and drives that control's scale and offsets. When the DataContext is set, it stores the view
 * model's config session, subscribes to the session's and view model's events, and creates an
 * EventManager. Most mouse, keyboard and drag input is forwarded to the EventManager, which is
 * null before that point and after Dispose, so such input is ignored then. The fit-to-page and
 * fit-to-selection routines turn a content rectangle into a zoom target with a small margin. Edge
 * and directional-pad auto-scrolling pan in repeated steps, using a one-shot timer that a step
 * restarts only while more movement is needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using Slf;
using FlowView.Helpers;
using FlowView.Manager;
using FlowView.Manager.FVConfig;
using FlowView.Manager.Request;
using FlowView.Resources;
using FlowView.ViewModel;
using EventManager = FlowView.Manager.EventManager;

namespace FlowView.View
{
    /// <summary>
    /// Interaction logic for FlowViewCanvasUC.xaml
    /// </summary>
    public partial class FlowViewCanvasUC : UserControl, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Shared logger for the canvas, looked up once per instance by a resource ID.
        /// </summary>
        private readonly ILogger _logger =
            LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);

        /// <summary>
        /// Created in UserControl_DataContextChanged and set to null in Dispose; every forwarding
        /// handler uses ?. so no call is made while it is null.
        /// </summary>
        private EventManager _eventManager;

        /// <summary>
        /// Taken from the view model when the DataContext changes; Dispose unsubscribes from it, so
        /// it must be set before Dispose runs.
        /// </summary>
        private FlowConfigSession _configSession;

        /// <summary>
        /// Allows edge scrolling without a pressed left button. It becomes true one second after a
        /// drag enters and is reset by drag leave and by mouse move or button events on the zoom
        /// control.
        /// </summary>
        private bool _availableToShiftView;

        /// <summary>
        /// One-shot delay timer for drag enter; its tick sets _availableToShiftView and stops it.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer dispatcherTimer = new System.Windows.Threading.DispatcherTimer();

        #endregion

        #region Content Offset Moving
        /// <summary>
        /// Created lazily by StartMovingContentOffset. Each tick stops it, and the tick handler
        /// restarts it only while panning should go on.
        /// </summary>
        private DispatcherTimer _movingContentOffsetTimmer;
        /// <summary>
        /// Set true at the start of each panning step and cleared when any axis moves; a cleared
        /// flag schedules another tick.
        /// </summary>
        private bool _isMovingContentOffsetDone = false;
        /// <summary>
        /// Upper clamp for edge-scroll speed in content units per step, and also the timer interval
        /// in milliseconds (20 ms).
        /// </summary>
        private const double _MAX_SPEED = 20;
        /// <summary>
        /// Lower clamp for edge-scroll speed; the fit routines also use it as a margin of 10 screen
        /// units.
        /// </summary>
        private const double _MIN_SPEED = 10;
        /// <summary>
        /// Distance past the viewport edge at which edge scrolling reaches full speed: 40 units
        /// beyond the edge gives 40/40*20 = 20.
        /// </summary>
        private const double _BASE_RANGE = 40;
        #endregion

        #region Constructor

        /// <summary>
        /// Builds the XAML tree, gives the canvas a reference to the zoom-and-pan control, then
        /// hooks the item views' routed events.
        /// </summary>
        public FlowViewCanvasUC()
        {
            InitializeComponent();
            this.MainContentCanvas.ZoomAndPanOwner = this.zoomAndPanControl;
            ListenToItemViews();
        }

        /// <summary>
        /// The canvas' item views raise their own mouse, context-menu and layout events, which
        /// bubble up through the canvas; each is handed to the canvas' handler of its kind.
        /// </summary>
        private void ListenToItemViews()
        {
            Type[] itemViews = { typeof(ChannelView.FVChannel), typeof(ChannelView.FVCamera), typeof(ChannelView.FVControlGroup),
                typeof(ChannelView.FVGatingGroup), typeof(ChannelView.FVMixerBlockView), typeof(ChannelView.FVRoutingGroup),
                typeof(ChannelView.FVRoutingGroupMemberChannel), typeof(ColoredBox.View.FVColoredBox) };
            foreach (Type itemView in itemViews)
            {
                // Forces each type's static constructor to run, so routed events registered in
                // static fields exist before GetRoutedEvents is read. Without this, a type not yet
                // touched would contribute no events and get no handlers.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(itemView.TypeHandle);
            }
            // Only events owned by the listed types are kept; the handler is picked from the event
            // name's suffix.
            foreach (RoutedEvent routedEvent in System.Windows.EventManager.GetRoutedEvents().Where(r => itemViews.Contains(r.OwnerType)))
            {
                // An event whose name matches none of the three suffixes gets no handler.
                if (routedEvent.Name.EndsWith("_MouseEvent"))
                    this.MainContentCanvas.AddHandler(routedEvent, new FVRoutedEventHandler(this.MainContentCanvas_ChildMouseEvent));
                else if (routedEvent.Name.EndsWith("_ContextMenuClickedEvent"))
                    this.MainContentCanvas.AddHandler(routedEvent, new FVRoutedEventHandler(this.MainContentCanvas_ContextMenuEvent));
                else if (routedEvent.Name.EndsWith("_LayoutChanged") || routedEvent.Name.EndsWith("_SizeChanged"))
                    this.MainContentCanvas.AddHandler(routedEvent, new RoutedEventHandler(this.MainContentCanvas_SizeChangeEvent));
            }
        }

        /// <summary>
        /// Undoes the subscriptions made in UserControl_DataContextChanged, detaches the canvas
        /// from the session and zoom control, and disposes the canvas and any disposable view
        /// model.
        /// </summary>
        public void Dispose()
        {
            // With no running application (for example during shutdown), nothing is detached.
            if (Application.Current is null) return;
            this.MainContentCanvas.ConfigSession = null;
            this._configSession.CurrentContentScaleChanged -=
                this.FlowViewCanvas_CurrentContentScaleChanged;
            this._configSession.CurrentOpacityLevelChanged -=
                this.FlowViewCanvas_CurrentOpacityLevelChanged;
            this.ViewModel.FlowManager_LoadingPage -= this.FlowManager_LoadingPage;
            this.ViewModel.FlowManager_FitToPageOnStart -= this.FitToPageOnStart_Executed;
            this.ViewModel.FlowManager_UpdateGUI -= this.FlowManager_UpdateGUIRequest;
            this.ViewModel.FlowManager_FitToPageByContextMenu -= this.FlowManager_FitToPage;
            this.ViewModel.FlowManager_ShowPropertiesByContextMenu -= this.FlowManager_ShowProperties;
            this._eventManager = null;
            this.MainContentCanvas.ZoomAndPanOwner = null;
            this.MainContentCanvas.Dispose();
            (this.DataContext as IDisposable)?.Dispose();
        }

        #endregion

        #region Event Handling Methods
        /// <summary>
        /// Forwards a child's mouse event only when its EventType is a CanvasChildEventType; any
        /// other payload is dropped.
        /// </summary>
        [Obsolete("this one should be removed, all event will be passed to eventManager")]
        private void MainContentCanvas_ChildMouseEvent(object sender, FVRoutedEventArgs e)
        {
            if (!(e.EventType is CanvasChildEventType tType)) return;
            this._eventManager?.CanvasChild_MouseEventHandler(sender, e);
        }

        /// <summary>
        /// Item context-menu clicks go straight to the event manager.
        /// </summary>
        private void MainContentCanvas_ContextMenuEvent(object sender, FVRoutedEventArgs e)
        {
            this._eventManager?.CanvasChild_ContextMenuEventHandler(sender, e);
        }

        /// <summary>
        /// Wires the view model. ConfigSession and the event subscriptions are set first, then the
        /// EventManager is created, and InitData runs last, so events raised during loading already
        /// reach this control.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A DataContext that is not a FlowViewCanvasVM is only logged; the session and event
            // manager stay as they were.
            if(this.ViewModel is null)
            {
                _logger.Error($"ViewModel is null");
                return;
            }
            _configSession = ViewModel.ConfigSession;
            this.MainContentCanvas.ConfigSession = _configSession;
            _configSession.CurrentContentScaleChanged += FlowViewCanvas_CurrentContentScaleChanged;
            _configSession.CurrentOpacityLevelChanged += FlowViewCanvas_CurrentOpacityLevelChanged;
            ViewModel.FlowManager_LoadingPage += FlowManager_LoadingPage;
            this.ViewModel.FlowManager_FitToPageOnStart += FitToPageOnStart_Executed;
            this.ViewModel.FlowManager_UpdateGUI += this.FlowManager_UpdateGUIRequest;
            this.ViewModel.FlowManager_FitToPageByContextMenu += this.FlowManager_FitToPage;
            this.ViewModel.FlowManager_ShowPropertiesByContextMenu += this.FlowManager_ShowProperties;
            this.ViewModel.FlowManager_SnapsViewPortToTargetItem += this.FlowManager_SnapViewPortToTargetItem;

            _eventManager = new EventManager(this);
            // Sets the static DraggingHelper flag, which is shared by every instance, to show the
            // grid.
            this.ShowGridStateChanged(true);
            this.ViewModel.InitData();
        }

        /// <summary>
        /// Draws the background for the session's grid setting and fits the content. Any exception
        /// is swallowed, including one from a missing session when no view model has been set.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.MainContentCanvas.LoadBackGround(this._configSession.IsShowingGrid);
                this.FitToPageOnStart_Executed(null, null);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// args[0] must be a LoadingTypeProperties; any other value makes the cast throw. A new
        /// page is also fitted to the viewport.
        /// </summary>
        private void FlowManager_LoadingPage(object sender, object[] args)
        {
            this.MainContentCanvas.FirstLoadingPage((LoadingTypeProperties) args[0]);
            if ((LoadingTypeProperties) args[0] == LoadingTypeProperties.NEW_PAGE) this.FitToPageOnStart_Executed(null, null);
        }

        /// <summary>
        /// Re-indexes the canvas' quad tree for the request kind. Route changes and edit-line mode
        /// both re-index routes only, channel adds and deletes re-index channels, and position
        /// updates rebuild the whole tree. Other kinds and empty args skip re-indexing. Visuals are
        /// refreshed in every case.
        /// </summary>
        private void FlowManager_UpdateGUIRequest(object sender, params object[] args)
        {
            if (args.Length > 0)
                switch (args[0])
                {
                    case RequestType.Route:
                        {
                            this.MainContentCanvas.ReIndexQuadTreeRoute();
                            break;
                        }
                    case RequestType.ChannelAddOrDelete:
                        {
                            this.MainContentCanvas.ReIndexQuadTreeChannel();
                            break;
                        }
                    case RequestType.UpdatePosition:
                        {
                            this.MainContentCanvas.ReIndexQuadTree();
                            break;
                        }
                    case RequestType.EditedLineModeOnOrOff:
                        {
                            this.MainContentCanvas.ReIndexQuadTreeRoute();
                            break;
                        }
                }

            this.MainContentCanvas.UpdateVisualsForViewport();
        }

        private void FlowManager_FitToPage(object sender, params object[] args)
        {
            this.FitContentsToPage();
        }

        private void FlowManager_ShowProperties(object sender, params object[] args)
        {
            this._eventManager?.ShowPropertyFromContextMenu();
        }

        /// <summary>
        /// args[0] must be a Rect in content coordinates; the viewport is scrolled just enough to
        /// show it.
        /// </summary>
        private void FlowManager_SnapViewPortToTargetItem(object sender, params object[] args)
        {
            this.MoveViewPortTo((Rect) args[0]);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Zooms so all content fits with a margin. ContentScale times the smaller of the width and
        /// height ratios is the scale at which the rect just fits. The margin is 10 divided by that
        /// scale, so it is 10 screen units at the fitted zoom. Example: rect (100,200,400,300),
        /// viewport 800x600 at scale 1 gives fitScale 2, margin 5, and target (95,195,410,310).
        /// </summary>
        public void FitContentsToPage()
        {
            var fullFitRect = this.ViewModel.Manager.GetCurrentContentBoundarySizeRect(false);
            if (!fullFitRect.IsEmpty)
            {
                var fitByWidthScale = (this.zoomAndPanControl.ContentViewportWidth) / fullFitRect.Width;
                var fitByHeightScale = (this.zoomAndPanControl.ContentViewportHeight) / fullFitRect.Height;
                var fitScale = this.zoomAndPanControl.ContentScale * Math.Min(fitByWidthScale, fitByHeightScale);
                // A zero fit scale (zero-size viewport) would make the margin infinite, so nothing
                // is zoomed.
                if (fitScale == 0) return;
                var marginOffset = (_MIN_SPEED) / fitScale;
                // Left and top are clamped at 0. Example: with left 2 and margin 5, newLeft is 0
                // and the width becomes 2-0+400+5 = 407, so the right margin is kept.
                var newLeft = Math.Max(fullFitRect.Left - marginOffset, 0);
                var newTop = Math.Max(fullFitRect.Top - marginOffset, 0);
                // Width and height are capped at the main content size, so the target never
                // exceeds the content area.
                var newWidth = Math.Abs(Math.Min(
                    fullFitRect.Left
                    -
                    newLeft +
                    fullFitRect.Width + marginOffset, FlowStyle.MAIN_CONTENT_SIZE));
                var newHeight = Math.Abs(Math.Min(
                    fullFitRect.Top
                    -
                    newTop +
                    fullFitRect.Height + marginOffset, FlowStyle.MAIN_CONTENT_SIZE));
                var fullFitMarginRect = new Rect(newLeft, newTop, newWidth, newHeight);
                this.zoomAndPanControl.ZoomTo(fullFitMarginRect);
                var fitByWidthScale2 = (this.zoomAndPanControl.ContentViewportWidth) / fullFitMarginRect.Width;
                var fitByHeightScale2 = (this.zoomAndPanControl.ContentViewportHeight) / fullFitMarginRect.Height;
                // If even the margin rect needs a scale below 0.1, the view is pinned to the
                // top-left corner.
                if ((this.zoomAndPanControl.ContentScale*
                     Math.Min(fitByWidthScale2, fitByHeightScale2)) < 0.1)
                {
                    this.zoomAndPanControl.ContentOffsetX = 0;
                    this.zoomAndPanControl.ContentOffsetY = 0;
                }
            }

            // Lets the event manager react to the new scale; FitContentsToSelection does not make
            // this call.
            this._eventManager?.ZoomAndPanControl_ContentScaleChanged();
        }
        /// <summary>
        /// The same fit as FitContentsToPage, with true passed to the boundary query. It also never
        /// zooms in beyond 100% and centers the content rect in the viewport.
        /// </summary>
        private void FitToPageOnStart_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this._logger.Debug($"[FlowUC] FitToPageOnStart_Executed");
            var fullFitRect = this.ViewModel.Manager.GetCurrentContentBoundarySizeRect(true);
            if (!fullFitRect.IsEmpty)
            {
                var fitByWidthScale = (this.zoomAndPanControl.ContentViewportWidth) / fullFitRect.Width;
                var fitByHeightScale = (this.zoomAndPanControl.ContentViewportHeight) / fullFitRect.Height;
                var fitScale = this.zoomAndPanControl.ContentScale * Math.Min(fitByWidthScale, fitByHeightScale);
                if (fitScale == 0) return;
                var marginOffset = (_MIN_SPEED) / fitScale;
                var newLeft = Math.Max(fullFitRect.Left - marginOffset, 0);
                var newTop = Math.Max(fullFitRect.Top - marginOffset, 0);
                var newWidth = Math.Abs(Math.Min(
                    fullFitRect.Left
                    -
                    newLeft +
                    fullFitRect.Width + marginOffset, FlowStyle.MAIN_CONTENT_SIZE));
                var newHeight = Math.Abs(Math.Min(
                    fullFitRect.Top
                    -
                    newTop +
                    fullFitRect.Height + marginOffset, FlowStyle.MAIN_CONTENT_SIZE));
                var fullFitMarginRect = new Rect(newLeft, newTop, newWidth, newHeight);
                this.zoomAndPanControl.ZoomTo(fullFitMarginRect);
                var fitByWidthScale2 = (this.zoomAndPanControl.ContentViewportWidth) / fullFitMarginRect.Width;
                var fitByHeightScale2 = (this.zoomAndPanControl.ContentViewportHeight) / fullFitMarginRect.Height;
                // A fit scale above 1 would magnify small content, so the zoom is reset to 1
                // instead.
                if ((this.zoomAndPanControl.ContentScale*
                     Math.Min(fitByWidthScale2, fitByHeightScale2)) > 1)
                    this.ZoomToOneHundredPercentOnStart();

                // Centers the content using the viewport size after zooming. Example: left 100,
                // width 400, viewport 800 gives offset 100-(800-400)/2 = -100, leaving 200 units
                // on each side.
                this.zoomAndPanControl.ContentOffsetX =
                    fullFitRect.Left - (this.zoomAndPanControl.ContentViewportWidth - fullFitRect.Width) / 2;
                this.zoomAndPanControl.ContentOffsetY =
                    fullFitRect.Top - (this.zoomAndPanControl.ContentViewportHeight - fullFitRect.Height) / 2;
            }
            else
            {
                // With no content, the view shows the middle of the main content area at 100%.
                this.zoomAndPanControl.ContentScale = 1;
                this.zoomAndPanControl.ContentOffsetX =
                    (FlowStyle.MAIN_CONTENT_SIZE - this.zoomAndPanControl.ContentViewportWidth) / 2; 
                this.zoomAndPanControl.ContentOffsetY =
                    (FlowStyle.MAIN_CONTENT_SIZE - this.zoomAndPanControl.ContentViewportHeight) / 2;
            }
        }

        /// <summary>
        /// The fit-to-page calculation applied to the selected items' bounding rect. It does
        /// nothing for an empty selection and sends no scale notification to the event manager.
        /// </summary>
        public void FitContentsToSelection()
        {
            var fullFitRect = this.ViewModel.Manager.GetCurrentlySelectedContentSizeRect();
            if (!fullFitRect.IsEmpty)
            {
                var fitByWidthScale = (this.zoomAndPanControl.ContentViewportWidth) / fullFitRect.Width;
                var fitByHeightScale = (this.zoomAndPanControl.ContentViewportHeight) / fullFitRect.Height;
                var fitScale = this.zoomAndPanControl.ContentScale * Math.Min(fitByWidthScale, fitByHeightScale);
                if (fitScale == 0) return;
                var marginOffset = (_MIN_SPEED) / fitScale;
                var newLeft = Math.Max(fullFitRect.Left - marginOffset, 0);
                var newTop = Math.Max(fullFitRect.Top - marginOffset, 0);
                var newWidth = Math.Abs(Math.Min(
                    fullFitRect.Left
                    -
                    newLeft +
                    fullFitRect.Width + marginOffset, FlowStyle.MAIN_CONTENT_SIZE));
                var newHeight = Math.Abs(Math.Min(
                    fullFitRect.Top
                    -
                    newTop +
                    fullFitRect.Height + marginOffset, FlowStyle.MAIN_CONTENT_SIZE));
                var fullFitMarginRect = new Rect(newLeft, newTop, newWidth, newHeight);
                this.zoomAndPanControl.ZoomTo(fullFitMarginRect);
                var fitByWidthScale2 = (this.zoomAndPanControl.ContentViewportWidth) / fullFitMarginRect.Width;
                var fitByHeightScale2 = (this.zoomAndPanControl.ContentViewportHeight) / fullFitMarginRect.Height;
                if ((this.zoomAndPanControl.ContentScale*
                     Math.Min(fitByWidthScale2, fitByHeightScale2)) < 0.1)
                {
                    this.zoomAndPanControl.ContentOffsetX = 0;
                    this.zoomAndPanControl.ContentOffsetY = 0;
                }
            }
        }

        /// <summary>
        /// Writes a static flag, so the setting applies to every canvas instance.
        /// </summary>
        public void ShowGridStateChanged(bool isShowingGrid)
        {
            DraggingHelper.IsShowingGrid = isShowingGrid;
        }

        #endregion

        #region Private Methods

        private void ZoomToOneHundredPercentOnStart()
        {
            this.zoomAndPanControl.ZoomTo(1);
        }

        /// <summary>
        /// Handles a scale change from the config session by zooming about the viewport center.
        /// Example: offset (0,0) and viewport 800x600 zoom about (400,300). When the control
        /// already has that scale, nothing happens, so writing the control's own scale back to the
        /// session does not zoom again.
        /// </summary>
        private void FlowViewCanvas_CurrentContentScaleChanged(double value)
        {
            if (this.zoomAndPanControl.ContentScale != value)
            {
                var originOffsetX = this.zoomAndPanControl.ContentOffsetX;
                var originOffsetY = this.zoomAndPanControl.ContentOffsetY;
                var originOffBoound = this.zoomAndPanControl.ContentViewportWidth;
                var originOffHeiBound = this.zoomAndPanControl.ContentViewportHeight;
                this.zoomAndPanControl.ZoomAboutPoint(value, new Point(originOffsetX + originOffBoound / 2,
                    originOffsetY + originOffHeiBound / 2));
                this._eventManager?.ZoomAndPanControl_ContentScaleChanged();
            }
        }

        /// <summary>
        /// Steps the zoom by 0.1 per wheel notch direction about the pointer's canvas position,
        /// then copies the result to the session so bound controls follow. Input without a
        /// MouseWheelEventArgs first is ignored.
        /// </summary>
        internal void ZoomWithMouseWheel(params object[] objects)
        {
            if (objects.Length <= 0) return;
            if (!(objects[0] is MouseWheelEventArgs e)) return;
            var viewPortPoint = e.GetPosition(this.MainContentCanvas);
            if (e.Delta < 0)
                this.zoomAndPanControl.ZoomAboutPoint(this.zoomAndPanControl.ContentScale - 0.1, viewPortPoint);
            else if (e.Delta > 0)
                this.zoomAndPanControl.ZoomAboutPoint(this.zoomAndPanControl.ContentScale + 0.1, viewPortPoint);
            this._configSession.CurrentContentScale = this.zoomAndPanControl.ContentScale;
        }

        /// <summary>
        /// Scrolls the minimum amount to bring bound into view on each axis. Example: offset X 0,
        /// viewport width 800, bound 900 to 1000 gives offset 200. When a bound is wider than the
        /// viewport and lies to the right, its right edge is aligned and its left stays hidden.
        /// </summary>
        private void MoveViewPortTo(Rect bound)
        {
            if (this.zoomAndPanControl.ContentOffsetX > bound.Left)
                this.zoomAndPanControl.ContentOffsetX = bound.Left;
            else if (this.zoomAndPanControl.ContentOffsetX + this.zoomAndPanControl.ContentViewportWidth <
                     bound.Right)
                this.zoomAndPanControl.ContentOffsetX +=
                    bound.Right - (this.zoomAndPanControl.ContentOffsetX +
                                   this.zoomAndPanControl.ContentViewportWidth);

            if (this.zoomAndPanControl.ContentOffsetY > bound.Top)
                this.zoomAndPanControl.ContentOffsetY = bound.Top;
            else if (this.zoomAndPanControl.ContentOffsetY + this.zoomAndPanControl.ContentViewportHeight <
                     bound.Bottom)
                this.zoomAndPanControl.ContentOffsetY +=
                    bound.Bottom - (this.zoomAndPanControl.ContentOffsetY +
                                    this.zoomAndPanControl.ContentViewportHeight);
        }

        private void FlowViewCanvas_CurrentOpacityLevelChanged()
        {
            this.ViewModel.Manager.RefreshHighlighting();
        }

        #endregion

        #region Propeties

        /// <summary>
        /// Null whenever the DataContext is not a FlowViewCanvasVM.
        /// </summary>
        public FlowViewCanvasVM ViewModel => this.DataContext as FlowViewCanvasVM;


        #endregion

        /// <summary>
        /// Starts the one-second delay after which dragging near an edge scrolls without a pressed
        /// left button. Exceptions from the event manager or timer are swallowed.
        /// </summary>
        private void UserControl_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                _eventManager?.DragEnter(sender, e);
                this._availableToShiftView = false;
                dispatcherTimer.Interval = TimeSpan.FromMilliseconds(1000);
                dispatcherTimer.Tick += DispatcherTimer_dragIn;
                dispatcherTimer.Start();
            }
            catch
            {
                // ignored
            }
        }

        private void DispatcherTimer_dragIn(object sender, EventArgs e)
        {
            this._availableToShiftView = true;
            dispatcherTimer.Stop();
        }

        private void UserControl_DragLeave(object sender, DragEventArgs e)
        {
            _eventManager?.DragLeave(sender, e);
            this._availableToShiftView = false;
        }

        /// <summary>
        /// Exceptions during drag-over handling are swallowed so the drag operation continues.
        /// </summary>
        private void UserControl_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                _eventManager?.DragOver(sender, e);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Exceptions raised while handling a drop are swallowed.
        /// </summary>
        private void UserControl_Drop(object sender, DragEventArgs e)
        {
            try
            {
                _eventManager?.Drop(sender, e);
            }
            catch (Exception)
            {
            }
        }

        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ViewModel.Manager.MouseEntersFlowViewCanvas();
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            this.ViewModel?.Manager.MouseLeavesFlowViewCanvas();
        }

        #region Scrolling the view
        public void TurnOffDirectionalPad()
        {
            this._eventManager?.ZoomAndPanControl_ContentScaleChanged();
        }
        /// <summary>
        /// Does nothing without a running application. Otherwise the timer is created once on this
        /// control's dispatcher with a 20 ms interval, then started.
        /// </summary>
        private void StartMovingContentOffset()
        {
            if (Application.Current is null) return;
            if (this._movingContentOffsetTimmer is null)
            {
                this._movingContentOffsetTimmer = new DispatcherTimer(TimeSpan.FromMilliseconds(_MAX_SPEED),
                    DispatcherPriority.Normal,
                    this.OnMovingContentOffset, this.Dispatcher);
            }

            this._movingContentOffsetTimmer.Start();
        }

        /// <summary>
        /// Stopping first makes each tick one step; the step methods restart the timer when another
        /// one is needed.
        /// </summary>
        private void OnMovingContentOffset(object sender, EventArgs e)
        {
            this._movingContentOffsetTimmer.Stop();
            // While the directional pad is shown, the tick is its next step around the pad's
            // current center; a pad closed since the last step stops the panning.
            if (this.ViewModel?.Manager?.IsTurnOnDirectionalPad == true)
            {
                this.EnsureMovingContentOffset_DirectionalPad(Mouse.GetPosition(this.MainContentCanvas), this.ViewModel.Manager.GetCurrentMiddleMousePoint());
                return;
            }
            this.EnsureMovingContentOffset(Mouse.GetPosition(this.MainContentCanvas));
        }

        /// <summary>
        /// Pans one step toward a point that lies inside the canvas but outside the viewport. It
        /// returns at once unless the left button is pressed, the drag delay has passed, or force
        /// is set. Speed is the distance past the edge divided by 40, times 20, clamped to 10..20,
        /// then divided by brakePower. Example: 10 units past the edge gives 5, clamped to 10; 60
        /// past gives 30, clamped to 20.
        /// </summary>
        internal void EnsureMovingContentOffset(Point curContentPoint, bool force = false, int brakePower = 1)
        {
            if ((Mouse.LeftButton != MouseButtonState.Pressed && !this._availableToShiftView) && !force) return;
            var movingSpeedX = _MAX_SPEED;
            var movingSpeedY = _MAX_SPEED;
            this._isMovingContentOffsetDone = true;
            // The visible part of the content, in content coordinates.
            Rect totalRect = new Rect(this.zoomAndPanControl.ContentOffsetX, this.zoomAndPanControl.ContentOffsetY,
                this.zoomAndPanControl.ContentViewportWidth, this.zoomAndPanControl.ContentViewportHeight);
            // The full canvas extent, starting at (0,0). Points outside it never pan.
            Rect backgroundRect = new Rect(new Size(this.MainContentCanvas.Width, this.MainContentCanvas.Height));
            if (backgroundRect.Contains(curContentPoint))
            {
                if (totalRect.Left > curContentPoint.X)
                {
                    movingSpeedX = (totalRect.Left - curContentPoint.X) / _BASE_RANGE * _MAX_SPEED;
                    movingSpeedX = Math.Max(Math.Min(movingSpeedX, _MAX_SPEED), _MIN_SPEED);
                    this.zoomAndPanControl.ContentOffsetX -= movingSpeedX / brakePower;
                    this._isMovingContentOffsetDone = false;
                }
                else if (totalRect.Right < curContentPoint.X)
                {
                    movingSpeedX = (curContentPoint.X - totalRect.Right) / _BASE_RANGE * _MAX_SPEED;
                    movingSpeedX = Math.Max(Math.Min(movingSpeedX, _MAX_SPEED), _MIN_SPEED);
                    this.zoomAndPanControl.ContentOffsetX += movingSpeedX / brakePower;
                    this._isMovingContentOffsetDone = false;
                }

                if (totalRect.Top > curContentPoint.Y)
                {
                    movingSpeedY = (totalRect.Top - curContentPoint.Y) / _BASE_RANGE * _MAX_SPEED;
                    movingSpeedY = Math.Max(Math.Min(movingSpeedY, _MAX_SPEED), _MIN_SPEED);
                    this.zoomAndPanControl.ContentOffsetY -= movingSpeedY / brakePower;
                    this._isMovingContentOffsetDone = false;
                }

                else if (totalRect.Bottom < curContentPoint.Y)
                {
                    movingSpeedY = (curContentPoint.Y - totalRect.Bottom) / _BASE_RANGE * _MAX_SPEED;
                    movingSpeedY = Math.Max(Math.Min(movingSpeedY, _MAX_SPEED), _MIN_SPEED);
                    this.zoomAndPanControl.ContentOffsetY += movingSpeedY / brakePower;
                    this._isMovingContentOffsetDone = false;
                }

                // Only a held left button keeps the timer going; during a drag each step needs a
                // new call.
                if (!this._isMovingContentOffsetDone && Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    this.StartMovingContentOffset();
                }
            }
        }

        /// <summary>
        /// Pans one step toward the pointer relative to the directional pad's center while the
        /// pointer is inside the viewport and over the canvas. The dead zone is 15*2/scale/2 =
        /// 15/scale, so 30 units at scale 0.5. Speed is (distance - 20)/80 clamped to 1..3.
        /// Example: 140 left of center gives 1.5. An axis only moves while the viewport stays more
        /// than 20 units inside the canvas edge.
        /// </summary>
        internal void EnsureMovingContentOffset_DirectionalPad(Point curContentPoint, Point middleMousePoint)
        {
            var movingSpeedX = _MAX_SPEED;
            var movingSpeedY = _MAX_SPEED;
            this._isMovingContentOffsetDone = true;
            Rect totalRect = new Rect(this.zoomAndPanControl.ContentOffsetX, this.zoomAndPanControl.ContentOffsetY,
                this.zoomAndPanControl.ContentViewportWidth, this.zoomAndPanControl.ContentViewportHeight);
            Rect backgroundRect = new Rect(new Size(this.MainContentCanvas.Width, this.MainContentCanvas.Height));
            if (totalRect.Contains(curContentPoint))
            {
                if (!this.MainContentCanvas.IsMouseOver)
                {
                    return;
                }

                double zoomedDeadZone = 15 * 2 / this.zoomAndPanControl.ContentScale / 2;
                if (middleMousePoint.X - curContentPoint.X > zoomedDeadZone) // to the left
                {
                    if (totalRect.Left > backgroundRect.Left + _MAX_SPEED)
                    {
                        movingSpeedX = (middleMousePoint.X - _MAX_SPEED - curContentPoint.X) / 80;
                        movingSpeedX = Math.Max(Math.Min(movingSpeedX, 3), 1);
                        this.zoomAndPanControl.ContentOffsetX -= movingSpeedX;
                        // Passes the step and its direction to the manager, then redraws the pad
                        // at its updated center.
                        this.ViewModel.Manager.UpdateMiddleMousePosition(new Point(), movingSpeedX,
                            MouseMovementManager.UpdateMiddleMouseTypes.Left);
                        this.ViewModel.Manager.RedrawDirectionalPad(this, this._eventManager.CurrentDirectionalPad());
                        this._isMovingContentOffsetDone = false;
                    }
                }
                else if (curContentPoint.X - middleMousePoint.X > zoomedDeadZone) // to the right
                {
                    if (totalRect.Right < backgroundRect.Right - _MAX_SPEED)
                    {
                        movingSpeedX = (curContentPoint.X - (middleMousePoint.X + _MAX_SPEED)) / 80;
                        movingSpeedX = Math.Max(Math.Min(movingSpeedX, 3), 1);
                        this.zoomAndPanControl.ContentOffsetX += movingSpeedX;
                        this.ViewModel.Manager.UpdateMiddleMousePosition(new Point(), movingSpeedX,
                            MouseMovementManager.UpdateMiddleMouseTypes.Right);
                        this.ViewModel.Manager.RedrawDirectionalPad(this, this._eventManager.CurrentDirectionalPad());
                        this._isMovingContentOffsetDone = false;
                    }
                }

                if (middleMousePoint.Y - curContentPoint.Y > zoomedDeadZone)
                {
                    if (totalRect.Top > backgroundRect.Top + _MAX_SPEED)
                    {
                        movingSpeedY = (middleMousePoint.Y - _MAX_SPEED - curContentPoint.Y) / 80;
                        movingSpeedY = Math.Max(Math.Min(movingSpeedY, 3), 1);
                        this.zoomAndPanControl.ContentOffsetY -= movingSpeedY;
                        this.ViewModel.Manager.UpdateMiddleMousePosition(new Point(), movingSpeedY,
                            MouseMovementManager.UpdateMiddleMouseTypes.Up);
                        this.ViewModel.Manager.RedrawDirectionalPad(this, this._eventManager.CurrentDirectionalPad());
                        this._isMovingContentOffsetDone = false;
                    }
                }
                else if (curContentPoint.Y - middleMousePoint.Y > zoomedDeadZone)
                {
                    if (totalRect.Bottom < backgroundRect.Bottom - _MAX_SPEED)
                    {
                        movingSpeedY = (curContentPoint.Y - (middleMousePoint.Y + _MAX_SPEED)) / 80;
                        movingSpeedY = Math.Max(Math.Min(movingSpeedY, 3), 1);
                        this.zoomAndPanControl.ContentOffsetY += movingSpeedY;
                        this.ViewModel.Manager.UpdateMiddleMousePosition(new Point(), movingSpeedY,
                            MouseMovementManager.UpdateMiddleMouseTypes.Down);
                        this.ViewModel.Manager.RedrawDirectionalPad(this, this._eventManager.CurrentDirectionalPad());
                        this._isMovingContentOffsetDone = false;
                    }
                }

                // Unlike edge scrolling, this continues without a pressed button until no axis
                // moves or the pad is turned off.
                if (!this._isMovingContentOffsetDone)
                {
                    this.StartMovingContentOffset();
                }
            }
        }
        #endregion

        /// <summary>
        /// Offset and scale changes on the zoom control are passed to the canvas so it can update
        /// what it shows.
        /// </summary>
        private void zoomAndPanControl_ContentOffsetXChanged(object sender, EventArgs e)
        {
            this.MainContentCanvas.ContentOffsetXChanged(sender, e);
        }

        private void zoomAndPanControl_ContentOffsetYChanged(object sender, EventArgs e)
        {
            this.MainContentCanvas.ContentOffsetYChanged(sender, e);
        }

        private void zoomAndPanControl_ContentScaleChanged(object sender, EventArgs e)
        {
            this.MainContentCanvas.ContentScaleChanged(sender, e);
            this._eventManager?.ZoomAndPanControl_ContentScaleChanged();
        }

        /// <summary>
        /// Expects exactly two arguments, a RoutedEventArgs and the anchor point. The offset moves
        /// opposite to the pointer's movement from the anchor, so content follows the mouse.
        /// Example: anchor (100,100), pointer (110,95) gives offset X -10 and Y +5.
        /// </summary>
        internal void DoPanning(params object[] objects)
        {
            if (!(objects.Length == 2 && objects[0] is RoutedEventArgs)) return;
            var panningPoint = new Point();
            if (objects[1] is Point point)
            {
                panningPoint = point;
                var tDiffPosition = Mouse.GetPosition(this.MainContentCanvas) - panningPoint;
                this.zoomAndPanControl.ContentOffsetX -= tDiffPosition.X;
                this.zoomAndPanControl.ContentOffsetY -= tDiffPosition.Y;
            }
        }

        /// <summary>
        /// Unpacks a nested payload: the event's OriginalSource is a RoutedEventArgs, whose
        /// OriginalSource is a List&lt;object&gt; whose first item is a SizeChangedEventArgs raised
        /// by a UIElement. Any mismatch or an empty list is ignored.
        /// </summary>
        private void MainContentCanvas_SizeChangeEvent(object sender, RoutedEventArgs e)
        {
            if (!(e.OriginalSource is RoutedEventArgs fe)) return;
            if (!(fe.OriginalSource is List<object> tActualSizeEventArgsList) ||
                tActualSizeEventArgsList.Count <= 0) return;
            if (!(tActualSizeEventArgsList.First() is SizeChangedEventArgs sizeEventArgs)) return;
            if (!(sizeEventArgs.OriginalSource is UIElement element)) return;
            this.ViewModel?.Manager.NodeSizeChanged(element, tActualSizeEventArgsList);
        }

        /// <summary>
        /// Button and move events on the zoom control turn off the drag edge-scroll allowance until
        /// the next drag enter delay ends.
        /// </summary>
        private void zoomAndPanControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._eventManager?.ZoomAndPanMouseLeftButtonDown(sender, e);
            this._availableToShiftView = false;
        }

        private void zoomAndPanControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this._eventManager?.ZoomAndPanMouseLeftButtonUp(sender, e);
            this._availableToShiftView = false;
        }

        private void zoomAndPanControl_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            this._eventManager?.ZoomAndPanMouseWheel(sender,e);
        }

        private void zoomAndPanControl_MouseMove(object sender, MouseEventArgs e)
        {
            this._eventManager?.ZoomAndPanMouseMove(sender, e);
            this._availableToShiftView = false;
        }

        private void zoomAndPanControl_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            this._eventManager?.ZoomAndPanMouseRightButtonUp(sender, e);
        }

        private void zoomAndPanControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._eventManager?.ZoomAndPanMouseRightButtonDown(sender, e);
        }

        /// <summary>
        /// Expanding the properties panel shows properties; collapsing it ends that display.
        /// </summary>
        private void PropertiesExpander_Expanded(object sender, RoutedEventArgs e)
        {
            this.ViewModel?.Manager?.ShowProperties(false);
        }

        private void PropertiesExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            this.ViewModel?.Manager?.EndShowingProperties();
            
        }

        private void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            this._eventManager?.UserControl_PreviewKeyUp(sender, e);
        }

        private void OnRequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            this._eventManager?.OnRequestBringIntoView(sender,e);
        }

        private void ZoomAndPanControl_OnMouseLeave(object sender, MouseEventArgs e)
        {
            this._eventManager?.ZoomAndPanOnMouseLeave(sender,e);
        }

        private void ZoomAndPanControl_OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            this._eventManager?.ZoomAndPanOnMouseDown(sender,e);
        }

        private void PropertiesExpander_Focused(object sender, RoutedEventArgs e)
        {
            this._eventManager?.PropertiesExpander_GotFocus(sender,e);
        }
    }
}
