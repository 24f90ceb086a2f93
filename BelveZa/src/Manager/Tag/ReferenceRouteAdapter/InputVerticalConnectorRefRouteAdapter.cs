/*
 * Highlights and selects the tag at an input connector together with the matching output tag at
 * the other end of its reference route, keeping the flags on the view-model tags and the
 * TagManager lists in step. Each method that follows the route reads the route's
 * VerticalConnectorType to pick which of the output channel's five reference slots (default, or
 * custom 1 to 4) holds the partner tag. TagManager finds this adapter by
 * ConnectorType.InputVerticalConnector and passes it a channel's input tag. Adding, removing,
 * changing opacity and switching back have empty bodies here, so those calls leave the route
 * unchanged.
 */
using BelveZa.ChannelViewModel;

namespace BelveZa.Manager.Tag.ReferenceRouteAdapter
{
    public class InputVerticalConnectorRefRouteAdapter : IRefRouteAdapter
    {
        #region Public Methods
        
        public void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel)
        {
        }

        public void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
        }

        /// <summary>
        /// Plain highlight: the input tag and its owning channel are flagged first, then the
        /// partner output tag and its channel. Every tag flagged here is also appended to
        /// TagManager's highlighted list, which is how RemoveAllHighlightedTags and
        /// UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu later find and reset them.
        /// IsHighlightByContextMenu is not touched, so these highlights are among those the latter
        /// method clears.
        /// </summary>
        public void UpdateRefRouteWhenHighlighted(FlowTagVM inputRefObject)
        {
            // inputRefObject and its ChannelParent must be non-null, since both are dereferenced
            // before any check.
            inputRefObject.IsHighlighted = true;
            inputRefObject.ChannelParent.IsHighlighted = true;
            // The highlighted list does not skip duplicates, so highlighting the same tag twice
            // stores it twice, and RemoveHighlightedTag then drops only one copy.
            TagManager.Instance.AddNewHighlightedTags(inputRefObject);
            
            // FlowReferentRoute must be non-null because its VerticalConnectorType is read
            // directly. The five checks compare one value against five different enum members, so
            // at most one branch runs. If the type is none of them, for example
            // InputVerticalConnector, only the input side ends up highlighted.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputDefaultVerticalConnector)
            {
                // A route with no output channel leaves the output side alone without error.
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    // The output channel's default slot must hold a non-null reference object with
                    // TagData, as both are dereferenced without checks.
                    outputRefChannel.OutputDefaultReferenceObject.TagData.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(outputRefChannel.OutputDefaultReferenceObject.TagData);
                }
            }
        
            // Same steps as the default branch, but the partner tag lives in the output channel's
            // first custom slot.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector1)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OutputCustom1ReferenceObject.TagData.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(outputRefChannel.OutputCustom1ReferenceObject.TagData);
                }
            }
        
            // Second custom slot, with the same steps and preconditions as the default branch.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector2)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OutputCustom2ReferenceObject.TagData.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(outputRefChannel.OutputCustom2ReferenceObject.TagData);
                }
            }
        
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector3)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OutputCustom3ReferenceObject.TagData.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(outputRefChannel.OutputCustom3ReferenceObject.TagData);
                }
            }
        
            // Fourth custom slot; like the third, it needs its own slot populated whenever the
            // route points at it.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector4)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OutputCustom4ReferenceObject.TagData.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(outputRefChannel.OutputCustom4ReferenceObject.TagData);
                }
            }
        }
        
        /// <summary>
        /// Context-menu highlight works like UpdateRefRouteWhenHighlighted, with three additions:
        /// the tags are also marked as highlighted by the context menu, they are taken out of the
        /// selection, and the output channel's opacity is raised.
        /// </summary>
        public void UpdateRefRouteWhenHighlightedByContextMenuOfChannel(FlowTagVM inputRefObject)
        {
            inputRefObject.IsHighlighted = true;
            // This flag keeps the tag highlighted when
            // TagManager.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu runs; only
            // RemoveAllHighlightedTags resets it.
            inputRefObject.IsHighlightByContextMenu = true;
            // Selection is cleared both on the tag flag and in TagManager's selected list so the
            // two agree. RemoveSelectedTag simply does nothing if the tag was not in the list.
            inputRefObject.IsSelected = false;
            TagManager.Instance.AddNewHighlightedTags(inputRefObject);
            TagManager.Instance.RemoveSelectedTag(inputRefObject);

            // Same branch rules as in UpdateRefRouteWhenHighlighted: FlowReferentRoute must be
            // non-null, and at most one of the five branches matches.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputDefaultVerticalConnector)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    // Raising the output channel's OpacityLevel to 1 replaces any lower value set
                    // earlier, so the partner end of the route is not left dimmed.
                    outputRefChannel.OpacityLevel = 1;
                    outputRefChannel.OutputDefaultReferenceObject.TagData.IsHighlighted = true;
                    outputRefChannel.OutputDefaultReferenceObject.TagData.IsHighlightByContextMenu = true;
                    outputRefChannel.OutputDefaultReferenceObject.TagData.IsSelected = false;
                    // The partner tag gets the same treatment as the input tag: it is flagged as
                    // context-menu highlighted, deselected, and moved from the selected list into
                    // the highlighted list.
                    TagManager.Instance.RemoveSelectedTag(outputRefChannel.OutputDefaultReferenceObject.TagData);
                    TagManager.Instance.AddNewHighlightedTags(
                        outputRefChannel.OutputDefaultReferenceObject.TagData);
                }
            }

            // First custom slot, with the same steps as the default branch.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector1)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OpacityLevel = 1;
                    outputRefChannel.OutputCustom1ReferenceObject.TagData.IsHighlighted = true;
                    outputRefChannel.OutputCustom1ReferenceObject.TagData.IsHighlightByContextMenu = true;
                    outputRefChannel.OutputCustom1ReferenceObject.TagData.IsSelected = false;
                    TagManager.Instance.RemoveSelectedTag(outputRefChannel.OutputCustom1ReferenceObject.TagData);
                    TagManager.Instance.AddNewHighlightedTags(
                        outputRefChannel.OutputCustom1ReferenceObject.TagData);
                }
            }

            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector2)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OpacityLevel = 1;
                    outputRefChannel.OutputCustom2ReferenceObject.TagData.IsHighlighted = true;
                    outputRefChannel.OutputCustom2ReferenceObject.TagData.IsHighlightByContextMenu = true;
                    outputRefChannel.OutputCustom2ReferenceObject.TagData.IsSelected = false;
                    TagManager.Instance.RemoveSelectedTag(outputRefChannel.OutputCustom2ReferenceObject.TagData);
                    TagManager.Instance.AddNewHighlightedTags(
                        outputRefChannel.OutputCustom2ReferenceObject.TagData);
                }
            }

            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector3)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OpacityLevel = 1;
                    outputRefChannel.OutputCustom3ReferenceObject.TagData.IsHighlighted = true;
                    outputRefChannel.OutputCustom3ReferenceObject.TagData.IsHighlightByContextMenu = true;
                    outputRefChannel.OutputCustom3ReferenceObject.TagData.IsSelected = false;
                    TagManager.Instance.RemoveSelectedTag(outputRefChannel.OutputCustom3ReferenceObject.TagData);
                    TagManager.Instance.AddNewHighlightedTags(
                        outputRefChannel.OutputCustom3ReferenceObject.TagData);
                }
            }

            // Fourth custom slot, with the same steps as the default branch.
            if (inputRefObject.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector4)
            {
                var outputRefChannel = inputRefObject?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.IsHighlighted = true;
                    outputRefChannel.OpacityLevel = 1;
                    outputRefChannel.OutputCustom4ReferenceObject.TagData.IsHighlighted = true;
                    outputRefChannel.OutputCustom4ReferenceObject.TagData.IsHighlightByContextMenu = true;
                    outputRefChannel.OutputCustom4ReferenceObject.TagData.IsSelected = false;
                    TagManager.Instance.RemoveSelectedTag(outputRefChannel.OutputCustom4ReferenceObject.TagData);
                    TagManager.Instance.AddNewHighlightedTags(
                        outputRefChannel.OutputCustom4ReferenceObject.TagData);
                }
            }
        }

        public void UpdateRefRouteWhenRemoving(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
        }

        /// <summary>
        /// Selection starts from the channel rather than a tag. The channel's input tag is
        /// selected, and so is its partner output tag at the route's other end, with highlighting
        /// switched off on both. Unlike the highlight methods, this leaves the channels'
        /// IsHighlighted flags and TagManager's highlighted list as they are.
        /// </summary>
        public void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel)
        {
            // channel, its InputReferenceObject and its TagData must all be non-null.
            var selectedTag = channel.InputReferenceObject.TagData;
            selectedTag.IsSelected = true;
            selectedTag.IsHighlighted = false;
            // AddNewSelectedTag first drops any selected tag with the same channel name and
            // connector type, so selecting again replaces the entry rather than stacking a second
            // one.
            TagManager.Instance.AddNewSelectedTag(selectedTag);
            // The route must be non-null. At most one of the following five branches matches, and
            // a type outside them selects the input tag alone.
            if (selectedTag.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputDefaultVerticalConnector)
            {
                // A route without an output channel skips the partner and selects only the input
                // tag.
                var outputRefChannel = channel.InputReferenceObject.TagData?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.OutputDefaultReferenceObject.TagData.IsSelected = true;
                    outputRefChannel.OutputDefaultReferenceObject.TagData.IsHighlighted = false;
                    TagManager.Instance.AddNewSelectedTag(outputRefChannel.OutputDefaultReferenceObject.TagData);
                }
            }
        
            // First custom slot, with the same steps as the default branch.
            if (selectedTag.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector1)
            {
                var outputRefChannel = channel.InputReferenceObject.TagData?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.OutputCustom1ReferenceObject.TagData.IsSelected = true;
                    outputRefChannel.OutputCustom1ReferenceObject.TagData.IsHighlighted = false;
                    TagManager.Instance.AddNewSelectedTag(outputRefChannel.OutputCustom1ReferenceObject.TagData);
                }
            }
        
            if (selectedTag.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector2)
            {
                var outputRefChannel = channel.InputReferenceObject.TagData?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.OutputCustom2ReferenceObject.TagData.IsSelected = true;
                    outputRefChannel.OutputCustom2ReferenceObject.TagData.IsHighlighted = false;
                    TagManager.Instance.AddNewSelectedTag(outputRefChannel.OutputCustom2ReferenceObject.TagData);
                }
            }
        
            if (selectedTag.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector3)
            {
                var outputRefChannel = channel.InputReferenceObject.TagData?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.OutputCustom3ReferenceObject.TagData.IsSelected = true;
                    outputRefChannel.OutputCustom3ReferenceObject.TagData.IsHighlighted = false;
                    TagManager.Instance.AddNewSelectedTag(outputRefChannel.OutputCustom3ReferenceObject.TagData);
                }
            }
        
            // Fourth custom slot, with the same steps as the default branch.
            if (selectedTag.FlowReferentRoute.VerticalConnectorType == Enumerations.ConnectorType.OutputCustomVerticalConnector4)
            {
                var outputRefChannel = channel.InputReferenceObject.TagData?.FlowReferentRoute?.OutputChannel;
                if (outputRefChannel != null)
                {
                    outputRefChannel.OutputCustom4ReferenceObject.TagData.IsSelected = true;
                    outputRefChannel.OutputCustom4ReferenceObject.TagData.IsHighlighted = false;
                    TagManager.Instance.AddNewSelectedTag(outputRefChannel.OutputCustom4ReferenceObject.TagData);
                }
            }
        }
        
        public void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
        }

        #endregion
    }
}
