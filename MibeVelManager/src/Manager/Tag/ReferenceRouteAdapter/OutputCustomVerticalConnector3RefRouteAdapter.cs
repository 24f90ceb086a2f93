using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.ObjectModel;
using Model;
using System;

namespace MibeVel.Manager.Tag.ReferenceRouteAdapter
{
    /// <summary>
    /// Turns a drawn link from this channel's custom output 3 into a tag pair with a shared name
    /// and id. One output tag may be referenced by many inputs.
    /// </summary>
    public class OutputCustomVerticalConnector3RefRouteAdapter : IRefRouteAdapter
    {
        private static int lastTagId;

        internal static int NextTagId()
        {
            int id = unchecked((int)(DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond)) & int.MaxValue;
            if (id <= lastTagId)
            {
                id = lastTagId + 1;
            }
            lastTagId = id;
            return id;
        }

        public void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
            string tagName = "";
            int tagId = 0;
            TagRouteReference outputCustom3RefObject = refRoute.OutputChannel.OutputCustom3ReferenceObject;
            var tagReferences = outputCustom3RefObject.TagData.ReferenceTags;

            // An output that already feeds inputs keeps its name and id, so every linked input
            // shows the same tag. Their highlight is cleared so only the new selection stands out.
            if (tagReferences.Count > 0)
            {
                tagName = outputCustom3RefObject.TagData.Info.Name;
                tagId = outputCustom3RefObject.TagData.Info.Id;

                foreach (var tagRef in tagReferences)
                {
                    tagRef.IsHighlighted = false;
                }
            }
            else
            {
                tagName = ReferenceTagRouteFactory.Instance.GenerateNewTagName();
                // The id comes from the clock in whole milliseconds and always rises within a
                // session.
                tagId = NextTagId();
            }

            // This must run before the Add below. It replaces the input's TagData, and the list
            // must receive the new instance.
            UpdateInputRefRouteWhenAdding(refRoute, tagName, tagId, flowManager);

            // The same list becomes ReferenceTags of the new output TagData, so earlier references
            // are kept.
            tagReferences.Add(refRoute.InputChannel.InputReferenceObject.TagData);
            outputCustom3RefObject.IsShowedRoute = false;
            outputCustom3RefObject.TagData = new FlowTagVM()
            {
                IsSelected = true,
                FlowManager = flowManager,
                FlowReferentRoute = refRoute,
                Info = new FlowTagInfo
                {
                    Id = tagId,
                    Name = tagName
                },
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector3,
                ReferenceTags = tagReferences
            };

            TagManager.Instance.AddNewSelectedTag(outputCustom3RefObject.TagData);
            // Only the input channel gets a flow tag entry here. The output's entry is dropped
            // when its last reference goes.
            flowManager.Parent.AddNewFlowTag(refRoute.InputChannel.Name, refRoute.InputChannel.InputReferenceObject.TagData.Info);
        }

        /// <summary>
        /// Builds and selects the input side. Its ReferenceTags holds a fresh tag describing the
        /// output, separate from the output's TagData.
        /// </summary>
        private void UpdateInputRefRouteWhenAdding(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var refObject = new System.Collections.Generic.List<FlowTagVM>();
            var outputTagData = new FlowTagVM()
            {
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector3,
                Info = new FlowTagInfo { Name = newTagName, Id = newTagId },
                FlowManager = flowManager,
                FlowReferentRoute = refRoute
            };
            refObject.Add(outputTagData);

            refRoute.InputChannel.InputReferenceObject.IsShowedRoute = false;
            refRoute.InputChannel.InputReferenceObject.TagData = new FlowTagVM()
            {
                IsSelected = true,
                FlowManager = flowManager,
                FlowReferentRoute = refRoute,
                Info = new FlowTagInfo
                {
                    Name = newTagName,
                    Id = newTagId
                },
                ChannelParent = refRoute.InputChannel,
                ConnectorType = ConnectorType.InputVerticalConnector,
                ReferenceTags = refObject
            };

            TagManager.Instance.AddNewSelectedTag(refRoute.InputChannel.InputReferenceObject.TagData);
        }

