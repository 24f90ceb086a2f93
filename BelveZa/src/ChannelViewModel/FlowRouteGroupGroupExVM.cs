using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using BelveZa.ChannelView;
using BelveZa.Manager;
using BelveZa.Resource;
using BelveZa.Enumerations;
using static Common.Utahsystem;
using PropertyChannels;

namespace BelveZa.ChannelViewModel
{
   /// <summary>
   /// Line between two channel groups; its crosspoint type, attenuation and mute are summarised
   /// from the member routes it stands for.
   /// </summary>
   public class FlowRouteGroupGroupExVM : FlowAbstractRouteVM
    {
       
        public FlowRouteGroupGroupExVM(FlowManager flowManager, List<Point> pointCollection, FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup)
            : base(flowManager, pointCollection, FlowTypes.ExternelRouteGroupGroup)
        {
            _inputGroup = inputGroup;
            _outputGroup = outputGroup;
            _inputChannel = inputGroup;
            _outputChannel = outputGroup;
            // The input group lists this line on its right and the output group on its left, which
            // is the same side rule channel lines follow.
            _inputGroup.RightRouteCollection.Add(this);
            _outputGroup.LeftRouteCollection.Add(this);
            _inputId = _inputGroup.Id;
            _outputId = _outputGroup.Id;
        }

        protected override void Dispose(bool disposing)
        {
           
            base.Dispose(disposing);
            _inputGroup = null;
            _outputGroup = null;
        }
      

        private List<FlowRouteVM> _chidrenRoutes = new List<FlowRouteVM>();
        public List<FlowRouteVM> ChildrenRoutes
        {
            get { return _chidrenRoutes; }
            set { _chidrenRoutes = value; }
        }


        private FlowLazyGroupVM _inputGroup;
        public FlowLazyGroupVM InputGroup
        {
            get { return _inputGroup; }
            set { _inputGroup = value; }
        }

        private FlowLazyGroupVM _outputGroup;
        public FlowLazyGroupVM OutputGroup
        {
            get { return _outputGroup; }
            set { _outputGroup = value; }
        }




        private string _attenuation = "-1";
        public string Attenuation
        {
            get { return _attenuation; }
            set
            {
                if (_attenuation != value)
                {
                    _attenuation = value;
                    if (_visual is FlowLine)
                    {
                        (_visual as FlowLine).ToolTip = GetToolTipInfo();
                        // Recolour only when neither selected nor highlighted, so the selection
                        // look is kept; the tooltip is always refreshed.
                        if (!_isSelected && !_isHighlighted)
                        {
                            ResetDefaultSetting(_visual as FlowLine);
                        }
                    }
                }
            }
        }

        private CrosspointType _crosspointType;
        public CrosspointType CrosspointType
        {
            get { return _crosspointType; }
            set
            {
                if (_crosspointType != value)
                {
                    _crosspointType = value;
                    if (_visual is FlowLine)
                    {
                        (_visual as FlowLine).ToolTip = GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            ResetDefaultSetting(_visual as FlowLine);
                        }
                    }
                }

            }
        }

