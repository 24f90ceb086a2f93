/*
 * Static entry points for routing. FindRoute always runs the Simple algorithm and
 * FindExternalRoutes always runs the StraightLine algorithm. Each forwards the caller's algorithm
 * type as the last argument and discards the returned map.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Manager.Route;
using BelveZa.Manager.Route.RouteAlgorithm;
using BelveZa.Manager.Route.RouteAlgorithm.Enumeration;
using BelveZa.Manager.Route.RouteAlgorithm.Finder;
using System.Collections.Generic;
using System;

namespace BelveZa.Manager.Route
{
    public class RouteManager
    {
        public static void FindRoute(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> sourceDic,RouteAlgorithmType routeAlgorithmType, IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, Action<bool, int> finishAction)
        {
            // routeAlgorithmType does not pick the algorithm here; it is only forwarded, after the
            // graphs and the callback, to match the interface's argument order.
            RouteFactory.Instance.GetRouteAlgorithm(RouteAlgorithmType.Simple).FindRoute(sourceDic, channelGraph,routeGraph, finishAction, routeAlgorithmType);
        }

        public static void FindExternalRoutes(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> sourceDic, RouteAlgorithmType routeAlgorithmType, IEnumerable<IFlowItemVM> channelGraph,
    IEnumerable<IFlowItemVM> routeGraph, Action<bool, int> finishAction)
        {
            RouteFactory.Instance.GetRouteAlgorithm(RouteAlgorithmType.StraightLine).FindRoute(sourceDic, channelGraph, routeGraph, finishAction, routeAlgorithmType);
        }

        internal static void DisposeThread()
        {
            // Calls a static Dispose on the one-to-many finder type; no instance is involved.
            OneToManySimpleRouteFinder.Dispose();
        }
    }
}
