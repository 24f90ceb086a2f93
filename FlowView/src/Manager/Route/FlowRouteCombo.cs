using System.Collections.Generic;
using FlowView.ChannelViewModel;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;

namespace FlowView.Manager.Route
{
    /// <summary>
    /// FlowRouteCombo class
    /// </summary>
    public class FlowRouteCombo
    {
        // list of New Route
        public List<FlowRouteChannelChannelVM> NewRoutes { get; set; }

        // list of Edited route
        public List<FlowRouteChannelChannelVM> EditedRoutes { get; set; }

        // list of deleted route
        public List<FlowRouteChannelChannelVM> DeletedRoutes { get; set; }

        /// <summary>
        /// FlowRouteCombo Constructor
        /// </summary>
        public FlowRouteCombo()
        {
            // Lists start empty, so callers can add to them without null checks.
            NewRoutes = new List<FlowRouteChannelChannelVM>();

            EditedRoutes = new List<FlowRouteChannelChannelVM>();

            DeletedRoutes = new List<FlowRouteChannelChannelVM>();
        }

        /// <summary>
        /// Public method GetAllEditResources
        /// </summary>
        /// <returns>list of FlowRouteInternalModel </returns>
        public List<FlowRoute> GetAllEditResources()
        {
            // Returns a fresh list, so adding to or removing from the result leaves EditedRoutes
            // unchanged. DeletedRoutes has no such accessor here.
            var editResources = new List<FlowRoute>();
            editResources.AddRange(EditedRoutes);

            return editResources;
        }

        /// <summary>
        /// Get all new resources of  flows
        /// </summary>
        /// <returns>list of new resource</returns>
        public List<FlowRoute> GetAllNewResources()
        {
            // Returns a new list that shares the same route objects as NewRoutes.
            var newResources = new List<FlowRoute>();
            newResources.AddRange(NewRoutes);
            return newResources;
        }
    }
}
