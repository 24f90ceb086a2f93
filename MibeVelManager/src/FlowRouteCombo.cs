/*
 * Collects route view models for one change set in separate lists, split by kind and by new,
 * edited or deleted status. On request it merges them into lists of the shared base type. Every
 * list starts empty, so callers can add to them without null checks.
 */
using System.Collections.Generic;
using MibeVel.ChannelViewModel;

namespace MibeVel.Manager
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
        /// Returns a fresh list of edited routes, group-groups and group-channels, in that order.
        /// Route members have no edited list, and DeletedRoutes is in neither this result nor that
        /// of GetAllNewResources.
        /// </summary>
        public List<FlowAbstractRouteVM> GetAllEditResources()
        {
            var allEdittedItems = new List<FlowAbstractRouteVM>();
            allEdittedItems.AddRange(EditedRoutes);

            allEdittedItems.AddRange(EditedRouteGroupGroups);
            allEdittedItems.AddRange(EditedRouteGroupChannels);

            return allEdittedItems;
        }


        /// <summary>
        /// Same pattern for new items, with NewRouteMembers placed after the routes. Changing the
        /// returned list leaves the combo's own lists untouched.
        /// </summary>
        public List<FlowAbstractRouteVM> GetAllNewResources()
        {
            var allAddedItems = new List<FlowAbstractRouteVM>();
            allAddedItems.AddRange(this.NewRoutes);
            allAddedItems.AddRange(this.NewRouteMembers);
            allAddedItems.AddRange(this.NewRouteGroupGroups);
            allAddedItems.AddRange(this.NewRouteGroupChannels);
            return allAddedItems;
        }

       
    }
}
