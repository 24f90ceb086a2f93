/*
 * Removes referent routes. The public overload collects every route in the given channels'
 * ReferentRouteCollection, and the routes are then removed one at a time. For each route, the
 * output reference props at its output location are searched for its input id. The first match
 * drops that microphone reference from the active config and removes the route reference from the
 * route composite.
 */
using System.Collections.Generic;
using BelveZa.ViewModel;
using BelveZa.ChannelViewModel;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        #region Private Methods

        internal void DeleteRefRoutes(IEnumerable<FlowLazyChannelVM> selectedChannels)
        {
            List<FlowAbstractRouteVM> deletedRefList = new List<FlowAbstractRouteVM>();
            foreach (FlowLazyChannelVM ch in selectedChannels)
            {
                deletedRefList.AddRange(ch.ReferentRouteCollection);
            }
            DeleteRefRoutes(deletedRefList);
        }

        private void DeleteRefRoutes(IEnumerable<FlowAbstractRouteVM> deletedRefList)
        {
            foreach (FlowAbstractRouteVM r in deletedRefList)
            {
                DeleteRefRoute(r as FlowReferentRouteVM);
            }
        }

        private void DeleteRefRoutes(IEnumerable<FlowReferentRouteVM> deletedRefList)
        {
            // Iterates a copy, so the loop is unaffected if removing a route changes the passed
            // collection.
            List<FlowReferentRouteVM> pList = new List<FlowReferentRouteVM>(deletedRefList);
            foreach (FlowReferentRouteVM r in pList)
            {
                DeleteRefRoute(r);
            }
        }

        private void DeleteRefRoute(FlowReferentRouteVM deletedRef)
        {
            List<RoomRWrappers.WOutputReferenceProps> outputRefPropCollection = new List<RoomRWrappers.WOutputReferenceProps>(_activeConfig.GetOutputRefPropObjsByOutputLocationID(deletedRef.OutputLocationID));
            RoomRWrappers.WOutputReferenceProps wOutputRefProp;
            for (int i = 0; i < outputRefPropCollection.Count; i++)
            {
                wOutputRefProp = outputRefPropCollection[i];
                if (wOutputRefProp.ContainsMicRefID(deletedRef.InputId))
                {
                    wOutputRefProp.DeleteMicrophoneRef(deletedRef.InputId, true);
                    _routeComposite.DeleteRouteRef(deletedRef.InputId);
                    // Stops at the first matching props object, so at most one reference is
                    // removed per route.
                    break;
                }
            }
        }

        #endregion
    }
}
