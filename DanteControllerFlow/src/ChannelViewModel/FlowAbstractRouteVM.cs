/*
 * Models a route as a two-point line between an input and an output channel and builds the
 * FlowLine that draws it. Points drives both the cached bounds used for hit tests and the ends of
 * the line once it exists, and UpdateVisual moves one end when its channel is dragged. The
 * selected, highlighted and waiting-for-resolution flags share one styling chain that sets stroke
 * and z-order, while the default style and tooltip come from the subclass. Mouse events on the
 * line are forwarded to the manager's parent with this view model as sender. Until CreateVisual
 * has run, styling, depth and endpoint changes only update fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using DanteController.Common.Converters;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Resource;
using DanteControllerFlow.ViewModel;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Subclasses supply the default look and the tooltip text; each state change that ends with no
    /// highlight, selection or waiting flag reapplies both.
    /// </summary>
    public abstract class FlowAbstractRouteVM : SimpleViewModelBase, IFlowItemVM, IFlowSelectable, IFlowHighlightable, IFlowWaitForRoutingResolved
    {
        /// <summary>
        /// Smallest rectangle holding every point, rebuilt by ReInitBound whenever Points is set;
        /// IsRouteIntersection tests against it.
        /// </summary>
        protected Rect _bound;
        protected UIElement _visual;
        protected PointCollection _pointCollection;
        protected bool _isSelected;
        protected bool _isHighlighted;
        protected bool _isWaitForRoutingResolved;
        /// <summary>
        /// Z-order for the line; it reaches the visual only through the Depth setter.
        /// </summary>
        protected int _depth = FlowStyle.DEPTH_ROUTE_DEFAULT;

        protected FlowManager _flowManager;

        protected FlowTypes _flowType;

        protected uint _inputId;
        protected uint _outputId;

        protected FlowLazyChannelVM _inputChannel;

        protected FlowLazyChannelVM _outputChannel;

        /// <summary>
        /// Guards CreateVisual so two callers cannot each build a FlowLine for the same route.
        /// </summary>
        private readonly object _syncObject = new object();

        protected abstract void ResetDefaultSetting(FlowLine route);

        protected abstract string GetToolTipInfo();

        public FlowAbstractRouteVM(FlowManager flowManager, System.Collections.Generic.List<Point> pointCollection, FlowTypes flowType)
        {
            // Goes through the Points setter, so the bounds are computed at once; no visual exists
            // yet, so no line ends are touched.
            this.Points = new PointCollection(pointCollection);
            this._flowManager = flowManager;
            this._flowType = flowType;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed references are released only on explicit disposal; otherwise control goes
            // straight to the base class.
            if (disposing)
            {
                this._flowManager = null;

                this._inputChannel = null;
                this._outputChannel = null;

                // Unhooks the mouse handlers and takes the manager's context menu off the line.
                DisposeVisual();
            }

            base.Dispose(disposing);
        }

        public FlowLazyChannelVM InputChannel
        {
            get
            {
                return this._inputChannel;
            }

            set
            {
                this._inputChannel = value;
            }
        }


        public FlowLazyChannelVM OutputChannel
        {
            get
            {
                return this._outputChannel;
            }

            set
            {
                this._outputChannel = value;
            }
        }

        public uint InputId
        {
            get
            {
                return this._inputId;
            }
        }

        public uint OutputId
        {
            get
            {
                return this._outputId;
            }
        }

        #region FlowItemVM

        public Rect Bounds
        {
            get
            {
                return this._bound;
            }
        }

        /// <summary>
        /// X and Y always read 0 and ignore writes: a route's position comes only from Points.
        /// </summary>
        public double X
        {
            get
            {
                return 0.0;
            }

            set
            {
            }
        }

        public double Y
        {
            get
            {
                return 0.0;
            }

            set
            {
            }
        }

        public int Depth
        {
            get
            {
                return this._depth;
            }

            set
            {
                // The z-index is written only on a real change and only while a line exists.
                if (this._depth != value)
                {
                    this._depth = value;

                    if (this._visual != null)
                    {
                        Panel.SetZIndex(this._visual, this._depth);
                    }
                }
            }
        }

        public UIElement Visual
        {
            get
            {
                return this._visual;
            }
        }

        #endregion FlowItemVM

        public PointCollection Points
        {
            get
            {
                return this._pointCollection;
            }
            set
            {
                // The collection is replaced, not edited, so callers such as UpdateVisual build a
                // fresh one.
                this._pointCollection = value;

                ReInitBound();

                // Only the first two points become the line's ends, so at least two are expected
                // once a visual exists; any further points still widen the bounds.
                if (this._visual != null)
                {
                    ((FlowLine)this._visual).X1 = this._pointCollection[0].X;
                    ((FlowLine)this._visual).Y1 = this._pointCollection[0].Y;
                    ((FlowLine)this._visual).X2 = this._pointCollection[1].X;
                    ((FlowLine)this._visual).Y2 = this._pointCollection[1].Y;
                }
            }
        }

        #region IFlowSelectable

        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }

            set
            {
                this._isSelected = value;

                if (this._visual != null)
                {
                    FlowLine route = (FlowLine)this._visual as FlowLine;

                    // Highlight outranks selection, which outranks waiting for routing; with none
                    // set the subclass's default look and a freshly built tooltip come back.
                    if (this._isHighlighted)
                    {
                        HighlightSetting(route);
                    }
                    else if (this._isSelected)
                    {
                        SelectSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_SELECT;
                    }
                    else if (this._isWaitForRoutingResolved)
                    {
                        WaitForRoutingResolvedSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_WAITFOR_READY;
                    }
                    else
                    {
                        route.ToolTip = GetToolTipInfo();
                        ResetDefaultSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_DEFAULT;
                    }
                }
            }
        }

        #endregion IFlowSelectable

        #region IFlowHighlightable

        public bool IsHighlighted
        {
            get
            {
                return this._isHighlighted;
            }

            set
            {
                this._isHighlighted = value;

                if (this._visual != null)
                {
                    FlowLine route = (FlowLine)this._visual as FlowLine;

                    // Same order as IsSelected: highlight, then selection, then waiting, then the
                    // default look.
                    if (this._isHighlighted)
                    {
                        HighlightSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_HIGHLIGHT;
                    }
                    else if (this._isSelected)
                    {
                        SelectSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_SELECT;
                    }
                    else if (this._isWaitForRoutingResolved)
                    {
                        WaitForRoutingResolvedSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_WAITFOR_READY;
                    }
                    else
                    {
                        route.ToolTip = GetToolTipInfo();
                        ResetDefaultSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_DEFAULT;
                    }
                }
            }
        }

        #endregion IFlowHighlightable

        #region IFlowWaitForResolve

        public bool IsWaitForRoutingResolved
        {
            get
            {
                return this._isWaitForRoutingResolved;
            }

            set
            {
                this._isWaitForRoutingResolved = value;

                if (this._visual != null)
                {
                    FlowLine route = (FlowLine)this._visual as FlowLine;

                    // Here the waiting flag is checked first, so setting it overrides a highlight
                    // or selection; clearing it falls back to highlight, then selection, then
                    // default.
                    if (this._isWaitForRoutingResolved)
                    {
                        WaitForRoutingResolvedSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_WAITFOR_READY;
                    }
                    else if (this._isHighlighted)
                    {
                        HighlightSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_HIGHLIGHT;
                    }
                    else if (this._isSelected)
                    {
                        SelectSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_SELECT;
                    }
                    else
                    {
                        route.ToolTip = GetToolTipInfo();
                        ResetDefaultSetting(route);
                        Depth = FlowStyle.DEPTH_ROUTE_DEFAULT;
                    }
                }
            }
        }

        #endregion IFlowWaitForResolve

        public FlowTypes FlowType
        {
            get
            {
                return this._flowType;
            }
        }
        #region

        /// <summary>
        /// Example: points (10,5) and (2,8) give a rect from (2,5) with width 8 and height 3; the
        /// union of Rect.Empty with the first point is a zero-size rect at that point.
        /// </summary>
        private void ReInitBound()
        {
            Rect bound = Rect.Empty;

            foreach (Point pt in this._pointCollection)
            {
                bound.Union(pt);
            }

            this._bound = bound;
        }

        #endregion


        public void DisposeVisual()
        {
            // With no running WPF application nothing is unhooked and the visual reference stays.
            if (Application.Current != null)
            {
                RemoveEvent();

                // The menu comes from the manager and is handed to every route, so it is taken off
                // this line before the line is dropped.
                if (this._visual != null)
                {
                    ((FlowLine)this._visual).ContextMenu = null;
                    this._visual = null;
                }
            }
        }


        public UIElement CreateVisual()
        {
            // Builds the line once and returns the same instance on later calls.
            lock (this._syncObject)
            {
                if (this._visual == null)
                {
                    FlowLine route = new FlowLine();

                    // Referent routes get the manager's referent-route menu; every other flow type
                    // gets the general object menu.
                    if (this._flowType == FlowTypes.ReferentRoute)
                    {
                        route.ContextMenu = this._flowManager.RefRouteContextMenu;
                    }
                    else
                    {
                        route.ContextMenu = this._flowManager.ObjectContextMenu;
                    }

                    InitEvent(route);

                    route.ToolTip = GetToolTipInfo();
                    // Only the default look is applied here; selection, highlight or waiting flags
                    // set before this call show up only at their next change.
                    ResetDefaultSetting(route);

                    // The tooltip stays open for 5000 ms.
                    ToolTipService.SetShowDuration(route, 5000);

                    route.X1 = this._pointCollection[0].X;
                    route.Y1 = this._pointCollection[0].Y;
                    route.X2 = this._pointCollection[1].X;
                    route.Y2 = this._pointCollection[1].Y;

                    this._visual = route;

                    // Visibility follows the GraphicVisible flags of both end channels' tree
                    // models, combined by BooleanToVisibilityMultiConverter; both paths start at
                    // this object's InputChannel and OutputChannel.
                    MultiBinding multiBinding = new MultiBinding();
                    multiBinding.Converter = new BooleanToVisibilityMultiConverter();
                    multiBinding.Bindings.Add(new Binding("InputChannel.TreeModel.GraphicVisible") { Source = this });
                    multiBinding.Bindings.Add(new Binding("OutputChannel.TreeModel.GraphicVisible") { Source = this });
                    multiBinding.NotifyOnSourceUpdated = true;
                    BindingOperations.SetBinding(this._visual, FlowLine.VisibilityProperty, multiBinding);
                }

                return this._visual;
            }
        }

        private void InitEvent(FlowLine route)
        {
            // The handlers are instance methods, so RemoveEvent can unhook exactly these.
            route.MouseLeftButtonDown += Route_MouseLeftButtonDown;
            route.MouseLeftButtonUp += Route_MouseLeftButtonUp;
            route.MouseRightButtonUp += Route_MouseRightButtonUp;

            route.MouseEnter += Route_MouseEnter;
            route.MouseLeave += Route_MouseLeave;
        }

        private void RemoveEvent()
        {
            if (this._visual != null)
            {
                this._visual.MouseLeftButtonDown -= Route_MouseLeftButtonDown;
                this._visual.MouseLeftButtonUp -= Route_MouseLeftButtonUp;
                this._visual.MouseRightButtonUp -= Route_MouseRightButtonUp;

                this._visual.MouseEnter -= Route_MouseEnter;
                this._visual.MouseLeave -= Route_MouseLeave;
            }
        }

        /// <summary>
        /// The three emphasis styles differ only in brush; all use a 4.0 stroke and the default
        /// route opacity.
        /// </summary>
        private void HighlightSetting(FlowLine route)
        {
            route.Stroke = FlowStyle.BRUSH_HIGHLIGHT;
            route.StrokeThickness = 4.0;
            route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
        }

        private void SelectSetting(FlowLine route)
        {
            route.Stroke = FlowStyle.BRUSH_SELECT;
            route.StrokeThickness = 4.0;
            route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
        }

        private void WaitForRoutingResolvedSetting(FlowLine route)
        {
            route.Stroke = FlowStyle.BRUSH_COLOR_WAITFOR_RESOLVED;
            route.StrokeThickness = 4.0;
            route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
        }

        /// <summary>
        /// Shifts whichever end belongs to the dragged channel by the drag vector and keeps the
        /// other end. Example: an input end at (10,20) with a drag of (5,-3) moves to (15,17). A
        /// channel matching neither end changes nothing; the line is returned either way.
        /// </summary>
        public virtual UIElement UpdateVisual(FlowLazyChannelVM channel, Vector rectangleDragVector)
        {
            if (InputChannel.Id == channel.Id)
            {
                Point point = new Point();

                point.X = this._pointCollection[0].X + rectangleDragVector.X;
                point.Y = this._pointCollection[0].Y + rectangleDragVector.Y;
                Point point2 = this._pointCollection[1];

                PointCollection pointCollection = new PointCollection(2);
                pointCollection.Add(point);
                pointCollection.Add(point2);

                // Assigning through Points recomputes the bounds and moves the line's ends.
                this.Points = pointCollection;
            }
            else if (OutputChannel.Id == channel.Id)
            {
                Point point = this._pointCollection[0];
                Point point2 = new Point();

                point2.X = this._pointCollection[1].X + rectangleDragVector.X;
                point2.Y = this._pointCollection[1].Y + rectangleDragVector.Y;

                PointCollection pointCollection = new PointCollection(2);
                pointCollection.Add(point);
                pointCollection.Add(point2);

                this.Points = pointCollection;
            }

            return this._visual;
        }

        /// <summary>
        /// The input channel lists this route among its right-side routes and the output channel
        /// among its left-side ones; both links and both channel references are cleared.
        /// </summary>
        internal virtual void UnRoute()
        {
            this._inputChannel.RightRouteCollection.Remove(this);
            this._outputChannel.LeftRouteCollection.Remove(this);

            this._inputChannel = null;
            this._outputChannel = null;
        }

        /// <summary>
        /// True when the rectangle wholly contains the line's bounds, or when any of its four edges
        /// crosses the segment between the first two points; a line passing through the rectangle
        /// without ending inside is caught by the edge tests.
        /// </summary>
        internal bool IsRouteIntersection(Rect areaRect)
        {
            //bounds로 비교
            if (areaRect.Contains(_bound))
            {
                return true;
            }


            if (Intersects(areaRect.TopLeft, areaRect.TopRight, _pointCollection[0], _pointCollection[1])
            || Intersects(areaRect.TopRight, areaRect.BottomRight, _pointCollection[0], _pointCollection[1])
            || Intersects(areaRect.BottomRight, areaRect.BottomLeft, _pointCollection[0], _pointCollection[1])
            || Intersects(areaRect.BottomLeft, areaRect.TopLeft, _pointCollection[0], _pointCollection[1]))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Segment test by 2D cross products: temp is the cross of the two directions, s the
        /// position along a and t along b, both in [0,1], so touching at an end counts. Example: a
        /// from (0,0) to (2,0), b from (1,-1) to (1,1): temp = 4, dc = (1,-1), s = 2/4 = 0.5, t =
        /// 2/4 = 0.5, meeting at (1,0).
        /// </summary>
        private bool Intersects(Point a1, Point a2, Point b1, Point b2)
        {
            Vector da = (a2 - a1);
            Vector db = (b2 - b1);
            double temp = (da.X * db.Y - da.Y * db.X);

            // Parallel or collinear segments give a zero cross product and count as not crossing,
            // even when they overlap.
            if (temp == 0)
            {
                return false;
            }


            Vector dc = (b1 - a1);
            double s = (dc.X * db.Y - dc.Y * db.X) / temp;

            if (s < 0 || s > 1)
            {
                return false;
            }

            double t = (dc.X * da.Y - dc.Y * da.X) / temp;

            if (t < 0 || t > 1)
            {
                return false;
            }

            return true;
        }


        #region Event
        /// <summary>
        /// The handlers pass the view model, not the FlowLine, as sender so the parent acts on the
        /// route.
        /// </summary>
        protected void Route_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this._flowManager.Parent.Route_MouseLeftButtonDown(this, e);
        }

        protected void Route_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this._flowManager.Parent.Route_MouseLeftButtonUp(this, e);
        }

        protected void Route_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Recorded before forwarding so the manager knows which object the context menu was
            // opened on.
            this._flowManager.CurrentContextMenuOwnerObject = this;
            this._flowManager.Parent.Route_MouseRightButtonUp(this, e);
        }

        protected virtual void Route_MouseEnter(object sender, MouseEventArgs e)
        {
            // Hover is not reported while the left button is held down.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                this._flowManager.Parent.Route_MouseEnter(this, e);
            }
        }

        protected virtual void Route_MouseLeave(object sender, MouseEventArgs e)
        {
            this._flowManager.Parent.Route_MouseLeave(this, e);
        }
        #endregion
    }
}
