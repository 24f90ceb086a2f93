using System;
using System.Collections.Generic;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Enumeration;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder {
    /// <summary>
    /// Results are not returned; completion is signalled only through finishAction.
    /// </summary>
    public interface IRouteFinder {
        void FindRoute(IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, Action<bool, int> finishAction, RouteAlgorithmType algorithmType);
    }
}
