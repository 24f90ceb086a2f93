/*
 * Models a drawn connection between two flow nodes. It holds the input and output nodes, a point
 * list for the line, and a FlowLineView that is created on demand to show it. Point changes arrive
 * through UpdateDataAndVisual, Move or UpdateRouteAfterMoveNode. Each of these edits the point
 * list, pushes the change to the view if there is one, and recomputes the bounding rectangle.
 * Selection, highlight and dim calls change state, and RefreshUI then reapplies color, thickness,
 * opacity, depth, tooltip and visibility to the view. Subclasses supply color, default settings
 * and tooltip text, and may override crosspoint, attenuation, mute and point calculation.
 */
using FlowView.ViewModel;
using FlowView.Interfaces;
using FlowView.Utilities;
using FlowView.InternalEnumerations;
using System;
using System.Collections.Generic;
using System.Windows;
using FlowView.Extension;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using FlowView.Route.FlowLine.View;
using System.Windows.Media;
using FlowView.Manager.FVEffect;
using Slf;
using CommonResources.Properties;
using static Common.Utahsystem;

namespace FlowView.InternalModel
{
    [System.Diagnostics.DebuggerDisplay("In {InputNode.FlowID,nq} Out {OutputNode.FlowID,nq}, {_flowType,nq}")]
    public abstract class FlowRoute : SimpleViewModelBase, IFlowItem, IFlowIdAble, IMovable, IFlowSelectable, IFlowVisual, IFlowHighlightable, ISizable, IFlowRoutable,IFlowTooltipable
    {
        #region Property Field
        /// <summary>
        /// Smallest rectangle holding every point of _pointList. ReInitBound rebuilds it after each
        /// point change, and all three bound properties return it.
        /// </summary>
        protected Rect _bound;
        protected int _depth;
        protected double _opacity = 1;
        protected UIElement _visual;
        protected string _rootFlowID = string.Empty;
        /// <summary>
        /// Polyline of the route, with the head at index 0 and the tail at the last index. It stays
        /// null until UpdateDataAndVisual or Move(object) assigns it, and PointList, CreateVisual,
        /// ReInitBound and the move methods need it set.
        /// </summary>
        private List<Point> _pointList;
        protected bool _isHighlighted;
        /// <summary>
        /// Set by Highlight(false) and Highlight(true) respectively; IsHighlighted is true when
        /// either flag is set, and Unhighlight clears both.
        /// </summary>
        protected bool _isUnmarkedHighlighted;
        protected bool _isMarkedHighlighted;
        protected bool _isSelected;
        protected FlowTypes _flowType;
        protected string _flowID;
        protected bool _isThisViolationRoute = false;
        protected bool _isThisRouteHaveDuplicateVersion = false;
        protected uint _id;
        protected string _objectTooltip;

        protected FlowLazyNode _inputNode;
        protected FlowLazyNode _outputNode;

        /// <summary>
        /// Lock for CreateVisual, so only one view is built when several threads call it at once.
        /// </summary>
        private readonly object _syncObject = new object();
        /// <summary>
        /// Set by Dim and cleared only by Unhighlight. While it is set, UpdateOpacity caps the
        /// line's opacity at the default instead of raising it for selection or highlight.
        /// </summary>
        private bool _isDimmed = false;
        private Slf.ILogger logger = LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);

        #endregion
        #region Abstract function

        // A route's connectors are its nodes'; no caller asks a route for them.
        public virtual Point GetConnector() => throw new NotSupportedException();
        public virtual Point GetConnector(ConnectorPosition position) => throw new NotSupportedException();
        /// <summary>
        /// Hooks each route type fills in: the initial look of a new view, its color on every
        /// refresh, and its tooltip text.
        /// </summary>
        protected abstract void GenerateDefaultSetting(FlowLineView route);
        protected abstract void UpdateColor(FlowLineView flowLine);
        public abstract string GenerateTooltipInfo(string tooltipInfo = "");

