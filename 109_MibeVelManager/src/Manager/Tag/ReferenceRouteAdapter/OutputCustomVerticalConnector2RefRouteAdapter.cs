using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter
{
    /// <summary>
    /// Turns a drawn link from this channel's custom output 2 into a tag pair: the output tag and
    /// the input tag share one name and id. Several inputs may reference the same output tag.
    /// </summary>
    public class OutputCustomVerticalConnector2RefRouteAdapter : IRefRouteAdapter
    {
        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputCustom2RefObject)
        {
            outputCustom2RefObject.IsHighlighted = true;
            outputCustom2RefObject.ChannelParent.IsHighlighted = true;
            TagManager.Instance.AddNewHighlightedTags(outputCustom2RefObject);
            foreach (var tagRef in outputCustom2RefObject.ReferenceTags)
            {
                // Skipping already highlighted tags keeps them from being added to the highlighted
                // set twice.
                if (!tagRef.IsHighlighted)
                {
                    tagRef.IsHighlighted = true;
                    tagRef.ChannelParent.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(tagRef);
                }
            }
        }

        /// <summary>
        /// Menu highlighting replaces selection. Each tag leaves the selected set, and each linked
        /// channel is forced to full opacity.
        /// </summary>
        public void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM outputCustom2RefObject)
        {
            outputCustom2RefObject.IsHighlighted = true;
            outputCustom2RefObject.IsHighlightByContextMenu = true;
            outputCustom2RefObject.IsSelected = false;
            TagManager.Instance.AddNewHighlightedTags(outputCustom2RefObject);
            TagManager.Instance.RemoveSelectedTag(outputCustom2RefObject);
            foreach (var tagRef in outputCustom2RefObject.ReferenceTags)
            {
                if (!tagRef.IsHighlighted)
                {
                    tagRef.IsHighlighted = true;
                    tagRef.ChannelParent.IsHighlighted = true;
                    tagRef.ChannelParent.OpacityLevel = 1;
                    tagRef.IsHighlightByContextMenu = true;
                    tagRef.IsSelected = false;
                    TagManager.Instance.AddNewHighlightedTags(tagRef);
                    TagManager.Instance.RemoveSelectedTag(tagRef);
                }
            }
        }

        public void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel)
        {
        }
    }
}