        /// <summary>
        /// Like the selected variant, but the input tag is left unselected and unregistered with
        /// the tag manager. It is used when rebuilding the view.
        /// </summary>
        private void UpdateInputRefRouteWhenAddingUnselected(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var refObject = new System.Collections.Generic.List<FlowTagVM>();
            var outputTagData = new FlowTagVM()
            {
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector3,
                Info = new FlowTagInfo { Name = newTagName, Id = newTagId },
                FlowManager = flowManager,
                FlowReferentRoute = refRoute
            };
            refObject.Add(outputTagData);

            refRoute.InputChannel.InputReferenceObject.IsShowedRoute = false;
            refRoute.InputChannel.InputReferenceObject.TagData = new FlowTagVM()
            {
                FlowManager = flowManager,
                FlowReferentRoute = refRoute,
                Info = new FlowTagInfo
                {
                    Name = newTagName,
                    Id = newTagId
                },
                ChannelParent = refRoute.InputChannel,
                ConnectorType = ConnectorType.InputVerticalConnector,
                ReferenceTags = refObject
            };
        }

        public void UpdateRefRouteWhenRemoving(FlowReferentRouteVM route, FlowManager flowManager)
        {
            var tagReferences = route.OutputChannel.OutputCustom3ReferenceObject.TagData.ReferenceTags;
            // Remove only matches if the input's TagData is still the instance added at creation.
            tagReferences.Remove(route.InputChannel.InputReferenceObject.TagData);

            // With no inputs left, the output draws a plain route again and its flow tag is
            // removed. Otherwise it stays but is unhighlighted and unselected.
            if (tagReferences.Count < 1)
            {
                route.OutputChannel.OutputCustom3ReferenceObject.IsShowedRoute = true;
                flowManager.Parent.RemoveFlowTag(route.OutputChannel.Name);
            }
            else
            {
                route.OutputChannel.OutputCustom3ReferenceObject.TagData.IsHighlighted = false;
                route.OutputChannel.OutputCustom3ReferenceObject.TagData.IsSelected = false;
            }
            // The input side is always restored to a drawn route.
            route.InputChannel.InputReferenceObject.IsShowedRoute = true;
            route.InputChannel.InputReferenceObject.TagData.ReferenceTags = new System.Collections.Generic.List<FlowTagVM>();
            flowManager.Parent.RemoveFlowTag(route.InputChannel.Name);
        }

        /// <summary>
        /// Selects the output tag and every input tag it lists, and clears their highlight.
        /// </summary>
        public void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel)
        {
            var tagData = channel.OutputCustom3ReferenceObject.TagData;
            tagData.IsSelected = true;
            tagData.IsHighlighted = false;
            TagManager.Instance.AddNewSelectedTag(tagData);

            foreach (var tagRef in tagData.ReferenceTags)
            {
                tagRef.IsHighlighted = false;
                tagRef.IsSelected = true;
                TagManager.Instance.AddNewSelectedTag(tagRef);
            }
        }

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
        /// Rebuilds a pair from the caller's name and id. Nothing is selected or passed to the tag
        /// manager or to flowManager.Parent.
        /// </summary>
        public void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var roObject = refRoute.OutputChannel.OutputCustom3ReferenceObject;
            var tagReferences = roObject.TagData.ReferenceTags;

            UpdateInputRefRouteWhenAddingUnselected(refRoute, newTagName, newTagId, flowManager);
            tagReferences.Add(refRoute.InputChannel.InputReferenceObject.TagData);
            roObject.IsShowedRoute = false;
            roObject.TagData = new FlowTagVM()
            {
                FlowManager = flowManager,
                FlowReferentRoute = refRoute,
                Info = new FlowTagInfo
                {
                    Id = newTagId,
                    Name = newTagName
                },
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector3,
                ReferenceTags = tagReferences
            };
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
