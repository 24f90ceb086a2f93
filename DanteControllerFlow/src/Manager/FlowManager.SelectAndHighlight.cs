/*
 * Keeps the flow canvas's selection and highlight state for channels, groups, gating groups,
 * annotations and several route kinds. Each kind has its own collection. Channels, groups, gating
 * groups and annotations are held in dictionaries keyed by Id, and routes in their own
 * collections. Unselect helpers clear an item's IsSelected flag and drop it from the matching
 * collection. Area selection clears the current selection and selects what the canvas reports
 * inside the rectangle. It then restacks visible items so selected ones draw over unselected ones.
 * Highlighting is mostly passed on to _routeComposite, and CanHighlightCommand allows it only when
 * the item is the single selection of its kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DanteControllerFlow.Enumerations;
using System.Windows;
using DanteControllerFlow.PropertyUC.ViewModel;
using DanteControllerFlow.ChannelViewModel;
using System.Windows.Controls;
using Common.Collections;
using DanteControllerFlow.Container;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Dispatches a select request to the helper for the item's runtime type. Groups must be
        /// tested before channels, because FlowLazyGroupVM converts to FlowLazyChannelVM and would
        /// otherwise take the channel path. Annotations are split by FlowType into icon
        /// (AnnotationCanvas) and detail (AnnotationObject) selection. An annotation with neither
        /// FlowType, or an item that matches none of the tests, is left unselected.
        /// </summary>
        internal void SelectItem(IFlowItemVM item)
        {
            if (item is FlowLazyGroupVM)
            {
                SelectGroup((FlowLazyGroupVM)item, false);

            }
            else if (item is FlowLazyAnnotationVM)
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    SelectAnnotationIcon((FlowLazyAnnotationVM)item);
                }
                if (item.FlowType == FlowTypes.AnnotationObject)
                {
                    SelectAnnotationDetail((FlowLazyAnnotationVM)item);
                }
            }
            else if (item is FlowLazyChannelVM)
            {
                SelectChannel((FlowLazyChannelVM)item);
            }
            else if (item is FlowRouteVM)
            {
                SelectRouteNormal((FlowRouteVM)item);
            }
            else if (item is FlowRouteGroupMemberVM)
            {
                SelectRouteGroupMember((FlowRouteGroupMemberVM)item);
            }
            else if (item is FlowRouteGroupGroupExVM)
            {
                SelectRouteGroupGroup((FlowRouteGroupGroupExVM)item);
            }
            else if (item is FlowRouteGroupChannelExVM)
            {
                SelectRouteGroupChannel((FlowRouteGroupChannelExVM)item);
            }

        }
        /// <summary>
        /// Replaces the whole selection with the items the canvas reports inside selectArea, then
        /// reorders drawing so the new selection sits on top. The existing selection is cleared
        /// before anything is selected, so the result holds only items inside the rectangle.
        /// </summary>
        internal void ApplySelectionArea(Rect selectArea, CustomCanvas mainCanvas)
        {
            IEnumerable<IFlowItemVM> channelGroups = mainCanvas.GetChannelGroupContainInBound(selectArea);
            IEnumerable<IFlowItemVM> routes = mainCanvas.GetRouteContainInBound(selectArea);
            IEnumerable<IFlowItemVM> annos = mainCanvas.GetAnnotationContainInBound(selectArea);
            IFlowItemVM firstItem = null;
            Rect totalRectSelect = Rect.Empty;


            if (channelGroups != null)
            {
                firstItem = channelGroups.ElementAtOrDefault(0);

            }
            if (firstItem == null && routes != null)
            {
                firstItem = routes.ElementAtOrDefault(0);
            }

            // This must run before the loops below, or items from an earlier selection would stay
            // selected next to the new ones.
            UnSelectAllItems();

            // The canvas returns channels and groups together here, so a group test is needed to
            // choose SelectGroup over SelectChannel. The false argument is passed to SelectGroup
            // exactly as in SelectItem.
            foreach (IFlowItemVM item in channelGroups)
            {
                if (item is FlowLazyGroupVM)
                {
                    SelectGroup((FlowLazyGroupVM)item, false);
                    totalRectSelect.Union(item.Bounds);
                }
                else
                {
                    SelectChannel((FlowLazyChannelVM)item);
                    totalRectSelect.Union(item.Bounds);
                }
            }

            foreach (IFlowItemVM item in annos)
            {
                if (item.FlowType == FlowTypes.AnnotationCanvas)
                {
                    SelectAnnotationIcon((FlowLazyAnnotationVM)item);
                    totalRectSelect.Union(item.Bounds);
                }
                else if (item.FlowType == FlowTypes.AnnotationObject)
                {
                    SelectAnnotationDetail((FlowLazyAnnotationVM)item);
                    totalRectSelect.Union(item.Bounds);
                }
            }

            // Routes are told apart by FlowType rather than runtime type. Any FlowType other than
            // the four named ones is cast to FlowRouteGroupMemberVM, so the canvas must only
            // report those five kinds here.
            foreach (IFlowItemVM item in routes)
            {
                if (item.FlowType == FlowTypes.InternalRouteChannel)
                {
                    SelectRouteItem((FlowRouteVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    SelectRouteItem((FlowRouteGroupGroupExVM)item);
                }
                else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    SelectRouteItem((FlowRouteGroupChannelExVM)item);
                }
                else if (item.FlowType == FlowTypes.ReferentRoute)
                {
                    SelectRouteItem((FlowReferentRouteVM)item);

                }
                else
                {
                    SelectRouteGroupMember((FlowRouteGroupMemberVM)item);

                }
            }

            List<FlowLazyChannelVM> channelBackGround = new List<FlowLazyChannelVM>();
            List<FlowLazyAnnotationVM> annoBackold = new List<FlowLazyAnnotationVM>();

            // Collected after selection, so only channels left unselected by this area selection
            // are queued to be sent back.
            foreach (IFlowItemVM item in mainCanvas.GetChannelGroupInVisibleViewPort())
            {
                FlowLazyChannelVM tmpChannel = item as FlowLazyChannelVM;
                if (tmpChannel != null && !tmpChannel.IsSelected)
                {
                    channelBackGround.Add(tmpChannel);

                }
            }

            foreach (IFlowItemVM item in mainCanvas.GetAnnotationInVisibleViewPort())
            {
                FlowLazyAnnotationVM tmpAnno = item as FlowLazyAnnotationVM;
                if (tmpAnno != null && !tmpAnno.IsSelected)
                {
                    annoBackold.Add(tmpAnno);

                }
            }


            // BringToFront select items branch
            foreach (FlowLazyChannelVM  item in _selectedChannels.Values)
            {
                item.BringToFront(); 
            }

            foreach (FlowLazyGroupVM item in _selectedGroups.Values)
            {
                item.BringToFront();
            }
            foreach (FlowLazyGroupVM item in _selectedGatingGroups.Values)
            {
                item.BringToFront();
            }
            foreach (FlowLazyAnnotationVM item in _selectedAnnotationDetails.Values)
            {
                item.BringToFront(); 
            }

            // SendToBackData branch
            foreach (FlowLazyChannelVM item in channelBackGround)
            {
                item.SendToBack();
            }

        }


        #region Other private functions for Execute command

        /// <summary>
        /// Each route collection is checked for entries before its unselect helper is called, so an
        /// empty kind is skipped.
        /// </summary>
        private void UnselectAllRoutes()
        {   
                if(_selectedRoutes.Count>0)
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
        /// Unselects a mixed set of routes by clearing IsSelected and removing each one from the
        /// collection that matches its FlowType. The final else treats every other FlowType as a
        /// group member. A route of any other class would therefore fail that cast, so callers pass
        /// only the five route kinds.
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
        /// Restacks the canvas after a click. The parameter is typed FlowLazyChannelVM, but
        /// annotations and groups also arrive through it, so the runtime type chooses between
        /// annotation restacking and channel/group restacking.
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
        /// <summary>
        /// Only detail annotations (AnnotationObject) are restacked; icon annotations fall through
        /// with no change. The clicked annotation is raised. Unselected detail annotations that
        /// overlap its bounds are lowered, so the clicked one ends up above its neighbours.
        /// </summary>
        private void BringAnnotationFront(FlowLazyAnnotationVM mainChannel, CustomCanvas mainCanvas)
        {

            if (mainChannel.FlowType == FlowTypes.AnnotationObject)
            {

                mainChannel.BringToFront();

                List<FlowLazyAnnotationVM> annos = new List<FlowLazyAnnotationVM>();

                foreach (IFlowItemVM item in mainCanvas.GetAnnotationIntersecting(mainChannel.Bounds))
                {
                    FlowLazyAnnotationVM tmpAnno = item as FlowLazyAnnotationVM;
                    if (tmpAnno != null && !tmpAnno.IsSelected && tmpAnno.FlowType == FlowTypes.AnnotationObject)
                    {
                        annos.Add(tmpAnno);
                    }
                }

                // The clicked annotation can be in the list if it is not selected. Removing it
                // keeps the SendToBack loop from undoing the BringToFront above.
                annos.Remove(mainChannel);

                foreach (FlowLazyAnnotationVM anno in annos)
                {
                    anno.SendToBack();
                }

            }
        }



        /// <summary>
        /// Raises every selected channel, group and gating group, then lowers the unselected
        /// channels in the visible viewport. The clicked item itself is only raised if it is
        /// selected.
        /// </summary>
        private void BringChannelGroupFront(FlowLazyChannelVM mainChannel, CustomCanvas mainCanvas)
        {

            List<FlowLazyChannelVM> channelBackGround = new List<FlowLazyChannelVM>();

            foreach (IFlowItemVM item in mainCanvas.GetChannelGroupInVisibleViewPort())
            {
                FlowLazyChannelVM tmpChannel = item as FlowLazyChannelVM;
                if (tmpChannel != null && !tmpChannel.IsSelected)
                {
                    channelBackGround.Add(tmpChannel);

                }
            }

            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
                item.BringToFront();
            }

            foreach (FlowLazyGroupVM item in _selectedGroups.Values)
            {
                item.BringToFront();
            }
            foreach (FlowLazyGroupVM item in _selectedGatingGroups.Values)
            {
                item.BringToFront();
            }

            // Taken out so that a clicked but still unselected channel is not pushed behind the
            // rest.
            channelBackGround.Remove(mainChannel);
            foreach (FlowLazyChannelVM item in channelBackGround)
            {
                item.SendToBack();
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
        /// Removes by Id, so passing an annotation whose Id is not in the dictionary only clears
        /// its flag.
        /// </summary>
        internal void UnSelectAnnotationDetail(FlowLazyAnnotationVM annoDetail)
        {
            annoDetail.IsSelected = false;
            _selectedAnnotationDetails.Remove(annoDetail.Id);
        }
        /// <summary>
        /// The dictionary values are copied into a new list first, because UnSelectChannels removes
        /// entries from _selectedChannels. Enumerating the live Values collection while removing
        /// from it would throw InvalidOperationException.
        /// </summary>
        private void UnSelectAllChannels()
        {
            if (_selectedChannels.Count > 0)
            {
                UnSelectChannels(new List<FlowLazyChannelVM>(_selectedChannels.Values));
            }
        }
        private void UnSelectAllAnnotationIcons()
        {
            if (_selectedAnnotationIcons.Count > 0)
            {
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
        /// Regular groups and gating groups are kept in separate dictionaries, so both are cleared.
        /// withMember is passed on, so UnSelectGroups also clears each group's members.
        /// </summary>
        private void UnSelectAllGroups(bool withMember)
        {
            if(_selectedGroups.Count>0)
            {
                UnSelectGroups(SelectedGroups.Values, withMember);
            }
            if(_selectedGatingGroups.Count>0)
            {
                UnSelectGroups(SelectedGatingGroups.Values, withMember);
            }
        }

        /// <summary>
        /// This deselects items of mixed kinds. Route types are tested before channel types, and
        /// FlowLazyGroupVM is tested before FlowLazyChannelVM. Groups (and, going by the parameter
        /// type in UpToFrontByClickSelect, annotations too) are passed where FlowLazyChannelVM is
        /// expected, so if the channel test came first it would catch them and use the wrong
        /// dictionary. Reference routes are tested first and removed from their own collection.
        /// </summary>
        internal void UnSelectedItems(IEnumerable<IFlowSelectable> items)
        {
            // Unselecting an annotation, group or channel also clears every highlight and the line
            // annotation highlight. Unselecting a route only clears its flag and drops it from its
            // collection.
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
                    // Icon and detail annotations are held in separate dictionaries keyed by Id,
                    // so FlowType decides which one to remove from. An annotation of any other
                    // FlowType only has its IsSelected flag cleared.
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
                    if ((item as FlowLazyGroupVM).FlowType == FlowTypes.GatingGroup)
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
        private void UnSelectChannel(FlowLazyChannelVM channel)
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
        /// FlowType decides the dictionary: GatingGroup entries leave _selectedGatingGroups and all
        /// other groups leave _selectedGroups. With withMember set, the group's members are
        /// unselected after the group itself.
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

                if (withMember)
                {
                    UnSelectMemberOfGroup(Group);
                }
            }
        }

        /// <summary>
        /// Clears every selection collection in turn. Groups are cleared with their members, so
        /// nothing selected remains afterwards.
        /// </summary>
        internal void UnSelectAllItems()
        {
            UnSelectAllChannels();
            UnselectAllRoutes();
            UnSelectAllGroups(true);
            UnSelectAllAnnotationIcons();
            UnSelectAllAnnotationDetails();
        }

        #endregion

        #region All Selection command

        /// <summary>
        /// Adds the sizes of all ten selection collections. For example, two channels, one group
        /// and three routes give 6.
        /// </summary>
        internal int CheckCountOfSelectedItem()
        {
            return (SelectedAnnotationDetails.Count +
                    SelectedChannels.Count +
                    +SelectedGatingGroups.Count +
                    SelectedGroups.Count +
                    SelectedReferenceRoutes.Count +
                    this.SelectedRouteGroupChannels.Count +
                    this.SelectedRouteGroupGroups.Count +
                    this.SelectedRouteGroupMembers.Count +
                    this.SelectedRoutes.Count +
                    this.SelectedAnnotationIcons.Count);
        }

        /// <summary>
        /// Grows an empty rectangle to cover the bounds of every selected item. Rect is a struct,
        /// and Union changes the local in place, so each call widens totalRect. For example, bounds
        /// (0,0,10,10) and (20,5,5,5) merge into (0,0,25,10). With nothing selected the result
        /// stays Rect.Empty.
        /// </summary>
        internal Rect CalculateSelectionRect()
        {
            Rect totalRect = default(Rect);
            totalRect =  Rect.Empty;

            totalRect.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRoutes));
            totalRect.Union(this.GetBoundaryFromACollection(this.SelectedChannels));
            totalRect.Union(this.GetBoundaryFromACollection(this.SelectedGroups));
            totalRect.Union(this.GetBoundaryFromACollection(this.SelectedAnnotationDetails));
            totalRect.Union(this.GetBoundaryFromACollection(this.SelectedAnnotationIcons));
            totalRect.Union(this.GetBoundaryFromACollection(this.SelectedGatingGroups));

            totalRect.Union(
               this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedReferenceRoutes));
            totalRect.Union(this.GetBoundaryFromACollection(
               (IEnumerable<IFlowItemVM>)this.SelectedRouteGroupChannels));
            totalRect.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRouteGroupGroups));
            totalRect.Union(this.GetBoundaryFromACollection((IEnumerable<IFlowItemVM>)this.SelectedRouteGroupMembers));

            return totalRect;
        }

        /// <summary>
        /// Rect.Empty is the starting value because a union with an empty rectangle just returns
        /// the other rectangle. An empty collection therefore adds nothing to the caller's total.
        /// </summary>
        private Rect GetBoundaryFromACollection(IEnumerable<IFlowItemVM> SelectedCollection)
        {
            Rect tmpRect = Rect.Empty;

            foreach (IFlowItemVM item in SelectedCollection)
            {
                tmpRect.Union(item.Bounds);
            }
            return tmpRect;
        }

        /// <summary>
        /// Overloads for the Id-keyed dictionaries walk Values and work the same way as the
        /// IEnumerable version.
        /// </summary>
        private Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyChannelVM> SelectedCollection)
        {
            Rect tmpRect = Rect.Empty;

            foreach (FlowLazyChannelVM item in SelectedCollection.Values)
            {
                tmpRect.Union(item.Bounds);
            }
            return tmpRect;
        }

        private Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyGroupVM> SelectedCollection)
        {
            Rect tmpRect = Rect.Empty;

            foreach (FlowLazyGroupVM item in SelectedCollection.Values)
            {
                tmpRect.Union(item.Bounds);
            }
            return tmpRect;
        }

        private Rect GetBoundaryFromACollection(Dictionary<uint, FlowLazyAnnotationVM> SelectedCollection)
        {
            Rect tmpRect = Rect.Empty;

            foreach (FlowLazyAnnotationVM item in SelectedCollection.Values)
            {
                tmpRect.Union(item.Bounds);
            }
            return tmpRect;
        }
        #endregion

        #region Routing Resolved Identifying Commands

        /// <summary>
        /// Passes the waiting flag for the channel's routing to _routeComposite, which resolves
        /// which items it affects.
        /// </summary>
        internal void WaitForRoutingResolvedFromChannel(FlowLazyChannelVM item, bool isWaiting)
        {
            _routeComposite.WaitForRoutingResolvedFromChannel(item, isWaiting);
        }

        internal void WaitForRoutingResolvedItem(IFlowWaitForRoutingResolved item, bool isWaiting)
        {
            item.IsWaitForRoutingResolved = isWaiting;
        }

        #endregion

        #region Highlight Commands
        /// <summary>
        /// Routes and groups are tested before the final branch, which treats the item as a
        /// channel. Groups are highlighted in full (isHighlightFull true).
        /// </summary>
        internal void ExecuteHighlightCommand(IFlowHighlightable item)
        {
            if (item is FlowAbstractRouteVM)
            {
                HighlightFromRoute(item as FlowAbstractRouteVM);
            }
            else if (item is FlowLazyGroupVM)
            {
                HighlightFromGroup(item as FlowLazyChannelVM, true);
            }
            else
            {
                HighlightFromChannel(item as FlowLazyChannelVM);
            }
            
         
        }

        /// <summary>
        /// Returns true only when the item is the one and only selected item of its own kind and
        /// certain other selections are empty. For example, a FlowRouteVM qualifies when
        /// _selectedRoutes holds just that route and no group-group routes, group-channel routes,
        /// channels or groups are selected. Route group members never qualify. Selections of kinds
        /// not named in a condition do not affect the result.
        /// </summary>
        internal bool CanHighlightCommand(IFlowHighlightable item)
        {

       
            if (item is FlowAbstractRouteVM)
            {
                if (!(item is FlowRouteGroupMemberVM))
                {
                    if (_selectedRoutes.Count == 1 && _selectedRoutes.Contains(item) && _selectedRouteGroupGroups.Count == 0 && _selectedRouteGroupChannels.Count == 0 && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {

                        return true;
                    }
                    else if (_selectedRouteGroupGroups.Count == 1 && _selectedRouteGroupGroups.Contains(item) && _selectedRoutes.Count == 0 && _selectedRouteGroupChannels.Count == 0 && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {

                        return true;
                    }
                    else if (_selectedRouteGroupChannels.Count == 1 && _selectedRouteGroupChannels.Contains(item) && _selectedRoutes.Count == 0 && _selectedRouteGroupGroups.Count == 0 && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {

                        return true;
                    }
                }

            }
            else if (item is FlowLazyChannelVM)
            {
                FlowLazyChannelVM tmpItem = item as FlowLazyChannelVM;
                // A group also passes the FlowLazyChannelVM test, so this check splits plain
                // channels from groups. A plain channel needs to be the only selected channel with
                // no groups or routes selected. A group needs to be the only selected group, or
                // the only selected gating group, with no channels selected.
                if (!(item is FlowLazyGroupVM))
                {

                    if (_selectedChannels.ContainsKey(tmpItem.Id) && _selectedChannels.Count == 1 && _selectedGroups.Count == 0 && _selectedRoutes.Count == 0)
                    {
                        return true;
                    }
                }
                else
                {
                    if (_selectedGroups.Count == 1 && _selectedGroups.ContainsKey(tmpItem.Id) && _selectedChannels.Count == 0 && _selectedGatingGroups.Count == 0)
                    {
                        return true;
                    }
                    else if (_selectedGatingGroups.Count == 1 && _selectedGatingGroups.ContainsKey(tmpItem.Id) && _selectedChannels.Count == 0 && _selectedGroups.Count == 0)
                    {

                        return true;
                    }
                }
            }


            return false;
        }

        internal void HighlightItems(IEnumerable<IFlowHighlightable> items)
        {
            foreach (var item in items)
            {
                HighlightItem(item);
            }
        }

        /// <summary>
        /// The Contains check keeps an item from being added to _highlightedItems twice when it is
        /// highlighted again.
        /// </summary>
        internal void HighlightItem(IFlowHighlightable item)
        {
            if (!_highlightedItems.Contains(item))
            {
                item.IsHighlighted = true;
                _highlightedItems.Add(item);
            }
        }

        /// <summary>
        /// Runs whether or not the item was highlighted. Removing an absent item from the
        /// collection leaves it unchanged.
        /// </summary>
        internal void UnHighlightItem(IFlowHighlightable item)
        {
            item.IsHighlighted = false;
            _highlightedItems.Remove(item);
        }

        internal void HighlightFromChannel(FlowLazyChannelVM item)
        {
            _routeComposite.HighlightFromChannel(item);
        }

        /// <summary>
        /// Does nothing unless the item is a group. The group and the full or partial highlight
        /// flag are passed to _routeComposite.
        /// </summary>
        internal void HighlightFromGroup(FlowLazyChannelVM item, bool isHighlightFull)
        {
            if (item is FlowLazyGroupVM)
            {
                _routeComposite.HighlightFromGroup(item as FlowLazyGroupVM, isHighlightFull);
            }
        }
        #endregion
    }
}
