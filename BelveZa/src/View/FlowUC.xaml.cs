using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.ViewModel;

namespace BelveZa.View
{
    /// <summary>
    /// The HDL flow view: the channels, groups, routes and annotations of its FlowUCVM on a
    /// zoomable CustomCanvas. The channel views hand their presses to dragMgr; the view model's
    /// flow manager events (loading, re-layout, new group) reach the canvas here.
    /// </summary>
    public partial class FlowUC : UserControl
    {
        /// <summary>
        /// The drag manager the channel views use: the shared instance, whose chosen channel they
        /// read back while dropping.
        /// </summary>
        public static CustomCanvasDragDropManager<SimpleViewModelBase> dragMgr;

        /// <summary>
        /// The canvas of the flow view last shown, which the flow manager's view-port queries read.
        /// </summary>
        private static CustomCanvas _currentCanvas;

        /// <summary>
        /// The view model's collections that the canvas shows, bound by the canvas property's name.
        /// </summary>
        private static readonly DependencyProperty[] _canvasColumns =
        {
            CustomCanvas.InputColumn_Property, CustomCanvas.OutputColumn_Property, CustomCanvas.InOutColumn_Property,
            CustomCanvas.GatingGroupColumn_Property, CustomCanvas.InputGroupColumn_Property,
            CustomCanvas.OutputGroupColumn_Property, CustomCanvas.InOutGroupColumn_Property,
            CustomCanvas.RouteChannel_Property, CustomCanvas.RouteGroupMember_Property, CustomCanvas.RefRoute_Property,
            CustomCanvas.RouteGroupGroup_Property, CustomCanvas.RouteGroupChannel_Property,
            CustomCanvas.AnnotationDetail_Property, CustomCanvas.AnnotationIcon_Property
        };

        private FlowUCVM _viewModel;
        private Point? _selectionStart;

        public FlowUC()
        {
            InitializeComponent();
            _currentCanvas = mainCanvas;
            mainCanvas.ZoomAndPanOwner = zoomAndPanControl;
            zoomAndPanControl.ContentOffsetXChanged += mainCanvas.ContentOffsetXChanged;
            zoomAndPanControl.ContentOffsetYChanged += mainCanvas.ContentOffsetYChanged;
            zoomAndPanControl.ContentScaleChanged += mainCanvas.ContentScaleChanged;
            zoomAndPanControl.ContentScaleChanged += (s, e) => UpdateViewport();
            zoomAndPanControl.SizeChanged += (s, e) => UpdateViewport();
            dragMgr = CustomCanvasDragDropManager<SimpleViewModelBase>.Instance;
            dragMgr.CustomCanvas = mainCanvas;
            dragMgr.FlowUC = this;
            mainCanvas.MouseLeftButtonDown += MainCanvas_MouseLeftButtonDown;
            mainCanvas.MouseLeftButtonUp += MainCanvas_MouseLeftButtonUp;
            DataContextChanged += FlowUC_DataContextChanged;
        }

        /// <summary>
        /// The flow's view model (null until a FlowUCVM is the data context).
        /// </summary>
        public FlowUCVM ViewModel
        {
            get { return DataContext as FlowUCVM; }
        }

        /// <summary>
        /// The channels and groups whose bounds meet the view port.
        /// </summary>
        public static IEnumerable<IFlowItemVM> GetItemsInsideViewPort(Rect viewPort)
        {
            if (_currentCanvas == null)
            {
                return new List<IFlowItemVM>();
            }
            return _currentCanvas.GetChannelGroupIntersecting(viewPort);
        }

        /// <summary>
        /// The channels and groups whose bounds contain the view port.
        /// </summary>
        public static IEnumerable<IFlowItemVM> GetItemsContentInViewPort(Rect viewPort)
        {
            if (_currentCanvas == null)
            {
                return new List<IFlowItemVM>();
            }
            return _currentCanvas.GetChannelGroupContainInBound(viewPort);
        }

        /// <summary>
        /// Ends a press or drag on the flow, as releasing the button does: the drop of a dragged
        /// channel hands on here.
        /// </summary>
        public void WindowHandleMouseLeftButtonUp(object sender, EventArgs e)
        {
            MouseHandling.Instance.CurrentMouseHandlingMode = MouseHandlingMode.None;
            MouseHandling.Instance.CurrentMouseHandlingMode2 = MouseHandlingMode.None;
            MouseCursorHandling.Instance.ResetMouseCuror();
        }

