using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using BelveZa.Container;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.Manager.FVConfig;
using FlowView.Resources;
using FlowView.ViewModel;
using ZoomAndPan;

namespace FlowView.Container
{
    // customCanvas is a const panel which to display all nodes and routes (over 10000 items)
    // it works as LOD ( level of detail) help to increase performance of Canvas
    // only the items inside the view port are created, a quantum of items for each timer tick.
    // Written after BelveZa's CustomCanvas: its items are the flow manager's FlowLazyNode and
    // FlowRoute columns, which it reads from its FlowViewCanvasVM data context once loading is done,
    // and its scale is the config session's.
    public class CustomCanvas : Canvas
    {
        #region Private fields

        private QuadTree<IFlowItem> _quadTreeChannel; // to filter node (channel, group, mixer block, box, camera) inside view port
        private QuadTree<IFlowItem> _quadTreeRoute; // to filter route inside view port

        private readonly object _syncObject = new Object();
        private ZoomAndPanControl _zoomOwner;
        private Size _smallScrollIncrement = new Size(20, 20);
        private IList<Rect> _visibleRegions = new List<Rect>();
        private Rect _visible = Rect.Empty;
        private bool _updateDone = true;
        private DispatcherTimer _lazyUpdateTimer;
        private const int _CREATE_QUANTA = 100;
        private const int _MAX_CREATE_QUANTA = 1000;

        private VisualBrush _outerVisualBrush;

        // the visual this canvas added for each item, so a removed item's visual leaves the canvas
        // even after the item dropped it
        private readonly Dictionary<IFlowItem, UIElement> _shownVisuals = new Dictionary<IFlowItem, UIElement>();
        private readonly List<INotifyCollectionChanged> _channelColumns = new List<INotifyCollectionChanged>();
        private readonly List<INotifyCollectionChanged> _routeColumns = new List<INotifyCollectionChanged>();

        #endregion

        public CustomCanvas()
        {
            // The content is a square of MAIN_CONTENT_SIZE; the quad trees index that extent.
            Width = FlowStyle.MAIN_CONTENT_SIZE;
            Height = FlowStyle.MAIN_CONTENT_SIZE;
        }

        #region Properties

        public ZoomAndPanControl ZoomAndPanOwner
        {
            get { return _zoomOwner; }
            set { _zoomOwner = value; }
        }

        /// <summary>
        /// The view's config session; the first pass of the lazy loading reads its scale.
        /// </summary>
        public FlowConfigSession ConfigSession { get; set; }

        private FlowViewCanvasVM ViewModel => DataContext as FlowViewCanvasVM;

        #endregion

        #region Public Methods

        internal void LoadBackGround(bool showingGrid)
        {
            if (showingGrid)
            {
                // The brush is built once and reused whenever the grid is shown again.
                if (_outerVisualBrush == null)
                {
                    //draw grid lines at the side of flowitem (not cross the flowitem)
                    var outerVisual = new Polyline();
                    outerVisual.Stroke = Brushes.LightGray;
                    outerVisual.StrokeThickness = 0.1;
                    outerVisual.Points = new PointCollection() { new Point(0, 19.9), new Point(19.9, 19.9), new Point(19.9, 0) };

                    _outerVisualBrush = new VisualBrush();
                    _outerVisualBrush.Visual = outerVisual;
                    _outerVisualBrush.Viewport = new Rect(0, 0, 20, 20);
                    _outerVisualBrush.ViewportUnits = BrushMappingMode.Absolute;
                    _outerVisualBrush.TileMode = TileMode.Tile;
                }

                this.Background = _outerVisualBrush;
            }
            else
            {
                //only copy the flowitem -no grid lines behind
                this.Background = Brushes.White;
            }
        }

        internal void Dispose()
        {
            Unsubscribe(_channelColumns, ChannelGroupColumn_Changed);
            Unsubscribe(_routeColumns, Route_Changed);
            _zoomOwner = null;
            _quadTreeChannel = null;
            _quadTreeRoute = null;

            if (_lazyUpdateTimer != null)
            {
                _lazyUpdateTimer.Stop();
                _lazyUpdateTimer = null;
            }
        }

        /// <summary>
        /// Each child is placed at its Canvas Left and Top at its desired size, and the canvas
        /// keeps the size it was given whatever its children cover.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                if (child != null)
                {
                    double x = Canvas.GetLeft(child);
                    double y = Canvas.GetTop(child);

                    child.Arrange(new Rect(new Point(double.IsNaN(x) ? 0 : x, double.IsNaN(y) ? 0 : y), child.DesiredSize));
                }
            }

