/*
 * Keeps the flow canvas's selection and highlight state in FlowManager's per-kind collections:
 * channels, standard and gating groups, annotation icons and details keyed by Id, and separate
 * route collections for each route kind. Rubber-band selection clears everything, re-selects what
 * lies inside the rectangle, and then reorders z-order so selected items sit above unselected
 * visible channels. The unselect helpers clear an item's IsSelected flag and drop it from the
 * matching collection, choosing the collection by FlowType or by runtime type. Highlighting goes
 * through a shared _highlightedItems set plus the route composite, and UnHighlightAllItems undoes
 * the opacity dimming. A one-second timer defers the hover highlight, and the last methods place a
 * newly added group vertically clear of its neighbours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


using MibeVel.Container;
using MibeVel.ChannelViewModel;
using MibeVel.PropertyUC.ViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Request;
using MibeVel.Manager.Tag;


namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        #region Region: Selected Items
        #region -- SelectAll --
        /// <summary>
        /// Replaces the whole selection with the items whose bounds lie in selectArea.
        /// UnSelectAllItems clears every collection, selected tags included, so nothing from a
        /// previous selection survives. Groups are selected without their members (false), while a
        /// plain channel also pulls in its current tags and their references. Z-order is fixed only
        /// after all selection calls, because the unselected-channel list reads IsSelected and must
        /// see the new state.
        /// </summary>
        internal void ApplySelectionArea(Rect selectArea, CustomCanvas mainCanvas)
        {
            IEnumerable<IFlowItemVM> selectChannels = mainCanvas.GetChannelGroupContainInBound(selectArea);
            IEnumerable<IFlowItemVM> selectRoutes = mainCanvas.GetRouteContainInBound(selectArea);
            IEnumerable<IFlowItemVM> selectAnnotations = mainCanvas.GetAnnotationContainInBound(selectArea);

            UnSelectAllItems();

            foreach (IFlowItemVM flow in selectChannels)
            {
                // Groups are tested first, and any other item from the channel/group query is
                // hard-cast to FlowLazyChannelVM, so the query is expected to yield only these two
                // kinds.
                if (flow is FlowLazyGroupVM)
                {
                    FlowLazyGroupVM group = (FlowLazyGroupVM)flow;
                    SelectGroup(group, false);
                }
                else
                {
                    FlowLazyChannelVM channelVM = (FlowLazyChannelVM)flow;
                    SelectChannel(channelVM);
                    SelectCurrentTagsAndTheirReferencesWhenSelectingParentChannel(channelVM);
                }
            }

            //Annotation
            foreach (IFlowItemVM flow in selectAnnotations)
            {
                //Annotation Icon
                if (flow.FlowType == FlowTypes.AnnotationCanvas)
                {
                    FlowLazyAnnotationVM annotationIcon = (FlowLazyAnnotationVM)flow;
                    SelectAnnotationIcon(annotationIcon);
                }
                //Annotation Detail
                else if (flow.FlowType == FlowTypes.AnnotationObject)
                {
                    FlowLazyAnnotationVM annotationDetail = (FlowLazyAnnotationVM)flow;
                    SelectAnnotationDetail(annotationDetail);
                }
            }

            // Routes are dispatched on FlowType, and any FlowType not matched by the four tests is
            // treated as a route group member, so the final cast assumes that kind.
            foreach (IFlowItemVM flow in selectRoutes)
            {
                //Normal Route--
                if (flow.FlowType == FlowTypes.InternalRouteChannel)
                {
                    FlowRouteVM routeVM = (FlowRouteVM)flow;
                    SelectRouteItem(routeVM);
                }
                //Normal Compressed Route
                else if (flow.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    FlowRouteGroupGroupExVM routeIndVM = (FlowRouteGroupGroupExVM)flow;
                    SelectRouteItem(routeIndVM);
                }
                //Basic Compressed Route
                else if (flow.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    FlowRouteGroupChannelExVM routeGAVM = (FlowRouteGroupChannelExVM)flow;
                    SelectRouteItem(routeGAVM);
                }
                else if (flow.FlowType == FlowTypes.ReferentRoute)
                {
                    FlowReferentRouteVM routeRefVM = (FlowReferentRouteVM)flow;
                    SelectRouteItem(routeRefVM);
                }
                else
                {
                    FlowRouteGroupMemberVM routeGroupMember = (FlowRouteGroupMemberVM)flow;
                    SelectRouteGroupMember(routeGroupMember);
                }
            }

            //Collect the visible channels that stay unselected
            List<FlowLazyChannelVM> lstUnSelectedChannels = new List<FlowLazyChannelVM>();
            // This scan runs after selection, so IsSelected already reflects the new rectangle;
            // only items that cast to FlowLazyChannelVM are kept for the SendToBack pass below.
            foreach (IFlowItemVM flow in mainCanvas.GetChannelGroupInVisibleViewPort())
            {
                FlowLazyChannelVM currentItem = flow as FlowLazyChannelVM;
                if (currentItem != null && !currentItem.IsSelected)
                {
                    lstUnSelectedChannels.Add(currentItem);
                }
            }

            //Selected items go to the front
            foreach (FlowLazyChannelVM selectedChannel in _selectedChannels.Values)
            {
                selectedChannel.BringToFront();
            }
            foreach (FlowLazyGroupVM selectedGroup in _selectedGroups.Values)
            {
                selectedGroup.BringToFront();
            }
            foreach (FlowLazyGroupVM selectedGatingGroup in _selectedGatingGroups.Values)
            {
                selectedGatingGroup.BringToFront();
            }
            // Annotation details are raised here, but selected annotation icons take part in no
            // z-order pass.
            foreach (FlowLazyAnnotationVM selectedAnnotationDetail in _selectedAnnotationDetails.Values)
            {
                selectedAnnotationDetail.BringToFront();
            }

            //Unselected channels go to the back
            foreach (FlowLazyChannelVM unSelectedChannel in lstUnSelectedChannels)
            {
                // Because this pass runs after every BringToFront, the unselected channels end up
                // below the selected ones whatever order the canvas returned them in.
                unSelectedChannel.SendToBack();
            }
        }

        /// <summary>
        /// Each route collection is cleared only when it is non-empty, and the matching Selected*
        /// property is passed to the typed unselect helper for that kind.
        /// </summary>
        private void UnselectAllRoutes()
        {
            if (_selectedRoutes.Count > 0)
            {
                UnSelectRoutesNormal(SelectedRoutes);
            }

            if (_selectedRouteGroupMembers.Count > 0)
            {
                UnSelectRoutesGroupMember(SelectedRouteGroupMembers);
            }
            if (_selectedRouteGroupGroups.Count > 0)
            {
                UnSelectRouteGroupGroups(SelectedRouteGroupGroups);
            }
            if (_selectedRouteGroupChannels.Count > 0)
            {
                UnSelectRouteGroupChannels(SelectedRouteGroupChannels);
            }
            if (_selectedRouteRefs.Count > 0)
            {
                UnSelectRouteRefs(SelectedReferenceRoutes);
            }
        }

        /// <summary>
        /// Clears a mixed list of routes by FlowType, using the same mapping as ApplySelectionArea:
        /// InternalRouteChannel, ExternelRouteGroupGroup, ExternalRouteGroupChannel and
        /// ReferentRoute each go to their own collection, and every other FlowType is cast to
        /// FlowRouteGroupMemberVM.
        /// </summary>
        internal void UnSelectRouteItems(IEnumerable<FlowAbstractRouteVM> routes)
        {
            foreach (FlowAbstractRouteVM route in routes)
            {
                route.IsSelected = false;
                if (route.FlowType == FlowTypes.InternalRouteChannel)
                {
                    _selectedRoutes.Remove((FlowRouteVM)route);
                }
                else if (route.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    _selectedRouteGroupGroups.Remove((FlowRouteGroupGroupExVM)route);
                }
                else if (route.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    _selectedRouteGroupChannels.Remove((FlowRouteGroupChannelExVM)route);
                }
                else if (route.FlowType == FlowTypes.ReferentRoute)
                {
                    _selectedRouteRefs.Remove((FlowReferentRouteVM)route);
                }
                else
                {
                    _selectedRouteGroupMembers.Remove((FlowRouteGroupMemberVM)route);
                }
            }
        }

        /// <summary>
        /// This helper and the typed helpers that follow share one pattern: clear IsSelected on
        /// each route, then drop it from the collection for its kind. Callers pass routes of the
        /// matching type, so the parameter type decides which collection is touched.
        /// </summary>
        internal void UnSelectRouteRefs(IEnumerable<FlowReferentRouteVM> routeRefs)
        {
            foreach (FlowReferentRouteVM routeRef in routeRefs)
            {
                routeRef.IsSelected = false;
                _selectedRouteRefs.Remove(routeRef);
            }
        }

        internal void UnSelectRoutesNormal(IEnumerable<FlowRouteVM> routes)
        {
            foreach (FlowRouteVM route in routes)
            {
                route.IsSelected = false;
                _selectedRoutes.Remove(route);
            }
        }

        internal void UnSelectRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> routes)
        {
            foreach (FlowRouteGroupGroupExVM route in routes)
            {
                route.IsSelected = false;
                _selectedRouteGroupGroups.Remove(route);
            }
        }

        internal void UnSelectRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> routes)
        {
            foreach (FlowRouteGroupChannelExVM route in routes)
            {
                route.IsSelected = false;
                _selectedRouteGroupChannels.Remove(route);
            }
        }

        /// <summary>
        /// Raises the clicked item. Annotations go through BringAnnotationFront, and every other
        /// channel or group goes through BringChannelGroupFront.
        /// </summary>
        internal void UpToFrontByClickSelect(FlowLazyChannelVM mainChannel, CustomCanvas mainCanvas)
        {
            if (mainChannel is FlowLazyAnnotationVM)
            {
                BringAnnotationFront((FlowLazyAnnotationVM)mainChannel, mainCanvas);
            }
            else
            {
                BringChannelGroupFront(mainChannel, mainCanvas);
            }
        }

        private void BringAnnotationFront(FlowLazyAnnotationVM mainChannel, CustomCanvas mainCanvas)
        {
            // Only annotation details are reordered, so a click on an annotation icon leaves
            // z-order unchanged. The clicked detail is raised, then the unselected details
            // overlapping its bounds are sent back; details elsewhere in the viewport are not
            // considered.
            if (mainChannel.FlowType == FlowTypes.AnnotationObject)
            {
                mainChannel.BringToFront();

                var annDetailsInviewport = new List<FlowLazyAnnotationVM>();
                foreach (var item in mainCanvas.GetAnnotationIntersecting(mainChannel.Bounds))
                {
                    var itemAnn = item as FlowLazyAnnotationVM;
                    if (itemAnn != null && !itemAnn.IsSelected
                        && itemAnn.FlowType == FlowTypes.AnnotationObject)
                    {
                        annDetailsInviewport.Add(itemAnn);
                    }
                }
                // The clicked detail may itself be unselected and so be in the list; removing it
                // keeps SendToBack from undoing the BringToFront just applied.
                annDetailsInviewport.Remove(mainChannel);
                foreach (FlowLazyAnnotationVM unSelectedChannel in annDetailsInviewport)
                {
                    unSelectedChannel.SendToBack();
                }
            }
        }

        /// <summary>
        /// Snapshots the visible unselected channels before raising anything, raises every selected
        /// channel, standard group and gating group, then sends the snapshot back. The clicked
        /// channel is dropped from the snapshot so it is not sent back even when it is not
        /// selected.
        /// </summary>
        private void BringChannelGroupFront(FlowLazyChannelVM mainChannel, CustomCanvas mainCanvas)
        {
            List<FlowLazyChannelVM> lstUnSelectedChannels = new List<FlowLazyChannelVM>();
            foreach (IFlowItemVM flow in mainCanvas.GetChannelGroupInVisibleViewPort())
            {
                FlowLazyChannelVM currentItem = flow as FlowLazyChannelVM;
                if (currentItem != null && !currentItem.IsSelected)
                {
                    lstUnSelectedChannels.Add(currentItem);
                }
            }

            //for channels
            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
                item.BringToFront();
            }
            //for standard group
            foreach (FlowLazyGroupVM selectedGroup in _selectedGroups.Values)
            {
                selectedGroup.BringToFront();
            }
            //for gating group
            foreach (FlowLazyGroupVM selectedGatingGroup in _selectedGatingGroups.Values)
            {
                selectedGatingGroup.BringToFront();
            }

            lstUnSelectedChannels.Remove(mainChannel);
            foreach (FlowLazyChannelVM unSelectedChannel in lstUnSelectedChannels)
            {
                unSelectedChannel.SendToBack();
            }
        }

        internal void UnSelectRoutesGroupMember(IEnumerable<FlowRouteGroupMemberVM> routes)
        {
            foreach (FlowRouteGroupMemberVM route in routes)
            {
                route.IsSelected = false;
                _selectedRouteGroupMembers.Remove(route);
            }
        }

        /// <summary>
        /// Single-item form of UnSelectAnnotationDetails; the detail dictionary is keyed by Id, so
        /// whatever entry holds that Id is removed.
        /// </summary>
        internal void UnSelectAnnotationDetail(FlowLazyAnnotationVM annoDetail)
        {
            annoDetail.IsSelected = false;
            _selectedAnnotationDetails.Remove(annoDetail.Id);
        }

        private void UnSelectAllChannels()
        {
            if (_selectedChannels.Count > 0)
            {
                // The values are copied into a new list first because UnSelectChannels removes
                // entries from _selectedChannels inside its loop, and changing a Dictionary while
                // enumerating its Values throws InvalidOperationException.
                UnSelectChannels(new List<FlowLazyChannelVM>(_selectedChannels.Values));
            }
        }

        private void UnselectAllTags()
        {
            if (TagManager.Instance.SelectedTags.Count > 0)
            {
                // Iterates a copy of TagManager's selected tags because RemoveSelectedTag is
                // called inside the loop; each tag also loses its highlight, not just its
                // selection.
                foreach (FlowTagVM selectedTag in new List<FlowTagVM>(TagManager.Instance.SelectedTags))
                {
                    selectedTag.IsSelected = false;
                    selectedTag.IsHighlighted = false;
                    TagManager.Instance.RemoveSelectedTag(selectedTag);
                }
            }
        }

        private void UnSelectAllAnnotationIcons()
        {
            if (_selectedAnnotationIcons.Count > 0)
            {
                // The copy is made for the same reason as in UnSelectAllChannels: the annotation
                // helpers remove from the dictionaries whose values they are given, and the detail
                // variant below does the same.
                UnSelectAnnotationIcons(new List<FlowLazyAnnotationVM>(_selectedAnnotationIcons.Values));
            }
        }

        private void UnSelectAllAnnotationDetails()
        {
            if (_selectedAnnotationDetails.Count > 0)
            {
                UnSelectAnnotationDetails(new List<FlowLazyAnnotationVM>(_selectedAnnotationDetails.Values));
            }
        }

        /// <summary>
        /// Clears standard groups, then gating groups. withMember is passed through so
        /// UnSelectGroups can also hand each group to UnSelectMemberOfGroup; UnSelectAllItems and
        /// UnSelectAllItemsWithoutSelectedTags both pass true.
        /// </summary>
        private void UnSelectAllGroups(bool withMember)
        {
            if (_selectedGroups.Count > 0)
            {
                UnSelectGroups(SelectedGroups.Values, withMember);
            }

            if (_selectedGatingGroups.Count > 0)
            {
                UnSelectGroups(SelectedGatingGroups.Values, withMember);
            }
        }

        /// <summary>
        /// Deselects a mixed list by runtime type, and the first matching is test wins, so the
        /// FlowLazyChannelVM case is checked last, after annotations and groups. Routes are only
        /// removed from their collection. Annotations, groups and channels also clear every
        /// highlight and the annotation highlight line before leaving their dictionary.
        /// </summary>
        internal void UnSelectedItems(IEnumerable<IFlowSelectable> items)
        {
            foreach (IFlowSelectable item in items)
            {
                item.IsSelected = false;

                if (item is FlowReferentRouteVM)
                {
                    _selectedRouteRefs.Remove((FlowReferentRouteVM)item);
                }
                else if (item is FlowRouteVM)
                {
                    _selectedRoutes.Remove((FlowRouteVM)item);
                }
                else if (item is FlowRouteGroupGroupExVM)
                {
                    _selectedRouteGroupGroups.Remove((FlowRouteGroupGroupExVM)item);
                }
                else if (item is FlowRouteGroupChannelExVM)
                {
                    _selectedRouteGroupChannels.Remove((FlowRouteGroupChannelExVM)item);
                }
                else if (item is FlowRouteGroupMemberVM)
                {
                    _selectedRouteGroupMembers.Remove((FlowRouteGroupMemberVM)item);
                }
                else if (item is FlowLazyAnnotationVM)
                {
                    // An annotation whose FlowType is neither AnnotationCanvas nor
                    // AnnotationObject is deselected but left in both annotation dictionaries.
                    if ((item as FlowLazyAnnotationVM).FlowType == FlowTypes.AnnotationCanvas)
                    {
                        UnHighlightAllItems();
                        RemoveLineAnnotationHighlight();
                        _selectedAnnotationIcons.Remove(((FlowLazyAnnotationVM)item).Id);
                    }
                    else if ((item as FlowLazyAnnotationVM).FlowType == FlowTypes.AnnotationObject)
                    {
                        UnHighlightAllItems();
                        RemoveLineAnnotationHighlight();
                        _selectedAnnotationDetails.Remove(((FlowLazyAnnotationVM)item).Id);
                    }
                }
                else if (item is FlowLazyGroupVM)
                {
                    // Gating and standard groups live in separate dictionaries keyed by Id, so
                    // FlowType picks which one loses the entry. Members are not touched here,
                    // unlike UnSelectGroups with withMember set.
                    if (((FlowLazyGroupVM)item as FlowLazyGroupVM).FlowType == FlowTypes.GatingGroup)
                    {
                        UnHighlightAllItems();
                        RemoveLineAnnotationHighlight();
                        _selectedGatingGroups.Remove(((FlowLazyGroupVM)item).Id);
                    }
                    else
                    {
                        UnHighlightAllItems();
                        RemoveLineAnnotationHighlight();
                        _selectedGroups.Remove(((FlowLazyGroupVM)item).Id);
                    }
                }
                else if (item is FlowLazyChannelVM)
                {
                    UnHighlightAllItems();
                    RemoveLineAnnotationHighlight();
                    _selectedChannels.Remove(((FlowLazyChannelVM)item).Id);
                }
            }
        }

        private void UnSelectChannels(IEnumerable<FlowLazyChannelVM> Channels)
        {
            foreach (FlowLazyChannelVM Channel in Channels)
            {
                Channel.IsSelected = false;
                _selectedChannels.Remove(Channel.Id);
            }
        }

        public void UnSelectChannel(FlowLazyChannelVM channel)
        {
            channel.IsSelected = false;
            _selectedChannels.Remove(channel.Id);
        }

        internal void UnSelectAnnotationIcons(IEnumerable<FlowLazyAnnotationVM> Annotations)
        {
            foreach (FlowLazyAnnotationVM Annotation in Annotations)
            {
                Annotation.IsSelected = false;
                _selectedAnnotationIcons.Remove(Annotation.Id);
            }
        }

        internal void UnSelectAnnotationDetails(IEnumerable<FlowLazyAnnotationVM> Annotations)
        {
            foreach (FlowLazyAnnotationVM Annotation in Annotations)
            {
                Annotation.IsSelected = false;
                _selectedAnnotationDetails.Remove(Annotation.Id);
            }
        }

        /// <summary>
        /// Splits groups between the gating and standard dictionaries by FlowType, the same way
        /// UnSelectedItems does.
        /// </summary>
        internal void UnSelectGroups(IEnumerable<FlowLazyGroupVM> Groups, bool withMember)
        {
            foreach (FlowLazyGroupVM Group in Groups)
            {
                Group.IsSelected = false;

                if (Group.FlowType == FlowTypes.GatingGroup)
                {
                    _selectedGatingGroups.Remove(Group.Id);
                }
                else
                {
                    _selectedGroups.Remove(Group.Id);
                }

                if (withMember)  // Unselect members of group also
                {
                    UnSelectMemberOfGroup(Group);
                }
            }
        }

        //Call when left-click on empty area
        internal void UnSelectAllItems()
        {
            // Channels are cleared before groups, and UnSelectAllGroups(true) then also passes
            // each selected group to UnSelectMemberOfGroup.
            UnSelectAllChannels();

            UnselectAllRoutes();
            UnselectAllTags();

            //group
            UnSelectAllGroups(true);

            //Annotation
            UnSelectAllAnnotationIcons();
            UnSelectAllAnnotationDetails();
        }

        /// <summary>
        /// Same sequence as UnSelectAllItems without UnselectAllTags, so TagManager's selected tags
        /// and their highlight flags stay as they are.
        /// </summary>
        internal void UnSelectAllItemsWithoutSelectedTags()
        {
            UnSelectAllChannels();

            UnselectAllRoutes();

            //group
            UnSelectAllGroups(true);

            //Annotation
            UnSelectAllAnnotationIcons();
            UnSelectAllAnnotationDetails();
        }

        /// <summary>
        /// Count the number of selected items except Tags
        /// </summary>
        internal int CheckCountOfSelectedItem()
        {
            // Sums the ten Selected* collections. For example, two channels, one standard group
            // and three routes give 6, and a result of 0 can still leave tags selected.
            return (SelectedAnnotationDetails.Count + SelectedChannels.Count + SelectedGatingGroups.Count + SelectedGroups.Count
                + SelectedReferenceRoutes.Count + SelectedRouteGroupChannels.Count + SelectedRouteGroupGroups.Count
                    + SelectedRouteGroupMembers.Count + SelectedRoutes.Count + SelectedAnnotationIcons.Count);
        }

        // selection Bounds               
        internal Rect CalculateSelectionRect()
        {
            // Rect is a struct whose Union mutates it in place. Starting from Rect.Empty, the
            // first non-empty bounds become the result, and an empty collection contributes
            // Rect.Empty, which Union ignores; with nothing selected the result stays Rect.Empty.
            // Example: routes spanning (0,0,10,10) and one channel at (20,5,5,5) give (0,0,25,10).
            Rect selectionDicRect = new Rect();
            selectionDicRect = Rect.Empty;
            {
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedRoutes));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedChannels));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedGroups));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedAnnotationDetails));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedAnnotationIcons));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedGatingGroups));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedReferenceRoutes));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedRouteGroupChannels));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedRouteGroupGroups));
                selectionDicRect.Union(GetBoundaryFromACollection(SelectedRouteGroupMembers));
            }

            return selectionDicRect;
        }

        /// <summary>
        /// Overload for plain sequences. The three dictionary overloads below do the same over
        /// Values, copied with ToList before the loop.
        /// </summary>
        private Rect GetBoundaryFromACollection(IEnumerable<IFlowItemVM> SelectedCollection)
        {
            Rect collectionRect = Rect.Empty;
            foreach (IFlowItemVM item in SelectedCollection)
            {
                collectionRect.Union(item.Bounds);
            }
            return collectionRect;
        }

        private Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyChannelVM> SelectedCollection)
        {
            Rect collectionRect = Rect.Empty;
            foreach (FlowLazyChannelVM item in SelectedCollection.Values.ToList())
            {
                collectionRect.Union(item.Bounds);
            }
            return collectionRect;
        }

        private Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyGroupVM> SelectedCollection)
        {
            Rect collectionRect = Rect.Empty;
            foreach (FlowLazyGroupVM item in SelectedCollection.Values.ToList())
            {
                collectionRect.Union(item.Bounds);
            }
            return collectionRect;
        }

        private Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyAnnotationVM> SelectedCollection)
        {
            Rect collectionRect = Rect.Empty;
            foreach (FlowLazyAnnotationVM item in SelectedCollection.Values.ToList())
            {
                collectionRect.Union(item.Bounds);
            }
            return collectionRect;
        }
        #endregion

        #endregion
        #region Region: Highlighted Items and Route Related

        /// <summary>
        /// Clears pending user and Fv actions before highlighting. Routes and plain channels hand
        /// off to the route composite. A group is highlighted in full (true), and then each
        /// member's tags are highlighted through TagManager, with each member Id looked up in
        /// _resourceChannel.
        /// </summary>
        internal void ExecuteHighlightCommand(IFlowHighlightable item)
        {
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.ResetFvAction(true);

            if (item is FlowAbstractRouteVM)
            {
                HighlightFromRoute(item as FlowAbstractRouteVM);
            }
            else if (item is FlowLazyGroupVM)
            {
                HighlightFromGroup(item as FlowLazyChannelVM, true);
                foreach (uint memberId in (item as FlowLazyGroupVM).MemberIds)
                {
                    FlowLazyChannelVM channel = _resourceChannel.GetFlowLazyChannel(memberId);
                    TagManager.Instance.HighlightedTagsByContextMenuOfCurrentChannel(channel);
                }
            }
            else
            {
                HighlightFromChannel(item as FlowLazyChannelVM);
            }
        }

        /// <summary>
        /// Decides whether the highlight command is offered for item, which requires it to be
        /// effectively the sole selection of its kind. Route group members never qualify. Other
        /// routes must be the single entry in their own route collection, with none of the three
        /// route kinds, no channels and no standard groups otherwise selected. Reference routes,
        /// gating groups and annotations present in the selection are not counted in the route
        /// tests.
        /// </summary>
        internal bool CanHighlightCommand(IFlowHighlightable item)
        {
            if (item is FlowAbstractRouteVM)
            {
                if (!(item is FlowRouteGroupMemberVM))
                {
                    // Contains<IFlowHighlightable> is the LINQ extension, so membership is tested
                    // with default equality on the route object.
                    if (_selectedRoutes.Count == 1 && _selectedRoutes.Contains<IFlowHighlightable>(item) && _selectedRouteGroupGroups.Count == 0
                        && _selectedRouteGroupChannels.Count == 0 && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {
                        return true;
                    }
                    else if (_selectedRouteGroupGroups.Count == 1 && _selectedRouteGroupGroups.Contains<IFlowHighlightable>(item) && _selectedRoutes.Count == 0
                        && _selectedRouteGroupChannels.Count == 0 && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {
                        return true;
                    }
                    else if (_selectedRouteGroupChannels.Count == 1 && _selectedRouteGroupChannels.Contains<IFlowHighlightable>(item) && _selectedRoutes.Count == 0
                        && _selectedRouteGroupGroups.Count == 0 && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {
                        return true;
                    }
                }
            }
            else if (item is FlowLazyChannelVM)
            {
                FlowLazyChannelVM tmpItem = item as FlowLazyChannelVM;

                // A plain channel qualifies when it is the only selected channel and no standard
                // groups or routes are selected.
                if (!(item is FlowLazyGroupVM))
                {
                    if (_selectedChannels.ContainsKey(tmpItem.Id) && _selectedChannels.Count == 1 && _selectedGroups.Count == 0 && _selectedRoutes.Count == 0)
                    {
                        return true;
                    }
                }
                else if (_selectedGroups.Count == 1 && _selectedGroups.ContainsKey(tmpItem.Id) && _selectedGatingGroups.Count == 0)
                {
                    // A standard group qualifies when it is the only selected group, no gating
                    // group is selected, and every selected channel is one of its members.
                    // Example: with MemberIds {3, 4}, selected channels {3} return true, while {3,
                    // 5} return false because of channel 5. The gating branch below runs the same
                    // member test with the two group dictionaries' roles swapped.
                    FlowLazyGroupVM group = _selectedGroups[tmpItem.Id];
                    foreach (FlowLazyChannelVM channelInSelectedChannel in _selectedChannels.Values)
                    {
                        if (!group.MemberIds.Contains(channelInSelectedChannel.Id))
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else if (_selectedGatingGroups.Count == 1 && _selectedGatingGroups.ContainsKey(tmpItem.Id) && _selectedGroups.Count == 0)
                {
                    FlowLazyGroupVM group = _selectedGatingGroups[tmpItem.Id];
                    foreach (FlowLazyChannelVM channelInSelectedChannel in _selectedChannels.Values)
                    {
                        if (!group.MemberIds.Contains(channelInSelectedChannel.Id))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        internal void HighlightItems(IEnumerable<IFlowHighlightable> items)
        {
            foreach (IFlowHighlightable item in items)
            {
                HighlightItem(item);
            }
        }

        /// <summary>
        /// Adds item only once, so a second call for an already highlighted item changes nothing
        /// and HighlightItems can be given overlapping lists.
        /// </summary>
        internal void HighlightItem(IFlowHighlightable item)
        {
            if (!_highlightedItems.Contains(item))
            {
                item.IsHighlighted = true;

                _highlightedItems.Add(item);
            }
        }

        internal void UnHighlightItem(IFlowHighlightable item)
        {
            // Clears the flag and removes item from the set whatever its current state.
            item.IsHighlighted = false;
            _highlightedItems.Remove(item);
        }

        internal void HighlightFromChannel(FlowLazyChannelVM item)
        {
            _routeComposite.HighlightFromChannel(item);
        }

        internal void HighlightFromGroup(FlowLazyChannelVM item, bool isHighlightFull)
        {
            // Only groups are handled and any other item is ignored. The opacity change runs after
            // the composite highlight and before the lines that set opacity 1 on the group's route
            // members and on the group itself, so those stay fully visible whatever
            // ChangeOpacityObjectsNotHighlighted(false) did to them.
            if (item is FlowLazyGroupVM)
            {
                _routeComposite.HighlightFromGroup((item as FlowLazyGroupVM), isHighlightFull);

                ChangeOpacityObjectsNotHighlighted(false);

                foreach (FlowRouteGroupMemberVM route in (item as FlowLazyGroupVM).RouteMembers.Values)
                {
                    route.UpdateRouteOpacity(1);
                }

                item.OpacityLevel = 1;
            }
        }

        internal void SelectedFromGroup(FlowLazyChannelVM item)
        {
            if (item is FlowLazyGroupVM)
            {
                _routeComposite.SelectedFromGroup((item as FlowLazyGroupVM));
            }
        }

        internal void HighlightForAnnotation(FlowLazyChannelVM item, Canvas virtualLineCanvas)
        {
            _resourceAnnotation.HighlightForAnnotation(item);

            // The remove call for item comes before the create call, so an earlier line for the
            // same item is cleared before a new one is drawn on virtualLineCanvas.
            RemoveLineAnnotationHighlight(item);
            CreateLineAnnotationHighlight(item, virtualLineCanvas);
        }

        internal void HighlightFromRoute(FlowAbstractRouteVM fRoute)
        {
            _routeComposite.HighlightFromRoute(fRoute);
        }

        internal void UnHighlightAllItems()
        {
            // Flags are reset inside the loop and the set is cleared only afterwards, so the set
            // is not modified while it is enumerated. Then TagManager's highlighted tags go, and
            // ChangeOpacityObjectsNotHighlighted(true) is called, the counterpart of the false
            // passed in HighlightFromGroup.
            foreach (IFlowHighlightable item in _highlightedItems)
            {
                item.IsHighlighted = false;
            }
            _highlightedItems.Clear();
            TagManager.Instance.RemoveAllHighlightedTags();
            ChangeOpacityObjectsNotHighlighted(true);
        }
        #endregion

        #region Timer Related
        /// <summary>
        /// Creates the hover timer with a one-second interval and hooks the tick handler; the timer
        /// is not started here.
        /// </summary>
        private void InitTimer()
        {
            _highlightTimer = new DispatcherTimer();
            _highlightTimer.Interval = TimeSpan.FromSeconds(1);
            _highlightTimer.Tick += new EventHandler(Highlight_TimerTick);
        }

        private void Highlight_TimerTick(object sender, EventArgs e)
        {
            _counter++;
            // _counter goes from 0 to 1 on the first tick, so the timer stops and resets at once,
            // and the hover highlight for _mouseHoverItem fires one interval (1 second) after the
            // timer starts. Resetting _counter lets the next start behave the same way.
            if (_counter == 1)
            {
                _highlightTimer.Stop();
                _counter = 0;
                _parent.HighlightOnMouseHover(_mouseHoverItem);
            }
        }
        #endregion

        /// <summary>
        /// Places a newly added group. X comes from the template start, and Y is found by pushing a
        /// probe rectangle down past overlapping channels and groups, then snapped down to a
        /// multiple of 10. The parent's extent is grown to cover the group, capped at
        /// MAX_EXTENT_MAIN_CONTENT_SIZE, and the new position is written back through
        /// UpdateModelPositionForItem.
        /// </summary>
        private void UpdateGroupPositionWhenAdding(FlowLazyChannelVM target, FlowLazyGroupVM group,
                                                   CustomCanvas mainCanvas, IEnumerable<IFlowItemVM> memberChannel)
        {
            double workingRadian = 1;//radian

            // set X,Y for channel group   
            var obj = Template.Instance.GetObjectSizeInfo(group.FlowType, group.RoutableType);
            double oldY = 0d;

            group.X = obj.StartX;
            double startSlot = obj.StartY;

            // The probe is shifted right and down by workingRadian (1) while its width and height
            // shrink by the same amount, so its right and bottom edges match the group's but its
            // left and top edges sit one unit inside.
            var suggestedPosition = new Rect(group.X + workingRadian, startSlot + workingRadian,
                                             group.Bounds.Width - workingRadian,
                                             group.Bounds.Height - workingRadian);
            oldY = SuitableGroupY(group.FlowType, group.RoutableType,
                                            suggestedPosition, mainCanvas);

            // The one-unit offset is taken back off before snapping. Example: SuitableGroupY
            // returns 57, 57 - 1 = 56, and CalSuitableValue(56, 10) gives 50.
            group.Y = CalSuitableValue(oldY - workingRadian, 10d);

            // Extents only grow here. A group whose bottom is at 1200 against an extent of 1000
            // raises the extent to 1200, unless the cap is lower.
            if (group.Bounds.Bottom > Parent.ExtentHeight)
            {
                double setup = Math.Min(group.Bounds.Bottom,
                                        MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE);
                Parent.ExtentHeight = setup;
            }
            if (group.Bounds.Right > Parent.ExtentWidth)
            {
                double setup = Math.Min(group.Bounds.Right,
                                        MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE);
                Parent.ExtentWidth = setup;
            }

            UpdateModelPositionForItem(group);
        }

        /// <summary>
        /// Rounds toward zero to a multiple of modulo, because C#'s % keeps the sign of the
        /// dividend: 56 gives 50, -57 gives -50, and 40 comes back unchanged.
        /// </summary>
        private double CalSuitableValue(double originalValue, double modulo)
        {
            double divided = originalValue % modulo;

            if (divided == 0)
                return originalValue;

            return originalValue - divided;
        }

        /// <summary>
        /// Returns a Y at which the probe rectangle clears the channels and groups on mainCanvas.
        /// If the starting rectangle already overlaps nothing, the loop never runs and bounds.Y
        /// comes back as given, without the SpaceY padding added on the other exit.
        /// </summary>
        private double SuitableGroupY(FlowTypes ft, Common.Utahsystem.RoutableType rt, Rect bounds, CustomCanvas mainCanvas)
        {
            bool keepCheck = false;
            // The lower limit keeps 20 units of margin below the extent cap; a probe whose bottom
            // passes it is pinned so the template's full height fits above this limit.
            double maxHeight = MibeVel.Resource.FlowStyle.MAX_EXTENT_MAIN_CONTENT_SIZE - 20d;

            double newY = bounds.Y;

            int count = 1;
            if (mainCanvas.GetChannelGroupIntersecting(bounds).Count() == 0)
                keepCheck = true;

            // The height is padded by SpaceY before the loop, so the later overlap tests also
            // require a free band of that size below the group.
            bounds.Height = bounds.Height + Template.Instance.SpaceY;//From start slot to end slot

            while (keepCheck != true)
            {
                if (mainCanvas.GetChannelGroupIntersecting(bounds).Count() > 0)
                {
                    //From start slot to end slot, About BLANK width
                    {
                        // Only odd passes move the probe, by 20 each; even passes repeat the
                        // overlap test at the same Y. Example: starting at 100 and overlapping on
                        // passes 1 to 4, the probe is at 120 after pass 1 and 140 after pass 3,
                        // and if pass 5 finds it clear the result is 140 + SpaceY.
                        if (count % 2 == 1)
                        {
                            newY = newY + 20d;
                            bounds.Y = newY;
                            // Hitting the limit ends the search with Y pinned to maxHeight minus
                            // the template height, whether or not that spot overlaps something.
                            if (bounds.Bottom > maxHeight)
                            {
                                var obj = Template.Instance.GetObjectSizeInfo(ft, rt);
                                bounds.Y = maxHeight - obj.BoundSize.Height;
                                keepCheck = true;
                            }
                        }
                    }
                }
                else
                {
                    bounds.Y = bounds.Y + Template.Instance.SpaceY; // For visual, it is better

                    keepCheck = true;
                }

                ++count;
            }

            return bounds.Y;
        }
    }
}
