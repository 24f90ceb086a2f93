using System;
using System.Collections.Generic;
using System.Windows;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Enumeration;

namespace MibeVel.Manager.Route.RouteAlgorithm {
    public interface IRouteAlgorithm {
        /// <summary>
        /// Result maps source item to target item to a point list keyed to a point. The callback
        /// reports a flag and an integer on finishing.
        /// </summary>
        Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> 
            FindRoute(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> routeSource, IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, 
            Action<bool, int> finishAction, RouteAlgorithmType algorithmType);
    }
}
