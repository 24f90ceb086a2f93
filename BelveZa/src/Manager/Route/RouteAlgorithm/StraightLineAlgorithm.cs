/*
 * Draws every source-target route as a single straight segment. For each pair, FindRoute builds a
 * two-point path from the source's connector (GetConnector(true)) to the target's
 * (GetConnector(false)) and records it through AddToResult. It then pushes the paths into the
 * route view models through UpdateVisual and signals completion. The returned map nests source,
 * then target, then a one-entry dictionary from path to point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BelveZa.Manager.Route.RouteAlgorithm.Enumeration;
using BelveZa.ChannelViewModel;
using System.Windows.Media;

namespace BelveZa.Manager.Route.RouteAlgorithm
{
    public class StraightLineAlgorithm : IRouteAlgorithm
    {
        public Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> FindRoute(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> routeSource,
            IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, Action<bool, int> finishListener, RouteAlgorithmType routeAlgorithmType)
        {
            var result = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>>();
            foreach (var input in routeSource)
            {
                var sourceItemVM = input.Key;
                var sourcePoint = sourceItemVM.GetConnector(true);
                foreach (var output in input.Value)
                {
                    var targetItemVM = output.Key;
                    var targetPoint = targetItemVM.GetConnector(false);
                    var path = new List<Point>();
                    path.Add(sourcePoint);
                    path.Add(targetPoint);

                    AddToResult(result, sourceItemVM, targetItemVM, path);
                }
            }
            UpdateVisual(routeSource, result);
            // Runs the listener synchronously on the UI dispatcher. The count is the number of
            // source entries, not the number of routes, so two sources with three targets each
            // report 2. With no current Application, the listener is not called.
            Application.Current?.Dispatcher.Invoke(() => finishListener?.Invoke(true, routeSource.Values.Count()));
            return result;
        }


        private void UpdateVisual(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> routeSource,
            Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> result)
        {
            foreach(var inputItem in routeSource)
            {
                var inputItemVM = inputItem.Key;
                foreach(var outputItem in inputItem.Value)
                {
                    var outputItemVM = outputItem.Key;
                    if(result.ContainsKey(inputItemVM) && result[inputItemVM].ContainsKey(outputItemVM))
                    {
                        // After AddToResult each pair holds one path, so First() takes that path.
                        // The route gets empty merging points, then its non-visual points are set
                        // before its visual is refreshed.
                        var pointCollection = result[inputItemVM][outputItemVM].First().Key;
                        var routeVM = outputItem.Value;
                        routeVM.MergingPoints = new List<Point>();
                        routeVM.UpdateNonVisual(new PointCollection(pointCollection));
                        routeVM.UpdateVisual();
                    }
                }
            }
        }

        private void AddToResult(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>> result, IFlowItemVM input, IFlowItemVM output, List<Point> route)
        {
            if (!result.ContainsKey(input))
            {
                result.Add(input, new Dictionary<IFlowItemVM, Dictionary<List<Point>, Point>>());
            }
            if (!result[input].ContainsKey(output))
            {
                result[input].Add(output, new Dictionary<List<Point>, Point>());
            }
            // Assigning here replaces whatever inner dictionary the pair had, so a repeated pair
            // keeps only its latest path, paired with Point(0,0).
            result[input][output] = new Dictionary<List<Point>, Point>()
                {
                    {route, new Point(0, 0)}
                };
        }
    }
}
