/*
 * Keeps reference-route tags in step when the output end is a channel's default output reference
 * object rather than a custom one. On add, the output and input ends each get a new FlowTagVM with
 * one shared name and id, and the output's ReferenceTags collects every linked input tag while the
 * drawn route is hidden on both ends. Removing the last linked input shows the output route again.
 * Selection and highlight changes on the output tag are passed to each linked input tag and
 * recorded in the TagManager singleton.
 */
using System.Collections.Generic;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ObjectModel;
using Model;

namespace BelveZa.Manager.Tag.ReferenceRouteAdapter
{
    public class OutputDefaultVerticalConnectorRefRouteAdapter : IRefRouteAdapter
    {
        #region IAddingReferenceRouteAdapter Members

        public void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
            string newTagName = "";
            int newTagId = 0;
            TagRouteReference outputDefaultRefObject = refRoute.OutputChannel.OutputDefaultReferenceObject;
            // Captured before TagData is replaced; the replacement output tag reuses this very
            // list, so earlier links stay attached.
            List<FlowTagVM> listReferTags = outputDefaultRefObject.TagData.ReferenceTags;

            // An output that already has linked inputs keeps its tag identity: the new input takes
            // the current name and id instead of a fresh pair.
            if (listReferTags.Count > 0)
            {
                newTagName = outputDefaultRefObject.TagData.Info.Name;
                newTagId = outputDefaultRefObject.TagData.Info.Id;

                // Only the existing linked tags are unhighlighted; their selection state is not
                // touched.
                foreach (FlowTagVM tag in listReferTags)
                {
                    tag.IsHighlighted = false;
                }
            }
            else
            {
                // No linked inputs yet, so a new name comes from the reference tag factory and the
                // id from the id source shared with the custom-4 adapter.
                newTagName = ReferenceTagRouteFactory.Instance.GenerateNewTagName();
                // The id comes from the clock in whole milliseconds and always rises within a
                // session.
                newTagId = OutputCustomVerticalConnector3RefRouteAdapter.NextTagId();
            }

            // Creates the input's new TagData, which the next line needs to add to the output's
            // list; swapping these two lines would add the input's old tag instead.
            UpdateInputRefRouteWhenAdding(refRoute, newTagName, newTagId, flowManager);
            listReferTags.Add(refRoute.InputChannel.InputReferenceObject.TagData);

            outputDefaultRefObject.IsShowedRoute = false;

            // A new selected output tag replaces the old object; its ReferenceTags is the list
            // gathered above, now including the new input.
            outputDefaultRefObject.TagData =
                new FlowTagVM
                    {
                        IsSelected = true,
                        FlowManager = flowManager,
                        FlowReferentRoute = refRoute,
                        Info = new FlowTagInfo() { Id = newTagId, Name = newTagName },
                        ChannelParent = refRoute.OutputChannel,
                        ConnectorType = ConnectorType.OutputDefaultVerticalConnector,
                        ReferenceTags = listReferTags
                    };
            TagManager.Instance.AddNewSelectedTag(outputDefaultRefObject.TagData);

            // Records the input channel's name with the tag info on the flow manager's parent;
            // UpdateRefRouteWhenRemoving drops it by that name.
            flowManager.Parent.AddNewFlowTag(refRoute.InputChannel.Name, refRoute.InputChannel.InputReferenceObject.TagData.Info);
        }

        /// <summary>
        /// The input's ReferenceTags gets a single new FlowTagVM standing for the output end,
        /// separate from the output's TagData, and the input's TagData is selected and registered.
        /// </summary>
        private void UpdateInputRefRouteWhenAdding(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            List<FlowTagVM> inputReferTags = new List<FlowTagVM>();
            FlowTagVM outputRefTag =
                new FlowTagVM { ChannelParent = refRoute.OutputChannel, ConnectorType = ConnectorType.OutputDefaultVerticalConnector, Info = new FlowTagInfo() { Name = newTagName, Id = newTagId }, FlowManager = flowManager, FlowReferentRoute = refRoute };

            inputReferTags.Add(outputRefTag);

            refRoute.InputChannel.InputReferenceObject.IsShowedRoute = false;

            refRoute.InputChannel.InputReferenceObject.TagData =
                new FlowTagVM
                    {
                        IsSelected = true,
                        FlowManager = flowManager,
                        FlowReferentRoute = refRoute,
                        Info = new FlowTagInfo() { Id = newTagId, Name = newTagName },
                        ChannelParent = refRoute.InputChannel,
                        ConnectorType = ConnectorType.InputVerticalConnector,
                        ReferenceTags = inputReferTags
                    };
            TagManager.Instance.AddNewSelectedTag(refRoute.InputChannel.InputReferenceObject.TagData);
        }

        /// <summary>
        /// Variant used when switching back to the flow view: it builds the same input tags but
        /// does not select them or tell the TagManager.
        /// </summary>
        private void UpdateInputRefRouteWhenAddingUnselected(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            List<FlowTagVM> inputReferTags = new List<FlowTagVM>();
            FlowTagVM outputRefTag =
                new FlowTagVM
                {
                    ChannelParent = refRoute.OutputChannel,
                    ConnectorType = ConnectorType.OutputDefaultVerticalConnector,
                    Info = new FlowTagInfo() { Name = newTagName, Id = newTagId },
                    FlowManager = flowManager,
                    FlowReferentRoute = refRoute
                };
            inputReferTags.Add(outputRefTag);

            refRoute.InputChannel.InputReferenceObject.IsShowedRoute = false;

            refRoute.InputChannel.InputReferenceObject.TagData =
                new FlowTagVM
                {
                    FlowManager = flowManager,
                    FlowReferentRoute = refRoute,
                    Info = new FlowTagInfo() { Id = newTagId, Name = newTagName },
                    ChannelParent = refRoute.InputChannel,
                    ConnectorType = ConnectorType.InputVerticalConnector,
                    ReferenceTags = inputReferTags
                };
        }