        private bool _isMute = false;
        public bool IsMute
        {
            get { return _isMute; }
            set
            {
                if (_isMute != value)
                {
                    _isMute = value;                  
                    // Only null is checked before the cast to FlowLine, unlike the crosspoint and
                    // attenuation setters.
                    if (_visual != null)
                    {
                        (_visual as FlowLine).ToolTip = GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            ResetDefaultSetting(_visual as FlowLine);
                        }
                    }

                }

            }
        }

        private ViewableRouteType _routeState;
        public ViewableRouteType RouteState
        {
            get { return _routeState; }
            set
            {
                if (_routeState != value)
                {
                    _routeState = value;
                    if (_visual != null)
                    {
                        (_visual as FlowLine).ToolTip = GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            ResetDefaultSetting(_visual as FlowLine);
                        }
                    }
                }
            }
        }


        private ViewableRouteType _viewableType;
        public ViewableRouteType ViewableType
        {
            get { return _viewableType; }
            set
            {
                if (_viewableType != value)
                {
                    _viewableType = value;
                    if (_visual is FlowLine)
                    {
                        (_visual as FlowLine).ToolTip = GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            ResetDefaultSetting(_visual as FlowLine);
                        }
                        else
                        {
                            // A selected or highlighted line keeps its stroke; only dashing and
                            // opacity follow the type.
                            UpdateTypeWithoutColor(_visual as FlowLine);
                        }
                    }

                }
            }
        }

        private void UpdateTypeWithoutColor(FlowLine route)
        {
            if (ViewableType == ViewableRouteType.RouteGroup)
            {
                route.StrokeDashArray = null;
            }
            else if (ViewableType == ViewableRouteType.MixRouteGroup)
            {
                route.StrokeDashArray = FlowStyle.ROUTE_STROKEDASHARRAY;
                route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
            }
        }

      
        /// <summary>
        /// The route's own values, as the route finder and the dimming read them.
        /// </summary>
        public override CrosspointType GetCrosspointType()
        {
            return CrosspointType;
        }

        public override string GetAttenuation()
        {
            return Attenuation;
        }

        public override bool GetIsMute()
        {
            return IsMute;
        }

        internal override void UnRoute()
        {
            base.UnRoute();
            _inputGroup = null;
            _outputGroup = null;
        }

        protected override void ResetDefaultSetting(FlowLine route)
        {
            // Black stays as the stroke for crosspoint types that have no colour of their own,
            // such as Empty.
            route.Stroke = Brushes.Black;
            route.StrokeThickness = 2;
            if (ViewableType == ViewableRouteType.RouteGroup)
            {
                switch (CrosspointType)
                {
                    case CrosspointType.Gated:
                        route.Stroke = FlowStyle.GATED;
                        break;
                    case CrosspointType.NonGated:
                        route.Stroke = FlowStyle.NONGATED;
                        break;
                    case CrosspointType.PreAEC:
                        route.Stroke = FlowStyle.PREAEC;
                        break;
                    case CrosspointType.Crosspoint:
                        route.Stroke = FlowStyle.CROSSPOINT;
                        break;
                    default:
                        break;
                }
                // Dimmed only when all children agree and are muted.
                if (_routeState == ViewableRouteType.UniformState && _isMute == true)
                {
                    route.Opacity = FlowStyle.MUTED_ROUTE_OPACITY;
                }
                else
                {
                    route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
                }
                route.StrokeDashArray = null;
            }
            else if (ViewableType == ViewableRouteType.MixRouteGroup)
            {
                route.Stroke = FlowStyle.ROUTEGROUPCHANNEL;
                route.StrokeDashArray = FlowStyle.ROUTE_STROKEDASHARRAY;
                route.Opacity = FlowStyle.DEFAULT_ROUTE_OPACITY;
            }
        }



        public override UIElement UpdateVisual(FlowLazyChannelVM channel, Vector rectangleDragVector)
        {
            // In a gating layout only the dragged end moves; the other endpoint stays fixed.
            if (_inputChannel.FlowType == FlowTypes.GatingGroup)
            {
                if (channel.FlowType == FlowTypes.GatingGroup)
                {
                    Point point0 = new Point();
                    point0.X = _pointList[0].X + rectangleDragVector.X;
                    point0.Y = _pointList[0].Y + rectangleDragVector.Y;
                    Point point1 = _pointList[1];
                    List<Point> tempPointCollection = new List<Point>(2);
                    tempPointCollection.Add(point0);
                    tempPointCollection.Add(point1);
                    PointList = tempPointCollection;
                }
                else
                {
                    Point point0 = _pointList[0];
                    Point point1 = new Point();
                    point1.X = _pointList[1].X + rectangleDragVector.X;
                    point1.Y = _pointList[1].Y + rectangleDragVector.Y;
                    List<Point> tempPointCollection = new List<Point>(2);
                    tempPointCollection.Add(point0);
                    tempPointCollection.Add(point1);
                    PointList = tempPointCollection;
                }

                return _visual;
            }
            else
            {
                return base.UpdateVisual(channel, rectangleDragVector);
            }

        }

        public void DeleteAllRelationShip()
        {
            foreach (var item in ChildrenRoutes)
            {
                item.RouteGroupGroupParents.Remove(this);
            }
        }

        public void DeleteAllRouteCollection()
        {

        }
        protected override string GetToolTipInfo()
        {
            string atttenString = ViewableType == ViewableRouteType.MixRouteGroup ? "---" : _crosspointType.ToString();
            // The -21 text is the "differs" marker written by the summary methods and shows as
            // dashes.
            string cptString = Attenuation == (-21.000m).ToString() ? "---" : Attenuation;
            string muteString = RouteState == ViewableRouteType.MixState ? "---" :
                                  (IsMute ? "Muted" : "Unmuted");
            return atttenString + " : " + cptString + " : " + muteString;
        }

        public void UpdateRouteGroupAllProperties()
        {
            if (ChildrenRoutes.Count > 0)
            {
                
                // The first child is the reference; standardState is its unmuted flag, so equality
                // with a child's IsMute means the mute states differ.
                CrosspointType standardCpt = ChildrenRoutes[0].CrosspointType;
                string standardAtt = ChildrenRoutes[0].Attenuation;
                bool standardState = !ChildrenRoutes[0].IsMute;
                // Missing pairings make every field mixed.
                if (CheckFullRouteGroupNum())
                {
                   
                    CheckTypeandAtten(standardCpt, standardAtt, standardState);
                }
                else
                {
                    Attenuation = (-21.000m).ToString();
                    CrosspointType = CrosspointType.None;
                    ViewableType = ViewableRouteType.MixRouteGroup;
                    RouteState = ViewableRouteType.MixState;
                }
            }
        }

        private void CheckTypeandAtten(CrosspointType standardCpt, string standardAtt, bool standardState)
        {
            // Start uniform, then let each differing child mark only the fields it disagrees on.
            Attenuation = standardAtt;
            CrosspointType = standardCpt;
            ViewableType = ViewableRouteType.RouteGroup;
            IsMute = !standardState;
            RouteState = ViewableRouteType.UniformState;
            foreach (var item in ChildrenRoutes)
            {
                if (item.CrosspointType != standardCpt)
                {
                    CrosspointType = CrosspointType.None;
                    Attenuation = (-21.000m).ToString();
                    ViewableType = ViewableRouteType.MixRouteGroup;
                    RouteState = ViewableRouteType.MixState;
                }
                if (item.Attenuation != standardAtt)
                {
                    Attenuation = (-21.000m).ToString();
                }
                if (item.IsMute == standardState)
                {
                    RouteState = ViewableRouteType.MixState;

                }
            }
        }

        /// <summary>
        /// Expected child count is the product of the two member counts, for example 2 x 5 = 10.
        /// </summary>
        private bool CheckFullRouteGroupNum()
        {
            if (InputChannel is FlowLazyGroupVM)
            {
                if (OutputChannel is FlowLazyGroupVM)
                {
                    return ((InputChannel as FlowLazyGroupVM).RouteMembers.Count * (OutputChannel as FlowLazyGroupVM).RouteMembers.Count) == ChildrenRoutes.Count;
                }
                else
                {
                    return (InputChannel as FlowLazyGroupVM).RouteMembers.Count == ChildrenRoutes.Count;
                }
            }
            else
            {
                if (OutputChannel is FlowLazyGroupVM)
                {
                    return (OutputChannel as FlowLazyGroupVM).RouteMembers.Count == ChildrenRoutes.Count;
                }
                else
                {
                    return true;
                }
            }

        }
        public void SetRouteGroup(ViewableRouteType viewableRouteType, string atten, ViewableRouteType routeState)
        {
            ViewableType = viewableRouteType;
            Attenuation = atten;
            RouteState = routeState;
        }
    }
}
