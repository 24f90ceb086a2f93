using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter
{
    /// <summary>
    /// Adapter for reference routes that start at a channel's default output connector; the output
    /// tag and every input tag share one name and id.
    /// </summary>
    public class OutputDefaultVerticalConnectorRefRouteAdapter : IRefRouteAdapter
    {
        #region IUpdateRouteVMWhenHighlightingOrDownlightingAdapter Members

        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputDefaultRefObject)
        {
            outputDefaultRefObject.IsHighlighted = true;
            outputDefaultRefObject.ChannelParent.IsHighlighted = true;

            TagManager.Instance.AddNewHighlightedTags(outputDefaultRefObject);

            // Tags already highlighted are skipped, so TagManager does not receive them twice.
            foreach (FlowTagVM tag in outputDefaultRefObject.ReferenceTags)
            {
                if (!tag.IsHighlighted)
                {
                    tag.IsHighlighted = true;
                    tag.ChannelParent.IsHighlighted = true;

                    TagManager.Instance.AddNewHighlightedTags(tag);
                }
            }
        }

        /// <summary>
        /// Highlight from a channel's context menu replaces selection with highlight on the output
        /// and each not-yet-highlighted input.
        /// </summary>
        public void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM outputDefaultRefObject)
        {
            outputDefaultRefObject.IsHighlighted = true;
            outputDefaultRefObject.IsHighlightByContextMenu = true;
            outputDefaultRefObject.IsSelected = false;

            TagManager.Instance.AddNewHighlightedTags(outputDefaultRefObject);
            TagManager.Instance.RemoveSelectedTag(outputDefaultRefObject);

            foreach (FlowTagVM tag in outputDefaultRefObject.ReferenceTags)
            {
                if (!tag.IsHighlighted)
                {
                    tag.IsHighlighted = true;
                    tag.ChannelParent.IsHighlighted = true;
                    // Linked channel forced fully opaque so the highlight is visible if it was
                    // dimmed.
                    tag.ChannelParent.OpacityLevel = 1;
                    tag.IsHighlightByContextMenu = true;
                    tag.IsSelected = false;

                    TagManager.Instance.AddNewHighlightedTags(tag);
                    TagManager.Instance.RemoveSelectedTag(tag);
                }
            }
        }

        #endregion

        #region IChannelOpacityAdapter Members

        /// <summary>
        /// Intentionally does nothing for this connector.
        /// </summary>
        public void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel)
        {
        }

        #endregion
    }
}
