/*
 * Base view model for a route line joining an input channel to an output channel in a flow
 * diagram. It holds the route's polyline points, merging and bridge points, bounding rectangle,
 * selection and highlight state and z-order depth, and mirrors them onto a FlowLine visual.
 * CreateVisual builds that FlowLine once, attaches mouse handlers that forward to the flow
 * manager's parent, and pushes the current point lists onto it; after that, the point setters push
 * each new list to the visual when one exists. Subclasses supply GetToolTipInfo and
 * ResetDefaultSetting, which restore the default look whenever the route stops being selected or
 * highlighted. Dragging goes through ShiftTo and UpdateVisual(channel, vector), which build new
 * point lists and assign them through the setters so the bound and the visual stay in step.
 */
using Model;
using static Common.Utahsystem;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BelveZa.ChannelView;
using BelveZa.Enumerations;
using BelveZa.Manager;
using BelveZa.Resource;
using BelveZa.ViewModel;
using System.Windows.Input;
using System.Windows.Media;
using HDLViewFilterProj;
using BelveZa.Converter;
using System.Linq;

namespace BelveZa.ChannelViewModel
{
    public abstract class FlowAbstractRouteVM : SimpleViewModelBase, IFlowItemVM, IMovable, IFlowSelectable, IFlowHighlightable
    {
        /// <summary>
        /// Z-order of the visual; the Depth setter writes it to Panel.ZIndex, and selection or
        /// highlight changes swap it between the FlowStyle route depths.
        /// </summary>
        protected int _depth = FlowStyle.DEPTH_ROUTE_DEFAULT;
        /// <summary>
        /// Axis-aligned box around _pointList, rebuilt by ReInitBound; Bounds, ContentBound and
        /// MarginBound all return this same rectangle.
        /// </summary>
        protected Rect _bound;
        /// <summary>
        /// The FlowLine made by CreateVisual; it is null before that and after DisposeVisual, so
        /// every member that touches it checks for null first.
        /// </summary>
        protected UIElement _visual;
        protected List<Point> _pointList;
        protected List<Point> _mergingPoints = new List<Point>();
        protected List<Point> _bridgePoints = new List<Point>();
        protected bool _isSelected;
        protected bool _isHighlighted;

        protected FlowManager _flowManager;
        protected FlowTypes _flowType;
        protected uint _inputId;            // not used if set in SimpleRouteVM
        protected uint _outputId;           // not used if set in SimpleRouteVM
        protected FlowLazyChannelVM _inputChannel;
        protected FlowLazyChannelVM _outputChannel;
        /// <summary>
        /// Lock for CreateVisual, so that concurrent callers get the same single FlowLine.
        /// </summary>
        private readonly object _syncObject = new object();

        private bool _isUsingDefaultCollection;
        private bool _isOnGUI;


        /// <summary>
        /// PointList is assigned through its setter so _bound is computed at construction; no
        /// visual exists yet, so nothing is pushed to one.
        /// </summary>
        public FlowAbstractRouteVM(FlowManager flowManager, List<Point> pointCollection, FlowTypes flowType)
        {
            MergingPoints = new List<Point>();
            BridgePoints = new List<Point>();
            this.PointList = pointCollection;
            _flowManager = flowManager;
            _flowType = flowType;
            _isUsingDefaultCollection = true;
        }

        protected abstract void ResetDefaultSetting(FlowLine route);

        protected abstract string GetToolTipInfo();

