/*
 * Builds the container route drawn between a collapsed routing group and one connector of a mixer
 * block, bundling the member routes behind it. ConnectorPosition decides the direction and which
 * end of the line meets which connector. CalculatePointList, Display and the highlight,
 * unhighlight and dim overrides all address the mixer block's connector by the group's ID and that
 * position. The constructor subscribes the mixer block to the group's events and UnRoute
 * unsubscribes them, so the two calls pair over the route's lifetime.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common = Common.Utahsystem;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Utilities;
using FlowView.Extension;
using FlowView.Interfaces;

namespace FlowView.ChannelViewModel
{
    // Note: This route should be attached to the control group since it is visible only when the control group is collapsed
    public class FlowRouteMixerBlockGroup : FlowContainerRoute, IFlowRouteMemberLine
    {
        public FlowRouteMixerBlockGroup(FlowLazyRoutingGroup group, FlowLazyMixerBlock mixerBlock, FlowRoute firstMember,
            FlowTypes flowType, ConnectorPosition pos) : base(firstMember, flowType)
        {
            MixerBlock = mixerBlock;
            Node = group;
            ConnectorPosition = pos;

            // Left makes the group the source feeding the mixer block; Right makes the mixer block
            // the source feeding the group; NA assigns neither node.
            switch (pos)
            {
                case ConnectorPosition.Left:
                    _inputNode = group;
                    _outputNode = mixerBlock;
                    break;
                case ConnectorPosition.Right:
                    _inputNode = mixerBlock;
                    _outputNode = group;
                    break;
                case ConnectorPosition.NA:
                    break;
            }

            List<Point> points = this.CalculatePointList(_inputNode, _outputNode);
            this.UpdateDataAndVisual(points);

            _inputNode.RightRouteCollection.Add(this);
            _outputNode.LeftRouteCollection.Add(this);
            this._flowID = FlowViewID.GenerateFlowID(InputNode.ID, OutputNode.ID, _flowType);
            _rootFlowID = _flowID;

            this.UpdateRouteState();
            this.IsVisible = this.CanDisplay;

            MixerBlock.SubscribeGroupEvents(group);
        }

        public override bool CanDisplay
        {
            get
            {
                // Unlike the other container routes, visibility here depends only on the group
                // being collapsed; base.CanDisplay is not consulted.
                return !(Node as FlowLazyRoutingGroup).IsExpanded;
            }
        }

        public ConnectorPosition ConnectorPosition { get; private set; }

        public FlowLazyNode Node { get; private set; }

        public FlowLazyMixerBlock MixerBlock { get; private set; }

        /// <summary>
        /// A collapsed group's line ends at the group's own connector.
        /// </summary>
        public uint MixerID => Node.ID;

        /// <summary>
        /// Asks the mixer block whether this group's connector at this position is its last one.
        /// </summary>
        public bool IsLastController => MixerBlock.IsLastConnector(MixerID, ConnectorPosition);

        public override void Display()
        {
            base.Display();
            var points = this.CalculatePointList(_inputNode, _outputNode);
            var indy = PointList;
            // With more than two points, the interior bends of the existing path are kept and only
            // its ends move to the freshly computed connectors; e.g. a four-point path keeps
            // points 1 and 2. With two or fewer points, the new pair replaces the path.
            if (indy.Count > 2)
            {
                indy[0] = points.First();
                indy[indy.Count - 1] = points.Last();
            }
            else
            {
                indy = points;
            }

            this.UpdateDataAndVisual(indy);
        }

        /// <summary>
        /// Override to implement unique behavior for this type of route.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="output"></param>
        /// <returns></returns>
        public override List<Point> CalculatePointList(FlowLazyNode input, FlowLazyNode output)
        {
            List<Point> points = new List<Point>();

            // The first point is on the input side: for Left, the group's connector on the side
            // opposite Left, then the mixer block's connector for this group's ID; for Right, the
            // reverse. NA yields an empty list.
            switch (ConnectorPosition)
            {
                case ConnectorPosition.Left:
                    points.Add(Node.GetConnector(ConnectorPosition.Left.Opposite()));
                    points.Add(MixerBlock.GetConnectorOfChannel(Node.ID, ConnectorPosition));
                    break;
                case ConnectorPosition.Right:
                    points.Add(MixerBlock.GetConnectorOfChannel(Node.ID, ConnectorPosition));
                    points.Add(Node.GetConnector(ConnectorPosition.Right.Opposite()));
                    break;
                case ConnectorPosition.NA:
                    break;
            }

            return points;
        }

        /// <summary>
        /// Updates the is full state of this container route.
        /// </summary>
        protected override void UpdateRouteState()
        {
            UpdateFullState();
        }

        /// <summary>
        /// Updates the is full state of this container route.
        /// </summary>
        private void UpdateFullState()
        {
            int memberCount = (Node as FlowLazyRoutingGroup).MemberIds.Count;
            int nodeCount = _childrenRoutes.Count;
            // Full when the group has one child route per member ID; only fullness is tracked
            // here, not mute, crosspoint or attenuation agreement.
            _isFull = memberCount == nodeCount;
        }

        internal override void UnRoute()
        {
            // Unsubscribes before the base unroute, mirroring the subscription at the end of the
            // constructor.
            MixerBlock.UnSubscribeEvents(Node as FlowLazyRoutingGroup);
            base.UnRoute();
        }

        /// <summary>
        /// Generates the tooltip text showing the names of both
        /// nodes.
        /// </summary>
        /// <param name="tooltip"></param>
        /// <returns></returns>
        public override string GenerateTooltipInfo(string tooltip = "")
        {
            string inputName = _inputNode.OriginalName;
            string outputName = _outputNode.OriginalName;
            // Built only from the two node names; e.g. input A and output B give A -> B.
            return inputName + " -> " + outputName;
        }

        public override void Unhighlight()
        {
            // Highlight, unhighlight and dim each also act on the mixer block's connector for this
            // group, keeping it in step with the line.
            base.Unhighlight();
            MixerBlock.UnhighlightConnector(Node.ID, ConnectorPosition);
        }

        public override void Highlight(bool sticked)
        {
            base.Highlight(sticked);
            MixerBlock.HighlightConnector(Node.ID, ConnectorPosition);
        }

        public override void Dim(double opacityLevel)
        {
            base.Dim(opacityLevel);
            MixerBlock.DimConnector(Node.ID, ConnectorPosition, opacityLevel);
        }
    }
}
