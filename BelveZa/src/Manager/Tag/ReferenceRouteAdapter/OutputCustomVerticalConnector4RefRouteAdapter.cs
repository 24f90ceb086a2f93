/*
 * Keeps the tags of reference routes whose output end is a channel's custom-4 output reference
 * object in step with the input end's reference object. On add, both ends get a new FlowTagVM with
 * one shared name and id. The output's ReferenceTags list gathers every linked input tag, and the
 * drawn route is hidden on both ends. Removal reverses this, and the output route shows again only
 * once its last input is gone. The selection and highlight methods carry state from the output tag
 * to each linked input tag and register each with the TagManager singleton.
 */
using System.Collections.Generic;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.ObjectModel;
using Model;

namespace BelveZa.Manager.Tag.ReferenceRouteAdapter
{
    public class OutputCustomVerticalConnector4RefRouteAdapter : IRefRouteAdapter
    {
        #region IAddingReferenceRouteAdapter Members

        public void UpdateRefRouteWhenAdding(FlowReferentRouteVM refRoute, FlowManager flowManager)
        {
            string newTagName = "";
            int newTagId = 0;
            TagRouteReference outputCustom4RefObject = refRoute.OutputChannel.OutputCustom4ReferenceObject;
            // This list object becomes ReferenceTags of the replacement output tag below, so links
            // made by earlier adds survive the replacement.
            List<FlowTagVM> listReferTags = outputCustom4RefObject.TagData.ReferenceTags;

            // A non-empty list means the output already feeds other inputs, so the new input
            // reuses the existing tag name and id; a second input linked to the same output
            // therefore shows the first input's tag name.
            if (listReferTags.Count > 0)
            {
                newTagName = outputCustom4RefObject.TagData.Info.Name;
                newTagId = outputCustom4RefObject.TagData.Info.Id;

                // Earlier linked input tags lose their highlight; only the tags created below are
                // selected.
                foreach (FlowTagVM tag in listReferTags)
                {
                    tag.IsHighlighted = false;
                }
            }
            else
            {
                // First input for this output: the name comes from the reference tag factory, and
                // the id comes from the same id source the default-connector adapter uses.
                newTagName = ReferenceTagRouteFactory.Instance.GenerateNewTagName();
                // The id comes from the clock in whole milliseconds and always rises within a
                // session.
                newTagId = OutputCustomVerticalConnector3RefRouteAdapter.NextTagId();
            }

            // Has to run before the Add below, because it creates the input TagData that the Add
            // puts into the output's list.
            UpdateInputRefRouteWhenAdding(refRoute, newTagName, newTagId, flowManager);
            listReferTags.Add(refRoute.InputChannel.InputReferenceObject.TagData);

            outputCustom4RefObject.IsShowedRoute = false;

            // The output gets a new FlowTagVM rather than an edited one, so any other holder of
            // the old TagData still has the old object.
            outputCustom4RefObject.TagData =
                new FlowTagVM
                    {
                        IsSelected = true,
                        FlowManager = flowManager,
                        FlowReferentRoute = refRoute,
                        Info = new FlowTagInfo() {Id = newTagId, Name = newTagName},
                        ChannelParent = refRoute.OutputChannel,
                        ConnectorType = ConnectorType.OutputCustomVerticalConnector4,
                        ReferenceTags = listReferTags
                    };
            TagManager.Instance.AddNewSelectedTag(outputCustom4RefObject.TagData);

            // Registers the input channel's name with the new tag info; removal later drops it by
            // the same channel name.
            flowManager.Parent.AddNewFlowTag(refRoute.InputChannel.Name, refRoute.InputChannel.InputReferenceObject.TagData.Info);
        }

