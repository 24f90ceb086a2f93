/*
 * Stores whether each group is shown expanded, keeping gating groups and routing groups in two
 * separate dictionaries on the shared FlowViewData, chosen by the isGatingGroup flag. The same
 * group ID can hold different values in the two dictionaries. Changes are written straight into
 * the FlowViewData instance passed to the constructor, so anything else holding that instance sees
 * them.
 */
using Model;

namespace FlowView.Manager.MgrResources
{
    class ExpansionStateHelper
    {
        private FlowViewData _flowViewData;
        private PhysicalRoom _room;

        public ExpansionStateHelper(FlowViewData flowViewData, PhysicalRoom room)
        {
            _flowViewData = flowViewData;
            _room = room;
        }

        /// <summary>
        /// A group that has never been saved reads as collapsed (false).
        /// </summary>
        public bool GetExpansionState(uint groupID, bool isGatingGroup)
        {
            if (isGatingGroup)
            {
                bool isExpanded;
                if (_flowViewData.GatingGroupExpansionStates.TryGetValue(groupID, out isExpanded))
                {
                    return isExpanded;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                bool isExpanded;
                if (_flowViewData.RoutingGroupExpansionStates.TryGetValue(groupID, out isExpanded))
                {
                    return isExpanded;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// The indexer adds a missing key or overwrites an existing one, so the last value saved
        /// wins.
        /// </summary>
        public void SaveExpansionState(uint groupID, bool expanded, bool isGatingGroup)
        {
            if (isGatingGroup)
                _flowViewData.GatingGroupExpansionStates[groupID] = expanded;
            else
                _flowViewData.RoutingGroupExpansionStates[groupID] = expanded;
        }
    }
}
