using FlowView.Interfaces;
using FlowView.InternalModel;
using FlowView.Manager.FVEffect;

namespace FlowView.Extension
{
    /// <summary>
    /// The canvas' depth effect: a selected, highlighted or moving item (and a routing group's
    /// members while their group is) lies above the other items of its kind.
    /// </summary>
    public static class FVCanvasExtension
    {
        /// <summary>
        /// Sets the item's depth from its base depth, lifted while its state asks for it or when
        /// <paramref name="forceToTop"/> is set.
        /// </summary>
        public static void UpdateDepthEffect(this IFlowItem item, bool forceToTop)
        {
            if (item == null)
            {
                return;
            }

            int depth = ZIndexManager.I.GetBaseIndex(item);
            if (forceToTop || IsLifted(item))
            {
                depth += ZIndexManager.EFFECT_OFFSET;
            }

            if (item is FlowLazyNode node)
            {
                node.Depth = depth;
            }
            else if (item is FlowRoute route)
            {
                route.Depth = depth;
            }
        }

        /// <summary>
        /// True for the names of the properties that the depth effect reads.
        /// </summary>
        public static bool IsEffectToDepth(this string propertyName)
        {
            switch (propertyName)
            {
                case nameof(IFlowItem.IsSelected):
                case nameof(FlowLazyNode.IsMoving):
                case nameof(FlowLazyNode.IsMarkedHighlighted):
                case nameof(FlowLazyNode.IsUnmarkedHighlighted):
                    return true;
                default:
                    return false;
            }
        }

        private static bool IsLifted(IFlowItem item)
        {
            if (item.IsSelected || item.IsHighlighted() || (item is FlowLazyNode { IsMoving: true }) || (item is FlowRoute { IsMoving: true }))
            {
                return true;
            }

            return item is FlowLazyRoutingGroupMemberChannel member && member.Owner != null && member.Owner != item && IsLifted(member.Owner);
        }
    }
}
