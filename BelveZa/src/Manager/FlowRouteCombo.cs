/*
 * Sorts pending route changes by kind: new, edited and deleted routes, new group members, and new
 * or edited group-to-group and group-to-channel routes. The constructor starts every list empty.
 * Two methods merge these lists into FlowAbstractRouteVM lists, so callers can treat new items and
 * edited items each as one sequence.
 */
using BelveZa.ChannelViewModel;
using System.Collections.Generic;

namespace BelveZa.Manager
{
    public class FlowRouteCombo
    {
        public List<FlowRouteVM> NewRoutes { get; set; }
        public List<FlowRouteVM> EditedRoutes { get; set; }

        public List<FlowRouteGroupMemberVM> NewRouteMembers { get; set; }

        public List<FlowRouteGroupGroupExVM> NewRouteGroupGroups { get; set; }
        public List<FlowRouteGroupGroupExVM> EditedRouteGroupGroups { get; set; }

        public List<FlowRouteGroupChannelExVM> NewRouteGroupChannels { get; set; }
        public List<FlowRouteGroupChannelExVM> EditedRouteGroupChannels { get; set; }

        public List<FlowRouteVM> DeletedRoutes { get; set; }

        public FlowRouteCombo()
        {
            NewRoutes = new List<FlowRouteVM>();
            EditedRoutes = new List<FlowRouteVM>();

            NewRouteMembers = new List<FlowRouteGroupMemberVM>();

            NewRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();
            EditedRouteGroupGroups = new List<FlowRouteGroupGroupExVM>();

            NewRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();
            EditedRouteGroupChannels = new List<FlowRouteGroupChannelExVM>();

            DeletedRoutes = new List<FlowRouteVM>();
        }

        /// <summary>
        /// Returns a fresh list with edited routes first, then edited group-to-group routes, then
        /// edited group-to-channel routes. It holds the same item references, not copies. New
        /// members and deleted routes are not included, since members have no edited list here.
        /// </summary>
        public List<FlowAbstractRouteVM> GetAllEditResources()
        {
            List<FlowAbstractRouteVM> allResources = new List<FlowAbstractRouteVM>();
            allResources.AddRange(EditedRoutes);
            allResources.AddRange(EditedRouteGroupGroups);
            allResources.AddRange(EditedRouteGroupChannels);
            return allResources;
        }

        /// <summary>
        /// Same merge for new items, in this order: routes, members, group-to-group routes, then
        /// group-to-channel routes. DeletedRoutes is never included, so deletions must be read from
        /// that list directly.
        /// </summary>
        public List<FlowAbstractRouteVM> GetAllNewResources()
        {
            List<FlowAbstractRouteVM> allResources = new List<FlowAbstractRouteVM>();
            allResources.AddRange(NewRoutes);
            allResources.AddRange(NewRouteMembers);
            allResources.AddRange(NewRouteGroupGroups);
            allResources.AddRange(NewRouteGroupChannels);
            return allResources;
        }

    }
}
