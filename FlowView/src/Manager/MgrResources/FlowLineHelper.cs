using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FlowView.InternalModel;
using Model;

namespace FlowView.Manager.MgrResources
{
    /// <summary>
    /// Keeps the flow view data's lines (a route's ID, its two ends and the elbow points a user
    /// bent it at) in step with the routes on the canvas.
    /// </summary>
    public class FlowLineHelper
    {
        private readonly AudioConfiguration _activeConfig;
        private readonly FlowViewData _flowViewData;

        public FlowLineHelper(AudioConfiguration activeConfig, FlowViewData flowViewData)
        {
            _activeConfig = activeConfig;
            _flowViewData = flowViewData;
        }

        /// <summary>
        /// Records the route as a line under its flow ID (replacing one of that ID) with the
        /// elbows it has now, so a route whose ID changed keeps its shape.
        /// </summary>
        public void AddNewFlowLine(FlowRoute route)
        {
            _flowViewData.AddFlowLine(route.FlowID, route.InputId, route.InputNode.RoutableType, route.OutputId, route.OutputNode.RoutableType);
            _flowViewData.UpdateFlowLine(route.FlowID, GetElbowPoints(route));
        }

        public void RemoveFlowLine(string flowID)
        {
            _flowViewData.RemoveFlowLine(flowID);
        }

        /// <summary>
        /// Saves the route's elbows (its points between the two ends, by order); a route with no
        /// line yet is recorded first.
        /// </summary>
        public void UpdateFlowLine(FlowRoute route)
        {
            if (!_flowViewData.IsTheFlowLineExisting(route.FlowID))
            {
                AddNewFlowLine(route);
                return;
            }
            _flowViewData.UpdateFlowLine(route.FlowID, GetElbowPoints(route));
        }

        /// <summary>
        /// Lays a (new or changed) route's line out again between its two ends; for a node (a
        /// mixer block whose connectors changed), its connectors and the routes on them.
        /// </summary>
        public void ReviseRouteShape(FlowView.Interfaces.IFlowItem item)
        {
            if (item is FlowRoute route)
            {
                route.UpdateRouteAfterMoveNode();
            }
            else if (item is FlowLazyNode node)
            {
                node.UpdateConnectorAndRelatedRoutePoint();
            }
        }

        private static Dictionary<uint, Point> GetElbowPoints(FlowRoute route)
        {
            List<Point> points = route.PointList;
            return points.Skip(1).Take(points.Count - 2)
                .Select((point, index) => new KeyValuePair<uint, Point>((uint)index, point))
                .ToDictionary(pair => pair.Key, pair => pair.Value);
        }
    }
}
