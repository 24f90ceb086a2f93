/*
 * Wraps the data for a route operation together with a FlowTypes tag that says how to read it. The
 * factories pack crosspoint lists, flow ID lists or a flow ID with channel IDs into the object
 * array; a single flow ID is parsed to choose the member payload type.
 */
using System.Collections.Generic;
using Model;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Extension;
using FlowView.Utilities;

namespace FlowView.Manager.Route
{
    public class RoutePayload
    {
        /// <summary>
        /// Each list passed to the factories is stored as one element of this array, not spread
        /// out.
        /// </summary>
        public object[] Payload { get; private set; }
        public FlowTypes PayloadType { get; private set; }

        public RoutePayload(FlowTypes type, params object[] payload)
        {
            PayloadType = type;
            Payload = payload;
        }

        public static RoutePayload From(List<Crosspoint> cps, FlowTypes flowType)
            => new RoutePayload(flowType, cps);

        public static RoutePayload From(List<string> flowIds, FlowTypes flowType)
            => new RoutePayload(flowType, flowIds);

        /// <summary>
        /// Payload[0] holds the flow ID and Payload[1] holds the input channel ID list.
        /// </summary>
        public static RoutePayload From(string flowId, List<uint> inputChannelIDs)
            => new RoutePayload(FlowTypes.ReferentRoute, flowId, inputChannelIDs);

        public static RoutePayload From(string flowId)
        {
            // Returns null when the ID cannot be parsed, so callers must check the result.
            if (!FlowViewID.DescriptFlowID(flowId, out _, out FlowTypes flowType))
                return null;

            // Flow types other than the four handled below leave the payload tagged as None.
            FlowTypes payloadType = FlowTypes.None;
            switch (flowType)
            {
                case FlowTypes.GatingGroup:
                    payloadType = FlowTypes.InternalRouteGatingGroupMember;
                    break;
                case FlowTypes.RoutingGroup:
                    payloadType = FlowTypes.InternalRouteGroupMember;
                    break;
                case FlowTypes.ControlGroup:
                    payloadType = FlowTypes.InternalRouteControlGroupMember;
                    break;
                case FlowTypes.MixerBlock:
                    payloadType = FlowTypes.MixerBlockMemberLine;
                    break;
            }

            return new RoutePayload(payloadType, flowId);
        }
    }
}
