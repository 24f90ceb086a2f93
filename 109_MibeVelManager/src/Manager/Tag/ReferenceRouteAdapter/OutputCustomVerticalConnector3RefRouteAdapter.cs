using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter
{
    /// <summary>
    /// Turns a drawn link from this channel's custom output 3 into a tag pair with a shared name
    /// and id. One output tag may be referenced by many inputs.
    /// </summary>
    public class OutputCustomVerticalConnector3RefRouteAdapter : IRefRouteAdapter
    {
        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputCustom3RefObject)
        {
            outputCustom3RefObject.IsHighlighted = true;
            outputCustom3RefObject.ChannelParent.IsHighlighted = true;
            TagManager.Instance.AddNewHighlightedTags(outputCustom3RefObject);
            foreach (var tagRef in outputCustom3RefObject.ReferenceTags)
            {
                // Already highlighted tags are skipped, so none is added to the highlighted set
                // twice.
                if (!tagRef.IsHighlighted)
                {
                    tagRef.IsHighlighted = true;
                    tagRef.ChannelParent.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(tagRef);
                }
            }
        }

        /// <summary>
        /// Menu highlighting replaces selection. Tags leave the selected set, and linked channels
        /// are set to full opacity.
        /// </summary>
        public void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM outputCustom3RefObject)
        {
            outputCustom3RefObject.IsHighlighted = true;
            outputCustom3RefObject.IsHighlightByContextMenu = true;
            outputCustom3RefObject.IsSelected = false;
            TagManager.Instance.AddNewHighlightedTags(outputCustom3RefObject);
            TagManager.Instance.RemoveSelectedTag(outputCustom3RefObject);
            foreach (var tagRef in outputCustom3RefObject.ReferenceTags)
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
