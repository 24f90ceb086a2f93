/*
 * Models the dashed line joining a parent node to a child node as a membership route. The
 * constructor registers the route in both nodes' middle-route collections and derives its flow ID
 * from the two node IDs and the flow type. The tooltip names both ends. The styling overrides keep
 * the line thin, dashed and in the member-line colour.
 */
using FlowView.Route.FlowLine.View;
using FlowView.InternalEnumerations;
using System.Windows.Controls;
using System.Windows;
using FlowView.Utilities;
using FlowView.Resources;
using System.Diagnostics;

namespace FlowView.InternalModel
{
    [DebuggerDisplay("{Parent.FlowID,nq} to {Child.FlowID,nq}, {_flowType,nq}")]
    public class FlowRouteMembership : FlowRoute
    {
        public FlowRouteMembership(FlowLazyNode parentNode, FlowLazyNode childNode, FlowTypes type) : base(type)
        {
            // The parent becomes the input end and the child the output end, which Parent and
            // Child read back.
            _inputNode = parentNode;
            _outputNode = childNode;
            // Added to both nodes so that each end lists this line among its routes.
            _inputNode.MiddleRouteCollection.Add(this);
            _outputNode.MiddleRouteCollection.Add(this);
            _flowID = FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, _flowType);
            this.CanMove = false;
        }

        public FlowLazyNode Parent => base.InputNode;
        public FlowLazyNode Child => base.OutputNode;
        public override bool IsHighlightable()
        {
            // A line missing either end cannot be highlighted.
            return this.Parent != null && this.Child != null;
        }

        public override string GenerateTooltipInfo(string tooltipInfo = "")
        {
            return Parent.OriginalName + " -> " + Child.OriginalName;
        }

        /// <summary>
        /// A membership line is drawn as a group's member lines are: thin, dashed, in the member
        /// line colour.
        /// </summary>
        protected override void GenerateDefaultSetting(FlowLineView route)
        {
            route.Stroke = FlowStyle.MIXERBLOCKMEMBERLINE;
            route.StrokeDashArray = FlowStyle.ROUTE_STROKEDASHARRAY;
            route.StrokeThickness = 1;
        }

        protected override void UpdateColor(FlowLineView flowLine)
        {
            // Only the colour is reset; dash pattern and thickness keep the values from
            // GenerateDefaultSetting, and a null line is ignored.
            if (flowLine != null)
            {
                flowLine.Stroke = FlowStyle.MIXERBLOCKMEMBERLINE;
            }
        }
    }
}