        private void FlowUC_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (_viewModel != null)
            {
                _viewModel.FlowManager_LoadingPage -= ViewModel_LoadingPage;
                _viewModel.FlowManager_ReLayout -= ViewModel_ReLayout;
                _viewModel.FlowManager_ReLayoutAll -= ViewModel_ReLayoutAll;
                _viewModel.FlowManager_ReindexQuadTreeRoute -= ViewModel_ReindexQuadTreeRoute;
                _viewModel.FlowManager_UpdateVisualForViewPort -= ViewModel_UpdateVisualForViewPort;
                _viewModel.FlowManager_CreateGroup -= ViewModel_CreateGroup;
                _viewModel.Channel_MouseLeftButtonDownEvt -= ViewModel_ItemMouseLeftButtonDown;
                _viewModel.Route_MouseLeftButtonDownEvt -= ViewModel_ItemMouseLeftButtonDown;
            }
            _viewModel = DataContext as FlowUCVM;
            if (_viewModel == null)
            {
                return;
            }
            foreach (DependencyProperty column in _canvasColumns)
            {
                mainCanvas.SetBinding(column, new Binding(column.Name));
            }
            _viewModel.FlowManager_LoadingPage += ViewModel_LoadingPage;
            _viewModel.FlowManager_ReLayout += ViewModel_ReLayout;
            _viewModel.FlowManager_ReLayoutAll += ViewModel_ReLayoutAll;
            _viewModel.FlowManager_ReindexQuadTreeRoute += ViewModel_ReindexQuadTreeRoute;
            _viewModel.FlowManager_UpdateVisualForViewPort += ViewModel_UpdateVisualForViewPort;
            _viewModel.FlowManager_CreateGroup += ViewModel_CreateGroup;
            _viewModel.Channel_MouseLeftButtonDownEvt += ViewModel_ItemMouseLeftButtonDown;
            _viewModel.Route_MouseLeftButtonDownEvt += ViewModel_ItemMouseLeftButtonDown;
            mainCanvas.LoadBackGround(_viewModel.IsShowGrid);
            UpdateViewport();
        }

        /// <summary>
        /// The view model's view port follows the control's size and scale.
        /// </summary>
        private void UpdateViewport()
        {
            if (_viewModel != null)
            {
                _viewModel.ContentViewportWidth = zoomAndPanControl.ContentViewportWidth;
                _viewModel.ContentViewportHeight = zoomAndPanControl.ContentViewportHeight;
            }
            mainCanvas.ScreenWidth = zoomAndPanControl.ContentViewportWidth;
            mainCanvas.ScreenHeight = zoomAndPanControl.ContentViewportHeight;
        }

        private void ViewModel_LoadingPage(object sender, params object[] args)
        {
            if (args != null && args.Length > 0 && args[0] is CustomCanvas.LoadingTypeProperties)
            {
                mainCanvas.FirstLoadingPage((CustomCanvas.LoadingTypeProperties)args[0]);
            }
        }

        private void ViewModel_ReLayout(object sender, params object[] args)
        {
            mainCanvas.ReIndexQuadTreeChannel();
            mainCanvas.UpdateVisualsForViewport();
        }

        private void ViewModel_ReLayoutAll(object sender, params object[] args)
        {
            mainCanvas.ReIndexQuadTree();
            mainCanvas.UpdateVisualsForViewport();
        }

        private void ViewModel_ReindexQuadTreeRoute(object sender, params object[] args)
        {
            mainCanvas.ReIndexQuadTreeRoute();
            mainCanvas.UpdateVisualsForViewport();
        }

        private void ViewModel_UpdateVisualForViewPort(object sender, params object[] args)
        {
            mainCanvas.UpdateVisualsForViewport();
        }

        /// <summary>
        /// The "add group" command names the channel the group starts from.
        /// </summary>
        private void ViewModel_CreateGroup(object sender, params object[] args)
        {
            FlowLazyChannelVM target = sender as FlowLazyChannelVM;
            if (target != null)
            {
                _viewModel.Manager.ExecuteAddGroupCommand(mainCanvas, target);
            }
        }

        /// <summary>
        /// A click on a channel, group, annotation or route selects it (with Ctrl, adds it to the
        /// selection) and brings it to the front.
        /// </summary>
        private void ViewModel_ItemMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            IFlowItemVM item = sender as IFlowItemVM;
            if (item == null)
            {
                return;
            }
            if ((Keyboard.Modifiers & ModifierKeys.Control) == 0)
            {
                _viewModel.Manager.UnSelectAllItems();
            }
            _viewModel.Manager.SelectItem(item);
            if (item is FlowLazyChannelVM)
            {
                _viewModel.Manager.UpToFrontByClickSelect((FlowLazyChannelVM)item, mainCanvas);
            }
        }

        /// <summary>
        /// A press on the canvas itself starts a selection rectangle.
        /// </summary>
        private void MainCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.OriginalSource == mainCanvas)
            {
                _selectionStart = e.GetPosition(mainCanvas);
            }
        }

        /// <summary>
        /// Releasing the button ends the selection rectangle: what it holds is selected (a click
        /// without a drag clears the selection).
        /// </summary>
        private void MainCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_selectionStart == null || _viewModel == null)
            {
                _selectionStart = null;
                return;
            }
            Rect area = new Rect(_selectionStart.Value, e.GetPosition(mainCanvas));
            _selectionStart = null;
            if (area.Width < MouseHandling._dragThreshold && area.Height < MouseHandling._dragThreshold)
            {
                _viewModel.Manager.UnSelectAllItems();
            }
            else
            {
                _viewModel.Manager.ApplySelectionArea(area, mainCanvas);
            }
        }
    }
}
