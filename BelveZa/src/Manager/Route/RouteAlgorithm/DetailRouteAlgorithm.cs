/*
 * Backs the Detail entry in the route algorithm table: FindRoute ignores all five arguments, never
 * invokes finishListener, and returns a new empty map on each call.
 */
using System.Collections.Generic;
using System.Windows;
using BelveZa.ChannelViewModel;


namespace BelveZa.Manager.Route.RouteAlgorithm
{
    public class DetailRouteAlgorithm : IRouteAlgorithm
    {
        #region IRouteAlgorithm Members

        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> FindRoute(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> routeSource, IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, System.Action<bool, int> finishListener, Enumeration.RouteAlgorithmType routeAlgorithmType)
        {
            // A fresh dictionary per call, so no two callers share the returned map.
            return new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
        }

        #endregion
    }
}
