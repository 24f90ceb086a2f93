using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using MibeVel.Manager.Route.RouteAlgorithm.Enumeration;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Route.RouteAlgorithm.Finder.Utility;

namespace MibeVel.Manager.Route.RouteAlgorithm.Finder
{
    /**
     * 简单走线算法，输出: 输出、输出节点构成手风琴式的路径
     * 流程: 首先获取连线道之前的路径，再合并输出构成手风琴式路径
     **/
    public class ManyToOneSimpleRouteFinder : AbstractRouteFinder
    {
        private Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> _sourceDic = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();

        private ManyToOneSimpleRouteHelper _helper = new ManyToOneSimpleRouteHelper();



        public override void FindRoute(IEnumerable<IFlowItemVM> channelGraph, IEnumerable<IFlowItemVM> routeGraph, Action<bool, int> finishListener, RouteAlgorithmType algorithmType)
        {
            var result = new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, Dictionary<System.Collections.Generic.List<Point>, Point>>>();
            // Each source is merged with all its targets at once, so inputs sharing an output get
            // stacked shared paths.
            foreach (var item in _sourceDic)
            {
                // The helper's result is threaded through each call, so later sources see paths
                // laid out by earlier ones.
                result = _helper.MergeRoutes(result, item.Value.Keys, item.Key, item.Key.GetConnector(true), channelGraph, routeGraph);
                foreach (var output in item.Value)
                {
                    if (result.ContainsKey(item.Key) && result[item.Key].ContainsKey(output.Key))
                    {
                        var collection = new PointCollection(result[item.Key][output.Key].First().Key);
                        // Merged paths run output-to-input, so they are reversed before drawing.
                        collection = new PointCollection(collection.Reverse());
                        collection = ShapeHelper.NormalizePointsCollection(collection);
                        var mergePoints = new List<Point>();
                        output.Value.MergingPoints = mergePoints;
                        output.Value.UpdateNonVisual(collection);
                        output.Value.IsUsingDefaultCollection = false;
                    }
                }
            }
            // Sources are consumed once; a second FindRoute without a new ParseSource does
            // nothing.
            _sourceDic.Clear();
        }

        /// <summary>
        /// Only stores the routes for the next FindRoute; duplicate source keys throw, and the
        /// returned map is always empty.
        /// </summary>
        public override Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> ParseSource(Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>> routeSource)
        {
            foreach (var item in routeSource)
            {
                _sourceDic.Add(item.Key, item.Value);
            }
            return new Dictionary<IFlowItemVM, Dictionary<IFlowItemVM, FlowAbstractRouteVM>>();
        }
    }
}
