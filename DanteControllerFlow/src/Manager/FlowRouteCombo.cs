/*
 * Gathers route view models into separate new and edited collections: plain routes, group-groups
 * and group-channels, plus new group members. The constructor starts every list empty so callers
 * can add to it directly. Two getters flatten either side into one FlowAbstractRouteVM list.
 */
using System.Collections.Generic;
using DanteControllerFlow.ChannelViewModel;
using static Common.Utahsystem;

namespace DanteControllerFlow.Manager
{
    public class FlowRouteCombo
    {
        #region Constructor

        public FlowRouteCombo()
        {
            NewRoutes = new List<FlowRouteVM>();
            EditedRoutes = new List<FlowRouteVM>();
            NewRouteMembers = new List<FlowRouteGroupMemberVM>();
            NewRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();
            EditedRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();
            NewRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            EditedRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
        }

        #endregion

        #region Properties
        public List<FlowRouteVM> NewRoutes { get; set; }
        public List<FlowRouteVM> EditedRoutes { get; set; }
        public List<FlowRouteGroupMemberVM> NewRouteMembers { get; set; }
        public List<FlowRouteGroupGroupExVM> NewRouteGroupGroups { get; set; }
        public List<FlowRouteGroupGroupExVM> EditedRouteGroupGroups { get; set; }
        public List<FlowRouteGroupChannelExVM> NewRouteGroupChannels { get; set; }
        public List<FlowRouteGroupChannelExVM> EditedRouteGroupChannels { get; set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Builds a fresh list on each call in the order routes, group-groups, group-channels.
        /// Changing the returned list does not alter the stored lists, though the items are shared.
        /// A property set to null makes AddRange throw.
        /// </summary>
        public List<FlowAbstractRouteVM> GetAllEditResources()
        {
            List<FlowAbstractRouteVM> res = new List<FlowAbstractRouteVM>();
            res.AddRange(EditedRoutes);
            res.AddRange(EditedRouteGroupGroups);
            res.AddRange(EditedRouteGroupChannels);
            return res;
        }
        /// <summary>
        /// Unlike the edited side, this also includes NewRouteMembers, in the order routes,
        /// members, group-groups, group-channels.
        /// </summary>
        public List<FlowAbstractRouteVM> GetAllNewResources()
        {
            List<FlowAbstractRouteVM> res = new List<FlowAbstractRouteVM>();
            res.AddRange(NewRoutes);
            res.AddRange(NewRouteMembers);
            res.AddRange(NewRouteGroupGroups);
            res.AddRange(NewRouteGroupChannels);
            return res;            
        }
        #endregion
    }
}