        /// <summary>
        /// When disposing, drops the manager and channel references and then detaches the visual;
        /// DisposeVisual works only through _visual, so clearing _flowManager first does not affect
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _flowManager = null;
                _inputChannel = null;
                _outputChannel = null;
                DisposeVisual();
            }
            base.Dispose(disposing);            
        }

        public FlowLazyChannelVM InputChannel { get { return _inputChannel; } set { _inputChannel = value; } }
        public FlowLazyChannelVM OutputChannel { get { return _outputChannel; } set { _outputChannel = value; } }
        public uint InputId { get { return _inputId; } }
        public uint OutputId { get { return _outputId; } }
        public Rect Bounds { get { return _bound; } }
        public Rect ContentBound { get { return _bound; } }
        public Rect MarginBound { get { return _bound; } }
        /// <summary>
        /// X and Y are fixed at zero and ignore writes; a route's position is carried only by its
        /// point lists.
        /// </summary>
        public double X { get { return 0.0; } set { } }
        public double Y { get { return 0.0; } set { } }
        /// <summary>
        /// The stored value changes on every assignment that differs, but ZIndex is only written
        /// while a visual exists.
        /// </summary>
        public int Depth
        {
            get { return _depth; }
            set
            {
                if (_depth != value)
                {
                    _depth = value;
                    if (_visual != null)
                    {
                        Panel.SetZIndex(_visual, _depth);
                    }
                }
            }
        }
        public System.Windows.UIElement Visual
        {
            get
            {
                return _visual;
            }
        }
        /// <summary>
        /// The list is kept by reference and _bound is recomputed only here, so callers pass a
        /// fresh list, as ShiftTo and UpdateVisual do, instead of editing the current one; a null
        /// list throws inside ReInitBound.
        /// </summary>
        public List<Point> PointList
        {
            get
            {
                return _pointList;
            }
            set
            {
                _pointList = value;
                this.ReInitBound();

                if (this._visual != null)
                    ((FlowLine)this._visual).PointList = _pointList;
            }
        }
        /// <summary>
        /// Unlike PointList, replacing the merging points does not change _bound.
        /// </summary>
        public List<Point> MergingPoints
        {
            get
            {
                return _mergingPoints;
            }
            set
            {
                _mergingPoints = value;

                if (this._visual != null)
                    ((FlowLine)this._visual).MergingPoints = this._mergingPoints;
            }
        }
        public List<Point> BridgePoints
        {
            get { return _bridgePoints; }
            set
            {
                _bridgePoints = value;

                if (this._visual != null)
                    ((FlowLine)this._visual).BridgePoints = this._bridgePoints;
            }
        }
        /// <summary>
        /// Selecting thickens the line and raises its depth; deselecting restores the subclass
        /// tooltip and default style and drops back to the default depth. A change made while no
        /// visual exists is only stored.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;

                    if (this._visual != null)
                    {
                        FlowLine route = this._visual as FlowLine;
                        if (_isSelected == true)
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
        }
        /// <summary>
        /// Four cases: highlighted only, highlighted and selected, selected only, or neither, each
        /// with its own style and depth.
        /// </summary>
        public bool IsHighlighted
        {
            get
            {
                return _isHighlighted;
            }
            set
            {
                if (_isHighlighted != value)
                {
                    _isHighlighted = value;

                    if (this._visual != null)
                    {
                        FlowLine route = this._visual as FlowLine;
                        if (_isHighlighted == true && _isSelected == false)
                        {
                            // Highlighted 而沒有被 Selected，加粗路徑
                            HighlightSetting(route, _flowManager.Parent.IsBoldingHighlightedRoutes);

                            Depth = FlowStyle.DEPTH_ROUTE_HIGHLIGHT;
                        }
                        else if (_isHighlighted == true && _isSelected == true)
                        {
                            // Highlighted and Selected
                            SelectSetting(route);

                            Depth = FlowStyle.DEPTH_ROUTE_HIGHLIGHT_SELECT;
                        }
                        else if (_isSelected == true)
                        {
                            SelectSetting(route);

                            Depth = FlowStyle.DEPTH_ROUTE_SELECT;
                        }
                        else
                        {
                            // 沒有 Highlighted 而且沒有 Selected
                            if (value == false)
                            {
                                // 100% 不透明時才設定 ToolTip，否則 ToolTip 會暗掉看不淸楚
                                if (_flowManager.Parent.OpacityLevel >= 0.01)
                                {
                                    // With the flow-wide opacity level at 0.01 or more, the
                                    // tooltip, default style and default depth are restored
                                    // without looking at this route's own opacity.
                                    route.ToolTip = GetToolTipInfo();

                                    ResetDefaultSetting(route);

                                    Depth = FlowStyle.DEPTH_ROUTE_DEFAULT;
                                }
                                else
                                {
                                    // With the flow-wide level below 0.01, the default look is
                                    // restored only if this line's own opacity is at least 0.01; a
                                    // line faded below that keeps its current style, tooltip and
                                    // depth.
                                    if (route.Opacity >= 0.01)
                                    {
                                        route.ToolTip = GetToolTipInfo();

                                        ResetDefaultSetting(route);

                                        Depth = FlowStyle.DEPTH_ROUTE_DEFAULT;
                                    }
                                }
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
            }
        }

        public FlowTypes FlowType
        {
            get { return _flowType; }
        }

        public long VisualId { get; set; }

        public uint Id { get; }

        public bool IsUsingDefaultCollection
        {
            get
            {
                return _isUsingDefaultCollection;
            }
            set
            {
                _isUsingDefaultCollection = value;
            }
        }

        public bool CanMove { get; set; }
        public bool IsMoving { get; set; }

        public bool IsOnGUI
        {
            get { return _isOnGUI; }
            set { _isOnGUI = value; }
        }

        /// <summary>
        /// Starts from Rect.Empty and unions each point, so an empty list leaves Rect.Empty and one
        /// point gives a zero-size rectangle; for example, (10,5) and (40,20) give X=10, Y=5,
        /// Width=30, Height=15.
        /// </summary>
        private void ReInitBound()
        {
            Rect bound = Rect.Empty;
            foreach (Point point in _pointList)
            {
                bound.Union(point);
            }
            _bound = bound;
        }

        /// <summary>
        /// Does nothing when there is no WPF Application, leaving the handlers attached and _visual
        /// set. RemoveEvent must run before _visual is cleared because it unsubscribes through
        /// _visual.
        /// </summary>
        public void DisposeVisual()
        {
            if (Application.Current == null)
                return;

            RemoveEvent();
            if (this._visual != null)
            {
                ((FlowLine)this._visual).ContextMenu = null;
                this._visual = null;
            }
        }

        /// <summary>
        /// Repeated calls return the existing visual unchanged, and _isOnGUI is set only when a new
        /// one is built. Reference routes get the manager's RefRouteContextMenu, and every other
        /// flow type gets ObjectContextMenu.
        /// </summary>
        public System.Windows.UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                if (this._visual == null)
                {
                    _isOnGUI = true;

                    FlowLine route = new FlowLine();
                    if (_flowType == FlowTypes.ReferentRoute)
                    {
                        route.ContextMenu = _flowManager.RefRouteContextMenu;
                    }
                    else
                    {
                        route.ContextMenu = _flowManager.ObjectContextMenu;
                    }

                    InitEvent(route);
                    route.ToolTip = GetToolTipInfo();
                    ResetDefaultSetting(route);

                    // reference from http://stackoverflow.com/questions/562146/how-do-you-extend-the-show-duration-of-a-tooltip-in-wpf
                    ToolTipService.SetShowDuration(route, 5000);

                    // The current point lists are pushed once here; later replacements reach the
                    // visual through the property setters.
                    route.MergingPoints = _mergingPoints;
                    route.BridgePoints = _bridgePoints;
                    route.PointList = _pointList;

                    this._visual = route;
                }

                return this._visual;
            }

        }

        private void InitEvent(FlowLine route)
        {
            route.MouseLeftButtonDown += Route_MouseLeftButtonDown;
            route.MouseLeftButtonUp += Route_MouseLeftButtonUp;
            route.MouseRightButtonUp += Route_MouseRightButtonUp;
            route.MouseEnter += Route_MouseEnter;
            route.MouseLeave += Route_MouseLeave;
        }

        /// <summary>
        /// The handlers were attached to the FlowLine, and unsubscribing through the UIElement
        /// reference removes the same handlers.
        /// </summary>
        private void RemoveEvent()
        {
            if (_visual != null)
            {
                _visual.MouseLeftButtonDown -= Route_MouseLeftButtonDown;
                _visual.MouseLeftButtonUp -= Route_MouseLeftButtonUp;
                _visual.MouseRightButtonUp -= Route_MouseRightButtonUp;
                _visual.MouseEnter -= Route_MouseEnter;
                _visual.MouseLeave -= Route_MouseLeave;
            }
        }

        /// <summary>
        /// Used for a route that is highlighted but not selected; opacity goes back to the default
        /// even if the flow is currently dimmed.
        /// </summary>
        public void HighlightSetting(FlowLine route, bool shouldBeHighlighted)
        {
            if (shouldBeHighlighted)
            {
                route.StrokeThickness = 4;
            }
            else
            {
                route.StrokeThickness = 2;
            }

            route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
        }

        /// <summary>
        /// Selection always uses the thick stroke and default opacity, whatever the bolding setting
        /// is.
        /// </summary>
        private void SelectSetting(FlowLine route)
        {
            route.StrokeThickness = 4;
            route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
        }

        /// <summary>
        /// Offsets copies of the polyline and merging points by the vector, e.g. (0,0),(50,0) moved
        /// by (10,5) become (10,5),(60,5). Bridge points are cleared, not shifted. PointList is
        /// assigned last, which recomputes _bound.
        /// </summary>
        public virtual void ShiftTo(Vector shiftVector)
        {
            List<Point> newPointList = new List<Point>(this.PointList);
            for (int i = 0; i < newPointList.Count; i++)
            {
                newPointList[i] += shiftVector;
            }

            List<Point> newMergingPoints = new List<Point>(this.MergingPoints);
            for (int i = 0; i < newMergingPoints.Count; i++)
            {
                newMergingPoints[i] += shiftVector;
            }

            this.BridgePoints = new List<Point>();
            this.MergingPoints = new List<Point>(newMergingPoints);
            this.PointList = new List<Point>(newPointList);
        }

        /// <summary>
        /// Returns null when no visual exists, and leaves routes with fewer than two points
        /// untouched. The channel is matched against the input end first and then against the
        /// output end; a channel matching neither end changes nothing.
        /// </summary>
        public virtual System.Windows.UIElement UpdateVisual(FlowLazyChannelVM channel, Vector rectangleDragVector)
        {
            if (this._visual == null)
            {
                return null;
            }

            if (this.PointList.Count > 1)
            {
                // 如果已經被 rubber band 選到，兩端都改為往左上緣定錨（不會改變自己本身的 Route），這樣在拖曳時右方 channel 自然跟著往左
                // 如果 Route 沒被 rubber band 選到，其他物件被選到會移到右方，此時 Route 的右端要固定錨定在 routeend row 上，為了使得兩端都定錨，Route 本身要變短
                if (InputChannel.Id == channel.Id && InputChannel.FlowType == channel.FlowType)   // 不是直接使用 == 是因為可能會存在不同物件但 Id 值相同的情況，也就是當 RoutingChar 和 RoutingCharRef 存在時...
                {
                    if (channel.IsSelected == true)
                    {
                        // The selected input channel collapses the route to a straight two-point
                        // line and moves only its start; e.g. (0,0),(20,0),(20,30),(60,30) dragged
                        // by (5,5) becomes (5,5),(60,30). Merging and bridge points are cleared.
                        List<Point> newPoints = new List<Point>();
                        newPoints.Add(this.PointList[0]);
                        newPoints.Add(this.PointList[PointList.Count - 1]);
                        newPoints[0] += rectangleDragVector;

                        this.MergingPoints = new List<Point>();
                        this.BridgePoints = new List<Point>();
                        this.PointList = new List<Point>(newPoints);
                    }
                    else   // end if: channel is selected
                    {
                        // Moves every point except the last, so the output end stays anchored
                        // while the bends follow the drag; all merging points move by the full
                        // vector.
                        List<Point> newPoints = new List<Point>(this.PointList);
                        for (int i = 0; i < newPoints.Count - 1; i++)
                        {
                            newPoints[i] += rectangleDragVector;
                        }

                        List<Point> newMergingPoints = new List<Point>(this._mergingPoints);

                        for (int i = 0; i < newMergingPoints.Count; i++)
                        {
                            newMergingPoints[i] += rectangleDragVector;
                        }

                        this.MergingPoints = new List<Point>(newMergingPoints);
                        this.BridgePoints = new List<Point>();
                        this.PointList = new List<Point>(newPoints);
                    }
                    // end if: channel is not selected
                }
                else if (OutputChannel.Id == channel.Id && OutputChannel.FlowType == channel.FlowType)
                {
                    // With the output channel selected the route first collapses to its two end
                    // points; in both cases only the last point then moves by the drag vector.
                    // Merging and bridge points are left as they are when the channel is not
                    // selected.
                    List<Point> newPoints;
                    if (channel.IsSelected == true)
                    {
                        newPoints = new List<Point>();
                        newPoints.Add(this.PointList[0]);
                        newPoints.Add(this.PointList[PointList.Count - 1]);

                        this.MergingPoints = new List<Point>();
                        this.BridgePoints = new List<Point>();
                    }
                    else
                    {
                        newPoints = new List<Point>(this.PointList);
                    }
                    newPoints[newPoints.Count - 1] += rectangleDragVector;
                    this.PointList = new List<Point>(newPoints);
                }
            }

            return this.Visual;
        }

        /// <summary>
        /// Asks the existing visual to rebuild its path from the points it already holds; no points
        /// change here.
        /// </summary>
        public void UpdateVisual()
        {
            if (this._visual != null)
                ((FlowLine)this._visual).UpdatePath();
        }

        /// <summary>
        /// Bypasses the PointList setter: stores a copy of the points, recomputes _bound, and hands
        /// the original collection to the visual's UpdateData rather than its PointList.
        /// </summary>
        public void UpdateNonVisual(PointCollection points)
        {
            _pointList = new List<Point>(points);
            ReInitBound();
            if (this._visual != null)
                ((FlowLine)this._visual).UpdateData(points);
        }

        /// <summary>
        /// Removes this route from the input channel's right-hand routes and the output channel's
        /// left-hand routes, then clears both ends; both channels must be set before the call.
        /// </summary>
        internal virtual void UnRoute()
        {
            this._inputChannel.RightRouteCollection.Remove(this);
            this._outputChannel.LeftRouteCollection.Remove(this);
            this._inputChannel = null;
            this._outputChannel = null;
        }

        /// <summary>
        /// True when the whole bound lies inside the area, or when the segment between the first
        /// two points crosses any of the area's four edges; later segments are not tested.
        /// </summary>
        internal bool IsRouteIntersection(Rect areaRect)
        {
            if (areaRect.Contains(_bound))
            {
                return true;
            }
            if (_pointList.Count > 1)
            {
                if (this.Intersects(areaRect.TopLeft, areaRect.TopRight, _pointList[0], _pointList[1]) ||
                        this.Intersects(areaRect.TopRight, areaRect.BottomRight, _pointList[0], _pointList[1]) ||
                        this.Intersects(areaRect.BottomRight, areaRect.BottomLeft, _pointList[0], _pointList[1]) ||
                        this.Intersects(areaRect.BottomLeft, areaRect.TopLeft, _pointList[0], _pointList[1]))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Solves a1 + m*pa = b1 + n*pb, with the denominator being the 2D cross product of the two
        /// directions. Zero means parallel or collinear, which counts as no hit. Both m and n must
        /// lie in [0,1], so touching an end point counts. Example: (0,0)-(10,0) against
        /// (5,-5)-(5,5) gives denominator 100 and m = n = 0.5, so true.
        /// </summary>
        private bool Intersects(Point a1, Point a2, Point b1, Point b2)
        {
            Vector pa = a2 - a1;
            Vector pb = b2 - b1;
            double denominator = pa.X * pb.Y - pa.Y * pb.X;
            if (denominator == 0)
            {
                return false;
            }
            Vector pc = b1 - a1;
            double m = (pc.X * pb.Y - pc.Y * pb.X) / denominator;
            if (m < 0 || m > 1)
            {
                return false;
            }
            double n = (pc.X * pa.Y - pc.Y * pa.X) / denominator;
            if (n < 0 || n > 1) 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Default values for subclasses to override: no crosspoint, attenuation "0", not muted,
        /// and connector (-1,-1).
        /// </summary>
        public virtual CrosspointType GetCrosspointType()
        {
            return CrosspointType.None;
        }

        public virtual string GetAttenuation()
        {
            return 0.ToString();
        }

        public virtual bool GetIsMute()
        {
            return false;
        }

        public virtual Point GetConnector(bool isRight)
        {
            return new Point(-1, -1);
        }

        /// <summary>
        /// Handlers pass this view model, not the FlowLine, to the parent; with no parent nothing
        /// happens, but _flowManager itself must be set.
        /// </summary>
        protected void Route_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent?.Route_MouseLeftButtonDown(this, e);
        }

        protected void Route_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.Parent?.Route_MouseLeftButtonUp(this, e);
        }

        /// <summary>
        /// The manager's context-menu owner is set to this route before the right-click is
        /// forwarded.
        /// </summary>
        protected void Route_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            _flowManager.CurrentContextMenuOwnerObject = this;
            _flowManager.Parent?.Route_MouseRightButtonUp(this, e);
        }

        /// <summary>
        /// Entering is forwarded only while the left button is up, so passing over the route during
        /// a drag causes no enter handling.
        /// </summary>
        protected virtual void Route_MouseEnter(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                _flowManager.Parent?.Route_MouseEnter(this, e);
            }
        }

        protected virtual void Route_MouseLeave(object sender, MouseEventArgs e)
        {
            _flowManager.Parent?.Route_MouseLeave(this, e);
        }

        /// <summary>
        /// Without a visual nothing changes. A selected route keeps its opacity unless the parent
        /// dims routes of selected objects. A muted route that is neither highlighted nor selected
        /// is capped at 0.30, so 0.8 becomes 0.30 while 0.2 stays 0.2.
        /// </summary>
        public void UpdateRouteOpacity(double opacity)
        {
            FlowLine route = this._visual as FlowLine;

            if (route is null)
                return;

            if (this._isSelected && _flowManager.Parent.IsDimSelectedObjectRoutes == false)
            {
                // 不需要變暗
                return;
            }

            if (this.IsHighlighted == false && this.IsSelected == false && this.GetIsMute())
            {
                // 30% Opacity Level
                if (opacity > 0.30)
                {
                    opacity = 0.30;
                }
            }

            route.Opacity = opacity;
        }

    }
}
