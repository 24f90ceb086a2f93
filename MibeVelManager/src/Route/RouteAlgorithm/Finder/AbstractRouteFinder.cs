using MibeVel.Manager.Route.RouteAlgorithm.Enumeration;
using MibeVel.ChannelViewModel;
using System;
using System.Collections.Generic;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    /// <summary>
    /// Finders are used in two steps: ParseSource takes the routes, then FindRoute lays them out.
    /// </summary>
    public abstract class AbstractRouteFinder : IRouteFinder
    {
        public abstract void FindRoute(IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, Action<bool, int> finishAction, RouteAlgorithmType algorithmType);

        public abstract Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> ParseSource(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> source);
    }
}
