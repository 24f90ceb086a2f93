using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BelveZa.Container;
using FlowView.Interfaces;
using FlowView.InternalModel;

namespace FlowView.Manager.FVDragging
{
    /// <summary>
    /// What a drag that groups channels asks: which group or channel lies under the drag's point,
    /// and whether the channels may share one group, which they may not when a route runs between
    /// two of them (the group's route would start and end on itself).
    /// </summary>
    public static class GroupingHelper
    {
        public static bool IsDraggingOnGroup(Point point, QuadTree<IFlowItem> quadTree, out FlowLazyGroup targetGroup)
        {
            targetGroup = ItemsAt(point, quadTree).OfType<FlowLazyGroup>().FirstOrDefault();
            return targetGroup != null;
        }

        public static bool IsDraggingOnChannel(Point point, QuadTree<IFlowItem> quadTree, out FlowLazyChannel targetChannel)
        {
            targetChannel = ItemsAt(point, quadTree).OfType<FlowLazyChannel>().FirstOrDefault();
            return targetChannel != null;
        }

        /// <summary>
        /// True when no route joins two of the channels, the target group's members and the base
        /// item.
        /// </summary>
        public static bool IsValidGroupingWithRoute(this IEnumerable<IFlowItem> channels, CompositeRoute compositeRoute, FlowLazyGroup targetGroup = null, IFlowItem baseItem = null)
        {
            var ids = new HashSet<uint>(channels.Select(channel => channel.ID));
            if (targetGroup != null)
            {
                ids.UnionWith(targetGroup.Members.Select(member => member.ID));
            }
            if (baseItem != null)
            {
                ids.Add(baseItem.ID);
            }
            return !compositeRoute.GetAllChannelRoutes().OfType<FlowRoute>()
                .Any(route => route.InputNode != null && route.OutputNode != null
                    && ids.Contains(route.InputNode.ID) && ids.Contains(route.OutputNode.ID));
        }

        private static IEnumerable<IFlowItem> ItemsAt(Point point, QuadTree<IFlowItem> quadTree)
        {
            if (quadTree == null)
            {
                return Enumerable.Empty<IFlowItem>();
            }
            return quadTree.GetNodesInside(new Rect(point, new Size(1, 1))).Where(item => item.Bound.Contains(point));
        }
    }
}
