/*
 * Tracks which flow items are selected and highlighted, and clears, measures and re-orders them.
 * The selection sets are split by kind: channels, groups, gating groups, annotation icons and
 * annotation details are keyed by Id, while each route kind sits in its own collection and is
 * removed by instance. Every unselect step clears the item's IsSelected flag and then removes it
 * from the matching set, so the flag and the set membership change together. Highlighting is
 * passed on to _routeComposite and _resourceAnnotation, and highlighted items are recorded in
 * _highlightedItems so UnHighlightAllItems can reset them along with tag highlights and opacity.
 * Mouse hover records the hovered item and starts _highlightTimer, whose first tick stops it and
 * calls _parent.HighlightOnMouseHover.
 */
using System.Collections.Generic;
using System.Linq;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using BelveZa.Enumerations;
using BelveZa.Manager.Request;
using BelveZa.Manager.Tag;
using BelveZa.PropertyUC.ViewModel;

namespace BelveZa.Manager
{
    /// <summary>
    /// This partial file handling UnSelection, Selection, Highlighting
    /// </summary>
    public partial class FlowManager
    {
        /// <summary>
        /// Unselects mixed route view models, picking the set by FlowType rather than by runtime
        /// type. Any FlowType other than the four tested falls to the last branch and is cast to
        /// FlowRouteGroupMemberVM, so a route of another class there raises InvalidCastException.
        /// </summary>
        internal void UnSelectRouteItems(IEnumerable<FlowAbstractRouteVM> routes)
        {
            foreach (FlowAbstractRouteVM route in routes)
            {
                // The flag is cleared before the set removal for every route, including one that
                // was never in a selection set.
                route.IsSelected = false;
                if (route.FlowType == FlowTypes.InternalRouteChannel)
                {
                    this._selectedRoutes.Remove((FlowRouteVM)route);
                }
                else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    this._selectedRouteGroupGroups.Remove((FlowRouteGroupGroupExVM)route);
                }
                else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    this._selectedRouteGroupChannels.Remove((FlowRouteGroupChannelExVM)route);
                }
                else if (route.FlowType == FlowTypes.ReferentRoute)
                {
                    this._selectedRouteRefs.Remove((FlowReferentRouteVM)route);
                }
                else
                {
                    this._selectedRouteGroupMembers.Remove((FlowRouteGroupMemberVM)route);
                }
            }
        }

        /// <summary>
        /// Unselects reference routes only; each one loses its flag and leaves _selectedRouteRefs.
        /// </summary>
        internal void UnSelectRouteRefs(IEnumerable<FlowReferentRouteVM> routeRefs)
        {
            foreach (var routeRef in routeRefs)
            {
                routeRef.IsSelected = false;
                this._selectedRouteRefs.Remove(routeRef);
            }
        }

        /// <summary>
        /// Unselects ordinary internal routes by clearing the flag and removing each instance from
        /// _selectedRoutes.
        /// </summary>
        internal void UnSelectRoutesNormal(IEnumerable<FlowRouteVM> routes)
        {
            foreach (var route in routes)
            {
                route.IsSelected = false;
                this._selectedRoutes.Remove(route);
            }
        }

        /// <summary>
        /// Unselects routes between groups, removing each one from _selectedRouteGroupGroups.
        /// </summary>
        internal void UnSelectRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> routes)
        {
            foreach (var route in routes)
            {
                route.IsSelected = false;
                this._selectedRouteGroupGroups.Remove(route);
            }
        }

        /// <summary>
        /// Unselects routes between a group and a channel, removing each one from
        /// _selectedRouteGroupChannels.
        /// </summary>
        internal void UnSelectRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> routes)
        {
            foreach (var route in routes)
            {
                route.IsSelected = false;
                this._selectedRouteGroupChannels.Remove(route);
            }
        }

        /// <summary>
        /// Handles z-order after a click. Annotations use only the annotations that overlap them,
        /// while channels, groups and gating groups use everything in the visible viewport.
        /// </summary>
        internal void UpToFrontByClickSelect(FlowLazyChannelVM mainChannel, CustomCanvas mainCanvas)
        {
            // When select annotation.
            if (mainChannel is FlowLazyAnnotationVM)
            {
                this.BringAnnotationFront((FlowLazyAnnotationVM)mainChannel, mainCanvas);
                return;
            }

            // or channel, group, gating group
            this.BringChannelGroupFront(mainChannel, mainCanvas);
        }
        /// <summary>
        /// Bring annotation to front if have any intersection with others.
        /// </summary>
        /// <param name="mainChannel">Current item selected.</param>
        /// <param name="mainCanvas">Main canvas to find which objects which intersection with.</param>
        private void BringAnnotationFront(FlowLazyAnnotationVM mainChannel, CustomCanvas mainCanvas)
        {
            // Only AnnotationObject annotations are re-ordered; an annotation of any other
            // FlowType leaves the z-order unchanged.
            if (mainChannel.FlowType == FlowTypes.AnnotationObject)
            {
                mainChannel.BringToFront();
                var annotations = new List<FlowLazyAnnotationVM>();
                // Asks the canvas for annotations overlapping the clicked annotation's Bounds,
                // then keeps the unselected AnnotationObject ones so they can be pushed behind it.
                foreach (IFlowItemVM item in mainCanvas.GetAnnotationIntersecting(mainChannel.Bounds))
                {
                    var annotation = item as FlowLazyAnnotationVM;
                    if (annotation != null && annotation.IsSelected == false
                        && annotation.FlowType == FlowTypes.AnnotationObject)
                    {
                        annotations.Add(annotation);
                    }
                }

                // The clicked annotation may be unselected and overlap itself, so it is taken out
                // of the list here; otherwise it would be sent straight back after being brought
                // forward.
                annotations.Remove(mainChannel);
                foreach (FlowLazyAnnotationVM shape in annotations)
                {
                    shape.SendToBack();
                }
            }
        }

        /// <summary>
        /// Bring channel, group, gating group to front if have any intersection with others.
        /// </summary>
        /// <param name="mainChannel">Current item selected.</param>
        /// <param name="mainCanvas">Main canvas to find which objects which intersection with.</param>
        private void BringChannelGroupFront(FlowLazyChannelVM mainChannel, CustomCanvas mainCanvas)
        {
            // Send normal channels to back.
            var channels = new List<FlowLazyChannelVM>();
            // Gathers every unselected channel-kind item in the visible viewport before the
            // selected items are raised; these are sent back at the end.
            foreach (IFlowItemVM item in mainCanvas.GetChannelGroupInVisibleViewPort())
            {
                var channel = item as FlowLazyChannelVM;
                if (channel != null && channel.IsSelected == false)
                {
                    channels.Add(channel);
                }
            }

            // Bring selected channels, groups, gating groups to top.
            foreach (var channel in this._selectedChannels.Values)
            {
                // Selected channels, groups and gating groups are all raised, in that order, so
                // when several are selected the gating groups are brought forward last.
                channel.BringToFront();
            }

            foreach (var channel in this._selectedGroups.Values)
            {
                channel.BringToFront();
            }

            foreach (var channel in this._selectedGatingGroups.Values)
            {
                channel.BringToFront();
            }

            // The clicked item is excluded so it stays in front when it was not yet selected at
            // the time of the click.
            channels.Remove(mainChannel);
            foreach (FlowLazyChannelVM shape in channels)
            {
                shape.SendToBack();
            }
        }

        /// <summary>
        /// Unselects routes that belong to groups, removing each one from
        /// _selectedRouteGroupMembers.
        /// </summary>
        internal void UnSelectRoutesGroupMember(IEnumerable<FlowRouteGroupMemberVM> routes)
        {
            foreach (var route in routes)
            {
                route.IsSelected = false;
                this._selectedRouteGroupMembers.Remove(route);
            }
        }

        /// <summary>
        /// Unselects one annotation detail; the set is keyed by Id, so removal uses annoDetail.Id
        /// rather than the instance.
        /// </summary>
        internal void UnSelectAnnotationDetail(FlowLazyAnnotationVM annoDetail)
        {
            annoDetail.IsSelected = false;
            this._selectedAnnotationDetails.Remove(annoDetail.Id);
        }

        /// <summary>
        /// Unselect all channels.
        /// </summary>
        private void UnSelectAllChannels()
        {
            if (this._selectedChannels.Count > 0)
            {
                // The values are copied into a new list first because UnSelectChannels removes
                // entries from _selectedChannels while it loops, and enumerating the dictionary's
                // live Values during removal would throw InvalidOperationException.
                this.UnSelectChannels(new List<FlowLazyChannelVM>((this._selectedChannels.Values)));
            }
        }

        /// <summary>
        /// Unselct all tags in Tag manager.
        /// </summary>
        private void UnselectAllTags()
        {
            if (TagManager.Instance.SelectedTags.Count > 0)
            {
                // Iterates over a copy, because RemoveSelectedTag changes
                // TagManager.Instance.SelectedTags during the loop; each tag also loses its
                // highlight.
                foreach (var tag in new List<FlowTagVM>(TagManager.Instance.SelectedTags))
                {
                    tag.IsSelected = false;
                    tag.IsHighlighted = false;
                    TagManager.Instance.RemoveSelectedTag(tag);
                }
            }
        }

        /// <summary>
        /// Unselect all annotation icon.
        /// </summary>
        private void UnSelectAllAnnotationIcons()
        {
            if (this._selectedAnnotationIcons.Count > 0)
            {
                // Copies the values before unselecting, for the same reason as in
                // UnSelectAllChannels.
                this.UnSelectAnnotationIcons(new List<FlowLazyAnnotationVM>((this._selectedAnnotationIcons.Values)));
            }
        }

        /// <summary>
        /// Unselect all annotation detail.
        /// </summary>
        private void UnSelectAllAnnotationDetails()
        {
            if (this._selectedAnnotationDetails.Count > 0)
            {
                // Copies the values first, since UnSelectAnnotationDetails removes them from
                // _selectedAnnotationDetails.
                this.UnSelectAnnotationDetails(new List<FlowLazyAnnotationVM>((this._selectedAnnotationDetails.Values)));
            }
        }

        /// <summary>
        /// Unselect all group.
        /// </summary>
        /// <param name="withMember">Clear selected group with its members.</param>
        private void UnSelectAllGroups(bool withMember)
        {
            if (this._selectedGroups.Count > 0)
            {
                // Normal groups and gating groups are cleared in two passes; withMember is
                // forwarded to both so members are handled the same way in each.
                this.UnSelectGroups(this.SelectedGroups.Values, withMember);
            }

            if (this._selectedGatingGroups.Count > 0)
            {
                this.UnSelectGroups(this.SelectedGatingGroups.Values, withMember);
            }
        }
        #region Internal Methods
        /// <summary>
        /// Unselect array of IFlowSelectable items.
        /// </summary>
        /// <param name="items">Items required to unselect.</param>
        internal void UnSelectedItems(IEnumerable<IFlowSelectable> items)
        {
            // The order of the type tests decides which set an item leaves, so a type matching
            // several tests takes the first branch. Groups are tested before plain channels
            // because a group is also a FlowLazyChannelVM.
            foreach (var item in items)
            {
                item.IsSelected = false;
                if (item is FlowReferentRouteVM)
                {
                    this._selectedRouteRefs.Remove((FlowReferentRouteVM)item);
                }
                else if (item is FlowRouteVM)
                {
                    this._selectedRoutes.Remove((FlowRouteVM)item);
                }
                else if (item is FlowRouteGroupGroupExVM)
                {
                    this._selectedRouteGroupGroups.Remove((FlowRouteGroupGroupExVM)item);
                }
                else if (item is FlowRouteGroupChannelExVM)
                {
                    this._selectedRouteGroupChannels.Remove((FlowRouteGroupChannelExVM)item);
                }
                else if (item is FlowRouteGroupMemberVM)
                {
                    this._selectedRouteGroupMembers.Remove((FlowRouteGroupMemberVM)item);
                }
                else if (item is FlowLazyAnnotationVM)
                {
                    // Unselecting an annotation icon, annotation detail, group or channel also
                    // drops every current highlight and the annotation highlight line; unselecting
                    // a route does not.
                    if (((item as FlowLazyAnnotationVM).FlowType == FlowTypes.AnnotationCanvas))
                    {
                        this.UnHighlightAllItems();
                        this.RemoveLineAnnotationHighlight();
                        this._selectedAnnotationIcons.Remove(((FlowLazyAnnotationVM)item).Id);
                    }
                    else if (((item as FlowLazyAnnotationVM).FlowType == FlowTypes.AnnotationObject))
                    {
                        this.UnHighlightAllItems();
                        this.RemoveLineAnnotationHighlight();
                        this._selectedAnnotationDetails.Remove(((FlowLazyAnnotationVM)item).Id);
                    }
                }
                else if (item is FlowLazyGroupVM)
                {
                    // Gating groups and normal groups share a class and are told apart only by
                    // FlowType.
                    if ((item as FlowLazyGroupVM).FlowType == FlowTypes.GatingGroup)
                    {
                        this.UnHighlightAllItems();
                        this.RemoveLineAnnotationHighlight();
                        this._selectedGatingGroups.Remove(((FlowLazyGroupVM)item).Id);
                    }
                    else
                    {
                        this.UnHighlightAllItems();
                        this.RemoveLineAnnotationHighlight();
                        this._selectedGroups.Remove(((FlowLazyGroupVM)item).Id);
                    }
                }
                else if (item is FlowLazyChannelVM)
                {
                    // Plain channels reach this branch only because none of the earlier type tests
                    // matched.
                    this.UnHighlightAllItems();
                    this.RemoveLineAnnotationHighlight();
                    this._selectedChannels.Remove(((FlowLazyChannelVM)item).Id);
                }
            }
        }

        /// <summary>
        /// Unselect channels.
        /// </summary>
        /// <param name="Channels">Channels required to unselect.</param>
        private void UnSelectChannels(IEnumerable<FlowLazyChannelVM> Channels)
        {
            // Removes by Id, so a channel whose Id is not in _selectedChannels only has its flag
            // cleared.
            foreach (var item in Channels)
            {
                item.IsSelected = false;
                this._selectedChannels.Remove(item.Id);
            }
        }

        /// <summary>
        /// Unselect a flowLazyChannel.
        /// </summary>
        /// <param name="channel">Channel required to unselect.</param>
        public void UnSelectChannel(FlowLazyChannelVM channel)
        {
            // Public single-item form of UnSelectChannels, with the same flag-then-remove order.
            channel.IsSelected = false;
            this._selectedChannels.Remove(channel.Id);
        }

        /// <summary>
        /// Unselect annotation icons.
        /// </summary>
        /// <param name="Annotations">Annotations required to unselect.</param>
        internal void UnSelectAnnotationIcons(IEnumerable<FlowLazyAnnotationVM> Annotations)
        {
            // Unselects annotation icons, removing each from _selectedAnnotationIcons by Id.
            foreach (var item in Annotations)
            {
                item.IsSelected = false;
                this._selectedAnnotationIcons.Remove(item.Id);
            }
        }

        /// <summary>
        /// Unselect annotation details.
        /// </summary>
        /// <param name="Annotations">Annotations required to unselect.</param>
        internal void UnSelectAnnotationDetails(IEnumerable<FlowLazyAnnotationVM> Annotations)
        {
            // Unselects annotation details, removing each from _selectedAnnotationDetails by Id.
            foreach (var item in Annotations)
            {
                item.IsSelected = false;
                this._selectedAnnotationDetails.Remove(item.Id);
            }
        }

        /// <summary>
        /// Unselect groups.
        /// </summary>
        /// <param name="Groups">Groups required to unselect.</param>
        /// <param name="withMember">Clear group with members.</param>
        internal void UnSelectGroups(IEnumerable<FlowLazyGroupVM> Groups, bool withMember)
        {
            // Each group is removed from the gating or the normal group set according to its
            // FlowType, and its members are handled only when withMember is true.
            foreach (var item in Groups)
            {
                item.IsSelected = false;
                if (item.FlowType == FlowTypes.GatingGroup)
                {
                    this._selectedGatingGroups.Remove(item.Id);
                }
                else
                {
                    this._selectedGroups.Remove(item.Id);
                }

                if (withMember)
                {
                    this.UnSelectMemberOfGroup(item);
                }
            }
        }

        /// <summary>
        /// Call Unselect Channels and Routes.
        /// </summary>
        internal void UnSelectAllItems()
        {
            // Clears every kind of selection, including the tags selected in TagManager and the
            // members of selected groups.
            this.UnSelectAllChannels();
            this.UnselectAllRoutes();
            this.UnselectAllTags();
            this.UnSelectAllGroups(true);
            this.UnSelectAllAnnotationIcons();
            this.UnSelectAllAnnotationDetails();
        }

        /// <summary>
        /// Same as UnSelectAllItems except that tag selection in TagManager is left as it is.
        /// </summary>
        internal void UnSelectAllItemsWithoutSelectedTags()
        {
            this.UnSelectAllChannels();
            this.UnselectAllRoutes();
            this.UnSelectAllGroups(true);
            this.UnSelectAllAnnotationIcons();
            this.UnSelectAllAnnotationDetails();
        }

        /// <summary>
        /// Check Count of Channel and Routes.
        /// </summary>
        /// <returns>Total count : count of channel + count of routes.</returns>
        internal int CheckCountOfSelectedItem()
        {
            // Adds the sizes of all ten selection sets. An item held in two sets is counted twice,
            // and an empty selection gives 0.
            return this.SelectedAnnotationDetails.Count + this.SelectedChannels.Count 
                + this.SelectedGatingGroups.Count + this.SelectedGroups.Count
                + this.SelectedReferenceRoutes.Count + this.SelectedRouteGroupChannels.Count
                + this.SelectedRouteGroupGroups.Count + this.SelectedRouteGroupMembers.Count
                + this.SelectedRoutes.Count + this.SelectedAnnotationIcons.Count;
        }

        /// <summary>
        /// Calculate the freme of selected items after user select a group of item.
        /// </summary>
        /// <returns>The bounding rectangle of the selected items.</returns>
        internal System.Windows.Rect CalculateSelectionRect()
        {
            // Rect.Empty works as the neutral start for Union: a union with Empty returns the
            // other rectangle, and the result stays Empty when nothing is selected. For example,
            // (0,0,10,10) united with (20,5,5,5) gives (0,0,25,10).
            System.Windows.Rect rectSelected = System.Windows.Rect.Empty;
            rectSelected = System.Windows.Rect.Empty;
            // Route collections are cast to IEnumerable<IFlowItemVM> so they use the generic
            // overload; the dictionary-based sets go to the typed overloads below.
            rectSelected.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRoutes));
            rectSelected.Union(this.GetBoundaryFromACollection(this.SelectedChannels));
            rectSelected.Union(this.GetBoundaryFromACollection(this.SelectedGroups));
            rectSelected.Union(this.GetBoundaryFromACollection(this.SelectedAnnotationDetails));
            rectSelected.Union(this.GetBoundaryFromACollection(this.SelectedAnnotationIcons));
            rectSelected.Union(this.GetBoundaryFromACollection(this.SelectedGatingGroups));
            rectSelected.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedReferenceRoutes));
            rectSelected.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRouteGroupChannels));
            rectSelected.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRouteGroupGroups));
            rectSelected.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRouteGroupMembers));

            return rectSelected;
        }

        /// <summary>
        /// Unites the Bounds of each item; Rect is a struct, so Union changes only this local copy,
        /// which is then returned.
        /// </summary>
        private System.Windows.Rect GetBoundaryFromACollection(IEnumerable<IFlowItemVM> SelectedCollection)
        {
            var bounds = System.Windows.Rect.Empty;
            foreach (IFlowItemVM item in SelectedCollection)
            {
                bounds.Union(item.Bounds);
            }

            return bounds;
        }

        /// <summary>
        /// Overload for Id-keyed channel sets that walks only the dictionary values.
        /// </summary>
        private System.Windows.Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyChannelVM> SelectedCollection)
        {
            var bounds = System.Windows.Rect.Empty;
            foreach (FlowLazyChannelVM item in SelectedCollection.Values)
            {
                bounds.Union(item.Bounds);
            }

            return bounds;
        }

        /// <summary>
        /// Overload for Id-keyed group and gating group sets.
        /// </summary>
        private System.Windows.Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyGroupVM> SelectedCollection)
        {
            var bounds = System.Windows.Rect.Empty;
            foreach (FlowLazyGroupVM item in SelectedCollection.Values)
            {
                bounds.Union(item.Bounds);
            }

            return bounds;
        }

        /// <summary>
        /// Overload for Id-keyed annotation icon and annotation detail sets.
        /// </summary>
        private System.Windows.Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyAnnotationVM> SelectedCollection)
        {
            System.Windows.Rect bounds = System.Windows.Rect.Empty;
            foreach (FlowLazyAnnotationVM item in SelectedCollection.Values)
            {
                bounds.Union(item.Bounds);
            }

            return bounds;
        }

        #region Highlighting
        /// <summary>
        /// Resets the pending user and Fv actions before highlighting. Dispatch goes route first,
        /// then group, and anything else is treated as a channel.
        /// </summary>
        internal void ExecuteHighlightCommand(IFlowHighlightable item)
        {
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.ResetFvAction(true);

            if (item is FlowAbstractRouteVM)
            {
                this.HighlightFromRoute(item as FlowAbstractRouteVM);
            }
            else if (item is FlowLazyGroupVM)
            {
                // Get all route of Group.
                this.HighlightFromGroup(item as FlowLazyChannelVM, true);
                
                // Hightlight all tag of channels in group.
                foreach (uint id in (item as FlowLazyGroupVM).MemberIds)
                {
                    FlowLazyChannelVM channel = this._resourceChannel.GetFlowLazyChannel(id);
                    TagManager.Instance.HighlightedTagsByContextMenuOfCurrentChannel(channel);
                }
            }
            else
            {
                this.HighlightFromChannel(item as FlowLazyChannelVM);
            }
        }

        /// <summary>
        /// Allows highlighting only when the item is the sole selection of its kind and certain
        /// other sets are empty. Routes inside groups never qualify.
        /// </summary>
        internal bool CanHighlightCommand(IFlowHighlightable item)
        {
            if (item is FlowAbstractRouteVM)
            {
                if ((item is FlowRouteGroupMemberVM) == false)
                {
                    // A route qualifies only when it is the one selected route and no route-group,
                    // channel or normal group selections exist; _selectedRouteRefs, annotations
                    // and gating groups are not checked.
                    if (this._selectedRoutes.Count == 1 
                        && this._selectedRoutes.Contains(item)
                        && this._selectedRouteGroupGroups.Count == 0 
                        && this._selectedRouteGroupChannels.Count == 0
                        && this._selectedChannels.Count == 0
                        && this._selectedGroups.Count == 0)
                    {
                        return true;
                    }

                    if (this._selectedRouteGroupGroups.Count == 1
                        && this._selectedRouteGroupGroups.Contains(item)
                        && this._selectedRoutes.Count == 0
                        && this._selectedRouteGroupChannels.Count == 0
                        && this._selectedChannels.Count == 0
                        && this._selectedGroups.Count == 0)
                    {
                        return true;
                    }

                    if (this._selectedRouteGroupChannels.Count == 1
                        && this._selectedRouteGroupChannels.Contains(item)
                        && this._selectedRoutes.Count == 0
                        && this._selectedRouteGroupGroups.Count == 0
                        && this._selectedChannels.Count == 0
                        && this._selectedGroups.Count == 0)
                    {
                        return true;
                    }
                }
            }
            else if (item is FlowLazyChannelVM)
            {
                FlowLazyChannelVM channelVM = item as FlowLazyChannelVM;
                if (((item is FlowLazyGroupVM) == false))
                {
                    // A plain channel qualifies when it is the only selected channel and no groups
                    // or routes are selected.
                    if (this._selectedChannels.ContainsKey(channelVM.Id)
                        && this._selectedChannels.Count == 1
                        && this._selectedGroups.Count == 0
                        && this._selectedRoutes.Count == 0)
                    {
                        return true;
                    }
                }
                else
                {
                    // Group
                    if (this._selectedGroups.Count == 1 && this._selectedGroups.ContainsKey(channelVM.Id)
                        && this._selectedGatingGroups.Count == 0)
                    {
                        var group = this._selectedGroups[channelVM.Id];

                        foreach (FlowLazyChannelVM channel in this._selectedChannels.Values)
                        {
                            if (!group.MemberIds.Contains(channel.Id))
                            {
                                return false;
                            }
                        }

                        return true;
                    }

                    // Same rule for a gating group, this time requiring that no normal group is
                    // selected.
                    if (this._selectedGatingGroups.Count == 1 && this._selectedGatingGroups.ContainsKey(channelVM.Id)
                        && this._selectedGroups.Count == 0)
                    {
                        var gatingGroup = this._selectedGatingGroups[channelVM.Id];

                        foreach (FlowLazyChannelVM channel in this._selectedChannels.Values)
                        {
                            if (!gatingGroup.MemberIds.Contains(channel.Id))
                            {
                                return false;
                            }
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Highlights each item in turn, through the duplicate check in HighlightItem.
        /// </summary>
        internal void HighlightItems(IEnumerable<IFlowHighlightable> items)
        {
            foreach (IFlowHighlightable item in items)
            {
                this.HighlightItem(item);
            }
        }

        internal void HighlightItem(IFlowHighlightable item)
        {
            // The Contains guard keeps each item in _highlightedItems once, so repeated calls
            // leave the flag and the set unchanged.
            if (!this._highlightedItems.Contains(item))
            {
                item.IsHighlighted = true;

                this._highlightedItems.Add(item);
            }
        }

        /// <summary>
        /// Clears the flag even when the item was not recorded as highlighted.
        /// </summary>
        internal void UnHighlightItem(IFlowHighlightable item)
        {
            item.IsHighlighted = false;

            this._highlightedItems.Remove(item);
        }

        /// <summary>
        /// Highlight all routes connect to the Flow Channel.
        /// </summary>
        /// <param name="item">Selected Flow Channel.</param>
        internal void HighlightFromChannel(FlowLazyChannelVM item)
        {
            // Route lookup and highlighting for a channel are done entirely by _routeComposite.
            this._routeComposite.HighlightFromChannel(item);
        }

        /// <summary>
        /// Highlight all routes connect to the Flow Group.
        /// </summary>
        /// <param name="item">Selected Flow Group.</param>
        internal void HighlightFromGroup(FlowLazyChannelVM item, bool isHighlightFull)
        {
            // Non-group items are ignored. isHighlightFull is passed on to _routeComposite
            // unchanged.
            if (item is FlowLazyGroupVM)
            {
                this._routeComposite.HighlightFromGroup(item as FlowLazyGroupVM, isHighlightFull);

                // Update opacity for His routes.
                this.ChangeOpacityObjectsNotHighlighted(false);
                
                foreach (FlowRouteGroupMemberVM route in(item as FlowLazyGroupVM).RouteMembers.Values)
                {
                    route.UpdateRouteOpacity(1.0);
                }

                // Update opacity for group
                item.OpacityLevel = 1.0;
            }
        }

        /// <summary>
        /// Highlight all routes connect to the Flow Group.
        /// </summary>
        /// <param name="item">Selected Flow Group.</param>
        internal void SelectedFromGroup(FlowLazyChannelVM item)
        {
            // Non-group items are ignored; selection of the group's routes is done by
            // _routeComposite.
            if (item is FlowLazyGroupVM)
            {
                this._routeComposite.SelectedFromGroup(item as FlowLazyGroupVM);
            }
        }

        /// <summary>
        /// Highlight all routes connect to the Annotation canvas(such as Lock, Alarm, Flag icons).
        /// Called when click more option from annotation.
        /// </summary>
        /// <param name="item">Annotation Canvas Icon</param>
        internal void HighlightForAnnotation(FlowLazyChannelVM item, System.Windows.Controls.Canvas virtualLineCanvas)
        {
            // The item's existing annotation line is removed before a new one is drawn on
            // virtualLineCanvas, so repeated calls leave one line per item.
            this._resourceAnnotation.HighlightForAnnotation(item);
            this.RemoveLineAnnotationHighlight(item);
            this.CreateLineAnnotationHighlight(item, virtualLineCanvas);
        }

        internal void HighlightFromRoute(FlowAbstractRouteVM fRoute)
        {
            // Highlighting for every route kind is done by _routeComposite.
            this._routeComposite.HighlightFromRoute(fRoute);
        }

        internal void UnHighlightAllItems()
        {
            // The loop only clears flags; the set is emptied afterwards, so it is not changed
            // while being enumerated.
            foreach (IFlowHighlightable item in this._highlightedItems)
            {
                item.IsHighlighted = false;
            }

            this._highlightedItems.Clear();
            TagManager.Instance.RemoveAllHighlightedTags();

            // Tag highlights are removed and the opacity pass runs with true as the last step of
            // clearing.
            this.ChangeOpacityObjectsNotHighlighted(true);
        }
        #endregion Highlighting

        #region Mouse Hover Highlighting
        /// <summary>
        /// Must run before any IFlow_MouseEnter call, since those start _highlightTimer.
        /// DispatcherTimer raises Tick on the dispatcher thread.
        /// </summary>
        private void InitTimer()
        {
            this._highlightTimer = new System.Windows.Threading.DispatcherTimer();
           
            // Interval is one second.
            this._highlightTimer.Interval = System.TimeSpan.FromSeconds(1);
            this._highlightTimer.Tick += this.Highlight_TimerTick;
        }

        private void Highlight_TimerTick(object sender, System.EventArgs e)
        {
            // Every start resets _counter to 0, so the first tick makes it 1. The timer then stops
            // and the hover highlight runs about one second after the timer was started.
            this._counter++;

            if (this._counter == 1)
            {
                this._highlightTimer.Stop();
                this._counter = 0;
                this._parent.HighlightOnMouseHover(this._mouseHoverItem);
            }
        }

        /// <summary>
        /// True runs the hover highlight right away; false only clears _isTimerRunning and does not
        /// stop _highlightTimer.
        /// </summary>
        public void ExecuteHighlightTimer(bool isMouseOnChannel)
        {
            if (isMouseOnChannel)
            {
                this.ExecuteHighlightTimer();
            }
            else
            {
                this.ResetTimer();
            }
        }

        private void ResetTimer()
        {
            this._isTimerRunning = false;
        }

        private void ExecuteHighlightTimer()
        {
            // No hover highlight is applied while the parent is routing.
            if (this._parent.IsRunningRouting)
            {
                this._isTimerRunning = false;
                return;
            }

            // A hovered tag takes precedence: its adapter, chosen by ConnectorType, updates the
            // reference routes, and any hovered channel or route is ignored.
            if (this._currentTagHover != null)
            {
                TagManager.Instance.GetAdapter(this._currentTagHover.ConnectorType).UpdateRefRouteWhenHighlighted(this._currentTagHover);
                this.ChangeOpacityObjectsNotHighlighted(false);
            }
            else
            {
                if (this._mouseHoverItem is FlowLazyChannelVM)
                {
                    FlowLazyChannelVM channel = this._mouseHoverItem as FlowLazyChannelVM;
                    // Skips the highlight when both the parent and the hovered channel are below
                    // OPACITY_CONDITION.
                    if (this._parent.OpacityLevel < OPACITY_CONDITION && channel.OpacityLevel < OPACITY_CONDITION)
                    {
                        return;
                    }

                    this.HighlightMouseHoverFromChannel(channel);
                }
                else if (this._mouseHoverItem is FlowAbstractRouteVM)
                {
                    var items = new List<IFlowHighlightable>();
                    // Copies the related routes so the loop walks a snapshot; _mouseHoverItems
                    // itself is not cleared here.
                    items.AddRange(this._mouseHoverItems);

                    foreach (IFlowHighlightable item in items)
                    {
                        if (item is FlowAbstractRouteVM)
                        {
                            this.HighlightMouseHoverFromRoute(item as FlowAbstractRouteVM);
                        }
                    }
                }

                this.ChangeOpacityObjectsNotHighlighted(false);
            }
        }

        /// <summary>
        /// Start the hover timer for a tag.
        /// </summary>
        /// <param name="flowTag">Tag under the mouse.</param>
        public void IFlow_MouseEnter(FlowTagVM flowTag)
        {
            // The tag is recorded even when the timer is already running, so a tick uses the
            // latest tag. The guard stops a running hover from being restarted.
            this._currentTagHover = flowTag;
            if (!this._isTimerRunning)
            {
                this._isTimerRunning = true;
                this._counter = 0;
                this._highlightTimer.Start();
            }
        }

        /// <summary>
        /// Start the hover timer for a channel, group or route.
        /// </summary>
        /// <param name="iflowItem">Item under the mouse.</param>
        /// <param name="virtualLineCanvas">Canvas for annotation lines.</param>
        /// <param name="relatedNodes">Routes related to the item.</param>
        public void IFlow_MouseEnter(IFlowItemVM iflowItem, System.Windows.Controls.Canvas virtualLineCanvas, List<IFlowItemVM> relatedNodes)
        {
            // Reference routes get no hover handling.
            if (iflowItem is FlowReferentRouteVM)
            {
                return;
            }

            // Annotation highlight and its connecting line are drawn only when a canvas is given
            // and the item is a channel-kind view model.
            if (virtualLineCanvas != null && iflowItem is FlowLazyChannelVM)
            {
                this.HighlightMouseHoverFromAnnotation((FlowLazyChannelVM)iflowItem);
                this.CreateLineAnnotation(iflowItem, virtualLineCanvas);
            }

            // Annotation items never become the hover item and never start the timer. For other
            // items relatedNodes must not be null, and nodes that are not FlowAbstractRouteVM are
            // added as null.
            if (iflowItem.FlowType != FlowTypes.AnnotationCanvas && iflowItem.FlowType != FlowTypes.AnnotationObject)
            {
                this._mouseHoverItem = iflowItem;
                relatedNodes.ForEach(route => this._mouseHoverItems.Add(route as FlowAbstractRouteVM));
                this._counter = 0;
                this._isTimerRunning = true;
                // _counter is reset on each enter, but an already enabled timer is not restarted,
                // so its next tick keeps its existing schedule.
                if (!this._highlightTimer.IsEnabled)
                {
                    this._highlightTimer.Start();
                }
            }
        }
        #endregion Mouse Hover Highlighting
        #endregion
    }
}