        #endregion

        #region IRemovingReferenceRouteAdapter Members

        /// <summary>
        /// Example: an output linked to three inputs drops to two after one removal, so it only
        /// loses selection and highlight. At zero, its route line returns and its flow tag is
        /// removed. The input side is always reset.
        /// </summary>
        public void UpdateRefRouteWhenRemoving(FlowReferentRouteVM route, FlowManager flowManager)
        {
            List<FlowTagVM> listReferTags = route.OutputChannel.OutputDefaultReferenceObject.TagData.ReferenceTags;

            // Removes the first entry equal to the input's current TagData; if no entry matches,
            // the count is unchanged and the branch below follows it.
            listReferTags.Remove(route.InputChannel.InputReferenceObject.TagData);

            if (listReferTags.Count < 1)
            {
                route.OutputChannel.OutputDefaultReferenceObject.IsShowedRoute = true;
                flowManager.Parent.RemoveFlowTag(route.OutputChannel.Name);
            }
            else
            {
                route.OutputChannel.OutputDefaultReferenceObject.TagData.IsHighlighted = false;
                route.OutputChannel.OutputDefaultReferenceObject.TagData.IsSelected = false;
            }

            route.InputChannel.InputReferenceObject.IsShowedRoute = true;
            // A new empty list replaces the input's links; the old list object itself is not
            // cleared.
            route.InputChannel.InputReferenceObject.TagData.ReferenceTags = new List<FlowTagVM>();
            flowManager.Parent.RemoveFlowTag(route.InputChannel.Name);
        }

        #endregion

        #region IUpdateRefRouteSpecificallyWhenSelectionChanged Members

        /// <summary>
        /// Marks the output tag and all its linked tags as selected and unhighlighted, and adds
        /// each to the TagManager's selected tags.
        /// </summary>
        public void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel)
        {
            FlowTagVM outputTagData = channel.OutputDefaultReferenceObject.TagData;

            outputTagData.IsSelected = true;
            outputTagData.IsHighlighted = false;

            TagManager.Instance.AddNewSelectedTag(outputTagData);

            foreach (FlowTagVM tag in outputTagData.ReferenceTags)
            {
                tag.IsHighlighted = false;
                tag.IsSelected = true;

                TagManager.Instance.AddNewSelectedTag(tag);
            }
        }

        #endregion

        #region IUpdateRouteVMWhenHighlightingOrDownlightingAdapter Members

        /// <summary>
        /// Linked tags that are already highlighted are skipped, so they are not registered a
        /// second time; the output tag itself is always set and registered.
        /// </summary>
        public void UpdateRefRouteWhenHighlighted(FlowTagVM outputDefaultRefObject)
        {
            outputDefaultRefObject.IsHighlighted = true;
            outputDefaultRefObject.ChannelParent.IsHighlighted = true;

            TagManager.Instance.AddNewHighlightedTags(outputDefaultRefObject);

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
        /// Moves the output tag and each linked tag not yet highlighted from selected to
        /// highlighted, flagging them as highlighted by the context menu. Only those linked tags'
        /// channels are set to opacity 1.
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
                    tag.ChannelParent.OpacityLevel = 1;
                    tag.IsHighlightByContextMenu = true;
                    tag.IsSelected = false;

                    TagManager.Instance.AddNewHighlightedTags(tag);
                    TagManager.Instance.RemoveSelectedTag(tag);
                }
            }
        }

        #endregion

        #region IUpdateRefRouteWhenSwitchingBackFlowView Members

        /// <summary>
        /// Repeats the linking part of UpdateRefRouteWhenAdding with a name and id supplied by the
        /// caller. It leaves tags unselected, keeps existing highlights, skips the TagManager and
        /// adds no flow tag.
        /// </summary>
        public void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            TagRouteReference outputDefaultRefObject = refRoute.OutputChannel.OutputDefaultReferenceObject;
            List<FlowTagVM> listReferTags = outputDefaultRefObject.TagData.ReferenceTags;
            UpdateInputRefRouteWhenAddingUnselected(refRoute, newTagName, newTagId, flowManager);
            listReferTags.Add(refRoute.InputChannel.InputReferenceObject.TagData);

            outputDefaultRefObject.IsShowedRoute = false;

            outputDefaultRefObject.TagData =
                new FlowTagVM
                {
                    FlowManager = flowManager,
                    FlowReferentRoute = refRoute,
                    Info = new FlowTagInfo() { Id = newTagId, Name = newTagName },
                    ChannelParent = refRoute.OutputChannel,
                    ConnectorType = ConnectorType.OutputDefaultVerticalConnector,
                    ReferenceTags = listReferTags
                };
        }

        #endregion

        #region IChannelOpacityAdapter Members

        /// <summary>
        /// Has no effect for this connector kind; opacityLevel is ignored.
        /// </summary>
        public void ChangeRefRouteOpacity(FlowLazyChannelVM channel, double opacityLevel)
        {
        }

        #endregion
    }
}
