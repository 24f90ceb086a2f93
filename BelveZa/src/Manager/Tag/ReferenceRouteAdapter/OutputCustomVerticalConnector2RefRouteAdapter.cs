/*
 * Keeps the paired tags that stand for reference routes from an output channel's second custom
 * vertical connector to the vertical connectors of input channels. One output tag per connector
 * carries a ReferenceTags list of the input tags for every route leaving it. Each input tag
 * carries a one-entry list that points back at the output side. Routes on the connector share one
 * name and id, made new only while the list is empty, and the ids are drawn from the counter kept
 * in OutputCustomVerticalConnector3RefRouteAdapter, so they do not repeat across the three custom
 * connectors. Selection and highlight are mirrored into TagManager.Instance, and per-channel flow
 * tags are kept through flowManager.Parent.
 */
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ObjectModel;
using Model;
using System;

namespace BelveZa.Manager.Tag.ReferenceRouteAdapter
{
    public class OutputCustomVerticalConnector2RefRouteAdapter : IRefRouteAdapter
    {
        public void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
            string tagName = "";
            int tagId = 0;
            TagRouteReference outputCustom2RefObject = refRoute.OutputChannel.OutputCustom2ReferenceObject;
            // The list is held before TagData is swapped below, and the same instance is given to
            // the new output tag, so earlier routes keep their entries.
            var tagReferences = outputCustom2RefObject.TagData.ReferenceTags;

            // If other inputs already hang off this connector, the new route reuses their name and
            // id and clears their highlight. Otherwise, for the first route or after every route
            // was removed, a new name and id are drawn.
            if (tagReferences.Count > 0)
            {
                tagName = outputCustom2RefObject.TagData.Info.Name;
                tagId = outputCustom2RefObject.TagData.Info.Id;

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

            // This runs before the Add below because it installs a new TagData on the input
            // channel, and the list must receive that new object, which UpdateRefRouteWhenRemoving
            // later removes.
            UpdateInputRefRouteWhenAdding(refRoute, tagName, tagId, flowManager);

            tagReferences.Add(refRoute.InputChannel.InputReferenceObject.TagData);
            outputCustom2RefObject.IsShowedRoute = false;
            // The new output tag carries over the name, the id and the shared list, and it starts
            // selected.
            outputCustom2RefObject.TagData = new FlowTagVM()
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
                ConnectorType = ConnectorType.OutputCustomVerticalConnector2,
                ReferenceTags = tagReferences
            };

            // Here the input channel's flow tag is added before the output tag joins TagManager's
            // selected set.
            flowManager.Parent.AddNewFlowTag(refRoute.InputChannel.Name, refRoute.InputChannel.InputReferenceObject.TagData.Info);
            TagManager.Instance.AddNewSelectedTag(outputCustom2RefObject.TagData);
        }

        /// <summary>
        /// Creates the selected input-side tag and registers it with TagManager. Its one-entry list
        /// holds a freshly made tag describing the output connector, not the output's own TagData
        /// object.
        /// </summary>
        private void UpdateInputRefRouteWhenAdding(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var refObject = new System.Collections.Generic.List<FlowTagVM>();
            var outputTagData = new FlowTagVM()
            {
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector2,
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
        /// Builds the same input tag as UpdateInputRefRouteWhenAdding, but leaves it unselected and
        /// does not pass it to TagManager.
        /// </summary>
        private void UpdateInputRefRouteWhenAddingUnselected(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var refObject = new System.Collections.Generic.List<FlowTagVM>();
            var outputTagData = new FlowTagVM()
            {
                ChannelParent = refRoute.OutputChannel,
                ConnectorType = ConnectorType.OutputCustomVerticalConnector2,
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
            var tagReferences = route.OutputChannel.OutputCustom2ReferenceObject.TagData.ReferenceTags;
            tagReferences.Remove(route.InputChannel.InputReferenceObject.TagData);

            // Example: with two inputs linked, removing one leaves Count 1, and the output tag is
            // only deselected and unhighlighted. Removing the second leaves Count 0, which shows
            // the output route and removes its flow tag. The empty list remains, so the next add
            // draws a new name and id.
            if (tagReferences.Count < 1)
            {
                route.OutputChannel.OutputCustom2ReferenceObject.IsShowedRoute = true;
                flowManager.Parent.RemoveFlowTag(route.OutputChannel.Name);
            }
            else
            {
                route.OutputChannel.OutputCustom2ReferenceObject.TagData.IsHighlighted = false;
                route.OutputChannel.OutputCustom2ReferenceObject.TagData.IsSelected = false;
            }
            
            // Whatever the branch, the input side is reset: its route is shown, its list is
            // replaced by an empty one and its flow tag is removed by channel name.
            route.InputChannel.InputReferenceObject.IsShowedRoute = true;
            route.InputChannel.InputReferenceObject.TagData.ReferenceTags = new System.Collections.Generic.List<FlowTagVM>();
            flowManager.Parent.RemoveFlowTag(route.InputChannel.Name);
        }

        /// <summary>
        /// Selects the whole group: the output tag and each linked input tag are set selected and
        /// unhighlighted, and each is registered with TagManager.
        /// </summary>
        public void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel)
        {
            var tagData = channel.OutputCustom2ReferenceObject.TagData;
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

        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputCustom2RefObject)
        {
            outputCustom2RefObject.IsHighlighted = true;
            outputCustom2RefObject.ChannelParent.IsHighlighted = true;
            TagManager.Instance.AddNewHighlightedTags(outputCustom2RefObject);
            // Input tags already highlighted are skipped, so each is handed to
            // AddNewHighlightedTags at most once per call. The output tag itself is handed over
            // every time.
            foreach (var tagRef in outputCustom2RefObject.ReferenceTags)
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
        /// Rebuilds a route from a name and id given by the caller. No tag is selected, nothing
        /// goes to TagManager and no flow tag is added to flowManager.Parent. The new input tag is
        /// appended to the existing list.
        /// </summary>
        public void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            var roObject = refRoute.OutputChannel.OutputCustom2ReferenceObject;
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
                ConnectorType = ConnectorType.OutputCustomVerticalConnector2,
                ReferenceTags = tagReferences
            };
        }

        /// <summary>
        /// Highlights from a channel's context menu. Each tag is also deselected, removed from
        /// TagManager's selected set and flagged IsHighlightByContextMenu, and each input channel
        /// that is newly highlighted has its OpacityLevel set to 1. The output tag's channel is not
        /// changed here.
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