            return arrangeSize;
        }

        /// <summary>
        /// NEW_PAGE drops the indexes and the lazy timer; Done indexes every column of the view
        /// model and starts creating the visuals inside the view port. The columns' own events come
        /// before their columns are set, so they wait for Done.
        /// </summary>
        internal void FirstLoadingPage(LoadingTypeProperties loadingTypeDone)
        {
            if (loadingTypeDone == LoadingTypeProperties.NEW_PAGE)
            {
                _quadTreeChannel = null;
                _quadTreeRoute = null;

                if (_lazyUpdateTimer != null)
                {
                    _lazyUpdateTimer.Stop();
                    _lazyUpdateTimer = null;
                }

                return;
            }

            if (loadingTypeDone == LoadingTypeProperties.Done)
            {
                ReIndexQuadTree();

                if (_lazyUpdateTimer == null && Application.Current != null)
                {
                    // The DispatcherTimer constructor with a callback starts ticking at once; each
                    // tick stops it, builds one batch, and restarts it only while work is left.
                    _lazyUpdateTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(20), DispatcherPriority.Normal,
                        OnLazyUpdateVisuals, Dispatcher);
                }
                else
                {
                    UpdateVisualsForViewport();
                }
            }
        }

        //get the channel + group boundary contain in bounds
        public IEnumerable<IFlowItem> GetChannelGroupIntersecting(Rect bounds)
        {
            if (_quadTreeChannel != null)
            {
                return _quadTreeChannel.GetNodesInside(bounds);
            }
            return new List<IFlowItem>();
        }

        //get route contain in bounds
        public IEnumerable<IFlowItem> GetRouteIntersecting(Rect bounds)
        {
            if (_quadTreeRoute != null)
            {
                return _quadTreeRoute.GetNodesInside(bounds);
            }
            return new List<IFlowItem>();
        }

        //get route lying wholly in bounds
        public IEnumerable<IFlowItem> GetRouteContainInBound(Rect bounds)
        {
            if (_quadTreeRoute != null)
            {
                return _quadTreeRoute.GetNodesContain(bounds);
            }
            return new List<IFlowItem>();
        }

        public IEnumerable<IFlowItem> GetChannelGroupInVisibleViewPort()
        {
            if (_quadTreeChannel != null && _zoomOwner != null)
            {
                return _quadTreeChannel.GetNodesInside(GetVisibleRectWithoutSmallScrollIncrement());
            }
            return new List<IFlowItem>();
        }

        /// <summary>
        /// The given items that are channels or groups showing in the view port, in their order.
        /// </summary>
        public IEnumerable<IFlowItem> GetChannelGroupInVisibleViewPort(IEnumerable<IFlowItem> items)
        {
            var visible = new HashSet<IFlowItem>(GetChannelGroupInVisibleViewPort());
            return items.Where(visible.Contains).ToList();
        }

        public void ReIndexQuadTree()
        {
            Rect extent = new Rect(0, 0, Width, Height);

            ReIndexChannel(extent);
            ReIndexRoute(extent);
        }

        public void ReIndexQuadTreeChannel()
        {
            ReIndexChannel(new Rect(0, 0, Width, Height));
        }

        public void ReIndexQuadTreeRoute()
        {
            ReIndexRoute(new Rect(0, 0, Width, Height));
        }

        internal void UpdateVisualsForViewport()
        {
            // Resetting _visible makes the next batch measure the viewport again; items already
            // created stay on the canvas.
            _visible = Rect.Empty;

            StartLazyUpdateVisuals();
        }

        #endregion

        #region Dynamic item loading interface

        public void ContentOffsetXChanged(object sender, EventArgs e)
        {
            UpdateVisualsForViewport();
        }

        public void ContentOffsetYChanged(object sender, EventArgs e)
        {
            UpdateVisualsForViewport();
        }

        public void ContentScaleChanged(object sender, EventArgs e)
        {
            UpdateVisualsForViewport();
        }

        #endregion

        #region Private Methods

        private void ReIndexChannel(Rect extent)
        {
            _quadTreeChannel = new QuadTree<IFlowItem>();
            _quadTreeChannel.Bounds = extent;

            Unsubscribe(_channelColumns, ChannelGroupColumn_Changed);

            var vm = ViewModel;
            if (vm == null)
            {
                return;
            }

            foreach (var column in new[] { vm.InputColumn, vm.OutputColumn, vm.InOutColumn, vm.MixerBlockColumn,
                vm.GatingGroupColumn, vm.GroupColumn, vm.ColoredBoxColumn, vm.CameraColumn })
            {
                if (column != null)
                {
                    AddIndexQuadTree(column, _quadTreeChannel);
                    column.CollectionChanged += ChannelGroupColumn_Changed;
                    _channelColumns.Add(column);
                }
            }
        }

        private void ReIndexRoute(Rect extent)
        {
            _quadTreeRoute = new QuadTree<IFlowItem>();
            _quadTreeRoute.Bounds = extent;

            Unsubscribe(_routeColumns, Route_Changed);

            var vm = ViewModel;
            if (vm == null)
            {
                return;
            }

            foreach (var column in new[] { vm.RouteChannelChannel, vm.RouteMembership, vm.RouteFromGroupColumn })
            {
                if (column != null)
                {
                    AddIndexQuadTree(column, _quadTreeRoute);
                    column.CollectionChanged += Route_Changed;
                    _routeColumns.Add(column);
                }
            }
        }

        private static void Unsubscribe(List<INotifyCollectionChanged> columns, NotifyCollectionChangedEventHandler handler)
        {
            foreach (var column in columns)
            {
                column.CollectionChanged -= handler;
            }
            columns.Clear();
        }

        /// <summary>
        /// An added item is indexed (and shown when it lies in the view port), a removed one leaves
        /// the index and the canvas; a Reset indexes the columns again.
        /// </summary>
        private void ChannelGroupColumn_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            ItemsChanged(e, _quadTreeChannel, ReIndexQuadTreeChannel);
        }

        private void Route_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            ItemsChanged(e, _quadTreeRoute, ReIndexQuadTreeRoute);
        }

        private void ItemsChanged(NotifyCollectionChangedEventArgs e, QuadTree<IFlowItem> quadTree, Action reIndex)
        {
            if (quadTree == null)
            {
                return;
            }

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddItems(e.NewItems, quadTree);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveItems(e.OldItems, quadTree);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    RemoveItems(e.OldItems, quadTree);
                    AddItems(e.NewItems, quadTree);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    reIndex();
                    UpdateVisualsForViewport();
                    break;
            }
        }

        private void AddItems(IList items, QuadTree<IFlowItem> quadTree)
        {
            var extent = _zoomOwner != null ? GetVisibleRect() : Rect.Empty;

            foreach (IFlowItem child in items)
            {
                // The item is inserted into the tree even when it gets no visual, so a later pan
                // can find it.
                quadTree.Insert(child, child.Bound);

                if (child.Visual != null || extent.IntersectsWith(child.Bound))
                {
                    EnsureVisual(child);
                }
            }
        }

        private void RemoveItems(IList items, QuadTree<IFlowItem> quadTree)
        {
            foreach (IFlowItem child in items)
            {
                // Removing from the tree before the visual means lazy batches cannot recreate a
                // visual for a removed item.
                quadTree.Remove(child);

                lock (_syncObject)
                {
                    if (_shownVisuals.TryGetValue(child, out UIElement visual))
                    {
                        Children.Remove(visual);
                        _shownVisuals.Remove(child);
                    }
                }
            }
        }

        private void AddIndexQuadTree(IEnumerable<IFlowItem> items, QuadTree<IFlowItem> quadtree)
        {
            if (items == null)
            {
                return;
            }

            foreach (IFlowItem child in items.ToList())
            {
                quadtree.Insert(child, child.Bound);
            }
        }

        private Rect GetVisibleRect()
        {
            // The region reaches back one viewport size past the origin and ends past the right or
            // bottom edge by one or two scroll increments.
            var left = -_zoomOwner.ContentViewportWidth;
            var top = -_zoomOwner.ContentViewportHeight;
            var right = _zoomOwner.ContentOffsetX + _zoomOwner.ContentViewportWidth + _smallScrollIncrement.Width;
            var bottom = _zoomOwner.ContentOffsetY + _zoomOwner.ContentViewportHeight + (2 * _smallScrollIncrement.Height);

            return new Rect(left, top, right - left, bottom - top);
        }

        private Rect GetVisibleRectWithoutSmallScrollIncrement()
        {
            var left = _zoomOwner.ContentOffsetX;
            var top = _zoomOwner.ContentOffsetY;
            var right = _zoomOwner.ContentOffsetX + _zoomOwner.ContentViewportWidth;
            var bottom = _zoomOwner.ContentOffsetY + _zoomOwner.ContentViewportHeight;
            return new Rect(left, top, right - left, bottom - top);
        }

        private void StartLazyUpdateVisuals()
        {
            if (Application.Current == null)
            {
                return;
            }

            // A null timer means the first load has not run or a new page or Dispose stopped it,
            // so viewport changes do nothing then.
            _lazyUpdateTimer?.Start();
        }

        private void OnLazyUpdateVisuals(object sender, EventArgs e)
        {
            _lazyUpdateTimer?.Stop();
            LazyUpdateVisuals();
        }

        private void LazyUpdateVisuals()
        {
            if (_zoomOwner == null || _quadTreeChannel == null || _quadTreeRoute == null)
            {
                return;
            }

            _updateDone = true;
            LazyCreateNodes(_CREATE_QUANTA);

            if (!_updateDone)
            {
                StartLazyUpdateVisuals();
            }
        }

        //"LazyCreateNodes" will add more items to its children <100 for each idle time loop.
        private void LazyCreateNodes(int quantum)
        {
            if (_visible.IsEmpty)
            {
                _visible = GetVisibleRect();

                // On the first pass the visible rect is at least the viewport at the session's
                // scale.
                double scale = ConfigSession?.CurrentContentScale ?? 1;
                if (scale > 0 && (_visible.Width < _zoomOwner.ActualWidth / scale || _visible.Height < _zoomOwner.ActualHeight / scale))
                {
                    _visible = new Rect(_visible.X, _visible.Y,
                        Math.Max(_visible.Width, _zoomOwner.ActualWidth / scale),
                        Math.Max(_visible.Height, _zoomOwner.ActualHeight / scale));
                }

                _visibleRegions.Add(_visible);
            }

            int i = 0;
            while (_visibleRegions.Count > 0 && i < quantum)
            {
                var region = _visibleRegions[0];
                _visibleRegions.RemoveAt(0);

                //for node
                foreach (var child in _quadTreeChannel.GetNodesInside(region))
                {
                    if (child.Visual == null)
                    {
                        EnsureVisualWhenMovingViewPort(child);
                        i++;
                    }

                    if (i >= quantum)
                    {
                        // hit the loop limit. Stop for now and continue next time.
                        _updateDone = false;
                        _visibleRegions.Add(_visible);
                        break;
                    }
                }

                //if all nodes loaded , start loading route - nodes were already in holder
                if (_updateDone)
                {
                    if (i == 0)
                    {
                        //after loading all nodes ( use quantum =100 ) -> start using quantum =1000 to load route
                        quantum = _MAX_CREATE_QUANTA;
                    }

                    foreach (var child in _quadTreeRoute.GetNodesInside(region))
                    {
                        if (child.Visual == null)
                        {
                            EnsureVisualWhenMovingViewPort(child);
                            i++;
                        }

                        if (i >= quantum)
                        {
                            _updateDone = false;
                            _visibleRegions.Add(_visible);
                            break;
                        }
                    }
                }
            }
        }

        private void EnsureVisualWhenMovingViewPort(IFlowItem child)
        {
            // Items that already have a visual are skipped, so re-walking a region does not add
            // any twice.
            if (child.Visual != null) { return; }

            EnsureVisual(child);
        }

        /// <summary>
        /// Creates the item's visual if it has none and puts it on the canvas at the item's place
        /// and depth; a visual the item made anew replaces the one shown before.
        /// </summary>
        private void EnsureVisual(IFlowItem child)
        {
            var visual = child.Visual ?? child.CreateVisual();
            if (visual == null) { return; }

            Canvas.SetLeft(visual, child.X);
            Canvas.SetTop(visual, child.Y);
            Canvas.SetZIndex(visual, child.Depth);

            lock (_syncObject)
            {
                if (_shownVisuals.TryGetValue(child, out UIElement shown) && shown != visual)
                {
                    Children.Remove(shown);
                }
                _shownVisuals[child] = visual;

                if (!Children.Contains(visual))
                {
                    Children.Add(visual);
                }
            }
        }

        #endregion
    }
}
