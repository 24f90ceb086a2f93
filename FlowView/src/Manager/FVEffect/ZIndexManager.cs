using System.Collections.Generic;
using FlowView.Interfaces;
using FlowView.InternalModel;

namespace FlowView.Manager.FVEffect
{
    /// <summary>
    /// Hands out the canvas depths: every node lies above every route, and each item placed lies
    /// above those placed before it of its kind (so a routing group's members, placed after their
    /// group, lie above it). The depth effect lifts an item above the rest of its kind from its
    /// base depth kept here.
    /// </summary>
    public class ZIndexManager
    {
        public const int ROUTE_BASE_INDEX = 1;
        public const int NODE_BASE_INDEX = 1000000;
        /// <summary>
        /// What the depth effect adds to a selected, highlighted or moving item's base depth.
        /// </summary>
        public const int EFFECT_OFFSET = 500000;

        private readonly Dictionary<IFlowItem, int> _baseIndexes = new Dictionary<IFlowItem, int>();
        private int _nextNodeIndex = NODE_BASE_INDEX;
        private int _nextRouteIndex = ROUTE_BASE_INDEX;

        public static ZIndexManager I { get; private set; } = new ZIndexManager();

        public void SetNodeIndex(FlowLazyNode node)
        {
            _baseIndexes[node] = _nextNodeIndex++;
            node.Depth = _baseIndexes[node];
        }

        public void SetRouteIndex(FlowRoute route)
        {
            _baseIndexes[route] = _nextRouteIndex++;
            route.Depth = _baseIndexes[route];
        }

        /// <summary>
        /// The item's base depth, or its present depth when no index was given to it.
        /// </summary>
        public int GetBaseIndex(IFlowItem item)
        {
            return _baseIndexes.TryGetValue(item, out int index) ? index : item.Depth;
        }

        public void Remove(IFlowItem item)
        {
            _baseIndexes.Remove(item);
        }

        /// <summary>
        /// Drops every index; the next flow view starts from the base depths again.
        /// </summary>
        public void Dispose()
        {
            I = new ZIndexManager();
        }
    }
}
