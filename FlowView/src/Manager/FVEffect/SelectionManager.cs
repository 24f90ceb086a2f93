/*
 * Keeps the selection state of a flow canvas, covering nodes, routes, reference tags and
 * mixer-block connectors, and turns each change into the item's own selected or deselected look.
 * Click, Ctrl-click, Shift-click and rubber-band handlers all end in Select and Deselect. Those
 * calls toggle the item, record or drop it in the shared SelectionResources store, cascade to
 * linked reference tags and raise ItemSelectionChanged. Each gesture first sets _selectionLevel
 * from the clicked item, which keeps dependent objects such as group members from mixing with
 * standalone objects. Connector selection belongs to one owner mixer block and one side at a time,
 * and the member lines for those connectors are fetched through GetMemberLineCallback.
 */
namespace FlowView.Manager.FVEffect
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using FlowView.Container;
    using FlowView.Extension;
    using FlowView.InternalEnumerations;
    using FlowView.InternalModel;
    using FlowView.Interfaces;

    using ZoomAndPan;

    /// <summary>
    /// Holds three pieces of state: the SelectionResources store of selected nodes, routes,
    /// connectors and the shift anchor; the SelectionHelper that draws the drag rectangle; and the
    /// SelectionLevel of the gesture in progress.
    /// </summary>
    public class SelectionManager
    {
        // Selecting delegate for any SequenceNode or TagNode
        public delegate void SelectionDelegate(object sender);

        // Selecting delegate to refresh the selection box of left/right mixer connectors and off-screen detection
        public delegate void ItemSelectionChangedHandler(IEnumerable<IFlowItem> selectedItems);

        /// <summary>
        /// Called with a connector ID first and the mixer block ID second, and returns the member
        /// lines to select or deselect along with that connector. When the callback is unset, the
        /// null-conditional chain skips the member-line work. A callback that returns null makes
        /// the following ForEach throw.
        /// </summary>
        public System.Func<uint, uint, List<IFlowRouteMemberLine>> GetMemberLineCallback;

        public System.Func<IEnumerable<IFlowItem>> GetAllNodesCallBack;

        /// <summary>
        /// Receives a tag's OwnerID and returns the channels whose MicRef, StandardRefs, CustomRefs
        /// and ReferenceRoutes the tag cascades scan. It is invoked without a null check, so it
        /// must be assigned before SelectRelatedTag or DeselectRelatedTag run.
        /// </summary>
        public System.Func<uint, List<FlowLazyChannel>> GetAllRelatedChannelByIDCallback;

        public bool InCTRLProcess;

        // Selecting delegate to refresh the selection box of left/right mixer connectors and off-screen detection
        public event ItemSelectionChangedHandler ItemSelectionChanged;

        /// <summary>
        /// The _resource
        /// </summary>
        private SelectionResources _resource = new SelectionResources();

        /// <summary>
        /// The helper
        /// </summary>
        private SelectionHelper _helpder = new SelectionHelper();

        /// <summary>
        /// Stays None between gestures. CalculateSelectionLevel sets it at the start of a gesture,
        /// and FilterAreaSelectableItems, RefineWithSelectionLevel, RefineShiftSelectionEndingItem
        /// and RefineTheFirstSelectedObject read it. Most gestures put it back to None through
        /// ResetSelectionLevel when they finish.
        /// </summary>
        private SelectionLevel _selectionLevel = SelectionLevel.None;

        /// <summary>
        /// Select the specified items
        /// </summary>
        /// <param name="items">The items.</param>
        public void Select(IEnumerable<IFlowItem> items)
        {
            // Each item goes through the single-item Select, so selecting N items raises
            // ItemSelectionChanged at least N times, and more when dependable owners are added
            // too.
            foreach (var item in items)
            {
                // Before an expanded group is selected, its members have their depth effect
                // switched off.
                if (item is FlowLazyGroup targetGroup && targetGroup.IsExpanded)
                {
                    foreach (var member in targetGroup.Members)
                    {
                        member.UpdateDepthEffect(false);
                    }
                }

                this.Select(item);
            }
        }

        /// <summary>
        /// Select the specified item
        /// </summary>
        /// <param name="item">The item.</param>
        public void Select(IFlowItem item)
        {
            // Null or hidden items are ignored without any event and are not recorded, so an area
            // selection never picks up items the canvas is not showing.
            if (item != null && item.IsVisible)
            {
                item.Select();

                // A dependable item, such as a member channel, also marks its Owner selected and
                // stores it through SelectOnlySingleObject. That path skips the related-tag
                // cascade, and it raises its own ItemSelectionChanged before this method raises
                // the second one.
                if (item is IDependable dependable)
                {
                    this.SelectOnlySingleObject(dependable.Owner);
                }

                // The item is stored before the cascade, so the event raised below lists it
                // together with anything the cascade stored.
                this._resource.AddToSelectionResource(item);
                this.SelectRelatedWithItem(item);

                // GetSelectedNodes with its default NA position leaves out tags, so listeners
                // receive only non-tag nodes in this payload.
                this.ItemSelectionChanged?
                    .Invoke(this.GetSelectedNodes());
            }
        }

        /// <summary>
        /// Used to add item whose inherited from IDependable but not part of the dependent item. For example,
        /// It is used when selecting RoutingGroupMemberChannel from Group, so these item can be used to update
        /// selection visible resource of member connector
        /// </summary>
        /// <param name="item">item</param>
        private void SelectOnlySingleObject(IFlowItem item)
        {
            // Same visibility rule as Select, but there is no dependable lookup and no tag
            // cascade, so an owner added here does not select its own reference tags.
            if(item != null && item.IsVisible)
            {
                item.Select();

                this._resource.AddToSelectionResource(item);

                this.ItemSelectionChanged?
                    .Invoke(this.GetSelectedNodes());
            }
        }

        /// <summary>
        /// Selects the connector.
        /// </summary>
        /// <param name="item">The mixer block item</param>
        /// <param name="addedItems"> The added items need to display selected effect</param>
        /// <param name="removedItems">The removed items need to remove selected effect</param>
        /// <param name="connectorPosition">The connector position.</param>
        public void SelectConnector(FlowLazyMixerBlock item, HashSet<uint> addedItems, HashSet<uint> removedItems, ConnectorPosition connectorPosition)
        {
            // The store keeps at most one owner mixer block. This method either edits that block's
            // connector set in place or replaces it with this block.
            FlowLazyMixerBlock ownerMixerBlock = this._resource.GetOwnerMixerBlock();

            // The in-place path applies only when the same unlocked block is asked for the same
            // side again. A different block, a different side or a locked owner falls through to
            // the reset path below.
            if (ownerMixerBlock != null &&
                !ownerMixerBlock.IsLocking &&
                item.ID == ownerMixerBlock.ID &&
                connectorPosition == ownerMixerBlock.SelectedConnectorPosition)
            {
                // The removed set is applied first and the added set second, on the store and on
                // the block's visuals. An ID present in both therefore ends up selected: removed
                // {3} and added {3,5} leaves 3 and 5 highlighted.
                this._resource.RemoveFromSelectedConnectors(removedItems);

                item.SelectOrDeselectConnectors(removedItems.ToList<uint>(), connectorPosition, false);

                this._resource.AddSelectedConnectors(addedItems);

                item.SelectOrDeselectConnectors(addedItems.ToList<uint>(), connectorPosition, true);

                // Member lines follow their connectors. Lines of removed connectors are deselected
                // and lines of added connectors are selected. An entry that is not an IFlowItem
                // casts to null, which Select and Deselect ignore.
                foreach (uint cnt in removedItems)
                {
                    this.GetMemberLineCallback?
                        .Invoke(cnt, item.ID)
                        .ForEach(r =>
                        {
                            if (r != null)
                            {
                                this.Deselect(r as IFlowItem);
                            }
                        });
                }

                foreach (uint cnt in addedItems)
                {
                    this.GetMemberLineCallback?
                        .Invoke(cnt, item.ID)
                        .ForEach(r =>
                        {
                            if (r != null)
                            {
                                this.Select(r as IFlowItem);
                            }
                        });
                }

                // Returning here keeps the existing owner and side, so the reset below does not
                // wipe connectors chosen earlier on this block.
                return;
            }

            // Clears the previous owner's highlights and connector state, because only one block
            // and side may hold connectors at a time.
            this.DeselectAllSelectedConnectors();

            // The side is stored on the block so that the next call for the same block and side
            // can take the in-place path above.
            item.SelectedConnectorPosition = connectorPosition;

            this._resource.AddConnectorSelectionResource(item, addedItems);

            // The block is highlighted from the IDs the store now holds, not from addedItems
            // directly.
            item.SelectOrDeselectConnectors(this._resource.GetSelectedConnectorIDs(), connectorPosition, true);

            // Even on a fresh start, member lines of the removed set are deselected, because they
            // may still be selected from earlier route selection.
            foreach (uint cnt in removedItems)
            {
                this.GetMemberLineCallback?
                        .Invoke(cnt, item.ID)
                        .ForEach(r =>
                        {
                            if (r != null)
                            {
                                this.Deselect(r as IFlowItem);
                            }
                        });
            }

            foreach (uint cnt in addedItems)
            {
                this.GetMemberLineCallback?
                        .Invoke(cnt, item.ID)
                        .ForEach(r =>
                        {
                            if (r != null)
                            {
                                this.Select(r as IFlowItem);
                            }
                        });
            }
        }

        /// <summary>
        /// When no owner block is stored, only the store's connector state is cleared. Most
        /// selection gestures call this before selecting, so connector highlights never outlive a
        /// new click.
        /// </summary>
        public void DeselectAllSelectedConnectors()
        {
            FlowLazyMixerBlock mixerBlock = this._resource.GetOwnerMixerBlock();
            if (mixerBlock != null)
            {
                mixerBlock.DeselectAllConnectors();
            }

            this._resource.RemoveConnectorSelectionResource();
        }

        /// <summary>
        /// Deselect the specified items
        /// </summary>
        /// <param name="items">The items.</param>
        public void Deselect(IEnumerable<IFlowItem> items)
        {
            // Deselect removes entries from the store. If items is one of the lazy GetSelected…
            // queries over that store, it changes while it is being enumerated. DeselectAll and
            // DeselectAllTag copy into a new List before looping.
            foreach (var item in items)
            {
                this.Deselect(item);
            }
        }

        /// <summary>
        /// Deselect the specified item
        /// </summary>
        /// <param name="item">The item.</param>
        public void Deselect(IFlowItem item)
        {
            // Unlike Select, there is no visibility check. Hidden items can still be deselected,
            // which Refine relies on.
            if (item != null)
            {
                item.Deselect();

                this._resource.RemoveFromResource(item);

                // The event is raised before the reference tags below are removed. Its payload
                // excludes tags anyway, so listeners do not see the difference.
                this.ItemSelectionChanged?
                    .Invoke(this.GetSelectedNodes());

                if (item is FlowLazyChannel channel)
                {
                    // A channel type that supports mic reference tags but has no MicRef falls
                    // through to the output-tag check, because the else-if tests both conditions
                    // of the first branch together.
                    if (channel.RoutableType.IsMicReferenceTagSupported() && channel.MicRef != null)
                    {
                        this.Deselect(channel.MicRef);
                        this._resource.RemoveFromResource(channel.MicRef);
                    }
                    else if (channel.RoutableType.IsOutputReferenceTagSupported())
                    {
                        // All standard and custom reference tags are deselected whether or not
                        // they are assigned, while SelectRelatedWithItem selected only assigned
                        // ones. Each call goes through Deselect, so each tag also runs
                        // DeselectRelatedTag.
                        foreach (var tag in channel.StandardRefs)
                        {
                            this.Deselect(tag);
                            this._resource.RemoveFromResource(tag);
                        }

                        foreach (var tag in channel.CustomRefs)
                        {
                            this.Deselect(tag);
                            this._resource.RemoveFromResource(tag);
                        }
                    }
                }
                else if (item is FlowLazyTag tag)
                {
                    // Deselecting a tag directly also clears its linked counterparts on related
                    // channels.
                    this.DeselectRelatedTag(tag);
                }
            }
        }

        /// <summary>
        /// Only selecting tags of mic and match
        /// </summary>
        /// <param name="item"></param>
        private void SelectRelatedWithItem(IFlowItem item)
        {
            // Extends a selection to the reference tags a channel owns, and from there to their
            // linked counterparts. Each tag is stored before SelectRelatedTag runs, but it is not
            // visually selected here.
            if (item is FlowLazyChannel channel)
            {
                if (channel.RoutableType.IsMicReferenceTagSupported())
                {
                    // MicRef is added only when it is set. Unlike the output tags below, it has
                    // no IsAssigned check.
                    if (channel.MicRef != null)
                    {
                        this._resource.AddToSelectionResource(channel.MicRef);
                        this.SelectRelatedTag(channel.MicRef);
                    }
                }
                else if (channel.RoutableType.IsOutputReferenceTagSupported())
                {
                    // Only assigned output reference tags join the selection. Unassigned
                    // placeholders stay unselected.
                    foreach (var stdRefTag in channel.StandardRefs)
                    {
                        if (stdRefTag.IsAssigned)
                        {
                            this._resource.AddToSelectionResource(stdRefTag);
                            this.SelectRelatedTag(stdRefTag);
                        }
                    }

                    foreach (var customRefTag in channel.CustomRefs)
                    {
                        if (customRefTag.IsAssigned)
                        {
                            this._resource.AddToSelectionResource(customRefTag);
                            this.SelectRelatedTag(customRefTag);
                        }
                    }
                }
            }
            else if (item is FlowLazyTag tag)
            {
                // A tag selected on its own still fans out to its linked tags.
                this.SelectRelatedTag(tag);
            }
        }

        /// <summary>
        /// Unlike Deselect, this raises no ItemSelectionChanged, and it does not check visibility.
        /// </summary>
        public void DeselectTag(FlowLazyTag item)
        {
            if (item != null)
            {
                item.Deselect();

                this._resource.RemoveFromResource(item);

                this.DeselectRelatedTag(item);
            }
        }

        /// <summary>
        /// Selects and stores the tag only. There is no visibility check, no cascade to linked tags
        /// and no event.
        /// </summary>
        public void SelectTag(FlowLazyTag item)
        {
            if (item != null)
            {
                item.Select();

                this._resource.AddToSelectionResource(item);
            }
        }

        /// <summary>
        /// Select the related tags for the specified tag
        /// </summary>
        /// <param name="tag"></param>
        public void SelectRelatedTag(FlowLazyTag tag)
        {
            // Tags with equal RootFlowID are treated as linked. Example: an input tag with
            // RootFlowID R owned by ID 7 walks every channel returned for 7. It highlights each
            // visible, unselected MicRef whose RootFlowID is R, then each visible, unselected
            // output tag of a reference route whose input tag has RootFlowID R.
            if (tag.IsInputTag())
            {
                foreach (var channel in this.GetAllRelatedChannelByIDCallback(tag.OwnerID))
                {
                    // A channel without a MicRef still has its reference routes walked below.
                    if (channel.MicRef != null && channel.MicRef.RootFlowID.Equals(tag.RootFlowID) && !channel.MicRef.IsSelected && channel.MicRef.IsVisible)
                    {
                        // The MicRef is only highlighted here and is not added to the store,
                        // unlike the route output tags below.
                        channel.MicRef.Select();
                    }

                    channel.ReferenceRoutes.ForEach(refRoute =>
                    {
                        if (refRoute.InputTag.RootFlowID == tag.RootFlowID && refRoute.OutputTag != null && !refRoute.OutputTag.IsSelected && refRoute.OutputTag.IsVisible)
                        {
                            // Route output tags are both highlighted and stored, so a later
                            // DeselectAll reaches them.
                            refRoute.OutputTag.Select();
                            this._resource.AddToSelectionResource(refRoute.OutputTag);
                        }
                    });
                }
            }
            else if (tag.IsOutputTag())
            {
                // For an output tag, matching standard and custom refs are highlighted without
                // being stored and without a visibility check. Input tags of reference routes
                // whose output tag shares the RootFlowID are highlighted and stored.
                foreach (var channel in this.GetAllRelatedChannelByIDCallback(tag.OwnerID))
                {
                    foreach (var outputtag in channel.StandardRefs)
                    {
                        if (outputtag.RootFlowID.Equals(tag.RootFlowID) && !outputtag.IsSelected)
                        {
                            outputtag.Select();
                        }
                    }

                    foreach (var outputtag in channel.CustomRefs)
                    {
                        if (outputtag.RootFlowID.Equals(tag.RootFlowID) && !outputtag.IsSelected)
                        {
                            outputtag.Select();
                        }
                    }

                    // Lastly, listing input tags of reference routes
                    channel.ReferenceRoutes.ForEach(refRoute =>
                    {
                        // The route's OutputTag is read without a null check here, while its
                        // InputTag is checked.
                        if (refRoute.OutputTag.RootFlowID == tag.RootFlowID && refRoute.InputTag != null && !refRoute.InputTag.IsSelected)
                        {
                            refRoute.InputTag.Select();
                            this._resource.AddToSelectionResource(refRoute.InputTag);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Deselect the related tags for the specified tag
        /// </summary>
        /// <param name="tag"></param>
        public void DeselectRelatedTag(FlowLazyTag tag)
        {
            // Mirrors SelectRelatedTag. In the input branch, the reference routes of a channel are
            // walked only when that channel has a MicRef. Every route output tag with a matching
            // RootFlowID is deselected and removed, whatever its visibility.
            if (tag.IsInputTag())
            {
                foreach (var channel in this.GetAllRelatedChannelByIDCallback(tag.OwnerID))
                {
                    if (channel.MicRef != null)
                    {
                        if (channel.MicRef.RootFlowID.Equals(tag.RootFlowID) && channel.MicRef.IsSelected)
                        {
                            channel.MicRef.Deselect();
                        }

                        channel.ReferenceRoutes.ForEach(refRoute =>
                        {
                            if (refRoute.OutputTag.RootFlowID == tag.RootFlowID)
                            {
                                refRoute.OutputTag.Deselect();
                                this._resource.RemoveFromResource(refRoute.OutputTag);
                            }
                        });
                    }
                }
            }
            else if (tag.IsOutputTag())
            {
                // For an output tag, matching standard and custom refs lose their highlight only.
                // Input tags of matching reference routes are deselected and removed from the
                // store.
                foreach (var channel in this.GetAllRelatedChannelByIDCallback(tag.OwnerID))
                {
                    foreach (var outputtag in channel.StandardRefs)
                    {
                        if (outputtag.RootFlowID.Equals(tag.RootFlowID) && outputtag.IsSelected)
                        {
                            outputtag.Deselect();
                        }
                    }

                    foreach (var outputtag in channel.CustomRefs)
                    {
                        if (outputtag.RootFlowID.Equals(tag.RootFlowID) && outputtag.IsSelected)
                        {
                            outputtag.Deselect();
                        }
                    }

                    channel.ReferenceRoutes.ForEach(refRoute =>
                    {
                        if (refRoute.OutputTag.RootFlowID.Equals(tag.RootFlowID) && refRoute.InputTag != null)
                        {
                            refRoute.InputTag.Deselect();
                            this._resource.RemoveFromResource(refRoute.InputTag);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Deselect all
        /// </summary>
        public void DeselectAll()
        {
            // Copies each collection before looping, because Deselect removes from the same
            // collections. Nodes, tags included, go first and routes second.
            foreach (var item in new List<IFlowItem>(this._resource.SelectedNodes.Values))
            {
                this.Deselect(item);
            }

            foreach (var item in new List<IFlowItem>(this._resource.SelectedRoute.Values))
            {
                this.Deselect(item);
            }
        }

        public void DeselectAllTag()
        {
            // GetSelectedTags is a lazy query over the store, so it is materialised before
            // Deselect changes the store.
            foreach (var item in new List<IFlowItem>(this.GetSelectedTags()))
            {
                this.Deselect(item);
            }
        }

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        internal void Dispose()
        {
            // After this the store reference is null, and any later member that touches _resource
            // throws NullReferenceException. This must be the last call on the instance.
            this._resource.SelectedNodes.Clear();
            this._resource.SelectedRoute.Clear();
            this._resource = null;
        }

        /// <summary>
        /// Gets the selected nodes
        /// </summary>
        public IEnumerable<IFlowItem> GetSelectedNodes(ConnectorPosition connectorPosition = ConnectorPosition.NA)
        {
            // Example: the default NA returns non-tag nodes, InputTag returns input and input
            // group tags, OutputTag returns output tags, and All returns every stored node
            // including tags.
            switch (connectorPosition)
            {
                case ConnectorPosition.InputTag:
                    return this.GetSelectedInputTags();
                case ConnectorPosition.OutputTag:
                    return this.GetSelectedOutputTags();
                case ConnectorPosition.All:
                    return this._resource.SelectedNodes.Values;
                default:
                    return this.GetSelectedNodesWithoutTag();
            }
        }

        /// <summary>
        /// These getters return deferred LINQ queries over the live store. They reflect later
        /// changes, so copy them before deselecting inside a loop over them.
        /// </summary>
        internal IEnumerable<IFlowItem> GetSelectedInputTagsAndInputGroupTags()
        {
            return
            (
                from item in this._resource.SelectedNodes.Values
                where item.IsInputTagAndInputGroupTag()
                select item
            );
        }

        /// <summary>
        /// Uses the same IsInputTagAndInputGroupTag filter, so input group tags are part of this
        /// result too.
        /// </summary>
        internal IEnumerable<IFlowItem> GetSelectedInputTags()
        {
            return
            (
                from item in this._resource.SelectedNodes.Values
                where item.IsInputTagAndInputGroupTag()
                select item
            );
        }

        internal IEnumerable<IFlowItem> GetSelectedOutputTags()
        {
            return
            (
                from tag in this._resource.SelectedNodes.Values
                where tag.IsOutputTag()
                select tag
            );
        }

        /// <summary>
        /// Get all selected nodes with the rules:
        ///   + Not tag
        ///   + User friendly
        /// </summary>
        /// <returns></returns>
        private IEnumerable<IFlowItem> GetSelectedNodesWithoutTag()
        {
            return
            (
                from node in this._resource.SelectedNodes.Values
                where !node.IsTag()
                select node
            );
        }

        internal IEnumerable<IFlowItem> GetSelectedTags()
        {
            return
            (
                from node in this._resource.SelectedNodes.Values
                where node.IsTag()
                select node
            );
        }

        /// <summary>
        /// Gets the selected node that share same AdditionalChannelShowProperties
        /// </summary>
        internal IEnumerable<IFlowItem> GetAdditionalChannelShowProperties()
        {
            // Returns the store's own collection rather than a copy, so changes made by callers
            // affect the store.
            return this._resource.AdditionalChannelShowProperties;
        }

        /// <summary>
        /// Add item to AdditionalChannelShowProperties
        /// </summary>
        internal bool AddAdditionalChannelShowProperties(IFlowItem flowItem)
        {
            // Adds each item at most once. It returns true only when the item was new, and false
            // for a duplicate.
            if (!this._resource.AdditionalChannelShowProperties.Contains(flowItem))
            {
                this._resource.AdditionalChannelShowProperties.Add(flowItem);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Remove item from AdditionalChannelShowProperties
        /// </summary>
        internal bool RemoveAdditionalChannelShowProperties(IFlowItem flowItem)
        {
            // Returns false when the item was not present, so callers can tell whether anything
            // changed.
            if (this._resource.AdditionalChannelShowProperties.Contains(flowItem))
            {
                this._resource.AdditionalChannelShowProperties.Remove(flowItem);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Clear AdditionalChannelShowProperties
        /// </summary>
        internal void ClearAdditionalChannelShowProperties()
        {
            this._resource.AdditionalChannelShowProperties.Clear();
        }

        /// <summary>
        /// Gets selected nodes with paired with it's own key (usally is flow id)
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, IFlowItem> GetSelectedNodesWithKey()
        {
            // A new dictionary is built, so callers can change it without touching the selection
            // store.
            return new Dictionary<string, IFlowItem>(this._resource.SelectedNodes);
        }

        /// <summary>
        /// Gets the selected channels.
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IFlowItem> GetSelectedChannels()
        {
            return this._resource.SelectedNodes.Values
                   .Where<IFlowItem>(obj => obj.IsChannel());
        }

        /// <summary>
        /// Gets the selected gating groups.
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IFlowItem> GetSelectedGatingGroups()
        {
            return this._resource.SelectedNodes.Values
                   .Where<IFlowItem>(obj => obj.IsGatingGroup());
        }

        /// <summary>
        /// Gets the selected routing groups.
        /// </summary>
        internal IEnumerable<IFlowItem> GetSelectedRoutingGroups()
        {
            return this._resource.SelectedNodes.Values
                   .Where<IFlowItem>(obj => obj.IsRoutingGroup());
        }

        /// <summary>
        /// Check whenever routing group members are selected or not
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IFlowItem> GetSelectedDependantRoutingGroups()
        {
            // Returns the selected routing groups that have at least one selected member channel.
            // Example: groups A with members 1 and 2 and B with member 3 are selected, and channel
            // 2 is selected, so the result is [A]. The typed foreach loops cast each element, so
            // every node for which IsRoutingGroup is true must be a FlowLazyRoutingGroup.
            List<IFlowItem> resultForIsSelected = new List<IFlowItem>();

            IEnumerable<IFlowItem> selectedRoutingGroups = this._resource.SelectedNodes.Values.Where(obj => obj.IsRoutingGroup());
            IEnumerable<IFlowItem> selectedRoutingGroupChannels = this._resource.SelectedNodes.Values.Where(obj => obj is FlowLazyRoutingGroupMemberChannel);

            foreach (FlowLazyRoutingGroup routingGroup in selectedRoutingGroups)
            {
                bool isSelected = false;

                foreach (FlowLazyRoutingGroupMemberChannel routingGroupChannel in selectedRoutingGroupChannels)
                {
                    if (routingGroup.Contains(routingGroupChannel.ID))
                    {
                        isSelected = true;
                        break;
                    }
                }

                if (isSelected)
                {
                    resultForIsSelected.Add(routingGroup);
                }
            }

            return resultForIsSelected;
        }

        /// <summary>
        /// Gets the selected control groups.
        /// </summary>
        internal IEnumerable<IFlowItem> GetSelectedControlGroups()
        {
            return this._resource.SelectedNodes.Values
                   .Where<IFlowItem>(obj => obj.IsControlGroup());
        }

        /// <summary>
        /// Gets the selected groups
        /// </summary>
        internal IEnumerable<IFlowItem> GetSelectedGroups()
        {
            // Builds a materialised list in a fixed order: routing groups, then gating groups,
            // then control groups.
            List<IFlowItem> selectedGroups = new List<IFlowItem>();
            selectedGroups.AddRange(this.GetSelectedRoutingGroups());
            selectedGroups.AddRange(this.GetSelectedGatingGroups());
            selectedGroups.AddRange(this.GetSelectedControlGroups());

            return selectedGroups;
        }

        /// <summary>
        /// Gets the selected mixer blocks.
        /// </summary>
        internal IEnumerable<IFlowItem> GetSelectedMixerBlocks()
        {
            return this._resource.SelectedNodes.Values
                   .Where<IFlowItem>(obj => obj.IsMixerBlock());
        }

        internal IEnumerable<IFlowItem> GetSelectedColoredBoxes()
        {
            return
            (
                from obj in this._resource.SelectedNodes.Values
                where obj.IsColoredBox()
                select obj
            );
        }

        internal IEnumerable<IFlowItem> GetSelectedCamera()
        {
            return
            (
                from obj in this._resource.SelectedNodes.Values
                where obj.IsCamera()
                select obj
            );
        }

        /// <summary>
        /// Gets the selected routes.
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<IFlowItem> GetSelectedRoutes()
        {
            // Selected routes live in their own collection, separate from nodes.
            return this._resource.SelectedRoute.Values;
        }

        /// <summary>
        /// Starts the area selection.
        /// </summary>
        internal void StartAreaSelection(ZoomAndPanControl zoomAndPan, CustomCanvas customCanvas)
        {
            // Both points start at the press position. The parameterless CalculateSelectionLevel
            // fixes the level at StandAloneObject, so a drag leaves out dependent objects in
            // FilterAreaSelectableItems.
            this._resource.OriginalMousePointOnCanvas = Mouse.GetPosition(customCanvas);
            this._resource.CurrentMousePointOnCanvas = Mouse.GetPosition(customCanvas);
            this._selectionLevel = this.CalculateSelectionLevel();
        }

        /// <summary>
        /// Ends the area selection.
        /// </summary>
        /// <param name="customCanvas">The custom canvas.</param>
        /// <param name="areaSelectionCanvas">The area selection canvas.</param>
        /// <param name="dragRectBorder">The drag rect border.</param>
        internal void EndAreaSelection(CustomCanvas customCanvas, Canvas areaSelectionCanvas, Border dragRectBorder)
        {
            // The start point goes back to default(Point). The final apply below reads the drag
            // border's position and size, not these points.
            this._resource.OriginalMousePointOnCanvas = default(Point);
            this._resource.OriginalMousePointOnCanvas = default(Point);

            // Selecting the object
            this.ApplyDragSelectionAreaRect(customCanvas, areaSelectionCanvas, dragRectBorder);

            // Fade out the drag selection area
            this._helpder.FadeOutDragSelectionArea(areaSelectionCanvas, dragRectBorder);

            // Reset only after the final apply, so FilterAreaSelectableItems still sees the drag's
            // level.
            this.ResetSelectionLevel();
        }

        /// <summary>
        /// Executes the area selection.
        /// </summary>
        internal void ExecuteAreaSelection(ZoomAndPanControl zoomAndPan, CustomCanvas customCanvas, Canvas areaSelectionCanvas, Border dragRectBorder)
        {
            // Runs on each move. It tracks the pointer, resizes the drag border, then reapplies
            // the selection, so items update live and an item the rectangle leaves is deselected
            // on the next move.
            this._resource.CurrentMousePointOnCanvas = Mouse.GetPosition(customCanvas);

            // Setting the size for drag area
            this._helpder.InitDragRect(areaSelectionCanvas, dragRectBorder, this._resource.OriginalMousePointOnCanvas, this._resource.CurrentMousePointOnCanvas);

            this.ApplyDragSelectionAreaRect(customCanvas, areaSelectionCanvas, dragRectBorder);
        }

        /// <summary>
        /// Applies the drag selection area.
        /// Use rect to get the selection area
        /// </summary>
        /// <param name="customCanvas"></param>
        /// <param name="areaSelectionCanvas"></param>
        /// <param name="dragRectBorder"></param>
        /// <returns></returns>
        private bool ApplyDragSelectionAreaRect(CustomCanvas customCanvas, Canvas areaSelectionCanvas, Border dragRectBorder)
        {
            // Does nothing and returns false while the selection canvas is hidden. Otherwise the
            // rectangle is built from the border's Canvas.Left, Canvas.Top, Width and Height and
            // then applied.
            if (areaSelectionCanvas.IsVisible)
            {
                double dragboundLeft = Canvas.GetLeft(dragRectBorder);
                double dragboundTop = Canvas.GetTop(dragRectBorder);
                double dragboundWidth = dragRectBorder.Width;
                double dragboundHeight = dragRectBorder.Height;

                Rect bound = new Rect(dragboundLeft, dragboundTop, dragboundWidth, dragboundHeight);

                this.ApplySelectionArea(bound, customCanvas);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Selecting the object in specified area, void newly created objects
        /// </summary>
        /// <param name="rect">the specificed area</param>
        /// <param name="customCanvas"></param>
        private void ApplySelectionArea(Rect rect, CustomCanvas customCanvas)
        {
            // An item counts as covered when the rectangle overlaps at least half its width and
            // half its height. Example: a 100 by 40 item overlapped 60 by 25 is selected, since 60
            // ≥ 50 and 25 ≥ 20. Overlapped 40 by 25, it is deselected.
            List<IFlowItem> intersectedGroups = customCanvas
                .GetChannelGroupIntersecting(rect).ToList();

            // Filter group and channel to prevent selecting sum of channel and group
            List<IFlowItem> intersectedChannels = new List<IFlowItem>();

            // Lock and deselect logic
            foreach (IFlowItem item in intersectedGroups)
            {
                double channelLeft = item.X;
                double channelTop = item.Y;
                double channelWidht = item.Bound.Width;
                double channelHeight = item.Bound.Height;

                Rect elementOfAllChanelRightUnion = new Rect(channelLeft, channelTop, channelWidht, channelHeight);
                // When the rectangles do not meet, Intersect yields Rect.Empty, whose
                // negative-infinity width fails both tests, so the item is deselected.
                elementOfAllChanelRightUnion.Intersect(rect);

                if (elementOfAllChanelRightUnion.Width >= item.Bound.Width / 2)
                {
                    if (elementOfAllChanelRightUnion.Height >= item.Bound.Height / 2)
                    {
                        // Items that are already selected are not queued again, so Select and its
                        // events are not repeated for them.
                        if (!item.IsSelected)
                        {
                            intersectedChannels.Add(item);
                        }
                    }
                    else
                    {
                        this.Deselect(item);
                    }
                }
                else
                {
                    this.Deselect(item);
                }

                // Every intersecting item gets the connector pass with its clipped overlap,
                // including items just deselected. Only unlocked mixer blocks act on it.
                this.ApplyAreaSelectToMxbConnector(item, elementOfAllChanelRightUnion);
            }

            // Logic routes to filter overlapping data
            var intersectedRoutes = customCanvas
                .GetRouteContainInBound(rect).OfType<FlowRoute>()
                .Where(route => route.CanDisplay && !route.FlowType.IsTypeAssociationLine())
                .ToList();

            // Colored boxes and, at standalone level, dependent objects are dropped before
            // selecting.
            var selectableItems = this.FilterAreaSelectableItems(intersectedChannels);

            this.Select(selectableItems);
            this.Select(intersectedRoutes);
        }

        // Select connector logic included building position of mixer blocks' connector, selecting and deselecting
        private void ApplyAreaSelectToMxbConnector(IFlowItem item, Rect elementOfAllChanelselected)
        {
            // Acts only when no block owns connectors yet or this block is the owner, so a drag
            // cannot take connectors from another block.
            if (item is FlowLazyMixerBlock mxb && !mxb.IsLocking)
            {
                FlowLazyMixerBlock ownerMixerBlock = this._resource.GetOwnerMixerBlock();

                // Filter affected mixer block, deselect connector if not
                if ((ownerMixerBlock != null && ownerMixerBlock.ID == mxb.ID) || ownerMixerBlock == null)
                {
                    // Connector hit strips are 20 wide and span the block's height. Example: a
                    // block at X 100, Y 50, 200 by 120 gives a left strip of (100, 50, 20, 120)
                    // and a right strip of (280, 50, 20, 120).
                    Rect mxbBoundLeftSide = new Rect(mxb.Bound.TopLeft.X, mxb.Y, 20, mxb.Bound.Height);

                    Rect mxbBoundRightSide = new Rect(mxb.Bound.TopRight.X - 20, mxb.Y, 20, mxb.Bound.Height);

                    // Processing left mixer connector effect for selection resources
                    if (elementOfAllChanelselected.IntersectsWith(mxbBoundLeftSide))
                    {
                        // The left side is handled only if no owner exists or the owner's stored
                        // side is Left.
                        if ((ownerMixerBlock != null && ownerMixerBlock.SelectedConnectorPosition == ConnectorPosition.Left) ||
                            ownerMixerBlock == null)
                        {
                            List<int> newlyLeftConnectorIndex = new List<int>();
                            List<int> oldlyLeftConnectorIndex = new List<int>();
                            List<uint> realInvolvedConnectors = new List<uint>();
                            List<Rect> allVirtualConnector = new List<Rect>();

                            // Virtual rect i stands for the i-th distinct key of
                            // LeftConnectorPairs, so the order of the pairs decides which ID each
                            // row hits.
                            List<uint> previousInvolvedConnectors = mxb.LeftConnectorPairs
                                                     .Select(cnt => cnt.Key).ToList().Distinct().ToList();

                            // Generating the dum connector
                            this.GenerateVirtualConnector(ref allVirtualConnector, mxbBoundLeftSide, previousInvolvedConnectors.Count);

                            // Find intersecting with connector virtual
                            for (int i = 0; i < allVirtualConnector.Count; i++)
                            {
                                if (elementOfAllChanelselected.IntersectsWith(allVirtualConnector[i]))
                                {
                                    // Compares the whole clipped area, not its overlap with the
                                    // row, against half of the 20 by 10 row. Any intersecting area
                                    // at least 10 wide and 5 tall therefore selects that row.
                                    if ((elementOfAllChanelselected.Width >= allVirtualConnector[i].Width / 2) &&
                                        (elementOfAllChanelselected.Height >= allVirtualConnector[i].Height / 2))
                                    {
                                        newlyLeftConnectorIndex.Add(i);
                                    }
                                    else
                                    {
                                        oldlyLeftConnectorIndex.Add(i);
                                    }
                                }
                                else
                                {
                                    oldlyLeftConnectorIndex.Add(i);
                                }
                            }

                            // Hit rows are translated back to connector IDs by index.
                            foreach (int index in newlyLeftConnectorIndex)
                            {
                                realInvolvedConnectors.Add(previousInvolvedConnectors[index]);
                            }

                            foreach (int index in oldlyLeftConnectorIndex)
                            {
                                // Each row that was not hit is dropped one by one from the store
                                // and the block highlight, and its member lines are deselected.
                                uint newlyRelatedRealLeftConnector = previousInvolvedConnectors[index];

                                // Remove old connector from selection resource
                                this._resource.RemoveFromSelectedConnectors(new HashSet<uint>() { newlyRelatedRealLeftConnector });
                                mxb.SelectOrDeselectConnectors(new HashSet<uint>() { newlyRelatedRealLeftConnector }.ToList(), ConnectorPosition.Left, false);

                                // Remove old connector from member line collection
                                this.GetMemberLineCallback?
                                    .Invoke(newlyRelatedRealLeftConnector, mxb.ID)
                                    .ForEach(r =>
                                    {
                                        if (r != null)
                                        {
                                            this.Deselect(r as IFlowItem);
                                        }
                                    });
                            }

                            // The list is never null. Nothing is selected when no row was hit, and
                            // SelectConnector gets an empty removed set, so it adds to an existing
                            // owner or starts a fresh one.
                            if (realInvolvedConnectors != null && realInvolvedConnectors.Any())
                            {
                                this.SelectConnector(mxb, new HashSet<uint>(realInvolvedConnectors), new HashSet<uint>(), ConnectorPosition.Left);
                            }
                        }
                    }

                    // Processing right mixer connector effect for selection resources
                    if (elementOfAllChanelselected.IntersectsWith(mxbBoundRightSide))
                    {
                        // Same processing for the right side, gated on a stored Right side or no
                        // owner.
                        if ((ownerMixerBlock != null && ownerMixerBlock.SelectedConnectorPosition == ConnectorPosition.Right) ||
                            ownerMixerBlock == null)
                        {
                            List<int> newlyRightConnectorIndex = new List<int>();
                            List<int> oldlyRightConnectorIndex = new List<int>();
                            List<uint> realInvolvedConnectors = new List<uint>();
                            List<Rect> allVirtualConnector = new List<Rect>();

                            // The keys are taken as they come from RightConnectorPairs, without
                            // the Distinct used on the left side.
                            List<uint> previousInvolvedConnectors = mxb.RightConnectorPairs
                                                                        .Select(cnt => cnt.Key).ToList();

                            // Generating the dum connection
                            this.GenerateVirtualConnector(ref allVirtualConnector, mxbBoundRightSide, previousInvolvedConnectors.Count);

                            // Find intersecting with connector virtual
                            for (int i = 0; i < allVirtualConnector.Count; i++)
                            {
                                if (elementOfAllChanelselected.IntersectsWith(allVirtualConnector[i]))
                                {
                                    if ((elementOfAllChanelselected.Width >= allVirtualConnector[i].Width / 2) &&
                                        (elementOfAllChanelselected.Height >= allVirtualConnector[i].Height / 2))
                                    {
                                        newlyRightConnectorIndex.Add(i);
                                    }
                                    else
                                    {
                                        oldlyRightConnectorIndex.Add(i);
                                    }
                                }
                                else
                                {
                                    oldlyRightConnectorIndex.Add(i);
                                }
                            }

                            foreach (int index in newlyRightConnectorIndex)
                            {
                                realInvolvedConnectors.Add(previousInvolvedConnectors[index]);
                            }

                            foreach (int index in oldlyRightConnectorIndex)
                            {
                                uint newlyRelatedRealRightConnector = previousInvolvedConnectors[index];

                                // Remove old connector from selection resource
                                this._resource.RemoveFromSelectedConnectors(new HashSet<uint>() { newlyRelatedRealRightConnector });
                                mxb.SelectOrDeselectConnectors(new HashSet<uint>() { newlyRelatedRealRightConnector }.ToList(), ConnectorPosition.Right, false);

                                // Remove old connector from member line collection
                                this.GetMemberLineCallback?
                                    .Invoke(newlyRelatedRealRightConnector, mxb.ID)
                                    .ForEach(r =>
                                    {
                                        if (r != null)
                                        {
                                            this.Deselect(r as IFlowItem);
                                        }
                                    });
                            }

                            if (realInvolvedConnectors != null && realInvolvedConnectors.Any())
                            {
                                this.SelectConnector(mxb, new HashSet<uint>(realInvolvedConnectors), new HashSet<uint>(), ConnectorPosition.Right);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one 10-high row per connector to the caller's list. The first row sits 10 below
        /// the strip top, and rows follow every 30. Generation stops at realConnectors rows or once
        /// a row's top reaches the strip bottom. Example: top 50, bottom 170, 5 connectors gives
        /// rows at 60, 90, 120 and 150 only, so the fifth ID is never hit or cleared by the area
        /// pass.
        /// </summary>
        private void GenerateVirtualConnector(ref List<Rect> connectors, Rect wholeBlockConnector, int realConnectors)
        {
            // The distance from top to first connector
            double unitConnectorTop = wholeBlockConnector.Top + 10;

            // Connector height
            double unitConnectorHeight = 10;

            for (int i = 0; unitConnectorTop < wholeBlockConnector.Bottom; unitConnectorTop += 30, i++)
            {
                if (i >= realConnectors)
                {
                    break;
                }

                Rect newlyGeneratedConnector = new Rect(
                                                wholeBlockConnector.X,
                                                unitConnectorTop,
                                                wholeBlockConnector.Width,
                                                unitConnectorHeight);

                connectors.Add(newlyGeneratedConnector);
            }
        }

        // Filter kind of items that are removed from selection because they cannot be selected
        private List<IFlowItem> FilterAreaSelectableItems(IEnumerable<IFlowItem> flowItems)
        {
            // Colored boxes are never area-selected. Dependent objects pass only at
            // DependentObject level, which a Shift-click on a dependent item can set, while a
            // plain drag cannot.
            List<IFlowItem> availableItems = new List<IFlowItem>();
            foreach (IFlowItem item in flowItems)
            {
                if (item is FlowLazyColoredBox)
                {
                    continue;
                }

                if (item.IsDependentObject())
                {
                    if (this._selectionLevel == SelectionLevel.DependentObject)
                    {
                        availableItems.Add(item);
                    }
                }
                else
                {
                    availableItems.Add(item);
                }
            }

            return availableItems;
        }

        /// <summary>
        /// Executes the deselect all and select the new
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="IsExcludedItem">Whether the item is kept out of the deselection.</param>
        internal void ExecuteDeselectAllAndSelectTheNew(IFlowItem item, bool IsExcludedItem = false)
        {
            // Plain click path. It keeps the parts that must stay, clears the rest, clears
            // connectors, selects the item, stores it as the Shift anchor, prunes by level and
            // resets the level.
            if (item != null)
            {
                // Update selection level
                this._selectionLevel = this.CalculateSelectionLevel(item);
                // Clicking a tag keeps its owner selected, and also the owner's group when the
                // owner is a member channel. Example: tag on member M of group G keeps M and G and
                // clears everything else.
                if (item is FlowLazyTag tag)
                {
                    var deServes = new List<IFlowItem> { tag.Owner };

                    if (tag.Owner is FlowLazyRoutingGroupMemberChannel member)
                    {
                        deServes.Add(member.Owner);
                    }

                    this.DeselectAll(deServes);
                }
                else if (IsExcludedItem)
                {
                    // With IsExcludedItem, the clicked item itself is spared. Routes are cleared
                    // on every branch, because the private DeselectAll never excludes routes.
                    this.DeselectAll(new List<IFlowItem> { item });
                }
                else
                {
                    // Deselect all
                    this.DeselectAll();
                }

                this.DeselectAllSelectedConnectors();

                // Selecting
                this.Select(item);
                // The anchor is set after Select, so a later Shift-click finds it selected in
                // RefineTheFirstSelectedObject.
                this._resource.FirstSelectedObject = item;

                // Further processing with selection level
                this.RefineWithSelectionLevel(item);

                // Free. Actually it's applicable for shift selecting but not yet supported
                this.ResetSelectionLevel();
            }
        }

        /// <summary>
        /// Exclusion uses List.Contains, so only the given instances or equal ones are spared. Both
        /// collections are copied because Deselect changes them.
        /// </summary>
        private void DeselectAll(List<IFlowItem> excludedItems)
        {
            foreach (var item in new List<IFlowItem>(this._resource.SelectedNodes.Values))
            {
                if (!excludedItems.Contains(item))
                {
                    this.Deselect(item);
                }
            }

            foreach (var item in new List<IFlowItem>(this._resource.SelectedRoute.Values))
            {
                this.Deselect(item);
            }
        }

        /// <summary>
        /// Executes the shift select.
        /// </summary>
        internal void ExecuteShiftSelect(IFlowSelectable item, CustomCanvas mainContentCanvas)
        {
            // Selects everything in the box spanned by the anchor and the clicked end.
            // Non-IFlowItem selectables are ignored. Unlike the click and Ctrl paths,
            // _selectionLevel is not reset at the end of this method.
            if (item is IFlowItem flowItem)
            {
                // Update selection level
                this._selectionLevel = this.CalculateSelectionLevel(flowItem);

                this.RefineTheFirstSelectedObject(flowItem);

                if (this._resource.FirstSelectedObject != null)
                {
                    // Start selecting area between first selected item and the last item
                    IFlowItem endingItem = this.RefineShiftSelectionEndingItem(flowItem);

                    // Calculate selection are surronded first and last selected items
                    Rect selectionRect = endingItem.Bound;
                    // Example: an end bound of (200, 100, 80, 40) and an anchor of (50, 300, 80,
                    // 40) union to (50, 100, 230, 240).
                    selectionRect.Union(this._resource.FirstSelectedObject.Bound);

                    // Sometimes the allowance length routes help the selected area blocked up outside the boundary of selected items. This code helps handle this issue
                    this.DeselectAll();
                    this.DeselectAllSelectedConnectors();

                    // Extensions apply only when both ends are member channels of the same group.
                    // They widen the box to take in the group's tag areas beside the members.
                    Rect extendedRightSelectionArea = this.GetSelectedRightExtensionRect(selectionRect, this._resource.FirstSelectedObject as FlowLazyRoutingGroupMemberChannel, endingItem as FlowLazyRoutingGroupMemberChannel);

                    if (!extendedRightSelectionArea.IsEmpty)
                    {
                        selectionRect.Union(extendedRightSelectionArea);
                    }

                    Rect extendedLeftSelectionArea = this.GetSelectedLeftExtensionRect(selectionRect, this._resource.FirstSelectedObject as FlowLazyRoutingGroupMemberChannel, endingItem as FlowLazyRoutingGroupMemberChannel);

                    if (!extendedLeftSelectionArea.IsEmpty)
                    {
                        selectionRect.Union(extendedLeftSelectionArea);
                    }

                    this.ApplySelectionArea(selectionRect, mainContentCanvas);

                    this.RefineWithSelectionLevel(flowItem);
                }
            }
        }

        /// <summary>
        /// Process if the selection start or the ending item routing group member channel withing its parent.
        /// If one in condition pass, this selection will overwrite output tag of "Shared Routing Line"
        /// </summary>
        /// <param name="selectionRect"></param>
        /// <param name="firstSelectedItem"></param>
        /// <param name="endSelectedItem"></param>
        /// <returns></returns>
        private Rect GetSelectedRightExtensionRect(Rect selectionRect, FlowLazyRoutingGroupMemberChannel firstSelectedItem, FlowLazyRoutingGroupMemberChannel endSelectedItem)
        {
            // Example: owner right edge 400 and member right edge 370 widen the box by 30 to the
            // right. This applies only when the owner supports output reference tags.
            Rect result = Rect.Empty;

            if (firstSelectedItem == null || endSelectedItem == null)
            {
                return result;
            }

            if (firstSelectedItem.Owner.FlowID == endSelectedItem.Owner.FlowID
                && firstSelectedItem.Owner.RoutableType.IsOutputReferenceTagSupported())
            {
                // The distance between input member channel right side to its parent right side is output tag width
                double outputTagWidth = Math.Abs(firstSelectedItem.Owner.Bound.Right - firstSelectedItem.Bound.Right);
                result = new Rect(selectionRect.X, selectionRect.Y, selectionRect.Width + outputTagWidth, selectionRect.Height);
            }

            return result;
        }

        /// <summary>
        /// Example: owner left edge 100 and member left edge 130 move the box 30 left and widen it
        /// by 30. This applies only when the owner supports mic reference tags.
        /// </summary>
        private Rect GetSelectedLeftExtensionRect(Rect selectionRect, FlowLazyRoutingGroupMemberChannel firstSelectedItem, FlowLazyRoutingGroupMemberChannel endSelectedItem)
        {
            Rect result = Rect.Empty;

            if (firstSelectedItem == null || endSelectedItem == null)
            {
                return result;
            }

            if (firstSelectedItem.Owner.FlowID == endSelectedItem.Owner.FlowID
                && firstSelectedItem.Owner.RoutableType.IsMicReferenceTagSupported())
            {
                double outputTagWidth = Math.Abs(firstSelectedItem.Owner.Bound.Left - firstSelectedItem.Bound.Left);
                result = new Rect(selectionRect.X - outputTagWidth, selectionRect.Y, selectionRect.Width + outputTagWidth, selectionRect.Height);
            }

            return result;
        }

        /// <summary>
        /// This method helps refine ending item to its owner when the selection level is standalone. Otherwise it returns the ending item itself.
        /// </summary>
        /// <param name="endingItem"></param>
        /// <returns></returns>
        private IFlowItem RefineShiftSelectionEndingItem(IFlowItem endingItem)
        {
            // Other levels, and items that are not dependable, keep the clicked item as the end.
            if (this._selectionLevel == SelectionLevel.StandAloneObject)
            {
                if (endingItem is IDependable dependable)
                {
                    return dependable.Owner;
                }
            }

            return endingItem;
        }

        /// <summary>
        /// This method helps to refine the first selected object into the specified item if its first selected item is dependable, or nothing to do it it's standalone object,
        /// or until the candidate item is dependable
        /// </summary>
        /// <param name="candidateItem"></param>
        private void RefineTheFirstSelectedObject(IFlowItem candidateItem)
        {
            // Picks the Shift anchor. A stale or unselected anchor is replaced by the candidate,
            // or by the candidate's owner at standalone level.
            if (this._resource.FirstSelectedObject != null && this._resource.FirstSelectedObject.IsSelected)
            {
                // Level selection for selected objects
                if (this._selectionLevel == SelectionLevel.StandAloneObject)
                {
                    // At standalone level, a selected dependable anchor is lifted to its owner.
                    if (this._resource.FirstSelectedObject is IDependable)
                    {
                        this._resource.FirstSelectedObject = ( (IDependable)this._resource.FirstSelectedObject ).Owner;
                    }
                }
                else if (this._resource.FirstSelectedObject is IDependable)
                {
                    // At dependent level, the anchor is kept when the candidate belongs to the
                    // same owner, so a Shift-click within one group spans from the original
                    // member. Otherwise the candidate becomes the anchor.
                    bool needBeRefine = true;

                    if (candidateItem is IDependable referenceDependableInner
                        && ( (IDependable)this._resource.FirstSelectedObject ).Owner.FlowID == referenceDependableInner.Owner.FlowID)
                    {
                        needBeRefine = false;
                    }

                    if (needBeRefine)
                    {
                        this._resource.FirstSelectedObject = candidateItem;
                    }
                }
                else
                {
                    // A selected routing-group anchor with a candidate from that same group
                    // becomes the group's first member. Members.First throws when the group has no
                    // members.
                    if (this._resource.FirstSelectedObject is FlowLazyRoutingGroup && candidateItem is IDependable referenceDependable)
                    {
                        if ( ( (FlowLazyRoutingGroup)this._resource.FirstSelectedObject ).FlowID == referenceDependable.Owner.FlowID)
                        {
                            this._resource.FirstSelectedObject = ( (FlowLazyRoutingGroup)this._resource.FirstSelectedObject ).Members.First();
                        }
                        else
                        {
                            this._resource.FirstSelectedObject = candidateItem;
                        }
                    }
                    else
                    {
                        this._resource.FirstSelectedObject = candidateItem;
                    }
                }
            }
            else
            {
                // Level selection for non selected objects
                if (this._selectionLevel == SelectionLevel.StandAloneObject && candidateItem is IDependable)
                {
                    this._resource.FirstSelectedObject = ( (IDependable)candidateItem ).Owner;
                }
                else
                {
                    this._resource.FirstSelectedObject = candidateItem;
                }
            }
        }

        /// <summary>
        /// Deselect specified item
        /// </summary>
        /// <param name="iflowItem"></param>
        internal void ExecuteCtrlDeselect(IFlowItem iflowItem)
        {
            // Ctrl-click on a selected item removes it along with its tag cascade.
            this._selectionLevel = this.CalculateSelectionLevel(iflowItem);
            this.Deselect(iflowItem);

            this.ResetSelectionLevel();
        }

        /// <summary>
        /// Execute the ctrl select command
        /// </summary>
        /// <param name="iflowItem">The iflow item.</param>
        internal void ExecuteCtrlSelect(IFlowItem iflowItem)
        {
            // Will not allow to affect other mixer block(s) if they are in use already
            this.DeselectAllSelectedConnectors();

            // Update selection level
            this._selectionLevel = this.CalculateSelectionLevel(iflowItem);

            // Start selecting
            this.Select(iflowItem);

            // Further processing with selection level
            this.RefineWithSelectionLevel(iflowItem);

            // The anchor is updated after selecting, so a later Shift-click spans from this item.
            this.RefineTheFirstSelectedObject(iflowItem);

            // Free
            this.ResetSelectionLevel();
        }

        private void RefineWithSelectionLevel(IFlowItem iflowItem)
        {
            // Ineligible items are collected first and deselected after the switch, because
            // Deselect changes SelectedNodes while it is being enumerated in the standalone case.
            List<IFlowItem> ineligibleItems = new List<IFlowItem>();

            switch (this._selectionLevel)
            {
                // Candidate is a dependent object: deselect the selected nodes outside its group
                case SelectionLevel.DependentObject:
                    if (iflowItem is IDependable)
                    {
                        // The owner of a dependent candidate must be a FlowLazyRoutingGroup,
                        // otherwise the cast throws. Example: selecting member 2 of group G keeps
                        // G and its members, and deselects every other non-tag selected node.
                        List<string> groupMembersFlowID = ( (FlowLazyRoutingGroup)( (IDependable)iflowItem ).Owner ).Members.Select(item => item.FlowID).ToList();
                        groupMembersFlowID.Add(( (IDependable)iflowItem ).Owner.FlowID);

                        // Notice: Traversing through selected node instead of visible node
                        foreach (IFlowItem member in this.GetSelectedNodesWithoutTag())
                        {
                            if (!groupMembersFlowID.Contains(member.FlowID))
                            {
                                ineligibleItems.Add(member);
                            }
                        }
                    }

                    break;

                // Candidate is a standalone object: deselect the selected dependent objects, except those related to a candidate tag
                case SelectionLevel.StandAloneObject:
                    // Removes selected dependent objects, except those tied to a candidate tag:
                    // the tag's owner, a member of the same group as that owner, or, for
                    // matched-output owners, a reference route's input node whose output tag is
                    // this tag.
                    foreach (var item in this._resource.SelectedNodes)
                    {
                        if (item.Value.IsDependentObject())
                        {
                            if (iflowItem is FlowLazyTag referTag)
                            {
                                if (referTag.Owner.FlowID == item.Value.FlowID)
                                {
                                    continue;
                                }

                                if (referTag.Owner is FlowLazyRoutingGroupMemberChannel dependableItem &&
                                    dependableItem.Owner.FlowID == ( item.Value as FlowLazyRoutingGroupMemberChannel )?.Owner.FlowID)
                                {
                                    continue;
                                }

                                if (referTag.Owner.RoutableType.IsMatchedOutputFlowType())
                                {
                                    bool shouldSkip = false;
                                    referTag.Owner.ReferenceRoutes.ForEach(rr =>
                                    {
                                        // Compares FlowID values, so the route must lead from the
                                        // stored node to this very tag.
                                        if (rr.InputNode.FlowID.Equals(item.Value.FlowID) && rr.OutputTag.FlowID.Equals(referTag.FlowID))
                                        {
                                            shouldSkip = true;
                                        }
                                    });

                                    if (shouldSkip)
                                    {
                                        continue;
                                    }
                                }
                            }

                            ineligibleItems.Add(item.Value);
                        }
                    }

                    break;
            }

            foreach (IFlowItem ineligibleItem in ineligibleItems)
            {
                this.Deselect(ineligibleItem);
            }
        }

        internal void Refine(IFlowItem reference)
        {
            // A reference that has become hidden is deselected, since Select never accepts hidden
            // items.
            if (!reference.IsVisible)
            {
                this.Deselect(reference);
            }

            if (reference is FlowLazyNode node)
            {
                this.RefineWith(node);
            }

            // The cast assumes that every item for which IsGroup is true is a
            // FlowLazyRoutingGroup. Each member is pruned the same way, and its routes are
            // checked.
            if (reference.IsGroup())
            {
                foreach (var smarter in ( (FlowLazyRoutingGroup)reference ).Members)
                {
                    if (!smarter.IsVisible)
                    {
                        this.Deselect(smarter);
                    }

                    this.RefineWith(smarter);
                }
            }
        }

        /// <summary>
        /// Hidden routes on both sides are deselected. Visible ones are left as they are.
        /// </summary>
        private void RefineWith(FlowLazyNode reference)
        {
            // Need to deselect to alow object get refreshed selected effect
            foreach (FlowRoute route in reference.LeftRouteCollection)
            {
                if (!route.IsVisible)
                {
                    this.Deselect(route);
                }
            }

            // Need to deselect to alow object get refreshed selected effect
            foreach (FlowRoute route in reference.RightRouteCollection)
            {
                if (!route.IsVisible)
                {
                    this.Deselect(route);
                }
            }
        }

        /// <summary>
        /// Resets the selection level
        /// </summary>
        private void ResetSelectionLevel()
        {
            this._selectionLevel = SelectionLevel.None;
        }

        /// <summary>
        /// Calculates the selection level
        /// </summary>
        private SelectionLevel CalculateSelectionLevel()
        {
            // Area drags always run at standalone level.
            return SelectionLevel.StandAloneObject;
        }

        /// <summary>
        /// Calculates the selection level. This seviors for the selecting more suitable items than all standalone objects only.
        /// </summary>
        /// <param name="targetItem">The target item.</param>
        private SelectionLevel CalculateSelectionLevel(IFlowItem targetItem)
        {
            // Dependent objects get DependentObject level, and everything else gets
            // StandAloneObject.
            if (targetItem.IsDependentObject())
            {
                return SelectionLevel.DependentObject;
            }

            return SelectionLevel.StandAloneObject;
        }

        /// <summary>
        /// Selects the group again.
        /// </summary>
        /// <param name="group">The group.</param>
        internal void SelectGroupAgain(FlowLazyRoutingGroup group)
        {
            // Deselects each member node, visible or not, and leaves the group's own selection
            // unchanged.
            foreach (FlowLazyNode node in group.Members)
            {
                this.Deselect(node);
            }
        }

        public FlowLazyMixerBlock GetCurrentSelectedMixerBlock()
        {
            return this._resource.GetOwnerMixerBlock();
        }

        public List<uint> GetSelectedConnectorIDs()
        {
            return this._resource.GetSelectedConnectorIDs();
        }

        public void RemoveFromSelectedConnector(List<uint> removedConnectors)
        {
            // The list is turned into a set, so duplicate IDs count once.
            this._resource.RemoveFromSelectedConnectors(new HashSet<uint>(removedConnectors));
        }
    }
}
