using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using MibeVel.ChannelView;
using MibeVel.Manager;
using MibeVel.Resource;
using MibeVel.Enumerations;
using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
   /// <summary>
   /// Line between a channel group and a single channel; its crosspoint type, attenuation and mute
   /// are summarised from the child routes it stands for.
   /// </summary>
   public class FlowRouteGroupChannelExVM : FlowAbstractRouteVM
    {
        private UInt32 _groupId;
        private UInt32 _channelTargetId;
       
        public FlowRouteGroupChannelExVM(FlowManager flowManager, List<Point> pointCollection, FlowLazyGroupVM group, FlowLazyChannelVM channel, bool isChannelToGroup = true)
            : base(flowManager, pointCollection, FlowTypes.ExternalRouteGroupChannel)
        {
            _group = group;
            _channelTarget = channel;
            _isChannelToGroup = isChannelToGroup;
            // The group's flow type decides which end is the input; the input end lists this line
            // on its right, the output end on its left. A group of any other type leaves both ends
            // unset, so the Id reads below would fail.
            if (_group.FlowType == FlowTypes.InputGroup)
            {
                _inputChannel = _group;
                _outputChannel = _channelTarget;
                _inputChannel.RightRouteCollection.Add(this);
                _outputChannel.LeftRouteCollection.Add(this);
            }
            else if (_group.FlowType == FlowTypes.InOutGroup)
            {
                // Only an in/out group can sit on either side, so the caller's flag decides the
                // direction here.
                if (isChannelToGroup )
                {
                    _outputChannel = _group;
                    _inputChannel = _channelTarget;
                }
                else
                {
                    _inputChannel = _group;
                    _outputChannel = _channelTarget;
                }
                _outputChannel.LeftRouteCollection.Add(this);
                _inputChannel.RightRouteCollection.Add(this);
            }
            else if (_group.FlowType == FlowTypes.OutputGroup)
            {
                _outputChannel = _group;
                _inputChannel = _channelTarget;
                _outputChannel.LeftRouteCollection.Add(this);
                _inputChannel.RightRouteCollection.Add(this);
            }
            else if (_group.FlowType == FlowTypes.GatingGroup)
            {
                _inputChannel = _group;
                _outputChannel = _channelTarget;
                _inputChannel.RightRouteCollection.Add(this);
                _outputChannel.LeftRouteCollection.Add(this);
            }
            // Ids are copied so they stay readable after Dispose or UnRoute clear the group and
            // channel references.
            _inputId = _inputChannel.Id;
            _outputId = _outputChannel.Id;
            _groupId = _group.Id;
            _channelTargetId = _channelTarget.Id;
        }

        protected override void Dispose(bool disposing)
        {
           
            base.Dispose(disposing);
            _group = null;
            _channelTarget = null;
        }
      

        private List<FlowRouteVM> _chidrenRoutes = new List<FlowRouteVM>();
        public List<FlowRouteVM> ChildrenRoutes
        {
            get { return _chidrenRoutes; }
            set { _chidrenRoutes = value; }
        }


        private FlowLazyGroupVM _group;
        public FlowLazyGroupVM Group
        {
            get { return _group; }
            set { _group = value; }
        }

        private FlowLazyChannelVM _channelTarget;
        public FlowLazyChannelVM ChannelTarget
        {
            get { return _channelTarget; }
            set { _channelTarget = value; }
        }



        public UInt32 ChannelTargetId { get { return _channelTargetId; } }
        public UInt32 GroupId { get { return _groupId; } }

        private string _attenuation = "-1";
        public string Attenuation
        {
            get { return _attenuation; }
            set
            {
                // Every state setter refreshes the tooltip, but recolours only when the line is
                // neither selected nor highlighted, so selection colours are not overwritten.
                if (_attenuation != value)
                {
                    _attenuation = value;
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
                    // This setter checks only for a visual, not for a FlowLine, so a visual of
                    // another type would throw on the cast.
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
                    // When selected or highlighted, only dashing and opacity follow the new type
                    // and the selection stroke is kept.
                    if (_visual is FlowLine)
                    {
                        (_visual as FlowLine).ToolTip = GetToolTipInfo();
                        if (!_isSelected && !_isHighlighted)
                        {
                            ResetDefaultSetting(_visual as FlowLine);
                        }
                        else
                        {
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

        private bool _isChannelToGroup =true;
        public bool IsChannelToGroup
        {
            get { return _isChannelToGroup; }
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
            _group = null;
            _channelTarget = null;
        }

        protected override void ResetDefaultSetting(FlowLine route)
        {
            // Black is the fallback stroke when the crosspoint type matches no case, such as
            // Empty.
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
                // Muted opacity is shown only when all child routes agree on mute; a mixed mute
                // state draws at full opacity.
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
            // For a gating group only the end on the dragged side moves: dragging the gating group
            // shifts point 0, dragging the other end shifts point 1, and the stored points stay as
            // they were.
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

        /// <summary>
        /// Detaches this line from each child's parent list; ChildrenRoutes itself is left filled.
        /// </summary>
        public void DeleteAllRelationShip()
        {
            foreach (var item in ChildrenRoutes)
            {
                item.RouteGroupChannelParents.Remove(this);
            }
        }

        public void DeleteAllRouteCollection()
        {

        }
       
        protected override string GetToolTipInfo()
        {
            string atttenString = ViewableType == ViewableRouteType.MixRouteGroup ? "---" : _crosspointType.ToString();
            // The -21 decimal text marks "attenuation differs" and shows as dashes. It is compared
            // as text from the current culture, so children must format their attenuation the same
            // way. The tooltip order is type, attenuation, mute.
            string cptString = Attenuation == (-21.000m).ToString() ? "---" : Attenuation;
            string muteString = RouteState == ViewableRouteType.MixState ? "---" :
                                  (IsMute ? "Muted" : "Unmuted");
            return     atttenString + " : " + cptString + " : " + muteString;
        }

        /// <summary>
        /// With no children nothing changes, so the line keeps its last values.
        /// </summary>
        public void UpdateRouteGroupAllProperties()
        {
            if (ChildrenRoutes.Count > 0)
            {
               
                // The first child sets the reference values; standardState holds "not muted", so a
                // child whose IsMute equals it differs from the first.
                CrosspointType standardCpt = ChildrenRoutes[0].CrosspointType;
                string standardAtt = ChildrenRoutes[0].Attenuation;
                bool standardState = !ChildrenRoutes[0].IsMute;
                // When some member pairs have no child route, the group counts as mixed in every
                // field.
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
            // Uniform values are set first, then cleared by any child that differs. A type
            // mismatch clears everything, an attenuation mismatch clears only attenuation, and a
            // mute mismatch clears only the mute state.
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
        /// True when every member pairing has a child route. Example: 3 input members and 4 output
        /// members need 12 children. With no group at either end it is always true.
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
