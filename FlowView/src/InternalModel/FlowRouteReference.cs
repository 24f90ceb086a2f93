/*
 * A fixed reference line between two channels. On construction it adds itself to each channel's
 * ReferenceRoutes. It takes its input tag from the input channel's MicRef and its output tag from
 * the caller. Its flow ID and root ID come from the two node IDs and the referent route type. It
 * is always drawn yellow, and UnRoute detaches it from both channels before the base unroute runs.
 */
using RmrProtocol_V10;
using System.Windows;
using System.Windows.Media;
using FlowView.Utilities;
using FlowView.Route.FlowLine.View;
using FlowView.InternalEnumerations;

namespace FlowView.InternalModel
{
    public class FlowRouteReference : FlowRoute
    {
        /// <summary>
        /// Both nodes must be FlowLazyChannel instances; otherwise Input or Output is null and the
        /// ReferenceRoutes calls throw.
        /// </summary>
        public FlowRouteReference(FlowLazyNode input, FlowLazyNode output, FlowLazyTag outputTag)
            : base(FlowTypes.ReferentRoute)
        {
            _inputNode = input;
            _outputNode = output;
            Input.ReferenceRoutes.Add(this);
            Output.ReferenceRoutes.Add(this);
            _flowID = FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, FlowType);
            _rootFlowID = _flowID;
            // Reference lines cannot be dragged.
            CanMove = false;
            _inputTag = Input.MicRef;
            _outputTag = outputTag;
        }

        private FlowLazyTag _inputTag;
        private FlowLazyTag _outputTag;

        public FlowLazyChannel Input => _inputNode as FlowLazyChannel;

        public FlowLazyChannel Output => _outputNode as FlowLazyChannel;

        public FlowLazyTag InputTag => _inputTag;

        public FlowLazyTag OutputTag => _outputTag;

        public override bool CanDisplay => true;

        public override string GenerateTooltipInfo(string tooltipInfo = "")
        {
            // The argument is ignored, and the text is the two original names, as in "Mic 1 -> Spk
            // 2".
            return _inputNode.OriginalName + " -> " + _outputNode.OriginalName;
        }

        /// <summary>
        /// A reference line is drawn as the flow view's referent routes are: yellow, two wide.
        /// </summary>
        protected override void GenerateDefaultSetting(FlowLineView route)
        {
            route.Stroke = Brushes.Yellow;
            route.StrokeThickness = 2;
        }

        protected override void UpdateColor(FlowLineView flowLine)
        {
            // Only the color is reset here, and a null line is skipped.
            if (flowLine != null)
            {
                flowLine.Stroke = Brushes.Yellow;
            }
        }

        internal override void UnRoute()
        {
            (_inputNode as FlowLazyChannel)?.ReferenceRoutes.Remove(this);
            (_outputNode as FlowLazyChannel)?.ReferenceRoutes.Remove(this);
            base.UnRoute();
        }
    }
}
