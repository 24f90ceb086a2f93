using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter
{
    public class OutputCustomVerticalConnector1RefRouteAdapter : IRefRouteAdapter
    {
        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputCustom1RefObject)
        {
            outputCustom1RefObject.IsHighlighted = true;
            outputCustom1RefObject.ChannelParent.IsHighlighted = true;
            TagManager.Instance.AddNewHighlightedTags(outputCustom1RefObject);
            foreach (var tagRef in outputCustom1RefObject.ReferenceTags)
            {
                // Already highlighted references are skipped, so a tag is not added to the
                // highlighted set twice.
                if (!tagRef.IsHighlighted)
                {
                    tagRef.IsHighlighted = true;
                    tagRef.ChannelParent.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(tagRef);
                }
            }
        }

        /// <summary>
        /// Highlighting from the channel menu replaces selection with highlight. Each tag is taken
        /// out of the selected set and its channel is forced to full opacity.
        /// </summary>
        public void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM outputCustom1RefObject)
        {
            outputCustom1RefObject.IsHighlighted = true;
            outputCustom1RefObject.IsHighlightByContextMenu = true;
            outputCustom1RefObject.IsSelected = false;
            TagManager.Instance.AddNewHighlightedTags(outputCustom1RefObject);
            TagManager.Instance.RemoveSelectedTag(outputCustom1RefObject);
            foreach (var tagRef in outputCustom1RefObject.ReferenceTags)
            {
                if (!tagRef.IsHighlighted)
                {
                    tagRef.IsHighlighted = true;
                    tagRef.ChannelParent.IsHighlighted = true;
                    // An opacity of 1 keeps the linked channel fully visible while the highlight
                    // is shown.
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
