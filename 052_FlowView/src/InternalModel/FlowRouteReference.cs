using RmrProtocol_V10;
using System.Windows;
using FlowView.Utilities;
using FlowView.Route.FlowLine.View;
using FlowView.InternalEnumerations;

namespace FlowView.InternalModel
{
    /// <summary>
    /// Reference link from the mic reference tag of one channel to a tag on another channel; it
    /// cannot be moved.
    /// </summary>
    public class FlowRouteReference : FlowRoute
    {
        public FlowRouteReference(FlowLazyNode input, FlowLazyNode output, FlowLazyTag outputTag)
            : base(FlowTypes.ReferentRoute)
        {
            _inputNode = input;
            _outputNode = output;
            // Both channels hold this route in ReferenceRoutes, and UnRoute removes it from both,
            // so the two registrations must stay paired.
            Input.ReferenceRoutes.Add(this);
            Output.ReferenceRoutes.Add(this);
            // The root ID equals the flow ID because a reference link has no parent route.
            _flowID = FlowViewID.GenerateFlowID(_inputNode.ID, _outputNode.ID, FlowType);
            _rootFlowID = _flowID;
            CanMove = false;
            // The input tag always comes from the input channel's MicRef, while the output tag is
            // passed in.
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

        /// <summary>
        /// Detaches from both channels before the base teardown; a node that is not a channel is
        /// skipped.
        /// </summary>
        internal override void UnRoute()
        {
            (_inputNode as FlowLazyChannel)?.ReferenceRoutes.Remove(this);
            (_outputNode as FlowLazyChannel)?.ReferenceRoutes.Remove(this);
            base.UnRoute();
        }
    }
}