        #endregion

        #region Constructor

        public FlowRoute(FlowTypes flowType)
        {
            _flowType = flowType;
            CanMove = true;
        }

        /// <summary>
        /// Drops both nodes without disposing them, as other routes may still use them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inputNode = null;
                _outputNode = null;
                // DisposeVisual clears the view only while an Application exists; otherwise
                // _visual keeps its reference.
                DisposeVisual();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IFlowRoutable

        public FlowLazyNode InputNode { get { return _inputNode; } }

        public FlowLazyNode OutputNode { get { return _outputNode; } }
        /// <summary>
        /// InputId, OutputId and the routable types read through the nodes, so they throw
        /// NullReferenceException once UnRoute or Dispose has cleared them.
        /// </summary>
        public uint InputId { get { return _inputNode.ID; } }
        public uint OutputId { get { return _outputNode.ID; } }
        public RmrProtocol_V10.ERoutableType InputRoutableType => _inputNode.RoutableType;
        public RmrProtocol_V10.ERoutableType OutputRoutableType => _outputNode.RoutableType;

        #endregion

        #region IFlowItem

        public Rect Bound { get { return _bound; } }
        public Rect BodyBound { get { return _bound; } }
        public Rect MarginBound { get { return _bound; } }

        /// <summary>
        /// X and Y are fixed at 0 and ignore writes; a route's extent comes from its point list and
        /// Bound.
        /// </summary>
        public double X
        {
            get { return 0; }
            set { }
        }
        public double Y
        {
            get { return 0; }
            set { }
        }
        public Point CanvasLocation { get { throw new NotImplementedException(); } }

        /// <summary>
        /// A new depth reaches the view's Panel.ZIndex only when it differs from the old one and a
        /// view exists; otherwise only the field changes.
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

        #endregion
        #region IFlowVisual
        public UIElement Visual { get { return _visual; } }

        #endregion

        #region ISelectable

        /// <summary>
        /// Each change of selection repaints through RefreshUI, which sets stroke thickness 4 when
        /// selected and 1 otherwise, and sets opacity 1 unless the route is dimmed.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            protected set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;

