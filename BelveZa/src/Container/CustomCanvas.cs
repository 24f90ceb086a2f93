/*
 * Shows a very large set of flow items (channels, routes, annotations) on a canvas, creating WPF
 * visuals only for items near the zoom-and-pan viewport and only a limited batch per dispatcher
 * timer tick. Fourteen IList dependency properties receive the item collections. Their change
 * callbacks subscribe to collection events and, together with FirstLoadingPage, shrink a list of
 * loading tokens; once only Done remains, three quad trees are built from all collections and the
 * timer is created. Each tick takes a region from a queue, asks the quad trees for items inside it
 * and creates the missing visuals, channels and annotations before routes, putting the region back
 * when a batch fills up. Viewport offset and scale changes clear the cached region and restart the
 * timer, while later collection adds and removes update the trees and the canvas children
 * directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using ZoomAndPan;
using BelveZa.ChannelViewModel;
using BelveZa.Manager;
using BelveZa.ObjectModel;
using BelveZa.PropertyUC.ViewModel;
using BelveZa.Resource;

namespace BelveZa.Container
{
    // customCanvas is a const panel which to display all Channel (over 10000 items)
    // it works as LOD  ( level of detail) help to increase performance of Canvas
    // only the items inside the view port are created, a quantum of items for each timer tick
    public class CustomCanvas : Canvas
    {
        #region Public enum

        /// <summary>
        /// Values act as tokens in _loadingTypeDoneList: the loading process adds them through
        /// FirstLoadingPage, and the arrival of a matching non-empty collection takes them out
        /// again; CheckForFirstInitLoad waits until only Done is left.
        /// </summary>
        public enum LoadingTypeProperties
        {
            /// <summary>
            /// ReSyncStart (0) never enters the token list; FirstLoadingPage treats it as a command
            /// that drops the quad trees and the timer, then returns.
            /// </summary>
            ReSyncStart = 0,
            /// <summary>
            /// Done (1) must be the single remaining entry for the first load to start; the members
            /// after it take the values 2 upward through implicit enum numbering.
            /// </summary>
            Done = 1,

            /// <summary>
            /// These seven tokens pair with the seven channel collections that ReIndexChannel puts
            /// into _quadTreeChannel.
            /// </summary>
            InputColumn,
            OutputColumn,
            InOutColumn,
            GatingGroupColumn,
            InputGroupColumn,
            OutputGroupColumn,
            InOutGroupColumn,

            /// <summary>
            /// These five tokens pair with the route collections that ReIndexRoute puts into
            /// _quadTreeRoute.
            /// </summary>
            RouteChannel,
            RouteGroupMember,
            RouteGroupChannel,
            RefRoute,
            RouteGroupGroup,
            
            /// <summary>
            /// These two tokens pair with the annotation collections that ReIndexAnnotation puts
            /// into _quadTreeAnnotation.
            /// </summary>
            AnnotationIcon,
            AnnotationDetail
        }

        #endregion


        #region Private fields

        /// <summary>
        /// Null until ReIndexQuadTree runs, and null again after ReSyncStart or Dispose; the query
        /// methods return empty lists while it is null, but the Add/Remove methods and
        /// LazyCreateNodes use it directly, so they need the trees to exist.
        /// </summary>
        private QuadTree<IFlowItemVM> _quadTreeChannel; // to filter channel inside view port
        /// <summary>
        /// Holds the items of all five route collections; LazyCreateNodes reads it only after a
        /// batch has no channel or annotation work left.
        /// </summary>
        private QuadTree<IFlowItemVM> _quadTreeRoute; // to filter route inside view port
        /// <summary>
        /// Holds the AnnotationIcon and AnnotationDetail items and is queried right after the
        /// channel tree in each lazy batch.
        /// </summary>
        private QuadTree<IFlowItemVM> _quadTreeAnnotation;

        public object SelectedItem;

        /// <summary>
        /// Lock object used by AddToChildren and RemoveFromChildren around every Children change
        /// made through them.
        /// </summary>
        private readonly object _syncObject = new Object();
        /// <summary>
        /// Source of ContentOffsetX/Y and ContentViewportWidth/Height; it must be set through
        /// ZoomAndPanOwner before GetVisibleRect or any viewport query runs.
        /// </summary>
        private ZoomAndPanControl _zoomOwner;
        /// <summary>
        /// Margin added to the lazily loaded region: its width is added once to the right edge and
        /// twice its height to the bottom edge, so 20 and 40 content units.
        /// </summary>
        private Size _smallScrollIncrement = new Size(20, 20);
        /// <summary>
        /// FIFO queue of regions still to load; LazyCreateNodes takes from the front and appends
        /// _visible again whenever a batch fills before a region is finished.
        /// </summary>
        private IList<Rect> _visibleRegions = new List<Rect>();
        /// <summary>
        /// Rect.Empty means the region must be recomputed from the viewport on the next batch;
        /// UpdateVisualsForViewport resets it on every pan or zoom.
        /// </summary>
        private Rect _visible = Rect.Empty;
        /// <summary>
        /// Starts at 1200 by 1000 and is rebuilt from the current screen size by the ScreenWidth
        /// and ScreenHeight setters.
        /// </summary>
        private Rect _firstDefaultVisible = new Rect(0, 0, 1200, 1000);
        /// <summary>
        /// Set to true at the start of each batch and cleared when any loop reaches the quantum;
        /// LazyUpdateVisuals restarts the timer only while it is false.
        /// </summary>
        private bool _updateDone = true;
        private double _screenWidth;
        private double _screenHeight;
        /// <summary>
        /// Created by CheckForFirstInitLoad; every tick stops it, and it runs again only when a
        /// batch left work or the viewport moved.
        /// </summary>
        private DispatcherTimer _lazyUpdateTimer;
        /// <summary>
        /// Number of new visuals a batch may create for channels and annotations before yielding to
        /// the dispatcher.
        /// </summary>
        private const int _CREATE_QUANTA = 100;
        /// <summary>
        /// Raised batch size used for routes when a batch created no channel or annotation visual.
        /// </summary>
        private const int _MAX_CREATE_QUANTA = 1000;

        /// <summary>
        /// Pending loading tokens; the first load fires only when this holds exactly one entry,
        /// Done.
        /// </summary>
        private SimpleListThreadSafe<LoadingTypeProperties> _loadingTypeDoneList = new SimpleListThreadSafe<LoadingTypeProperties>();

        /// <summary>
        /// True only until the first region is computed; that first region may be widened to the
        /// screen size.
        /// </summary>
        private bool _firstLoading = true;

        /// <summary>
        /// Started in the constructor and stopped and cleared when the first load begins.
        /// </summary>
        private System.Diagnostics.Stopwatch sw1 = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Replaced by a new running stopwatch when the first load begins and stopped and cleared
        /// when a lazy batch first finishes with nothing left.
        /// </summary>
        private System.Diagnostics.Stopwatch sw2 = new System.Diagnostics.Stopwatch();


        /// <summary>
        /// Grid brush built once by LoadBackGround and reused each time the grid is switched back
        /// on.
        /// </summary>
        private VisualBrush _outerVisualBrush;
        #endregion


        #region dependency properties

        /// <summary>
        /// Each list property registers a static change callback; the metadata default is a single
        /// empty List shared by all instances, and since that List raises no collection events, a
        /// bound collection must implement INotifyCollectionChanged for this canvas to follow its
        /// changes.
        /// </summary>
        public static readonly DependencyProperty InputColumn_Property =
            DependencyProperty.Register("InputColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
            new PropertyMetadata(new List<IFlowItemVM>(), InputColumn_PropertyChanged));

        public static readonly DependencyProperty OutputColumn_Property =
           DependencyProperty.Register("OutputColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
           new PropertyMetadata(new List<IFlowItemVM>(), OutputColumn_PropertyChanged));

        public static readonly DependencyProperty InOutColumn_Property =
          DependencyProperty.Register("InOutColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
          new PropertyMetadata(new List<IFlowItemVM>(), InOutColumn_PropertyChanged));

        public static readonly DependencyProperty GatingGroupColumn_Property =
         DependencyProperty.Register("GatingGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
         new PropertyMetadata(new List<IFlowItemVM>(), GatingGroupColumn_PropertyChanged));

        public static readonly DependencyProperty InputGroupColumn_Property =
            DependencyProperty.Register("InputGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
            new PropertyMetadata(new List<IFlowItemVM>(), InputGroupColumn_PropertyChanged));

        public static readonly DependencyProperty OutputGroupColumn_Property =
          DependencyProperty.Register("OutputGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
          new PropertyMetadata(new List<IFlowItemVM>(), OutputGroupColumn_PropertyChanged));

        public static readonly DependencyProperty InOutGroupColumn_Property =
          DependencyProperty.Register("InOutGroupColumn", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
          new PropertyMetadata(new List<IFlowItemVM>(), InOutGroupColumn_PropertyChanged));

        /// <summary>
        /// Route properties send collection events to Route_Changed instead of
        /// ChannelGroupColumn_Changed, so their items go to the route tree.
        /// </summary>
        public static readonly DependencyProperty RouteChannel_Property =
            DependencyProperty.Register("RouteChannel", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
            new PropertyMetadata(new List<IFlowItemVM>(), RouteChannel_PropertyChanged));

        public static readonly DependencyProperty RouteGroupMember_Property =
          DependencyProperty.Register("RouteGroupMember", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
          new PropertyMetadata(new List<IFlowItemVM>(), RouteGroupMember_PropertyChanged));

        public static readonly DependencyProperty RefRoute_Property =
         DependencyProperty.Register("RefRoute", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
         new PropertyMetadata(new List<IFlowItemVM>(), RefRoute_PropertyChanged));

        public static readonly DependencyProperty RouteGroupGroup_Property =
          DependencyProperty.Register("RouteGroupGroup", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
          new PropertyMetadata(new List<IFlowItemVM>(), RouteGroupGroup_PropertyChanged));

        public static readonly DependencyProperty RouteGroupChannel_Property =
          DependencyProperty.Register("RouteGroupChannel", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
          new PropertyMetadata(new List<IFlowItemVM>(), RouteGroupChannel_PropertyChanged));

 
        /// <summary>
        /// Annotation properties send collection events to Annotation_Changed and feed the
        /// annotation tree.
        /// </summary>
        public static readonly DependencyProperty AnnotationDetail_Property =
           DependencyProperty.Register("AnnotationDetail", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
           new PropertyMetadata(new List<IFlowItemVM>(), AnnotationDetail_PropertyChanged));

        public static readonly DependencyProperty AnnotationIcon_Property =
         DependencyProperty.Register("AnnotationIcon", typeof(IList<IFlowItemVM>), typeof(CustomCanvas),
         new PropertyMetadata(new List<IFlowItemVM>(), AnnotationIcon_PropertyChanged));

      
        #endregion


        public CustomCanvas()
        {
            // Measures from construction until CheckForFirstInitLoad stops it at the first load.
            sw1.Start();
        }


        #region Private Methods

        /// <summary>
        /// Sets the canvas background to a tiled grid brush when showingGrid is true, or to plain
        /// white otherwise.
        /// </summary>
        internal void LoadBackGround(bool showingGrid)
        {
            if(showingGrid)
            {
                // The brush and its polyline are built only on the first call that asks for the
                // grid; later calls reuse them.
                if (_outerVisualBrush == null)
                {
                    //draw grid lines at the side of flowitem (not cross the flowitem)
                    var outerVisual = new Polyline();
                    outerVisual.Stroke = FlowStyle.BRUSH_GRID;
                    outerVisual.StrokeThickness = 0.1;
                    // Three points trace only the bottom and right edges of a 20 by 20 cell, 0.1
                    // inside the cell edge, so adjacent tiles form one line between cells instead
                    // of two.
                    outerVisual.Points = new PointCollection() { new Point(0, 19.9), new Point(19.9, 19.9), new Point(19.9, 0) };

                    _outerVisualBrush = new VisualBrush();
                    _outerVisualBrush.Visual = outerVisual;
                    // Absolute units make each tile 20 by 20 content units whatever the canvas
                    // size; with Tile mode this repeats the cell edges every 20 units in both
                    // directions.
                    _outerVisualBrush.Viewport = new Rect(0, 0, 20, 20);
                    _outerVisualBrush.ViewportUnits = BrushMappingMode.Absolute;
                    _outerVisualBrush.TileMode = TileMode.Tile;
                }
                
                // Assigning the cached brush again on later calls switches the grid back on
                // without rebuilding it.
                this.Background = _outerVisualBrush;
            }
            else
            {
                //only copy the flowitem -no grid lines behind
                this.Background = Brushes.White;
            } 
        } 

      
        /// <summary>
        /// Drops the zoom owner, the three quad trees and the timer; afterwards the query methods
        /// return empty lists and StartLazyUpdateVisuals has no timer to start.
        /// </summary>
        internal void Dispose()   
        {
            // Nothing is cleared when Application.Current is null.
            if(Application.Current != null)
            {
                _zoomOwner = null; 
                
                _quadTreeChannel = null;
                _quadTreeRoute = null;
                _quadTreeAnnotation = null;

                if (_lazyUpdateTimer != null)
                {
                    // The timer is stopped before the reference is dropped, so no further tick
                    // calls into the cleared trees.
                    _lazyUpdateTimer.Stop();
                    _lazyUpdateTimer = null;
                }
            }
        }

        /// <summary>
        /// Places every child at its Canvas.Left/Top with its desired size and returns the offered
        /// size unchanged, so the canvas never grows to fit its children.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                if (child != null)
                {
                    // Visuals created by this class have Left and Top set before they are added,
                    // so these reads give the item's X and Y.
                    double x = Canvas.GetLeft(child);
                    double y = Canvas.GetTop(child);

                    // Uses DesiredSize from the previous measure pass; no measuring happens here.
                    child.Arrange(new Rect(new Point(x, y), child.DesiredSize));
                }
            }

            return arrangeSize;
        }

        /// <summary>
        /// Collects only the direct visual children of parent that are UserControls; the walk does
        /// not recurse into grandchildren.
        /// </summary>
        public static void EnumVisual(DependencyObject parent, List<UserControl> collection) 
        {
            // The child count is read again on each pass, so it reflects the visual tree as it is
            // during the loop.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i) as DependencyObject;

                if (child is UserControl)
                {
                    collection.Add((UserControl)child);
                }
            }
        }

        /// <summary>
        /// it is only union the channel and annotation bound - not include Route state
        /// </summary>
        public Rect GetCanvasBoundary()
        {
            var list = new List<UserControl>();
            // Only visuals currently on the canvas are considered, so items not yet created by
            // lazy loading do not count toward the boundary.
            EnumVisual(this, list);
            // Starts empty; Rect.Union with an empty rect yields the other rect, so the first
            // boundary found becomes the starting value, and no match at all returns Rect.Empty.
            Rect rect = Rect.Empty;
            foreach (var child in list)
            {
                if (child is UserControl)
                {
                    var vm = child.DataContext;

                    Rect r = Rect.Empty;
                    // Only these three view model types supply a boundary; any other DataContext
                    // leaves r empty and is skipped.
                    if (vm is FlowChannelVM)
                    {
                        r = (vm as FlowChannelVM).GetBoundary();
                    }
                    else if (vm is FlowCanvasAnnotationVM)
                    {
                        r = (vm as FlowCanvasAnnotationVM).GetBoundary();
                    }
                    else if (vm is FlowObjectAnnotationVM)
                    {
                        r = (vm as FlowObjectAnnotationVM).GetBoundary();
                    }

                    // Guards the union against empty boundaries from view models with no extent.
                    if (r != Rect.Empty)
                    {
                        rect.Union(r);
                    }
                }
            }
            return rect;
        }

        /// <summary>
        /// Screen size in pixels; besides rebuilding _firstDefaultVisible, LazyCreateNodes reads it
        /// on the first load to widen a too-small region.
        /// </summary>
        public double ScreenWidth
        {
            get 
            {
                return _screenWidth;
            }
            set 
            { 
                _screenWidth = value;
                // Rebuilt from both stored sizes, so setting the width before the height gives a
                // rect with the old height until the second setter runs.
                _firstDefaultVisible = new Rect(0, 0, _screenWidth, _screenHeight);
            }
        }

        public double ScreenHeight
        {
            get
            {
                return _screenHeight;
            }
            set
            {
                _screenHeight = value;
                _firstDefaultVisible = new Rect(0, 0, _screenWidth, _screenHeight);
            }
        }

        /// <summary>
        /// Every visible-rect calculation reads this control, so it has to be set before the first
        /// load and before any viewport query.
        /// </summary>
        public ZoomAndPanControl ZoomAndPanOwner
        {
            get { return _zoomOwner; }
            set { _zoomOwner = value; }
        }

        #endregion


        #region Channel Dependency properties

        /// <summary>
        /// Channel list for the InputColumn token; its items go into _quadTreeChannel.
        /// </summary>
        public IList<IFlowItemVM> InputColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InputColumn_Property); }
            set { SetValue(InputColumn_Property, value); }
        }

        /// <summary>
        /// Moves the collection-change subscription from the old list to the new one, then hands
        /// the new list to the instance overload so its token can be cleared.
        /// </summary>
        private static void InputColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
           CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                // Unsubscribing the previous list stops its later changes from reaching this
                // canvas.
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    // A list without INotifyCollectionChanged is stored by the property but
                    // neither subscribed nor passed on, so it never clears its loading token.
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        // Runs after subscribing, so items added to the list from here on arrive
                        // through ChannelGroupColumn_Changed.
                        ctrl.InputColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> OutputColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(OutputColumn_Property); }
            set { SetValue(OutputColumn_Property, value); }
        }

        /// <summary>
        /// Same pattern as InputColumn: all seven channel columns share ChannelGroupColumn_Changed
        /// and differ only in the token they clear.
        /// </summary>
        private static void OutputColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        ctrl.OutputColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }

   
        public IList<IFlowItemVM> InOutColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InOutColumn_Property); }
            set { SetValue(InOutColumn_Property, value); }
        }

        /// <summary>
        /// Follows the channel callback pattern, clearing the InOutColumn token.
        /// </summary>
        private static void InOutColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        ctrl.InOutColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> GatingGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(GatingGroupColumn_Property); }
            set { SetValue(GatingGroupColumn_Property, value); }
        }

        /// <summary>
        /// Follows the channel callback pattern, clearing the GatingGroupColumn token.
        /// </summary>
        private static void GatingGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        ctrl.GatingGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> InputGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InputGroupColumn_Property); }
            set { SetValue(InputGroupColumn_Property, value); }
        }

        /// <summary>
        /// Follows the channel callback pattern, clearing the InputGroupColumn token.
        /// </summary>
        private static void InputGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        ctrl.InputGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> OutputGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(OutputGroupColumn_Property); }
            set { SetValue(OutputGroupColumn_Property, value); }
        }

        /// <summary>
        /// Follows the channel callback pattern, clearing the OutputGroupColumn token.
        /// </summary>
        private static void OutputGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        ctrl.OutputGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> InOutGroupColumn
        {
            get { return (IList<IFlowItemVM>)GetValue(InOutGroupColumn_Property); }
            set { SetValue(InOutGroupColumn_Property, value); }
        }

        /// <summary>
        /// Follows the channel callback pattern, clearing the InOutGroupColumn token.
        /// </summary>
        private static void InOutGroupColumn_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.ChannelGroupColumn_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.ChannelGroupColumn_Changed;
                        ctrl.InOutGroupColumn_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }

        #endregion


        #region Route DPs

        public IList<IFlowItemVM> RouteChannel
        {
            get { return (IList<IFlowItemVM>)GetValue(RouteChannel_Property); }
            set { SetValue(RouteChannel_Property, value); }
        }

        /// <summary>
        /// Same subscription pattern as the channel columns, but list changes are routed to
        /// Route_Changed and the RouteChannel token is cleared.
        /// </summary>
        private static void RouteChannel_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Route_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Route_Changed;
                        ctrl.RouteChannel_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }

     
        public IList<IFlowItemVM> RouteGroupMember
        {
            get { return (IList<IFlowItemVM>)GetValue(RouteGroupMember_Property); }
            set { SetValue(RouteGroupMember_Property, value); }
        }

        /// <summary>
        /// Follows the route callback pattern for the RouteGroupMember token.
        /// </summary>
        private static void RouteGroupMember_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Route_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Route_Changed;
                        ctrl.RouteGroupMember_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> RefRoute
        {
            get { return (IList<IFlowItemVM>)GetValue(RefRoute_Property); }
            set { SetValue(RefRoute_Property, value); }
        }

        /// <summary>
        /// Follows the route callback pattern for the RefRoute token.
        /// </summary>
        private static void RefRoute_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Route_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Route_Changed;
                        ctrl.RefRoute_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }

        
        public IList<IFlowItemVM> RouteGroupGroup
        {
            get { return (IList<IFlowItemVM>)GetValue(RouteGroupGroup_Property); }
            set { SetValue(RouteGroupGroup_Property, value); }
        }

        /// <summary>
        /// Follows the route callback pattern for the RouteGroupGroup token.
        /// </summary>
        private static void RouteGroupGroup_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Route_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Route_Changed;
                        ctrl.RouteGroupGroup_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> RouteGroupChannel
        {
            get { return (IList<IFlowItemVM>)GetValue(RouteGroupChannel_Property); }
            set { SetValue(RouteGroupChannel_Property, value); }
        }

        /// <summary>
        /// Follows the route callback pattern for the RouteGroupChannel token.
        /// </summary>
        private static void RouteGroupChannel_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Route_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Route_Changed;
                        ctrl.RouteGroupChannel_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }

        #endregion


        #region Annotation DPs

        public IList<IFlowItemVM> AnnotationDetail
        {
            get { return (IList<IFlowItemVM>)GetValue(AnnotationDetail_Property); }
            set { SetValue(AnnotationDetail_Property, value); }
        }

        /// <summary>
        /// Same subscription pattern, with list changes routed to Annotation_Changed and the
        /// AnnotationDetail token cleared.
        /// </summary>
        private static void AnnotationDetail_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Annotation_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Annotation_Changed;
                        ctrl.AnnotationDetail_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }


        public IList<IFlowItemVM> AnnotationIcon
        {
            get { return (IList<IFlowItemVM>)GetValue(AnnotationIcon_Property); }
            set { SetValue(AnnotationIcon_Property, value); }
        }

        /// <summary>
        /// Follows the annotation callback pattern for the AnnotationIcon token.
        /// </summary>
        private static void AnnotationIcon_PropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            CustomCanvas ctrl = sender as CustomCanvas;
            if (ctrl != null)
            {
                if (e.OldValue != null)
                {
                    INotifyCollectionChanged coll = e.OldValue as INotifyCollectionChanged;
                    if (coll != null) { coll.CollectionChanged -= ctrl.Annotation_Changed; }
                }
                if (e.NewValue != null)
                {
                    INotifyCollectionChanged coll = e.NewValue as INotifyCollectionChanged;
                    if (coll != null)
                    {
                        coll.CollectionChanged += ctrl.Annotation_Changed;
                        ctrl.AnnotationIcon_PropertyChanged((IList<IFlowItemVM>)e.OldValue, (IList<IFlowItemVM>)e.NewValue);
                    }
                }
            }
        }



        #endregion


        #region private Methods

        /// <summary>
        /// Clears the token for a channel column that arrived with items and then checks whether
        /// the first load can start.
        /// </summary>
        private void InitChannelGroupColumn(IList<IFlowItemVM> newItems, LoadingTypeProperties loadingType)
        {
            //check for > 0, because , sometimes its raise the changed event insteat of intital custom control
            if (newItems.Count > 0)  
            {
                // Example: tokens {InputColumn, Done} plus a five-item InputColumn leave {Done},
                // and the next call starts the first load.
                _loadingTypeDoneList.Remove(loadingType);
                CheckForFirstInitLoad();
            }
        }

        /// <summary>
        /// Same rule as InitChannelGroupColumn for route collections: an empty list keeps its
        /// token.
        /// </summary>
        private void InitRoute(IList<IFlowItemVM> newItems, LoadingTypeProperties loadingType)
        {
            if (newItems.Count > 0)
            {
                _loadingTypeDoneList.Remove(loadingType);
                CheckForFirstInitLoad();
            }
        }

        /// <summary>
        /// Same rule for annotation collections; a token cleared here may be the last one standing
        /// between Done and the first load.
        /// </summary>
        private void InitAnnotation(IList<IFlowItemVM> newItems, LoadingTypeProperties loadingType)
        {
            if (newItems.Count > 0)
            {
                _loadingTypeDoneList.Remove(loadingType);
                CheckForFirstInitLoad();
            }
        }


        /// <summary>
        /// Applies collection changes of any of the seven channel columns to the channel tree and
        /// the canvas children.
        /// </summary>
        private void ChannelGroupColumn_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        // NewItems holds only the added entries, so existing items are not
                        // reinserted.
                        AddChannelGroup(e.NewItems);
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        RemoveChannelGroup(e.OldItems);
                        break;
                    }
                // A reset carries no item list, so ResetChannelGroup rebuilds the channel state
                // from all seven current lists.
                case NotifyCollectionChangedAction.Reset:
                    {
                        ResetChannelGroup();
                        break;
                    }
                // Replace and Move change neither the tree nor the canvas.
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Applies annotation list changes to the annotation tree and the canvas; unlike the
        /// channel handler, a Reset changes nothing here.
        /// </summary>
        private void Annotation_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        AddAnnotation(e.NewItems);
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        RemoveAnnotation(e.OldItems);
                        break;
                    }
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    {
                        break; 
                    }
            }
        }

        /// <summary>
        /// Applies route list changes to the route tree and the canvas children.
        /// </summary>
        private void Route_Changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        AddRoute(e.NewItems);
                        break;
                    }
                case NotifyCollectionChangedAction.Remove:
                    {
                        Remove_Route(e.OldItems);
                        break;
                    }
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    {
                        break; //2 objetc->1 object -duplicated
                    }
            }
        }

        /// <summary>
        /// Inserts each item into the channel tree and gives it a visual now if it falls inside the
        /// loading region; items outside it wait for lazy loading.
        /// </summary>
        public void AddChannelGroup(IList items)
        {
            // Computed once for the whole batch from the current viewport, including the scroll
            // margin.
            var extent = GetVisibleRect();

            foreach (IFlowItemVM child in items)
            {
                // Inserting first lets a later lazy batch find an item that gets no visual in this
                // call.
                _quadTreeChannel.Insert(child, child.Bounds);

                if (child.Visual == null)
                {
                    // A new item outside the region gets no visual yet; LazyCreateNodes creates
                    // one when a region containing it is loaded.
                    if (extent.IntersectsWith(child.Bounds))
                    {
                        EnsureVisualAddingMoreItem(child);
                    }
                }
                else
                {
                    //if one channel is out of boundary , but it have state =edit 
                    //-so its value is changed (name high or low) and become inside boundary, it should be displayed back
                    EnsureVisualAddingMoreItem(child); 
                }
            }
        }

        /// <summary>
        /// Annotation counterpart of AddChannelGroup, using the annotation tree with the same
        /// rectangle test.
        /// </summary>
        private void AddAnnotation(IList items)
        {
            var extent = GetVisibleRect();

            foreach (IFlowItemVM child in items)
            {
                _quadTreeAnnotation.Insert(child, child.Bounds);

                if (child.Visual == null)
                {
                    if (extent.IntersectsWith(child.Bounds))
                    {
                        EnsureVisualAddingMoreItem(child);
                    }
                }
                else
                {
                    EnsureVisualAddingMoreItem(child); 
                }
            }
        }

        /// <summary>
        /// Route counterpart of AddChannelGroup; route items must be FlowAbstractRouteVM because of
        /// the cast below.
        /// </summary>
        public void AddRoute(IList items)
        {
            var extent = GetVisibleRect();

            foreach (IFlowItemVM child in items)
            {
                _quadTreeRoute.Insert(child, child.Bounds);

                if (child.Visual == null)
                {
                    // Uses the route's own IsRouteIntersection test instead of a bounds check.
                    if ((child as FlowAbstractRouteVM).IsRouteIntersection(extent))
                    {
                        EnsureVisualAddingMoreItem(child);
                    }
                }
                else
                {
                    EnsureVisualAddingMoreItem(child); 
                }
            }
        }

        /// <summary>
        /// Removes items from the channel tree and takes their visuals off the canvas; the view
        /// model keeps its Visual reference.
        /// </summary>
        private void RemoveChannelGroup(IList items)
        {
            foreach (IFlowItemVM child in items)
            {
                _quadTreeChannel.Remove(child);
                if (child.Visual != null)
                {
                    Children.Remove(child.Visual);
                }
            }
        }

        /// <summary>
        /// Annotation counterpart of RemoveChannelGroup.
        /// </summary>
        private void RemoveAnnotation(IList items)
        {
            foreach (IFlowItemVM child in items)
            {
                _quadTreeAnnotation.Remove(child);
                if (child.Visual != null)
                {
                    Children.Remove(child.Visual);
                }
            }
        }

        /// <summary>
        /// Rebuilds channel state after a Reset by removing what the tree holds and everything the
        /// seven lists hold, then adding the lists back.
        /// </summary>
        private void ResetChannelGroup()
        {
            // Gathers the current contents of all seven channel columns, in this order, into one
            // list.
            List<IFlowItemVM> list = new List<IFlowItemVM>();
            list.AddRange(InputColumn);
            list.AddRange(InOutColumn);
            list.AddRange(OutputColumn);
            list.AddRange(InputGroupColumn);
            list.AddRange(InOutGroupColumn);
            list.AddRange(OutputGroupColumn);
            list.AddRange(GatingGroupColumn);

            // ToList takes the query result before RemoveChannelGroup starts changing the tree;
            // the rect covers the whole canvas.
            RemoveChannelGroup(GetChannelGroupIntersecting(new Rect(0, 0, Width, Height)).ToList());
            // Removing the listed items before adding them means each visual is off the canvas
            // before AddChannelGroup adds it again.
            RemoveChannelGroup(list);
            // Re-adding gives visuals to items in the loading region and puts back items that
            // already had one.
            AddChannelGroup(list);
        }

        /// <summary>
        /// Route counterpart of RemoveChannelGroup.
        /// </summary>
        private void Remove_Route(IList items)
        {
            foreach (IFlowItemVM child in items)
            {
                _quadTreeRoute.Remove(child);
                if (child.Visual != null)
                {
                    Children.Remove(child.Visual);
                }
            }
        }


        /// <summary>
        /// Each instance overload maps one property to its token; only the new list is used.
        /// </summary>
        private void InputColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.InputColumn);
        }

        private void OutputColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.OutputColumn);
        }

        private void InOutColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.InOutColumn);
        }

        private void GatingGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.GatingGroupColumn);
        }

        private void InputGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.InputGroupColumn);
        }

        private void OutputGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.OutputGroupColumn);
        }

        private void InOutGroupColumn_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitChannelGroupColumn(newValue, LoadingTypeProperties.InOutGroupColumn);
        }

        

        /// <summary>
        /// Route overloads map each route property to its token through InitRoute.
        /// </summary>
        private void RouteChannel_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitRoute(newValue, LoadingTypeProperties.RouteChannel);
        }

        private void RouteGroupMember_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitRoute(newValue, LoadingTypeProperties.RouteGroupMember);
        }

        private void RefRoute_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitRoute(newValue, LoadingTypeProperties.RefRoute);
        }

        private void RouteGroupGroup_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitRoute(newValue, LoadingTypeProperties.RouteGroupGroup);
        }

        private void RouteGroupChannel_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitRoute(newValue, LoadingTypeProperties.RouteGroupChannel);
        }

        
        /// <summary>
        /// Annotation overloads map each annotation property to its token through InitAnnotation.
        /// </summary>
        private void AnnotationDetail_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitAnnotation(newValue, LoadingTypeProperties.AnnotationDetail);
        }

        private void AnnotationIcon_PropertyChanged(IList<IFlowItemVM> oldValue, IList<IFlowItemVM> newValue)
        {
            InitAnnotation(newValue, LoadingTypeProperties.AnnotationIcon);
        }


        /// <summary>
        /// Entry point for the loading process: ReSyncStart tears down trees and timer, and any
        /// other value is added as a pending token.
        /// </summary>
        internal void FirstLoadingPage(LoadingTypeProperties loadingTypeDone)
        {
            // After ReSyncStart the trees stay null until the next first load rebuilds them, and
            // UpdateVisualsForViewport has no timer to restart.
            if (loadingTypeDone == LoadingTypeProperties.ReSyncStart)
            {
                _quadTreeChannel = null;
                _quadTreeRoute = null;
                _quadTreeAnnotation = null;

                if (_lazyUpdateTimer != null)
                {
                    _lazyUpdateTimer.Stop();
                    _lazyUpdateTimer = null;
                }

                return;
            }

            // Once added, a token leaves the list only when an Init method sees its non-empty
            // collection, so a type reported after its collection has already arrived keeps the
            // first load waiting.
            _loadingTypeDoneList.Add(loadingTypeDone);

            // Only Done triggers a check here; the other tokens are checked when their collections
            // arrive.
            if (loadingTypeDone == LoadingTypeProperties.Done)
            {
                CheckForFirstInitLoad();
            }
        }

        /// <summary>
        /// Starts the first load once Done is the sole remaining token: clears the list, builds the
        /// three trees from all collections and creates the lazy loading timer.
        /// </summary>
        private void CheckForFirstInitLoad()
        {
            //all column loaded
            //LoadingTypeProperties.Done =1 indicate that done is in thread
            if (_loadingTypeDoneList.Contains(LoadingTypeProperties.Done) && _loadingTypeDoneList.Count() == 1)
            {
                // reindex vary first times of loading , will co-work with lazyUpadeVisual to dynamic load item inside view port only
                // more times later, when user pan/zoom , it will use lazyLoadupdateVisual to add more item , no need to re-index 

                _loadingTypeDoneList.Clear();
                // Builds the trees from every collection at once; after this, adds and removes
                // update the trees item by item.
                ReIndexQuadTree();

                // sw1 is cleared after stopping, so it is stopped only by the first load.
                if (sw1 != null)
                {
                    sw1.Stop();
                    sw1 = null;
                }
              
                sw2 = System.Diagnostics.Stopwatch.StartNew();
                // This DispatcherTimer constructor starts the timer, so the first lazy batch runs
                // on the dispatcher about 20 ms later.
                _lazyUpdateTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(20), DispatcherPriority.Normal,
                    OnLazyUpdateVisuals,
                    Dispatcher);
                
            }
        }

        //get the channel + boundary contain in view port
        public IEnumerable<IFlowItemVM> GetChannelGroupIntersecting(Rect bounds)
        {
            // Returns a new empty list while the tree is null, so callers can enumerate the result
            // before the first load or after Dispose.
            if (_quadTreeChannel != null)
            {
                return _quadTreeChannel.GetNodesInside(bounds);
            }
            return new List<IFlowItemVM>();
        }

        //get route contain in view port
        public IEnumerable<IFlowItemVM> GetRouteIntersecting(Rect bounds)
        {
            // Route counterpart of GetChannelGroupIntersecting.
            if (_quadTreeRoute != null)
            {
                return _quadTreeRoute.GetNodesInside(bounds);
            }
            return new List<IFlowItemVM>();
        }

        public IEnumerable<IFlowItemVM> GetAnnotationIntersecting(Rect bounds)
        {
            // Annotation counterpart of GetChannelGroupIntersecting.
            if (_quadTreeAnnotation != null)
            {
                return _quadTreeAnnotation.GetNodesInside(bounds);
            }
            return new List<IFlowItemVM>();
        }

        /// <summary>
        /// Uses the tree's GetNodesContain query instead of GetNodesInside, with the same
        /// empty-list fallback.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetChannelGroupContainInBound(Rect bounds)
        {
            if (_quadTreeChannel != null)
            {
                return _quadTreeChannel.GetNodesContain(bounds);
            }
            return new List<IFlowItemVM>();
        }

        //get route contain in view port
        public IEnumerable<IFlowItemVM> GetRouteContainInBound(Rect bounds)
        {
            // Route counterpart of GetChannelGroupContainInBound.
            if (_quadTreeRoute != null)
            {
                return _quadTreeRoute.GetNodesContain(bounds);
            }
            return new List<IFlowItemVM>();
        }

        public IEnumerable<IFlowItemVM> GetAnnotationContainInBound(Rect bounds)
        {
            // Annotation counterpart of GetChannelGroupContainInBound.
            if (_quadTreeAnnotation != null)
            {
                return _quadTreeAnnotation.GetNodesContain(bounds);
            }
            return new List<IFlowItemVM>();
        }


        #endregion


        #region Dynamic item loading interface

        //if x by setting mouse scrollviewer at right or at horizontal slide button-zoomviewport will update (zoomInfo)
        public void ContentOffsetXChanged(object sender, EventArgs e)
        {
            // Any change of horizontal offset, vertical offset or scale leads to the same reload
            // of the viewport region.
            UpdateVisualsForViewport();
        }

        public void ContentOffsetYChanged(object sender, EventArgs e)
        {
            // Same reload as for the horizontal offset.
            UpdateVisualsForViewport();
        }

        public void ContentScaleChanged(object sender, EventArgs e)
        {
            // A zoom changes ContentViewportWidth/Height, so the region is recomputed.
            UpdateVisualsForViewport();
        }

        #endregion


        #region  calculate visible rect ( add more children into visible rect)

        private Rect GetVisibleRect()
        {
            //_zoomOwner.ContentOffsetX : the distance of top-left corner of viewport to orgin of content (full size channel , route , annotation)
            //eg -if you zoom The content (same zoomAndpanControl.zoom) , a point on the content will move far away the topleft corner => ContentOffsetX will increase
            //   -if you scrolling to right/ pan to right -the distance also increase ( content and topleftcorner of view port will be move together)
           
            //thus increase  ContentOffsetX= show the right side of Content in viewport
            var left = -_zoomOwner.ContentViewportWidth;
            // Left and top are set to the negated viewport size; right and bottom extend past the
            // viewport by the scroll margin. Example: offset (500, 300), viewport 800 by 600 gives
            // left -800, top -600, right 1320, bottom 940.
            var top = -_zoomOwner.ContentViewportHeight;
            var right = _zoomOwner.ContentOffsetX + _zoomOwner.ContentViewportWidth + _smallScrollIncrement.Width;
            var bottom = _zoomOwner.ContentOffsetY + _zoomOwner.ContentViewportHeight + (2 * _smallScrollIncrement.Height);

            // For that example the result is Rect(-800, -600, 2120, 1540).
            return new Rect(left, top, right - left, bottom - top);
        }

        //caller -GetSaveFileBoundary
        private Rect GetVisibleRectWithoutSmallScrollIncrement()
        {
            // The exact viewport in content coordinates with no margin; offset (500, 300) and
            // viewport 800 by 600 give Rect(500, 300, 800, 600).
            var left = _zoomOwner.ContentOffsetX;
            var top = _zoomOwner.ContentOffsetY;
            var right = _zoomOwner.ContentOffsetX + _zoomOwner.ContentViewportWidth;
            var bottom = _zoomOwner.ContentOffsetY + _zoomOwner.ContentViewportHeight;
            return new Rect(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Starts the timer again when one exists; before the first load, after ReSyncStart or
        /// after Dispose there is no timer and nothing happens.
        /// </summary>
        private void StartLazyUpdateVisuals()
        {
            if (Application.Current == null)
            {
                return;
            }

            if (_lazyUpdateTimer != null)
            {
                _lazyUpdateTimer.Start();
            }
        }

        /// <summary>
        /// Stopping first means another tick happens only if LazyUpdateVisuals restarts the timer,
        /// about 20 ms after this batch.
        /// </summary>
        private void OnLazyUpdateVisuals(object sender, EventArgs e)
        {
            _lazyUpdateTimer.Stop();
            LazyUpdateVisuals();
        }

        /// <summary>
        /// Runs one batch of up to 100 new channel or annotation visuals and keeps the timer going
        /// while a batch ends early.
        /// </summary>
        private void LazyUpdateVisuals()
        {
            // Reset before each batch; any loop reaching the quantum clears it.
            _updateDone = true;
            LazyCreateNodes(_CREATE_QUANTA);

            if (!_updateDone)
            {
                StartLazyUpdateVisuals();
            }
            else
            {
                
                // The first time a batch finishes with nothing left, sw2 is stopped and cleared;
                // later completions skip this.
                if (sw2 != null)
                {
                    sw2.Stop();
                    sw2 = null;
                }
            }
        }

        //"LazyCreateNodes" will add more items to its children <100 for each idle time loop.
        private void LazyCreateNodes(int quantum)
        {
            // An empty _visible means the viewport moved or loading is starting, so the region is
            // recomputed and queued once.
            if (_visible.IsEmpty)
            {
                _visible = GetVisibleRect();

                if (_firstLoading)
                {
                    // Example: screen 1920 by 1080 at scale 2 turns a smaller first region into
                    // 960 by 540 content units at the same X and Y.
                    if (_visible.Width < _screenWidth || _visible.Height < _screenHeight)
                    {
                        _visible = new Rect(_visible.X,_visible.Y,_screenWidth, _screenHeight);
                        _visible.Width = _visible.Width / FlowConfigSession.Instance.CurrentContentScale;
                        _visible.Height = _visible.Height / FlowConfigSession.Instance.CurrentContentScale;
                    }
                    _firstLoading = false;
                }

                // Queued once per recompute; the loop below puts it back only when a batch fills.
                _visibleRegions.Add(_visible);
            }

            // A single counter is shared by the channel, annotation and route loops and is not
            // reset between regions.
            int i = 0;
            // Stops when the queue is empty or the batch is full; a full batch has already put
            // _visible back for the next tick.
            while (_visibleRegions.Count > 0 && i < quantum)
            {
                var region = _visibleRegions[0];
                _visibleRegions.RemoveAt(0);


                //for channel
                foreach (var child in _quadTreeChannel.GetNodesInside(region))
                {
                    // Items that already have visuals are skipped without counting, so counting
                    // covers only new visuals.
                    if (child.Visual == null)
                    {
                        EnsureVisualWhenMovingViewPort(child);
                        i++;
                    }

                    // Reaching the quantum queues the whole region again; the next tick walks it
                    // from the start, skipping visuals made this time.
                    if (i >= quantum)
                    {
                        // hit the loop limit.   Stop for now and continue next time.
                        _updateDone = false;
                        _visibleRegions.Add(_visible);
                        break;
                    }
                }

                //for annotation
                foreach (var child in _quadTreeAnnotation.GetNodesInside(region))
                {
                    // Because the counter is not reset, if the channel loop already hit the
                    // quantum this loop stops at its first annotation and queues the region again.
                    if (child.Visual == null)
                    {
                        EnsureVisualWhenMovingViewPort(child);
                        i++;
                    }

                    if (i >= quantum)
                    {
                        // hit the loop limit.   Stop for now and continue next time.
                        _updateDone = false;
                        _visibleRegions.Add(_visible);
                        break;
                    }
                }
               
                //if all channel loaded , start loading route -channnel was already in holder -> no exception
                if (_updateDone)
                {
                    // Example: with every channel and annotation in the region already visible, i
                    // is 0 and up to 1000 routes are created; if 30 channel visuals were made,
                    // only 70 routes fit under the quantum of 100.
                    if (i == 0)
                    {
                        quantum = _MAX_CREATE_QUANTA; 
                        //after loading all channel ( use quantum =100 ) -> start using quantum =1000 to load route
                    }

                    //for route
                    foreach (var child in _quadTreeRoute.GetNodesInside(region))
                    {
                        // The route tree is filled only from route collections, whose items are
                        // expected to be FlowAbstractRouteVM.
                        FlowAbstractRouteVM c = child as FlowAbstractRouteVM;
                        if (c.Visual == null)
                        {
                            EnsureVisualWhenMovingViewPort(c);
                            i++;
                        }

                        // A full route batch clears _updateDone, so the timer keeps going until
                        // every route in the region has a visual.
                        if (i >= quantum)
                        {
                            // hit the loop limit.   Stop for now and continue next time.
                            _updateDone = false;
                            _visibleRegions.Add(_visible);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates and places a visual only for an item that has none, so running a region again
        /// never adds a visual twice.
        /// </summary>
        private void EnsureVisualWhenMovingViewPort(IFlowItemVM child)
        {
            if (child.Visual != null)  { return; }

            child.CreateVisual(); 
            Canvas.SetLeft(child.Visual, child.X);
            Canvas.SetTop(child.Visual, child.Y);
            // Depth becomes the Z-index, so the draw order follows the view model rather than the
            // order of insertion.
            Canvas.SetZIndex(child.Visual, child.Depth);

            AddToChildren(child.Visual);
        }

        /// <summary>
        /// Children changes made through this class go through these two methods under _syncObject.
        /// </summary>
        private void AddToChildren(UIElement visual)
        {
            lock (_syncObject)
            {
                Children.Add(visual);
            }
        }
        private void RemoveFromChildren(UIElement visual)
        {
            lock (_syncObject)
            {
                Children.Remove(visual);
            }
        }

        /// <summary>
        /// Unlike EnsureVisualWhenMovingViewPort, this also repositions and adds an item that
        /// already has a visual, so changed X, Y or Depth values take effect.
        /// </summary>
        private void EnsureVisualAddingMoreItem(IFlowItemVM child)
        {
            if (child.Visual == null)
            {
                child.CreateVisual();
            }

            Canvas.SetLeft(child.Visual, child.X);
            Canvas.SetTop(child.Visual, child.Y);
            Canvas.SetZIndex(child.Visual, child.Depth);

            AddToChildren(child.Visual);
        }

        #endregion


        #region  Function publisher

        /// <summary>
        /// Queries the exact viewport without the scroll margin; empty while the tree is null.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetChannelGroupInVisibleViewPort()
        {
            if (_quadTreeChannel != null)
            {
                return _quadTreeChannel.GetNodesInside(GetVisibleRectWithoutSmallScrollIncrement());
            }
            return new List<IFlowItemVM>();
        }

        /// <summary>
        /// Annotation counterpart of GetChannelGroupInVisibleViewPort.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetAnnotationInVisibleViewPort()
        {
            if (_quadTreeAnnotation != null)
            {
                return _quadTreeAnnotation.GetNodesInside(GetVisibleRectWithoutSmallScrollIncrement());
            }
            return new List<IFlowItemVM>();
        }

        /// <summary>
        /// Route counterpart of GetChannelGroupInVisibleViewPort.
        /// </summary>
        public IEnumerable<IFlowItemVM> GetRouteInVisibleViewPort()
        {
            if (_quadTreeRoute != null)
            {
                return _quadTreeRoute.GetNodesInside(GetVisibleRectWithoutSmallScrollIncrement());
            }
            return new List<IFlowItemVM>();
        }

        /// <summary>
        /// Replaces all three trees with new ones built from the current collections.
        /// </summary>
        public void ReIndexQuadTree()
        {
            // Tree bounds are the canvas's own Width and Height from the origin.
            Rect extent = new Rect(0, 0, Width, Height);

            ReIndexChannel(extent);
            ReIndexRoute(extent);
            ReIndexAnnotation(extent);

        }

        /// <summary>
        /// Rebuilds only the channel tree; route and annotation trees stay as they are.
        /// </summary>
        public void ReIndexQuadTreeChannel()
        {
            Rect extent = new Rect(0, 0, Width, Height);
            ReIndexChannel(extent);
        }

        /// <summary>
        /// Rebuilds only the route tree.
        /// </summary>
        public void ReIndexQuadTreeRoute()
        {
            Rect extent = new Rect(0, 0, Width, Height);
            ReIndexRoute(extent);
        }

        /// <summary>
        /// A new tree replaces the old one, so items removed from the lists drop out of the index.
        /// </summary>
        private void ReIndexChannel(Rect extent)
        {
            _quadTreeChannel = new QuadTree<IFlowItemVM>();
            _quadTreeChannel.Bounds = extent;

            AddIndexQuadTree(InputColumn, _quadTreeChannel);
            AddIndexQuadTree(OutputColumn, _quadTreeChannel);
            AddIndexQuadTree(InOutColumn, _quadTreeChannel);
            AddIndexQuadTree(GatingGroupColumn, _quadTreeChannel);
            AddIndexQuadTree(InputGroupColumn, _quadTreeChannel);
            AddIndexQuadTree(OutputGroupColumn, _quadTreeChannel);
            AddIndexQuadTree(InOutGroupColumn, _quadTreeChannel);

        }

        /// <summary>
        /// Indexes the five route collections in this order into a new tree.
        /// </summary>
        private void ReIndexRoute(Rect extent)
        {
            _quadTreeRoute = new QuadTree<IFlowItemVM>();
            _quadTreeRoute.Bounds = extent;

            AddIndexQuadTree(RouteChannel, _quadTreeRoute);
            AddIndexQuadTree(RouteGroupMember, _quadTreeRoute);
            AddIndexQuadTree(RefRoute, _quadTreeRoute);
            AddIndexQuadTree(RouteGroupChannel, _quadTreeRoute);
            AddIndexQuadTree(RouteGroupGroup, _quadTreeRoute);
        }

        /// <summary>
        /// Indexes the icon and detail annotation lists into a new tree.
        /// </summary>
        private void ReIndexAnnotation(Rect extent)
        {
            _quadTreeAnnotation = new QuadTree<IFlowItemVM>();
            _quadTreeAnnotation.Bounds = extent;

            AddIndexQuadTree(AnnotationIcon, _quadTreeAnnotation);
            AddIndexQuadTree(AnnotationDetail, _quadTreeAnnotation);
        }

        /// <summary>
        /// Inserts each item under its current Bounds; an empty list adds nothing.
        /// </summary>
        private void AddIndexQuadTree(IList<IFlowItemVM> items, QuadTree<IFlowItemVM> quadtree)
        {
            foreach (IFlowItemVM child in items)
            {
                quadtree.Insert(child, child.Bounds);
            }
        }


        /// <summary>
        /// Clearing _visible makes the next batch recompute the region from the new viewport; any
        /// regions still queued from before stay ahead of it.
        /// </summary>
        internal void UpdateVisualsForViewport()
        {
            _visible = Rect.Empty;

            StartLazyUpdateVisuals();
        }

        #endregion

    }
}
