using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MibeVel.ChannelViewModel;
using MibeVel.Container;
using MibeVel.Manager;
using MibeVel.ViewModel;

namespace MibeVel.View
{
    /// <summary>
    /// The TN flow view: the channels, groups, routes and annotations of its FlowUCVM on a
    /// zoomable CustomCanvas, with the property panels of the selection beside it. The view
    /// model's flow manager events (loading, re-layout, new group, fit to page) reach the canvas
    /// here.
    /// </summary>
    public partial class FlowUC : UserControl
    {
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
        private FlowLazyChannelVM _routingSource;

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
            mainCanvas.MouseLeftButtonDown += MainCanvas_MouseLeftButtonDown;
            mainCanvas.MouseLeftButtonUp += MainCanvas_MouseLeftButtonUp;
            DataContextChanged += FlowUC_DataContextChanged;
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
        /// The channels and groups whose bounds lie inside the view port.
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
        /// Closing the view (046 and 119 do, before they drop their view model): the view model
        /// is disposed with it and the canvas lets its items go.
        /// </summary>
        public void Dispose()
        {
            FlowUCVM viewModel = _viewModel;
            Unsubscribe();
            DataContext = null;
            if (viewModel != null)
            {
                viewModel.Dispose();
            }
            mainCanvas.Dispose();
            if (_currentCanvas == mainCanvas)
            {
                _currentCanvas = null;
            }
        }

        private void FlowUC_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Unsubscribe();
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
            _viewModel.FlowManager_FitToPageOnStart += ViewModel_FitToPageOnStart;
            UpdateViewport();
            _viewModel.InitData();
        }

        private void Unsubscribe()
        {
            if (_viewModel == null)
            {
                return;
            }
            _viewModel.FlowManager_LoadingPage -= ViewModel_LoadingPage;
            _viewModel.FlowManager_ReLayout -= ViewModel_ReLayout;
            _viewModel.FlowManager_ReLayoutAll -= ViewModel_ReLayoutAll;
            _viewModel.FlowManager_ReindexQuadTreeRoute -= ViewModel_ReindexQuadTreeRoute;
            _viewModel.FlowManager_UpdateVisualForViewPort -= ViewModel_UpdateVisualForViewPort;
            _viewModel.FlowManager_CreateGroup -= ViewModel_CreateGroup;
            _viewModel.FlowManager_FitToPageOnStart -= ViewModel_FitToPageOnStart;
            _viewModel = null;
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

        private void ViewModel_FitToPageOnStart(object sender, ExecutedRoutedEventArgs e)
        {
            zoomAndPanControl.ScaleToFit();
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
        /// A press on the canvas starts a selection rectangle; a press on a channel's connector
        /// (its bound beside its content) starts a route from it, with the channel selected.
        /// </summary>
        private void MainCanvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Point start = e.GetPosition(mainCanvas);
            _selectionStart = start;
            // The canvas' control takes the keyboard, so the Delete key reaches its binding.
            zoomAndPanControl.Focus();
            MouseHandling.Instance.DraggedConnector = Enumerations.ConnectorType.None;
            _routingSource = _viewModel == null ? null : mainCanvas.GetChannelGroupIntersecting(new Rect(start, new Size(1, 1))).LastOrDefault() as FlowLazyChannelVM;
            if (_routingSource == null)
            {
                return;
            }
            Rect content = _routingSource.ContentBound;
            if (content.Contains(start) || start.Y < content.Top || start.Y > content.Bottom)
            {
                _routingSource = null;
                return;
            }
            MouseHandling.Instance.DraggedConnector = start.X < content.Left ? Enumerations.ConnectorType.LeftConnector : Enumerations.ConnectorType.RightConnector;
            if (!_routingSource.IsSelected)
            {
                _viewModel.Manager.ApplySelectionArea(_routingSource.Bounds, mainCanvas);
            }
        }

        /// <summary>
        /// Releasing the button ends the selection rectangle: what it holds is selected. A click
        /// without a drag selects the channel or group under it and brings it to the front, or
        /// clears the selection on an empty place. After a press on a connector, the release over a
        /// channel or group routes the selection to it (or makes it a member).
        /// </summary>
        private void MainCanvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_selectionStart == null || _viewModel == null)
            {
                _selectionStart = null;
                return;
            }
            Point end = e.GetPosition(mainCanvas);
            Rect area = new Rect(_selectionStart.Value, end);
            _selectionStart = null;
            IFlowItemVM item = mainCanvas.GetChannelGroupIntersecting(new Rect(end, new Size(1, 1))).LastOrDefault();
            if (_routingSource != null)
            {
                if (item is FlowLazyChannelVM && item != _routingSource)
                {
                    _viewModel.Manager.ExecuteRoutingAndAddMemberByDragDrop((FlowLazyChannelVM)item, true);
                }
                _routingSource = null;
                MouseHandling.Instance.DraggedConnector = Enumerations.ConnectorType.None;
                return;
            }
            if (area.Width >= MouseHandling._dragThreshold || area.Height >= MouseHandling._dragThreshold)
            {
                _viewModel.Manager.ApplySelectionArea(area, mainCanvas);
                return;
            }
            if (item == null)
            {
                _viewModel.Manager.UnSelectAllItems();
                return;
            }
            _viewModel.Manager.ApplySelectionArea(item.Bounds, mainCanvas);
            if (item is FlowLazyChannelVM)
            {
                _viewModel.Manager.UpToFrontByClickSelect((FlowLazyChannelVM)item, mainCanvas);
            }
        }
    }
}
