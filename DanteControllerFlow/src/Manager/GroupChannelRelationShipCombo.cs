/*
 * Holds lazy group and channel view model lists, split into routing source and destination sets
 * and membership sets, plus a target flow type and routable type; the constructor starts every
 * list empty so callers can add to them without null checks.
 */
#region Using
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using System.Collections.Generic;
#endregion


namespace DanteControllerFlow.Manager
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
        /// <summary>
        /// The list setters are public, so these empty lists are only a starting point, and a
        /// caller may swap in its own list or null.
        /// </summary>
        public GroupChannelRelationShipCombo()
        {
            RoutingSourceGroup = new List<FlowLazyGroupVM>();
            RoutingDesGroup = new List<FlowLazyGroupVM>();

            RoutingSourceChannel = new List<FlowLazyChannelVM>();
            RoutingDesChannel = new List<FlowLazyChannelVM>();

            MemberShipGroup = new List<FlowLazyGroupVM>();
            MemberShipGatingGroup = new List<FlowLazyGroupVM>();
            MemberShipChannel = new List<FlowLazyChannelVM>();

            // The targets start as FlowTypes.None and RoutableType.Default until a caller sets
            // them.
            TargetFlowType = FlowTypes.None;
            TargetRoutableType = Common.Utahsystem.RoutableType.Default;
        }
    }
}
