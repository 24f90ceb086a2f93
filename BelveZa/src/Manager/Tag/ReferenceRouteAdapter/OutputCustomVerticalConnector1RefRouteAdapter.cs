/*
 * Keeps the paired tags that stand for reference routes from an output channel's first custom
 * vertical connector to the vertical connectors of input channels. The output side holds one tag
 * whose ReferenceTags list gathers the input tag of every route leaving this connector. Each input
 * side holds its own tag, whose list has a single entry describing the output. All routes on the
 * connector share one name and id, which are drawn fresh only while that list is empty; the ids
 * come from the shared counter in OutputCustomVerticalConnector3RefRouteAdapter. Selection and
 * highlight are mirrored into TagManager.Instance, and per-channel flow tags are added and removed
 * through flowManager.Parent.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ObjectModel;
using Model;
using System;

namespace BelveZa.Manager.Tag.ReferenceRouteAdapter
{
    public class OutputCustomVerticalConnector1RefRouteAdapter : IRefRouteAdapter
    {
        public void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
            string tagName = "";
            int tagId = 0;
            TagRouteReference outputCustom1RefObject = refRoute.OutputChannel.OutputCustom1ReferenceObject;
            // This is read before TagData is replaced below, and the same list instance is handed
            // to the new output tag, so inputs that are already linked stay linked.
            var tagReferences = outputCustom1RefObject.TagData.ReferenceTags;

            // A non-empty list means other inputs already use this connector, so the new route
            // takes their name and id and all of them show one tag. An empty list, as on the first
            // route or after the last one was removed, gets a fresh name and id.
            if (tagReferences.Count > 0)
            {
                tagName = outputCustom1RefObject.TagData.Info.Name;
                tagId = outputCustom1RefObject.TagData.Info.Id;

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
                tagId = OutputCustomVerticalConnector3RefRouteAdapter.NextTagId();
            }

            // This must come before the Add below, because it replaces the input's TagData and the
            // list has to hold that new object, which UpdateRefRouteWhenRemoving later looks for.
            UpdateInputRefRouteWhenAdding(refRoute, tagName, tagId, flowManager);

            tagReferences.Add(refRoute.InputChannel.InputReferenceObject.TagData);
            outputCustom1RefObject.IsShowedRoute = false;
            // The replacement output tag keeps the name, the id and the shared list, and it starts
            // selected, like the input tag built above.
            outputCustom1RefObject.TagData = new FlowTagVM()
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
                ConnectorType = ConnectorType.OutputCustomVerticalConnector1,
                ReferenceTags = tagReferences
            };

            TagManager.Instance.AddNewSelectedTag(outputCustom1RefObject.TagData);
            flowManager.Parent.AddNewFlowTag(refRoute.InputChannel.Name, refRoute.InputChannel.InputReferenceObject.TagData.Info);
        }

        /// <summary>
        /// Builds the selected input-side tag and registers it with TagManager. Its ReferenceTags
        /// holds one newly made tag for the output connector, which is a separate object from the
        /// output's own TagData.
        /// </summary>
        private void UpdateInputRefRouteWhenAdding(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var refObject = new System.Collections.Generic.List<FlowTagVM>();
            var outputTagData = new FlowTagVM()
            {
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector1,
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
        /// Works like UpdateInputRefRouteWhenAdding, except that the input tag is not marked
        /// selected and is not passed to TagManager.
        /// </summary>
        private void UpdateInputRefRouteWhenAddingUnselected(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var refObject = new System.Collections.Generic.List<FlowTagVM>();
            var outputTagData = new FlowTagVM()
            {
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector1,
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
            var tagReferences = route.OutputChannel.OutputCustom1ReferenceObject.TagData.ReferenceTags;
            tagReferences.Remove(route.InputChannel.InputReferenceObject.TagData);

            // Example: with inputs A and B on this connector, removing A leaves one entry, so the
            // output tag is only deselected and unhighlighted. Removing B then empties the list,
            // shows the output route again and drops its flow tag. The empty list stays on the
            // output tag, so the next add draws a new name and id.
            if (tagReferences.Count < 1)
            {
                route.OutputChannel.OutputCustom1ReferenceObject.IsShowedRoute = true;
                flowManager.Parent.RemoveFlowTag(route.OutputChannel.Name);
            }
            else
            {
                route.OutputChannel.OutputCustom1ReferenceObject.TagData.IsHighlighted = false;
                route.OutputChannel.OutputCustom1ReferenceObject.TagData.IsSelected = false;
            }
            // The input side is reset in both branches: its route is shown, its back-reference
            // list is emptied and its flow tag is removed by channel name.
            route.InputChannel.InputReferenceObject.IsShowedRoute = true;
            route.InputChannel.InputReferenceObject.TagData.ReferenceTags = new System.Collections.Generic.List<FlowTagVM>();
            flowManager.Parent.RemoveFlowTag(route.InputChannel.Name);
        }

        /// <summary>
        /// Marks the connector's output tag and every input tag in its list as selected and
        /// unhighlighted, and registers each one with TagManager.
        /// </summary>
        public void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel)
        {
            var tagData = channel.OutputCustom1ReferenceObject.TagData;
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

        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputCustom1RefObject)
        {
            outputCustom1RefObject.IsHighlighted = true;
            outputCustom1RefObject.ChannelParent.IsHighlighted = true;
            TagManager.Instance.AddNewHighlightedTags(outputCustom1RefObject);
            // Linked input tags that are already highlighted are skipped, so they are not passed
            // to AddNewHighlightedTags again, while the output tag above is passed on every call.
            foreach (var tagRef in outputCustom1RefObject.ReferenceTags)
            {
                if (!tagRef.IsHighlighted)
                {
                    tagRef.IsHighlighted = true;
                    tagRef.ChannelParent.IsHighlighted = true;
                    TagManager.Instance.AddNewHighlightedTags(tagRef);
                }
            }
        }

        /// <summary>
        /// Rebuilds a route with a name and id supplied by the caller. Unlike
        /// UpdateRefRouteWhenAdding, it selects nothing, registers nothing with TagManager and adds
        /// no flow tag to flowManager.Parent. The input tag is appended to the existing list.
        /// </summary>
        public void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var roObject = refRoute.OutputChannel.OutputCustom1ReferenceObject;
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
                ConnectorType = ConnectorType.OutputCustomVerticalConnector1,
                ReferenceTags = tagReferences
            };
        }

        /// <summary>
        /// Works like UpdateRefRouteWhenHighlighted, but each tag is also deselected, removed from
        /// TagManager's selected set and flagged IsHighlightByContextMenu, and each newly
        /// highlighted input channel gets an OpacityLevel of 1. The output tag's own channel is
        /// left as it is.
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
