using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter
{
    /// <summary>
    /// Adapter for reference routes that start at a channel's OutputCustom4 connector; the output
    /// tag and every input tag on the same route share one name and id.
    /// </summary>
    public class OutputCustomVerticalConnector4RefRouteAdapter : IRefRouteAdapter
    {
        #region IUpdateRouteVMWhenHighlightingOrDownlightingAdapter Members

        /// <summary>
        /// Unlike the default-connector adapter, linked tags are highlighted and re-added to
        /// TagManager even when already highlighted.
        /// </summary>
        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputCustom4RefObject)
        {
            outputCustom4RefObject.IsHighlighted = true;
            outputCustom4RefObject.ChannelParent.IsHighlighted = true;

            TagManager.Instance.AddNewHighlightedTags(outputCustom4RefObject);

            foreach (FlowTagVM tag in outputCustom4RefObject.ReferenceTags)
            {
                tag.IsHighlighted = true;
                tag.ChannelParent.IsHighlighted = true;

                TagManager.Instance.AddNewHighlightedTags(tag);
            }
        }

        /// <summary>
        /// Context-menu highlight also drops the tags from the selection; tags already highlighted
        /// are skipped entirely.
        /// </summary>
        public void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM outputCustom4RefObject)
        {
            outputCustom4RefObject.IsHighlighted = true;
            outputCustom4RefObject.IsHighlightByContextMenu = true;
            outputCustom4RefObject.IsSelected = false;

            TagManager.Instance.AddNewHighlightedTags(outputCustom4RefObject);
            TagManager.Instance.RemoveSelectedTag(outputCustom4RefObject);

            foreach (FlowTagVM tag in outputCustom4RefObject.ReferenceTags)
            {
                if (!tag.IsHighlighted)
                {
                    tag.IsHighlighted = true;
                    tag.ChannelParent.IsHighlighted = true;
                    // The linked channel is forced fully opaque so it shows even if it was dimmed.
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
        /// Left empty; changing a channel's opacity does not touch these tags.
        /// </summary>
        public void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel)
        {
        }

        #endregion
    }
}