        /// <summary>
        /// Builds the input side. Its ReferenceTags holds one separate FlowTagVM describing the
        /// output end, not the output's own TagData, and its new TagData is selected and registered
        /// as selected.
        /// </summary>
        private void UpdateInputRefRouteWhenAdding(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            List<FlowTagVM> inputReferTags = new List<FlowTagVM>();
            FlowTagVM outputRefTag =
                new FlowTagVM { ChannelParent = refRoute.OutputChannel, ConnectorType = ConnectorType.OutputCustomVerticalConnector4, Info = new FlowTagInfo() { Name = newTagName, Id = newTagId }, FlowManager = flowManager, FlowReferentRoute = refRoute };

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
        /// Same as UpdateInputRefRouteWhenAdding, except the new input tag is left unselected and
        /// is not registered with the TagManager.
        /// </summary>
        private void UpdateInputRefRouteWhenAddingUnselected(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            List<FlowTagVM> inputReferTags = new List<FlowTagVM>();
            FlowTagVM outputRefTag =
                new FlowTagVM()
                {
                    ChannelParent = refRoute.OutputChannel,
                    ConnectorType = ConnectorType.OutputCustomVerticalConnector4,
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
        /// Undoes an add for one input. With two inputs linked, removing one leaves a count of 1,
        /// and the output keeps its tag, only unselected and unhighlighted. Removing the last one
        /// leaves 0, so the output route is shown again and its flow tag is removed by the output
        /// channel's name.
        /// </summary>
        public void UpdateRefRouteWhenRemoving(FlowReferentRouteVM route, FlowManager flowManager)
        {
            List<FlowTagVM> listReferTags = route.OutputChannel.OutputCustom4ReferenceObject.TagData.ReferenceTags;

            // List.Remove drops the first entry equal to the input's current TagData; if none
            // matches, the count stays the same.
            listReferTags.Remove(route.InputChannel.InputReferenceObject.TagData);

            if (listReferTags.Count < 1)
            {
                route.OutputChannel.OutputCustom4ReferenceObject.IsShowedRoute = true;
                flowManager.Parent.RemoveFlowTag(route.OutputChannel.Name);
            }
            else
            {
                route.OutputChannel.OutputCustom4ReferenceObject.TagData.IsHighlighted = false;
                route.OutputChannel.OutputCustom4ReferenceObject.TagData.IsSelected = false;
            }

            route.InputChannel.InputReferenceObject.IsShowedRoute = true;
            // The input's link list is replaced by a new empty list, not cleared, so the old list
            // object is left untouched.
            route.InputChannel.InputReferenceObject.TagData.ReferenceTags = new List<FlowTagVM>();
            flowManager.Parent.RemoveFlowTag(route.InputChannel.Name);
        }

        #endregion

        #region IUpdateRefRouteSpecificallyWhenSelectionChanged Members

        /// <summary>
        /// Selects the output tag and every linked input tag, clears their highlight, and adds each
        /// to the TagManager's selected tags; nothing is deselected here.
        /// </summary>
        public void UpdateRefRouteWhenSelecting(FlowLazyChannelVM channel)
        {
            FlowTagVM outputTagData = channel.OutputCustom4ReferenceObject.TagData;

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
        /// Highlights the output tag and its channel, then every linked tag and its channel,
        /// registering each one; tags that are already highlighted are set and registered again.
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
        /// Turns a selection into a context-menu highlight. The output tag and each linked tag not
        /// yet highlighted move from the selected set to the highlighted set, and those linked
        /// tags' channels get opacity 1. Linked tags that are already highlighted are left as they
        /// are.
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
        /// Rebuilds the same links as UpdateRefRouteWhenAdding, but with the caller's name and id.
        /// Nothing is selected or registered with the TagManager, existing linked tags keep their
        /// highlight, and no flow tag is added.
        /// </summary>
        public void UpdateRefRouteWhenSwitchBackFlowView(FlowReferentRouteVM refRoute, string newTagName, int newTagId, FlowManager flowManager)
        {
            TagRouteReference outputCustomRefObj = refRoute.OutputChannel.OutputCustom4ReferenceObject;
            List<FlowTagVM> listReferTags = outputCustomRefObj.TagData.ReferenceTags;
            UpdateInputRefRouteWhenAddingUnselected(refRoute, newTagName, newTagId, flowManager);
            listReferTags.Add(refRoute.InputChannel.InputReferenceObject.TagData);

            outputCustomRefObj.IsShowedRoute = false;

            outputCustomRefObj.TagData =
                new FlowTagVM
                    {
                        FlowManager = flowManager,
                        FlowReferentRoute = refRoute,
                        Info = new FlowTagInfo() {Id = newTagId, Name = newTagName},
                        ChannelParent = refRoute.OutputChannel,
                        ConnectorType = ConnectorType.OutputCustomVerticalConnector4,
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