                    RefreshUI();
                }
            }
        }
        public bool IsMarkedHighlighted
        {
            get { return _isMarkedHighlighted; }
            set { _isMarkedHighlighted = value; }
        }
        public bool IsUnmarkedHighlighted
        {
            get { return _isUnmarkedHighlighted; }
            set { _isUnmarkedHighlighted = value; }
        }
        #endregion

        #region IMovable

        public FlowTypes FlowType { get { return _flowType; } }
        public bool CanMove { get; set; }
        public bool IsMoving { get; set; }

        #endregion

        #region IFlowIdAble

        public string FlowID { get { return _flowID; } }  
       
        #endregion 

        /// <summary>
        /// Returns a copy, so callers cannot edit the route's points; changes must go through the
        /// update and move methods.
        /// </summary>
        public virtual List<Point> PointList { get { return new List<Point>(_pointList); } }

        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Opacity requested by Dim or Highlight. The view's actual opacity is chosen in
        /// UpdateOpacity and can differ from this value.
        /// </summary>
        public double Opacity
        {
            get { return _opacity; }
            private set
            {
                if (_opacity != value)
                {
                    _opacity = value;
                    RefreshUI();
                }
            }
        }

        public string ObjectToolTipInfo { get { return _objectTooltip; } }

        public bool IsContainerRouteConsistent { get; set; }
        public bool IsContainerRouteFull { get; set; }
        public bool IsCrosspointConsistent { get; set; }
        public bool IsAttenuationConsistent { get; set; }
        /// <summary>
        /// When true, UpdateCanDisplay hides the line whatever CanDisplay says; Display and
        /// CreateVisual look only at CanDisplay.
        /// </summary>
        public bool HidenByCustomLine { get; set; }
        /// <summary>
        /// true only when both InputNode and OutputNode are being allowed-to-display
        /// </summary>
        public virtual bool CanDisplay
        {
            get
            {
                // Null nodes, as after UnRoute, are logged and treated as not displayable.
                if (InputNode == null || OutputNode == null)
                {
                    logger.Error("[FlowRoute.cs][CanDisplay] InputNode or OutputNode have been NULL");
                    return false;

                }
                List<FlowLazyMixerBlock> _mixerBlocks = InputNode.GetMixerBlockRelatedWith(OutputNode);
                // Association lines need both nodes displayable and both showing the association;
                // mixer blocks and route hiding play no part for them.
                if (this.FlowType.IsTypeAssociationLine())
                {
                    return InputNode.CanDisplay && OutputNode.CanDisplay && InputNode.IsShowBMA360SRAssociation && OutputNode.IsShowBMA360SRAssociation;
                }
                else
                {
                    // Other routes are hidden in three cases: they join opposite connectors of one
                    // mixer block, both nodes belong to the same block, or either node hides its
                    // related routes.
                    return InputNode.CanDisplay
                        && OutputNode.CanDisplay
                        && IsAnyNodeNotBelongToMixerBlocks(_mixerBlocks)
                        && !InputNode.CheckBelongToTheSameMixerBlockForDisplay(OutputNode)
                        && !InputNode.IsHidingRelatedRoutes && !OutputNode.IsHidingRelatedRoutes;
                }

            }
        }
        #region Functions
        protected virtual void UpdateDefaultOpacity(FlowLineView route)
        {
            route.Opacity = GetDefaultOpacity();
        }
        /// <summary>
        /// Muted routes default to 0.3 and all others to 1; subclasses decide muting through
        /// GetIsMute.
        /// </summary>
        protected virtual double GetDefaultOpacity()
        {
            if (GetIsMute())
            {
                return 0.3;
            }
            return 1;
        }
        /// <summary>
        /// Starts from Rect.Empty and unions in each point, so an empty list leaves the bound
        /// empty. For example, points (0,0) and (10,5) give a rectangle at 0,0 that is 10 wide and
        /// 5 high.
        /// </summary>
        private void ReInitBound()
        {
            Rect temp = Rect.Empty;

            foreach (Point pointElement in _pointList)
            {
                temp.Union(pointElement);
            }

            _bound = temp;
        }

        public void DisposeVisual()
        {
            // Detaches the context menu before dropping the view reference.
            if (Application.Current != null && _visual != null)
            {
                ((FlowLineView)_visual).ContextMenu = null;
                _visual = null;
            }
        }

        /// <summary>
        /// Builds the view once and returns the same instance on later calls. The view binds to
        /// this route and gets the subclass defaults, a tooltip shown for 5000 ms, the current
        /// points and a visibility taken from CanDisplay. Association lines are made invisible to
        /// hit tests, so mouse clicks pass through them.
        /// </summary>
        public UIElement CreateVisual()
        {
            lock (_syncObject)
            {
                if (_visual == null)
                {
                    var flowLine = new FlowLineView(_inputNode, _outputNode);
                    flowLine.DataContext = this;
                    GenerateDefaultSetting(flowLine);
                    ToolTipService.SetShowDuration(flowLine, 5000);
                    flowLine.PointList = new PointCollection(_pointList);
                    flowLine.Visibility = CanDisplay ? Visibility.Visible : Visibility.Hidden;
                    if (this.FlowType.IsTypeAssociationLine())
                    {
                        flowLine.IsHitTestVisible = false;
                    }    
                    _visual = flowLine;
                }

                return _visual;
            }
        }

        /// <summary>
        /// Takes this route out of every route collection on both nodes (right, left, middle and
        /// association), then clears the nodes. Afterwards CanDisplay returns false and members
        /// that read node IDs throw.
        /// </summary>
        internal virtual void UnRoute()
        {
            _inputNode.RightRouteCollection.Remove(this);
            _outputNode.LeftRouteCollection.Remove(this);
            _inputNode.MiddleRouteCollection.Remove(this);
            _outputNode.MiddleRouteCollection.Remove(this);
            _inputNode.AssociationLineCollection.Remove(this);
            _outputNode.AssociationLineCollection.Remove(this);
            _inputNode = null;
            _outputNode = null;
        }

        /// <summary>
        /// Base defaults are the default crosspoint, attenuation "0" and not muted. Subclasses
        /// override them, and GetIsMute feeds GetDefaultOpacity.
        /// </summary>
        public virtual CrosspointType GetCrosspointType()
        {
            return default(CrosspointType);
        }
        public virtual string GetAttenuation()
        {
            return 0.ToString();
        }
        public virtual bool GetIsMute()
        {
            return false;
        }

        /// <summary>
        /// Stores newPoints itself, not a copy, so later edits by the caller or by the move methods
        /// touch the same list.
        /// </summary>
        public void UpdateDataAndVisual(List<Point> newPoints)
        {
            _pointList = newPoints;

            if (_visual != null)
            {
                var flowLine = _visual as FlowLineView;

                if (flowLine != null)
                {
                    flowLine.PointList = new PointCollection(_pointList);
                }
            }

            ReInitBound();
        }

        public void UpdateTooltipInfo()
        {
            UpdateTooltipInfo(_visual as FlowLineView);
        }

        public override string ToString()
        {
            return string.Format("Id: {0} In {1} Out {2} {3} {4}", ID, InputId, OutputId, FlowType, GetCrosspointType());
        }
        #endregion
        #region ISelectable
        public void Select()
        {
            IsSelected = true;
        }

        public void Deselect()
        {
            IsSelected = false;
        }

        #endregion

        #region IFlowIndicator
        /// <summary>
        /// Does nothing until CreateVisual has made a view. After that it reapplies every visual
        /// aspect from the current state in one pass, so a state change only needs this call;
        /// propertyName does not change what is refreshed.
        /// </summary>
        public void RefreshUI([CallerMemberName] string propertyName = "")
        {

            var flowLine = _visual as FlowLineView;

            if (flowLine != null)
            {
                UpdateColor(flowLine);
                UpdateStrockThicknes(flowLine);
                UpdateOpacity(flowLine);
                UpdateZIndex(flowLine);
                UpdateTooltipInfo(flowLine);
                UpdateCanDisplay(flowLine);
            }
        }

        private void UpdateCanDisplay(FlowLineView flowLine)
        {
            flowLine.Visibility = this.HidenByCustomLine? Visibility.Hidden : CanDisplay ? Visibility.Visible : Visibility.Hidden;
        }

        private void UpdateTooltipInfo(FlowLineView flowLine)
        {
            if (flowLine != null)
            {
                flowLine.ToolTip = GenerateTooltipInfo();
            }
        }

        /// <summary>
        /// Depth is taken from FVCanvasExtension.UpdateDepthEffect for this route.
        /// </summary>
        private void UpdateZIndex(FlowLineView flowLine)
        {
            FVCanvasExtension.UpdateDepthEffect(this, false);
        }

        /// <summary>
        /// While dimmed, the line takes the lower of the requested opacity and the default. For
        /// example, Dim(0.5) shows 0.5 on an unmuted route (default 1) but 0.3 on a muted one. When
        /// not dimmed, selected or highlighted routes show at 1 and the rest at their default.
        /// </summary>
        protected void UpdateOpacity(FlowLineView flowLine)
        {
            if (flowLine != null)
            {
                if (_isDimmed)
                {
                    double def = GetDefaultOpacity();

                    if (_opacity > def)
                    {
                        flowLine.Opacity = def;
                    }
                    else
                    {
                        flowLine.Opacity = _opacity;
                    }
                }
                else
                {
                    if (IsSelected || IsHighlighted())
                    {
                        flowLine.Opacity = 1;
                    }
                    else
                    {
                        UpdateDefaultOpacity(flowLine);
                    }
                }
            }
        }


        private void UpdateStrockThicknes(FlowLineView flowLine)
        {
            if (flowLine != null)
            {
                flowLine.StrokeThickness = IsSelected ? 4 : 1;
            }
        }
        #endregion

        #region IMovable

        /// <summary>
        /// Decides from which nodes are moving whether to shift the head, the tail or every point,
        /// then recomputes the bound.
        /// </summary>
        public void Move(Vector shiftVector)
        {
            MovingComponentType movingComponentType = FindMovingComponentType();

            Move(shiftVector, movingComponentType);

            ReInitBound();
        }

        /// <summary>
        /// Takes a whole new point list, copies it and redraws the full line; any argument that is
        /// not a List&lt;Point&gt; is ignored.
        /// </summary>
        public void Move(Object senderPoints)
        {
            if (senderPoints is List<Point> newPointList)
            {
                _pointList = new List<Point>(newPointList);
                if (_visual != null)
                {
                    var flowLine = _visual as FlowLineView;
                    if (flowLine != null)
                    {
                        flowLine.UpdateEntire(_pointList);
                    }
                }

                ReInitBound();
            }
        }

        private void Move(Vector shiftVector, MovingComponentType movingComponentType)
        {
            switch (movingComponentType)
            {
                case MovingComponentType.Head:
                    MoveHeadOfRoute(shiftVector);
                    break;
                case MovingComponentType.EntireObject:
                    MoveEntireOfRoute(shiftVector);
                    break;
                case MovingComponentType.Tail:
                    MoveTailOfRoute(shiftVector);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Both nodes moving means the whole route shifts, and only the input node moving means the
        /// head shifts. Every other case, including neither node moving, is treated as the tail.
        /// </summary>
        private MovingComponentType FindMovingComponentType()
        {
            bool isInputNodeMove = InputNode.IsMoving;
            bool isOutputNodeMove = OutputNode.IsMoving;

            MovingComponentType result;
            if (isInputNodeMove == true && isOutputNodeMove == true)
            {
                result = MovingComponentType.EntireObject;
            }
            else if (isInputNodeMove == true)
            {
                result = MovingComponentType.Head;
            }
            else
            {
                result = MovingComponentType.Tail;
            }

            return result;
        }

        /// <summary>
        /// Shifts only the first point, so a head at (100,40) with shift (5,-2) becomes (105,38).
        /// An empty list is left alone.
        /// </summary>
        private void MoveHeadOfRoute(Vector shiftVector)
        {
            if (_pointList.Count > 0)
            {
                _pointList[0] += shiftVector;

                if (_visual != null)
                {
                    var flowLine = _visual as FlowLineView;

                    if (flowLine != null)
                    {
                        flowLine.UpdateHead(_pointList[0]);
                    }
                }
            }
        }

        private void MoveEntireOfRoute(Vector shiftVector)
        {
            if (_pointList.Count > 0)
            {
                for (int i = 0; i < _pointList.Count; i++)
                {
                    _pointList[i] += shiftVector;
                }

                if (_visual != null)
                {
                    var flowLine = _visual as FlowLineView;

                    if (flowLine != null)
                    {
                        flowLine.UpdateEntire(_pointList);
                    }
                }
            }
        }

        /// <summary>
        /// Shifts only the last point, which is the end at the output node, and redraws just that
        /// end.
        /// </summary>
        private void MoveTailOfRoute(Vector shiftVector)
        {
            if (_pointList.Count > 0)
            {
                _pointList[_pointList.Count - 1] = _pointList[_pointList.Count - 1] + shiftVector;

                if (_visual != null)
                {
                    var flowLine = _visual as FlowLineView;

                    if (flowLine != null)
                    {
                        flowLine.UpdateTail(_pointList[_pointList.Count - 1]);
                    }
                }
            }
        }

        #endregion

        #region IHighlightable
        /// <summary>
        /// Writes _opacity directly rather than through the Opacity setter, so RefreshUI is called
        /// explicitly to repaint.
        /// </summary>
        public virtual void Unhighlight()
        {
            _isDimmed = false;
            _opacity = 1;
            IsUnmarkedHighlighted = false;
            IsMarkedHighlighted = false;
            RefreshUI();
        }

        /// <summary>
        /// The flag is set before Opacity so that the refresh following a change already sees the
        /// dimmed state. If the opacity already equals the level, no refresh happens.
        /// </summary>
        public virtual void Dim(double opacityLevel)
        {
            _isDimmed = true;
            Opacity = opacityLevel;
        }

        /// <summary>
        /// The flag is set before Opacity so the refresh sees the highlight. The dim flag is kept,
        /// so a dimmed and muted route still shows at 0.3. If the opacity was already 1, the setter
        /// does not refresh.
        /// </summary>
        public virtual void Highlight(bool sticked)
        {
            if (sticked)
            {
                IsMarkedHighlighted = true;
                Opacity = 1;
            }
            else
            {
                IsUnmarkedHighlighted = true;
                Opacity = 1;
            }
        }

        public bool IsHighlighted()
        {
            return IsUnmarkedHighlighted || IsMarkedHighlighted;
        }

        /// <summary>
        /// Based on the stored opacity alone: true after Dim with any level other than 1, and false
        /// after Dim(1) even though the dim flag is set.
        /// </summary>
        public bool IsDimed()
        {
            return _opacity != 1.0f;
        }

        public bool IsHighlightedAs(bool marked)
        {
            if (marked)
            {
                return IsMarkedHighlighted;
            }
            else
            {
                return IsUnmarkedHighlighted;
            }
        }
        public virtual bool IsHighlightable()
        {
            return InputNode != null && OutputNode != null && this.CanDisplay;
        }
        #endregion
        #region IHightlightingLine

        /// <summary>
        /// Hover highlighting goes straight to the view and changes none of this route's highlight
        /// flags; with no view it does nothing.
        /// </summary>
        public void RequestHighlightRouteByMouseHover(bool isMouseHovering = false)
        {
            HighlightOrUnhighlightByMouseHover(isMouseHovering);
        }

        private void HighlightOrUnhighlightByMouseHover(bool isMouseHovering = false)
        {
            var flowLine = _visual as FlowLineView;

            if (flowLine != null)
            {
                flowLine.HightlightWhenMouseHover(isMouseHovering);
            }
        }

        #endregion
        #region IHideableAndDisplayable
        /// <summary>
        /// Hide and Display set IsVisible and the view's visibility directly, without going through
        /// RefreshUI.
        /// </summary>
        public virtual void Hide()
        {
            IsVisible = false;

            if (Visual != null)
            {
                Visual.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Falls back to Hide when CanDisplay is false, so IsVisible is cleared as well.
        /// </summary>
        public virtual void Display()
        {
            if (CanDisplay)
            {
                IsVisible = true;

                if (Visual != null)
                {
                    Visual.Visibility = Visibility.Visible;
                }
            }
            else
            {
                Hide();
            }
        }
        #endregion
        #region IFlowRoutable
        /// <summary>
        /// The default route is a straight two-point line from the input node's right connector to
        /// the output node's left connector.
        /// </summary>
        public virtual List<Point> CalculatePointList(FlowLazyNode inputNode, FlowLazyNode outputNode)
        {
            return new List<Point>() { inputNode.GetConnector(ConnectorPosition.Right), outputNode.GetConnector(ConnectorPosition.Left) };
        }

        /// <summary>
        /// Recomputes the end points from the nodes' current connectors. Only a two-point result is
        /// applied, as head and tail; for any other count the points stay as they are, though the
        /// bound is still rebuilt.
        /// </summary>
        public void UpdateRouteAfterMoveNode()
        {

            List<Point> newPoints = CalculatePointList(_inputNode, _outputNode);

            if (newPoints.Count == 2)
            {
                UpdateHeadOfRoute(newPoints[0]);
                UpdateTailOfRoute(newPoints[1]);
            }

            ReInitBound();
        }

        /// <summary>
        /// Replaces the first point and redraws only the head; an empty list is ignored, and the
        /// tail method below works the same way on the last point.
        /// </summary>
        public void UpdateHeadOfRoute(Point newPoint)
        {
            if (_pointList.Count > 0)
            {
                _pointList[0] = newPoint;

                if (_visual != null)
                {
                    var flowLine = _visual as FlowLineView;

                    if (flowLine != null)
                    {
                        flowLine.UpdateHead(_pointList[0]);
                    }
                }
            }
        }

        public void UpdateTailOfRoute(Point newPoint)
        {
            if (_pointList.Count > 0)
            {
                _pointList[_pointList.Count - 1] = newPoint;

                if (_visual != null)
                {
                    var flowLine = _visual as FlowLineView;

                    if (flowLine != null)
                    {
                        flowLine.UpdateTail(_pointList[_pointList.Count - 1]);
                    }
                }
            }
        }
        /// <summary>
        /// Returns false if any block has the input on one side and the output on the opposite
        /// side. For example, a block with input id 3 on its right connector and output id 7 on its
        /// left makes the route not displayable.
        /// </summary>
        private bool IsAnyNodeNotBelongToMixerBlocks(List<FlowLazyMixerBlock> mixerBlocks)
        {
            if (!mixerBlocks.Exists(item =>
            (item.ContainsOnRightConnector(InputId) && item.ContainsOnLeftConnector(OutputId))
             || (item.ContainsOnLeftConnector(InputId) && item.ContainsOnRightConnector(OutputId))
                ))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region IFlowThumbnail
        /// <summary>
        /// Routes have no thumbnail: Thumbnail is null and its depth is 0.
        /// </summary>
        public UIElement Thumbnail
        {
            get { return null; }
        }

        public int ThumbnailDepth
        {
            get { return 0; }
        }

        public UIElement CreateThumbnail()
        {
            throw new NotImplementedException();
        }

        public void DisposeThumbnail()
        {
            throw new NotImplementedException();
        }

        public void UpdateConnectorPoint()
        {
            throw new NotImplementedException();
        }

        public Point GetConnector(int index, ConnectorPosition connectorSide)
        {
            throw new NotImplementedException();
        }


    #endregion


        public RmrProtocol_V10.ERoutableType RoutableType { get => throw new NotImplementedException(); }
        public bool CanAreaSelectable { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }
        public bool CanMouseClickSelectable { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

       public bool CanRoute { get => throw new NotSupportedException();  }
        public bool IsOnCollisionMode { get => throw new NotSupportedException();  set => throw new NotSupportedException();  }
        public string RootFlowID { get { return _rootFlowID; } set { _rootFlowID = value; } }

        public bool IsThisViolationRoute
        {
            get
            {
                return _isThisViolationRoute;
            }
            set
            {
                _isThisViolationRoute = value;
            }
        }

        public bool IsThisRouteHaveDuplicateVersion
        {
            get
            {
                return _isThisRouteHaveDuplicateVersion;
            }
            set
            {
                _isThisRouteHaveDuplicateVersion = value;
            }
        }
        public uint ID { get => _id;  }

        /// <summary>
        /// Rebuilds FlowID from both node IDs, the flow type and the two group values through
        /// FlowViewID.GenerateFlowID, so both nodes must still be set.
        /// </summary>
        public void UpdateFlowRouteID(uint group1, uint group2)
        {
            _flowID = FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, _flowType, group1, group2);
        }

        /// <summary>
        /// Sets FlowID exactly as given, without regard to the nodes.
        /// </summary>
        public void UpdateFlowID(string newFlowID)
        {
            _flowID = newFlowID;
        }
    }
}
