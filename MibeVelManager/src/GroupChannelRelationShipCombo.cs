using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using System.Collections.Generic;

namespace MibeVel.Manager
{
    /// <summary>
    /// Gathers the groups and channels taking part in one routing or membership action; lists start
    /// empty, never null.
    /// </summary>
    public class GroupChannelRelationShipCombo
    {
        public List<FlowLazyGroupVM> RoutingSourceGroup { get; set; }
        public List<FlowLazyGroupVM> RoutingDesGroup { get; set; }

        public List<FlowLazyChannelVM> RoutingSourceChannel { get; set; }
        public List<FlowLazyChannelVM> RoutingDesChannel { get; set; }

        /// <summary>
        /// Membership uses its own lists, separate from routing source and destination.
        /// </summary>
        public List<FlowLazyGroupVM> MemberShipGroup { get; set; }
        public List<FlowLazyGroupVM> MemberShipGatingGroup { get; set; }
        public List<FlowLazyChannelVM> MemberShipChannel { get; set; }

        public FlowTypes TargetFlowType { get; set; }

        /// <summary>
        /// The target flow type starts at None until the action sets it.
        /// </summary>
        public GroupChannelRelationShipCombo()
        {
            RoutingSourceGroup = new List<MibeVel.ChannelViewModel.FlowLazyGroupVM>();
            RoutingDesGroup = new List<MibeVel.ChannelViewModel.FlowLazyGroupVM>();

            RoutingSourceChannel = new List<MibeVel.ChannelViewModel.FlowLazyChannelVM>();
            RoutingDesChannel = new List<MibeVel.ChannelViewModel.FlowLazyChannelVM>();

            MemberShipGroup = new List<MibeVel.ChannelViewModel.FlowLazyGroupVM>();
            MemberShipGatingGroup = new List<MibeVel.ChannelViewModel.FlowLazyGroupVM>();
            MemberShipChannel = new List<MibeVel.ChannelViewModel.FlowLazyChannelVM>();

            TargetFlowType = FlowTypes.None;
        }
    }
}
