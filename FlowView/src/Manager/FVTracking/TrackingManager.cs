/*
 * Takes snapshots of the top-left positions of flow items and of the point lists of routes, so the
 * values held before a move can be read back later. TrackingManager owns one TrackingResource and
 * passes its two dictionaries by ref to TrackingHelper, which clears and refills them on each
 * backup. The getters return those same dictionary instances, so a caller keeping a returned
 * reference sees the contents of later backups.
 */
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalModel;
using System.Collections.Generic;
using System.Windows;

namespace FlowView.Manager.FVTracking
{
	public class TrackingHelper
	{
		public static void GenerateBackedUpPositionDictionary(IEnumerable<IFlowItem> resources, ref Dictionary<string, System.Windows.Point> backedUpDictionary)
		{
			backedUpDictionary.Clear();
			foreach (IFlowItem resource in resources)
			{
				// Indexer assignment means a repeated FlowID overwrites the earlier entry instead
				// of throwing, so the last item with that ID wins.
				backedUpDictionary[resource.FlowID] = resource.BodyBound.TopLeft;
			}
		}

		internal static void GenerateBackedUpRoutePointsBeforeMoving(IEnumerable<IFlowItem> flowRoutes, ref Dictionary<string, List<System.Windows.Point>> backedUpRoutePoints)
		{
			backedUpRoutePoints.Clear();
			foreach (IFlowItem flowRoute in flowRoutes)
			{
				// Only items for which IsRoute() is true are kept; other items are skipped.
				if (flowRoute.IsRoute())
				{
					FlowRoute route = flowRoute as FlowRoute;
					// Add throws on a repeated FlowID, unlike the position backup. Copying into a
					// new list means later changes to route.PointList leave the backup unchanged.
					backedUpRoutePoints.Add(route.FlowID, new List<System.Windows.Point>(route.PointList));
				}
			}
		}
	}
	public class TrackingManager
	{
		private TrackingResource _trackingResource = new TrackingResource();

		public void BackUpPositionBeforeMoving(IEnumerable<IFlowItem> tobeBackedUp)
		{
			TrackingHelper.GenerateBackedUpPositionDictionary(tobeBackedUp, ref _trackingResource.BackedUpPositions);
		}

		public void BackUpRoutePointsBeforeMoving(IEnumerable<IFlowItem> flowRoutes)
		{
			TrackingHelper.GenerateBackedUpRoutePointsBeforeMoving(flowRoutes, ref _trackingResource.BackedUpRoutePoints);
		}

		public Dictionary<string, System.Windows.Point> GetBackedUpPosition()
		{
			return _trackingResource.BackedUpPositions;
		}

		public Dictionary<string, List<System.Windows.Point>> GetBackedUpRoutePoints()
		{
			return _trackingResource.BackedUpRoutePoints;
		}
	}
	public class TrackingResource
	{
		public Dictionary<string, System.Windows.Point> BackedUpPositions = new Dictionary<string, System.Windows.Point>();

		public Dictionary<string, List<System.Windows.Point>> BackedUpRoutePoints = new Dictionary<string, List<System.Windows.Point>>();
	}
}
