/*
 * Holds group and channel view models sorted by role: routing sources and destinations for groups
 * and for channels, plus membership groups, gating groups and member channels. It also records the
 * target flow type and routable type. The constructor starts with every list empty, the flow type
 * None and the routable type Invalid, so readers never meet a null list unless a setter puts one
 * there.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using System.Collections.Generic;

namespace BelveZa.Manager
{
    public class GroupChannelRelationShipCombo
    {
        public List<FlowLazyGroupVM> RoutingSourceGroup { get; set; }
        public List<FlowLazyGroupVM> RoutingDesGroup { get; set; }

        public List<FlowLazyChannelVM> RoutingSourceChannel { get; set; }
        public List<FlowLazyChannelVM> RoutingDesChannel { get; set; }

        public List<FlowLazyGroupVM> MemberShipGroup { get; set; }
        public List<FlowLazyGroupVM> MemberShipGatingGroup { get; set; }
        public List<FlowLazyChannelVM> MemberShipChannel { get; set; }

        public FlowTypes TargetFlowType { get; set; }
        public Common.Utahsystem.RoutableType TargetRoutableType { get; set; }

        public GroupChannelRelationShipCombo()
        {
            RoutingSourceGroup = new List<BelveZa.ChannelViewModel.FlowLazyGroupVM>();
            RoutingDesGroup = new List<BelveZa.ChannelViewModel.FlowLazyGroupVM>();

            RoutingSourceChannel = new List<BelveZa.ChannelViewModel.FlowLazyChannelVM>();
            RoutingDesChannel = new List<BelveZa.ChannelViewModel.FlowLazyChannelVM>();

            MemberShipGroup = new List<BelveZa.ChannelViewModel.FlowLazyGroupVM>();
            MemberShipGatingGroup = new List<BelveZa.ChannelViewModel.FlowLazyGroupVM>();
            MemberShipChannel = new List<BelveZa.ChannelViewModel.FlowLazyChannelVM>();

            TargetFlowType = FlowTypes.None;
            TargetRoutableType = Common.Utahsystem.RoutableType.Invalid;
        }
    }
}
