using System;
using FlowView.InternalEnumerations;
using FlowView.Utilities;

namespace FlowView.Extension
{
    /// <summary>
    /// The flow IDs read as strings: each hands on to FlowViewID, which holds the ID patterns.
    /// </summary>
    public static class CommonExtension
    {
        public static Boolean MatchesFlowRouteIDPattern(this string flowID)
        {
            return FlowViewID.MatchesFlowRouteIDPattern(flowID);
        }

        public static Boolean MatchesFlowIDViolationPattern(this string flowID)
        {
            return FlowViewID.MatchesFlowIDViolationPattern(flowID);
        }

        public static Boolean DescriptFlowID(this string flowID, out uint[] ids, out FlowTypes flowType)
        {
            return FlowViewID.DescriptFlowID(flowID, out ids, out flowType);
        }

        public static Boolean DescriptFlowIDViolation(this string flowID, out uint[] ids, out string indexOfInstance, out FlowTypes flowType)
        {
            return FlowViewID.DescriptFlowIDViolation(flowID, out ids, out indexOfInstance, out flowType);
        }

        public static Boolean DescriptFlowRouteID(this string flowID, out uint[] ids, out FlowTypes flowType)
        {
            return FlowViewID.DescriptFlowRouteID(flowID, out ids, out flowType);
        }
    }
}
