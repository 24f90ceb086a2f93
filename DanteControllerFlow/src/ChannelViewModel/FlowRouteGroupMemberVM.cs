/*
 * Models the drawn link from a group to one of its member channels. For each of the four handled
 * group types, the constructor makes the group the input end and the member the output end, and
 * registers the link in the group's right-hand and the member's left-hand route collections. The
 * style depends only on the flow type given at construction, the tooltip joins the group and
 * member names, and UnRoute also removes the link from the group's member routes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using DanteControllerFlow.Resource;
using DanteControllerFlow.Enumerations;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
   public class FlowRouteGroupMemberVM : FlowAbstractRouteVM
    {
        /// <summary>
        /// Ids copied in the constructor, so MemberId and GroupId remain readable after UnRoute or
        /// Dispose clears the references.
        /// </summary>
        private UInt32 _groupId;
        private UInt32 _memberId;

        /// <summary>
        /// Every handled group type wires the link the same way. The parent group's flow type must
        /// be one of those four so that both ends are set before their Id values are read.
        /// </summary>
        public FlowRouteGroupMemberVM(FlowManager flowManager,List<Point> pointCollection, FlowLazyGroupVM parentGroup, FlowLazyChannelVM memberChannel,FlowTypes flowType):base(flowManager,pointCollection, flowType)
        {
            _parentGroup = parentGroup;
            _memberChannel = memberChannel;

            if (parentGroup.FlowType == FlowTypes.InputGroup)
            {
                _inputChannel = _parentGroup;
                _outputChannel = _memberChannel;
                _inputChannel.RightRouteCollection.Add(this);
                _outputChannel.LeftRouteCollection.Add(this);
            }
            else if (parentGroup.FlowType == FlowTypes.OutputGroup)
            {
                _inputChannel = _parentGroup;
                _outputChannel = _memberChannel;
                _inputChannel.RightRouteCollection.Add(this);
                _outputChannel.LeftRouteCollection.Add(this);
            }
            else if (parentGroup.FlowType == FlowTypes.GatingGroup)
            {
                _inputChannel = _parentGroup;
                _outputChannel = _memberChannel;
                _inputChannel.RightRouteCollection.Add(this);
                _outputChannel.LeftRouteCollection.Add(this);
            }
            else if (parentGroup.FlowType == FlowTypes.InOutGroup)
            {
                _inputChannel = _parentGroup;
                _outputChannel = _memberChannel;
                _inputChannel.RightRouteCollection.Add(this);
                _outputChannel.LeftRouteCollection.Add(this);
            }
            _inputId = _inputChannel.Id;
            _outputId = _outputChannel.Id;
            _memberId = _memberChannel.Id;
            _groupId = _parentGroup.Id;
        }

        /// <summary>
        /// Base disposal first, then both references are dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            base.Dispose(disposing);
            _parentGroup = null;
            _memberChannel = null;
        }

        public UInt32 MemberId { get { return _memberId; } }
        public UInt32 GroupId { get { return _groupId; } }

        private FlowLazyGroupVM _parentGroup;
        public FlowLazyGroupVM ParentGroup
        {
            get { return _parentGroup; }
            set { _parentGroup = value; }
        }

        private FlowLazyChannelVM _memberChannel;
        public FlowLazyChannelVM MemberChannel
        {
            get { return _memberChannel; }
            set { _memberChannel = value; }
        }

        /// <summary>
        /// InternalRouteGatingGroupMember gets the gating colour, and any other flow type gets the
        /// other member colour. The dash pattern { 3, 1 } is measured in stroke thicknesses in WPF,
        /// so at thickness 2 it draws 6-unit dashes with 2-unit gaps. A new collection is created
        /// on each call.
        /// </summary>
        protected override void ResetDefaultSetting(FlowLine route)
        {
            if (_flowType == FlowTypes.InternalRouteGatingGroupMember)
            {
                route.Stroke = FlowStyle.ROUTEGATEGROUPMEMBER;
            }
            else
            {
                route.Stroke = FlowStyle.ROUTECOMPOGROUPMEMBER;
            }
                 
            route.StrokeDashArray = new DoubleCollection() { 3, 1 };
            route.StrokeThickness = 2;
        }

        /// <summary>
        /// RemoveFlowRouteMember has to run before _parentGroup is set to null, because it is
        /// called on that reference.
        /// </summary>
        internal override void UnRoute()
        {
       
            base.UnRoute();
            _parentGroup.RemoveFlowRouteMember(this);
            _parentGroup = null;
            _memberChannel = null;
        }

        /// <summary>
        /// Keyed on the parent group's type. For a gating group, point 0 moves by the drag when the
        /// dragged channel is a gating group, and point 1 moves otherwise. For example, point 1 at
        /// (50, 30) dragged by (-10, 0) becomes (40, 30).
        /// </summary>
        public override UIElement UpdateVisual(FlowLazyChannelVM channel, Vector rectangleDragVector)
        {
            if (_parentGroup.FlowType == FlowTypes.GatingGroup)
            {
                if (channel.FlowType == FlowTypes.GatingGroup)
                {
                    Point point0 = new Point();
                    point0.X = _pointCollection[0].X + rectangleDragVector.X;
                    point0.Y = _pointCollection[0].Y + rectangleDragVector.Y;
                    Point point1 = _pointCollection[1];
                    PointCollection tempPointCollection = new PointCollection(2);
                    tempPointCollection.Add(point0);
                    tempPointCollection.Add(point1);
                    Points = tempPointCollection;
                }
                else
                {
                    Point point0 = _pointCollection[0];
                    Point point1 = new Point();
                    point1.X = _pointCollection[1].X + rectangleDragVector.X;
                    point1.Y = _pointCollection[1].Y + rectangleDragVector.Y;
                    PointCollection tempPointCollection = new PointCollection(2);
                    tempPointCollection.Add(point0);
                    tempPointCollection.Add(point1);
                    Points = tempPointCollection;
                }
                
                return _visual;
            }
            else
            {
                return base.UpdateVisual(channel, rectangleDragVector);
            }
           
        }

        /// <summary>
        /// Produces "GroupName : MemberName". Both references are read, so this works only before
        /// UnRoute or Dispose clears them.
        /// </summary>
        protected override string GetToolTipInfo()
        {
            return _parentGroup.Name + " : " + _memberChannel.Name;
        }
    }
}
