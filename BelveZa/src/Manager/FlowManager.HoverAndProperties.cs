/*
 * Handles mouse-leave, hover highlighting and dimming for channels, routes and their tags, and
 * enables or runs the properties, route-editing and group commands for the current selection.
 * Hover highlights go into _mouseHoverItems and are undone on leave, except for items that are
 * also in _highlightedItems. Dimming applies the parent's OpacityLevel to channels, routes and
 * tags that are not highlighted, and restores 1.0 when isChangeBack is set. Route property edits
 * run over the selected channel, group-channel and group-group routes, write crosspoints through
 * _activeConfig, then push one request and check the route layout.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using System.Windows;

using System.Windows.Media;

using BelveZa.ChannelView;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.PropertyUC.ViewModel;

using Model;
using static Common.Utahsystem;
using Slf;
using System.Collections.Concurrent;


namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Ends a hover: clears hover highlights, sets tag opacity depending on whether
        /// non-annotation highlights remain, and resets the hover timer together with the current
        /// hovered tag.
        /// </summary>
        public void IFlow_MouseLeave(IFlowItemVM iflowItem)
        {
            // Runs before the tag step so the line annotation and the hover-only highlights are
            // gone before the remaining highlighted set is inspected.
            this.RemoveLineAnnotation();

            UnHighlightAllMouseHoverItems();

            // Works on a copy so annotation items can be dropped from the count without touching
            // _highlightedItems itself.
            List<IFlowHighlightable> tmpHighlightedItems = new List<IFlowHighlightable>(_highlightedItems);

            #region if resize annotation , don't unhighlight the annotation
            // Iterates over a second copy because tmpHighlightedItems is changed inside the loop,
            // and removing from a list while enumerating it throws.
            foreach (IFlowHighlightable item in new List<IFlowHighlightable>(tmpHighlightedItems))
            {
                IFlowItemVM flowItem = item as IFlowItemVM;

                if (flowItem != null)
                {
                    if (flowItem.FlowType == FlowTypes.AnnotationCanvas || flowItem.FlowType == FlowTypes.AnnotationObject)
                    {
                        // Annotation canvas and annotation object items do not count as highlights
                        // here. Example: highlighted {annotation, route} leaves one item, so tags
                        // are dimmed to OpacityLevel rather than restored to 1.0.
                        tmpHighlightedItems.Remove(item);
                    }
                }
            }
            #endregion

            // With real highlights still present, other tags stay at the dimmed level. With none
            // left, tags go back to full opacity.
            if (tmpHighlightedItems.Count > 0)
            {
                BelveZa.Manager.Tag.TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(this._parent.OpacityLevel);//High light tag
            }
            else
            {
                BelveZa.Manager.Tag.TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(1.0);//High light tag
            }

            #region highlight timer
            // The running flag, counter and timer are reset together so the next hover starts
            // counting from zero.
            _isTimerRunning = false;
            _counter = 0;

            _highlightTimer.Stop();

            // Forgets the hovered tag. IFlow_MouseLeaveWithoutCurrentTag keeps it.
            _currentTagHover = null;
            #endregion

            
        }

        /// <summary>
        /// Same as IFlow_MouseLeave, except that annotation items are not filtered out of the
        /// highlight count and _currentTagHover is left as it is.
        /// </summary>
        public void IFlow_MouseLeaveWithoutCurrentTag(IFlowItemVM iflowItem)
        {
            this.RemoveLineAnnotation();

            UnHighlightAllMouseHoverItems();

            // Counts every highlighted item, annotations included, so a highlighted annotation
            // alone still keeps tags at the dimmed OpacityLevel.
            if (_highlightedItems.Count > 0)
            {
                BelveZa.Manager.Tag.TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(this._parent.OpacityLevel);//High light tag
            }
            else
            {
                BelveZa.Manager.Tag.TagManager.Instance.UnHighlightAlTagsWithoutTagsIsHighlightedByContextMenu(1.0);//High light tag
            }

            #region highlight timer
            _isTimerRunning = false;
            _counter = 0;

            _highlightTimer.Stop();
            #endregion

           
        }

        /// <summary>
        /// After the pointer leaves an item, re-evaluates dimming, but only when that item is not
        /// already dimmed (opacity at or above OPACITY_CONDITION). Each item kind follows the same
        /// rule: if no non-annotation item is highlighted, everything is restored; if the left item
        /// is not itself highlighted, the rest is dimmed again.
        /// </summary>
        public void MouseLeaveObjectChangeOpacity(IFlowItemVM iflowItem)
        {
            // Annotations never change dimming on leave.
            if (iflowItem is FlowLazyAnnotationVM)
            {
                return;
            }

            #region highlight channel
            // A channel already below OPACITY_CONDITION is treated as dimmed and left untouched.
            if (iflowItem is FlowLazyChannelVM  && ((FlowLazyChannelVM)iflowItem).OpacityLevel >= FlowManager.OPACITY_CONDITION)
            {
                // Nothing but annotations highlighted, so everything is restored to full opacity.
                if (this.CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
               
                else if (!((iflowItem as FlowLazyChannelVM)).IsHighlighted)
                {
                    // FlowLazyGroupVM passes the FlowLazyChannelVM test above. A group re-dims the
                    // others only while it is not selected, while a plain channel re-dims whenever
                    // it is not highlighted.
                    if (!(iflowItem is FlowLazyGroupVM))
                    {
                        ChangeOpacityObjectsNotHighlighted(false);
                    }
                    else if (!((iflowItem as FlowLazyChannelVM)).IsSelected)
                    {
                        ChangeOpacityObjectsNotHighlighted(false);
                    }
                }
            }
            #endregion

            #region highlight route
            // Routes are tested on their visual's opacity. A missing Visual makes the comparison
            // false, so the block is skipped.
            if (iflowItem is FlowRouteVM && ((FlowRouteVM)iflowItem).Visual?.Opacity >= FlowManager.OPACITY_CONDITION )
            {
                if (this.CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                else
                {
                    if (!((iflowItem as FlowRouteVM)).IsHighlighted)
                    {
                        ChangeOpacityObjectsNotHighlighted(false);
                    }
                }

            }
            #endregion

            #region highlight comp gp channel
            // Channel-group routes follow the same restore or dim rule as plain routes.
            if (iflowItem is FlowRouteGroupChannelExVM && ((FlowRouteGroupChannelExVM)iflowItem).Visual?.Opacity >= FlowManager.OPACITY_CONDITION )
            {
                if (this.CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                
                else if (!((iflowItem as FlowRouteGroupChannelExVM)).IsHighlighted)
                {
                    ChangeOpacityObjectsNotHighlighted(false);
                }
            }
            #endregion

            #region highlight comp gp group
            // Group-group routes follow the same rule, again keyed on the visual's opacity.
            if (iflowItem is FlowRouteGroupGroupExVM && ((FlowRouteGroupGroupExVM)iflowItem).Visual?.Opacity >= FlowManager.OPACITY_CONDITION )
            {
                if (this.CountHighlightedObjects() < 1)
                {
                    ChangeOpacityObjectsNotHighlighted(true);
                }
                else
                {
                    if (!((iflowItem as FlowRouteGroupGroupExVM)).IsHighlighted)
                    {
                        ChangeOpacityObjectsNotHighlighted(false);
                    }
                }
              
            }
            #endregion


        }

      
        #region count highlighted channel object
        /// <summary>
        /// Counts highlighted items other than FlowLazyAnnotationVM, so a highlighted annotation
        /// alone gives zero and lets the mouse-leave handlers restore full opacity.
        /// </summary>
        private int CountHighlightedObjects()
        {
            return _highlightedItems.Count(item => !(item is FlowLazyAnnotationVM));
        }
        #endregion

        #region HighlightMouseHoverFromAnnotation

        /// <summary>
        /// Forwards to the annotation resource, which does the highlighting for hover coming from
        /// an annotation.
        /// </summary>
        public void HighlightMouseHoverFromAnnotation(FlowLazyChannelVM item)
        {
            this._resourceAnnotation.HighlightMouseHoverFromAnnotation(item);
        }

        #endregion

        #region HighlightMouseHoverFromChannel
        /// <summary>
        /// Highlights the tags linked to a hovered channel and then its routes through the route
        /// composite. For a group, this covers the tags of every member.
        /// </summary>
        public void HighlightMouseHoverFromChannel(FlowLazyChannelVM item)
        {
            if (item is FlowLazyGroupVM)
            {
                FlowLazyGroupVM gp = item as FlowLazyGroupVM;

                #region highlight its all mumber tag other tag 
                // Member ids that _resourceChannel cannot resolve return null and are skipped, so
                // missing members do not stop the rest from being highlighted.
                foreach (uint memberId in gp.MemberIds)
                {
                    FlowLazyChannelVM member = this._resourceChannel.GetFlowLazyChannel(memberId);

                    if (member != null)
                    {
                        BelveZa.Manager.Tag.TagManager.Instance.HighlightedTagsOfCurrentChannel(member);
                    }
                }
                #endregion

                // Route highlighting for a group runs once for the whole group, after all member
                // tags are done.
                this._routeComposite.HighlightMouseHoverFromGroup(gp);
            }
            else
            {
                BelveZa.Manager.Tag.TagManager.Instance.HighlightedTagsOfCurrentChannel(item);
                this._routeComposite.HighlightMouseHoverFromChannel(item);
            }
        }
        #endregion

        #region ChangeOpacityObjectsNotHighlighted
        public void ChangeSelectedDimmingObjects(bool isDimming)
        {
        }

        /// <summary>
        /// Applies ChangeOpacityObjectsNotHighlighted only while something is highlighted, so with
        /// an empty highlight set nothing changes.
        /// </summary>
        public void ChangeOpacityObjectsNotHighlightedWithCondition(bool isChangeBack)
        {
            if (_highlightedItems.Count > 0)
            {
                ChangeOpacityObjectsNotHighlighted(isChangeBack);
            }
            
        }
        /// <summary>
        /// change routes's bold
        /// </summary>
        public void ChangeBodingHighlightedRoutes(bool isBolding)
        {
            // Reapplies the highlight setting to every highlighted route. The bold choice comes
            // from _parent.IsBoldingHighlightedRoutes, and only FlowRouteVM and
            // FlowRouteGroupMemberVM items are handled.
            foreach (IFlowHighlightable item in _highlightedItems)
            {
              

                if (item is FlowRouteVM)
                {
                    FlowRouteVM route = item as FlowRouteVM;
                    // The route's visual is cast to FlowLine. A visual of another type is passed
                    // on as null.
                    FlowLine flowline = route.Visual as FlowLine;

                    route.HighlightSetting(flowline, _parent.IsBoldingHighlightedRoutes);
                }

                else if (item is FlowRouteGroupMemberVM)
                {
                    FlowRouteGroupMemberVM route = item as FlowRouteGroupMemberVM;
                    FlowLine flowline = route.Visual as FlowLine;
                    
                    route.HighlightSetting(flowline, _parent.IsBoldingHighlightedRoutes);
                }
            }
        }

        /// <summary>
        /// Change highlighted object when mouse leaved.
        /// </summary>
        /// <param name="isChangeBack">Whether to restore highlighted status.</param>
        public void ChangeOpacityObjectsNotHighlighted(bool isChangeBack)
        {
            try
            {
                // Example: with OpacityLevel 0.2, isChangeBack false gives 0.2 for the items that
                // are not highlighted, and isChangeBack true gives 1.0.
                double tmpOpacity = isChangeBack ? 1.0 : this._parent.OpacityLevel;

                   

                #region change all the kind of channels' opacity
                // First pass covers channels and the routes attached to them. The second pass
                // below covers routes reached through the route composite.
                foreach (IFlowItemVM iFlowItem in this.GetAllChannels())
                {
                    FlowLazyChannelVM channel = iFlowItem as FlowLazyChannelVM;

                    if (!channel.IsHighlighted)
                    {
                        // When restoring while highlights still exist and the parent's level
                        // counts as dimmed (below OPACITY_CONDITION), the method returns at once.
                        if (_highlightedItems.Count > 0 & isChangeBack)
                        {
                            if (this._parent.OpacityLevel < OPACITY_CONDITION)//back dimming
                            {
                                return;
                            }
                        }
                        else if (isChangeBack && _highlightedItems.Count == 0)
                        {
                            // Restoring with nothing highlighted also brings this channel's tags
                            // back to full opacity.
                            BelveZa.Manager.Tag.TagManager.Instance.ChangeTagsOpacityOfCurrentChannel(channel, 1);
                        }
                        
                        #region if the channel is selected , enable the 'dim others' settings
                        // A selected channel and its routes are dimmed only when the parent's "dim
                        // selected object routes" setting is on. Otherwise a selected channel
                        // keeps its opacity.
                        if (channel.IsSelected) //channel's opacity behind flow line
                        {
                            #region change route opacity
                            if (this._parent.IsDimSelectedObjectRoutes)
                            {
                                ChangeOpacityChannelAndRelatedRoutes(channel, tmpOpacity);
                            }
                            #endregion
                        }
                        
                        else//change route opacity
                        {
                            ChangeOpacityChannelAndRelatedRoutes(channel, tmpOpacity);
                        }
                        #endregion
                    }
                    else
                    {
                        // Highlighted channels are always kept fully opaque, while their tags take
                        // tmpOpacity.
                        channel.OpacityLevel = 1;
                        BelveZa.Manager.Tag.TagManager.Instance.ChangeTagsOpacityOfCurrentChannel(channel, tmpOpacity);
                    }
                }
                #endregion

                #region change route opacity but in not visible channel
                // Reaches routes through the route composite's channel resource, so routes whose
                // channels were not visited above are updated too.
                foreach (IFlowItemVM iFlowItem in _routeComposite.GetAllRouteChannelResource())
                {
                    FlowAbstractRouteVM route = iFlowItem as FlowAbstractRouteVM;
                    if (route != null && !route.IsHighlighted)
                    { 
                        // A selected route is changed only when selected-object routes may be
                        // dimmed, the same rule used for channels.
                        if (!route.IsSelected || _parent.IsDimSelectedObjectRoutes)
                        {
                            if (!isChangeBack)
                            {
                                route.UpdateRouteOpacity(tmpOpacity);
                            }
                            else//restore opacity
                            {
                                // On restore, a muted route that is not selected goes to 0.3
                                // instead of full opacity, so muted routes stay faint after the
                                // dimming ends.
                                route.UpdateRouteOpacity(route.GetIsMute() && !route.IsSelected ? 0.3 : tmpOpacity);
                            }
                        }
                        
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so changes made before the failure stay
                // in place.
                logger.Error(ex);
            }

        }

        /// <summary>
        /// Changes the reference-route opacity through the input vertical connector adapter, only
        /// for a non-null channel whose input reference object shows its tag. A null reference
        /// object counts as not shown.
        /// </summary>
        internal void ChangeOpacityObjectReferenceTag(FlowLazyChannelVM channel, double opacityLevel)
        {
            if (channel != null && channel.InputReferenceObject?.IsShowedTag == true)
            {
                BelveZa.Manager.Tag.TagManager.Instance.GetAdapter(ConnectorType.InputVerticalConnector).ChangeRefRouteOpacity(channel, opacityLevel);
            }

        }

        /// <summary>
        /// Change channel and related routes opacity.
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="opacityLevel"></param>
        void ChangeOpacityChannelAndRelatedRoutes(FlowLazyChannelVM channel, double opacityLevel)
        {
            // The channel keeps its own opacity while one of its tags is highlighted. Its routes
            // below are still updated.
            if (!BelveZa.Manager.Tag.TagManager.Instance.HasHighlightedTagInCurrentChannel(channel))
            {
                channel.OpacityLevel = opacityLevel;
            }

            // Muted FlowRouteVM routes are skipped, so they keep their opacity. Other route kinds
            // on the left side are always updated.
            foreach (FlowAbstractRouteVM route in channel.LeftRouteCollection)
            {
                if (route is FlowRouteVM)
                {
                    if (!(route as FlowRouteVM).IsMute)
                    {
                        route?.UpdateRouteOpacity(opacityLevel);
                    }
                }
                else
                {
                    route?.UpdateRouteOpacity(opacityLevel);
                }
            }

            // Same rule for the routes on the right side of the channel.
            foreach (FlowAbstractRouteVM route in channel.RightRouteCollection)
            {
                if (route is FlowRouteVM)
                {
                    if (!(route as FlowRouteVM).IsMute)
                    {
                        route?.UpdateRouteOpacity(opacityLevel);
                    }
                }
                else
                {
                    route?.UpdateRouteOpacity(opacityLevel);
                }
            }
        }


        /// <summary>
        /// highght route from own tag
        /// </summary>
        /// <param name="fRoute"></param>
        public void HighlightMouseHoverFromRoute(FlowAbstractRouteVM fRoute)
        {
            // Forwards to the route composite, which does the highlighting for a route hovered
            // from its own tag.
            this._routeComposite.HighlightMouseHoverFromRoute(fRoute);
        }

        #region highlight
        #region unHighlight 
        /// <summary>
        /// Undoes hover highlights. An item that is also in _highlightedItems stays highlighted,
        /// because its highlight belongs to the persistent set.
        /// </summary>
        public void UnHighlightAllMouseHoverItems()
        {
            foreach (IFlowHighlightable item in _mouseHoverItems)
            {
                if (!_highlightedItems.Contains(item))
                {
                    item.IsHighlighted = false;
                }
            }

            // The hover list is always emptied, so every HighlightMouseHoverItem call is undone by
            // the next call to this method.
            _mouseHoverItems.Clear();
        }
        #endregion
        /// <summary>
        /// Highlights an item and records it so UnHighlightAllMouseHoverItems can reverse it. The
        /// same item can be added more than once.
        /// </summary>
        internal void HighlightMouseHoverItem(IFlowHighlightable item)
        {
            item.IsHighlighted = true;
            _mouseHoverItems.Add(item);
        }
        #endregion

        #endregion

        #region properties
        /// <summary>
        /// Checks, in order, for a selected gating group, editable routes, a selected channel whose
        /// type supports properties, and a selected group that supports properties and has at least
        /// one member. The first match returns true.
        /// </summary>
        internal bool CanShowPropertiesCommand()
        {
            if (_selectedGatingGroups.Count > 0) return true;

            if (CanShowRouteProperties()) return true;

            foreach (var item in _selectedChannels.Values)
            {
                if (FlowFactory.Instance.IsPropertiesSupport(item.RoutableType)) return true;
            }
            foreach (var item in _selectedGroups.Values)
            {
                if (FlowFactory.Instance.IsPropertiesSupport(item.RoutableType) && item.HasMember()) return true;
            }

            return false;
        }

        /// <summary>
        /// Resets both the view action state and the user action state, then expands the properties
        /// panel and ends annotation editing.
        /// </summary>
        internal void ShowProperties()
        {
            Request.FlowRequestStateHandling.Instance.ResetFvAction(true);
            Request.FlowRequestStateHandling.Instance.ResetUserAction(true);

            _parent.IsExpanded = true;
            _parent.IsModifyingAnnotation = false;
        }
        /// <summary>
        /// Refreshes properties only while the panel is expanded, so a collapsed panel is not
        /// reopened.
        /// </summary>
        internal void UpdateProperties()
        {
            if(_parent.IsExpanded)
                _parent.ShowProperties();
        }

        #region route
        public void UpdateRouteProperties(
            string newAttenuation, Common.Utahsystem.CrosspointType newCpt, bool? isMute)
        {
            // IsSender is raised before the writes so the route composite is marked as the origin
            // of this change.
            _routeComposite.IsSender = true;

            // Applies the same requested attenuation, crosspoint type and mute value to every
            // selected route of all three kinds.
            ModifyRouteProperties(SelectedRoutes, SelectedRouteGroupChannels, SelectedRouteGroupGroups, newAttenuation, newCpt, isMute);
        }

        internal void ModifyRouteProperties(IEnumerable<FlowRouteVM> srcRouteCC, IEnumerable<FlowRouteGroupChannelExVM> srcRouteGC, IEnumerable<FlowRouteGroupGroupExVM> srcRouteGG,
            string newAttenutation, CrosspointType newCpt, bool? isMute)
        {
            // The flag is false while all three kinds of route are written and is set back to true
            // before the single push, so anything that reads it during the batch sees false.
            _isNeedToUpdatePropsView = false;

            ModifyRouteChannelChannels(srcRouteCC, newAttenutation, newCpt, isMute);

            ModifyRouteGroupChannels(srcRouteGC, newAttenutation, newCpt, isMute);

            ModifyRouteGroupGroups(srcRouteGG, newAttenutation, newCpt, isMute);

            _isNeedToUpdatePropsView = true;

            // Only one request is pushed, after all crosspoint updates, followed by the route
            // layout check for an ongoing routing change.
            this.PushRequestToFV();

            CheckRouteLayoutInNormalMode(Enumerations.RoutingRequest.OnRouting);
        }

        private void ModifyRouteChannelChannels(IEnumerable<FlowRouteVM> srcRouteCC, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (var route in srcRouteCC)
            {
                ModifyRouteChannelChannel(route, newAttenuation, newCpt, isMute);
            }
        }

        private void ModifyRouteChannelChannel(FlowRouteVM route, string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // One input and one output channel, both with group id 0. Each of the three values is
            // worked out by the route composite from the route's current value and the requested
            // one.
            _activeConfig.UpdateMultipleCrosspoints(new List<uint> { route.InputId }, (RmrProtocol_V10.ERoutableType)route.InputRoutableType, 0,
                                                                            new List<uint> { route.OutputId }, (RmrProtocol_V10.ERoutableType)route.OutputRoutableType, 0,
                                                                            _routeComposite.GetToChangedAttenuation(route.Attenuation, newAttenuation),
                                                                            _routeComposite.GetToChangeMuteState(route.IsMute, isMute),
                                                                            _routeComposite.GetToChangeCrosspointType(route.CrosspointType, newCpt));
        }

        /// <summary>
        /// Writes the per-child crosspoints collected by CalRepresentValue, one
        /// UpdateMultipleCrosspoints call per entry.
        /// </summary>
        private void ModifyRouteChannelChannels(List<CrosspointInfo> crosspointInfoes)
        {
            foreach (var item in crosspointInfoes)
            {
                ModifyRouteChannelChannel(item.InputIds, item.InputRoutableType, item.InputGroupId,
                    item.OutputIds, item.OutputRoutableType, item.OutputGroupId, item.Attenuation, item.IsMute, item.CrosspointType);
            }
        }

        /// <summary>
        /// Writes one crosspoint entry exactly as given. The routable types are cast to the
        /// protocol enum.
        /// </summary>
        private void ModifyRouteChannelChannel(List<uint> inputIds, RoutableType inputRoutableType, uint inputGroupId,
            List<uint> outputIds, RoutableType outputRoutableType, uint outputGroupId, string atten, bool isMute, CrosspointType cpt)
        {
            _activeConfig.UpdateMultipleCrosspoints(inputIds, (RmrProtocol_V10.ERoutableType)inputRoutableType, inputGroupId,
                                                    outputIds, (RmrProtocol_V10.ERoutableType)outputRoutableType, outputGroupId, atten, isMute, cpt);
        }

        private void ModifyRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> srcRouteGC,
            string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (var route in srcRouteGC)
            {
                // IsChannelToGroup chooses the direction, which decides whether the group members
                // go on the output side or the input side.
                if (!route.IsChannelToGroup)
                    ModifyRouteGroupToChannel(route, newAttenuation, newCpt, isMute);
                else
                    ModifyRouteChannelToGroup(route, newAttenuation, newCpt, isMute);
            }
        }

        private void ModifyRouteChannelToGroup(FlowRouteGroupChannelExVM route,
            string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // Starting values are passed by ref to CalRepresentValue, which sets them from the
            // child routes and the requested values, and fills crosspointInfoes.
            string atten = "";
            CrosspointType cpt = 0;
            bool mute = true;
            List<CrosspointInfo> crosspointInfoes = new List<CrosspointInfo>();
            _routeComposite.CalRepresentValue(crosspointInfoes, ref atten, ref cpt, ref mute,
                                                route.ChildrenRoutes, newAttenuation, newCpt, isMute);

            // mute is a bool here, so this call resolves to the overload that writes the
            // group-level crosspoint directly, not back into this method.
            ModifyRouteChannelToGroup(route, atten, cpt, mute);

            // Child crosspoints are written after the group-level crosspoint, so the per-child
            // values from crosspointInfoes are applied last.
            ModifyRouteChannelChannels(crosspointInfoes);
        }

        private void ModifyRouteGroupToChannel(FlowRouteGroupChannelExVM routeGC,
            string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            string atten = "";
            CrosspointType cpt = 0;
            bool mute = true;
            List<CrosspointInfo> crosspointInfoes = new List<CrosspointInfo>();
            _routeComposite.CalRepresentValue(crosspointInfoes, ref atten, ref cpt, ref mute,
                                                routeGC.ChildrenRoutes, newAttenuation, newCpt, isMute);

            // Writes the group-to-channel crosspoint with the computed values, then the per-child
            // entries.
            ModifyRouteGroupToChannel(routeGC, atten, cpt, mute);

            ModifyRouteChannelChannels(crosspointInfoes);
        }

        /// <summary>
        /// Input is the single target channel with group id 0. Output is all members of the group,
        /// tagged with the route's group id.
        /// </summary>
        private void ModifyRouteChannelToGroup(FlowRouteGroupChannelExVM route,
            string newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(new List<uint> { route.ChannelTarget.Id }, (RmrProtocol_V10.ERoutableType)route.ChannelTarget.RoutableType, 0,
                                                                            route.Group.MemberIds, (RmrProtocol_V10.ERoutableType)route.Group.RoutableType, route.GroupId,
                                                                            newAttenuation, isMute, newCpt);
        }

        /// <summary>
        /// Input is all members of the group with its id. Output is the single target channel with
        /// group id 0.
        /// </summary>
        private void ModifyRouteGroupToChannel(FlowRouteGroupChannelExVM routeGC,
            string newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(routeGC.Group.MemberIds, (RmrProtocol_V10.ERoutableType)routeGC.Group.RoutableType, routeGC.Group.Id,
                                                                            new List<uint> { routeGC.ChannelTargetId }, (RmrProtocol_V10.ERoutableType)routeGC.ChannelTarget.RoutableType, 0,
                                                                            newAttenuation, isMute, newCpt);
        }

        private void ModifyRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> srcrouteGG,
            string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (var route in srcrouteGG)
            {
                ModifyRouteGroupToGroup(route, newAttenuation, newCpt, isMute);
            }
        }

        /// <summary>
        /// Group-to-group counterpart: computes values from the child routes, writes the
        /// group-level crosspoint, then the child entries.
        /// </summary>
        private void ModifyRouteGroupToGroup(FlowRouteGroupGroupExVM routeGG,
            string newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            string atten = "";
            CrosspointType cpt = 0;
            bool mute = true;
            List<CrosspointInfo> crosspointInfoes = new List<CrosspointInfo>();
            _routeComposite.CalRepresentValue(crosspointInfoes, ref atten, ref cpt, ref mute,
                                                routeGG.ChildrenRoutes, newAttenuation, newCpt, isMute);

            ModifyRouteGroupToGroup(routeGG, atten, cpt, mute);

            ModifyRouteChannelChannels(crosspointInfoes);
        }

        /// <summary>
        /// Both sides are member lists, each tagged with its own group's id.
        /// </summary>
        private void ModifyRouteGroupToGroup(FlowRouteGroupGroupExVM routeGG,
            string newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(routeGG.InputGroup.MemberIds, (RmrProtocol_V10.ERoutableType)routeGG.InputGroup.RoutableType, routeGG.InputGroup.Id,
                                                                            routeGG.OutputGroup.MemberIds, (RmrProtocol_V10.ERoutableType)routeGG.OutputGroup.RoutableType, routeGG.OutputGroup.Id,
                                                                            newAttenuation, isMute, newCpt);
        }

        /// <summary>
        /// Route properties need at least one selected route. Any selected group route that is of
        /// MixRouteGroup type, or that involves a gating group, disables them.
        /// </summary>
        internal bool CanShowRouteProperties()
        {
            if (_selectedRoutes.Count == 0 && _selectedRouteGroupGroups.Count == 0 && _selectedRouteGroupChannels.Count == 0)
                return false;

            foreach (var route in _selectedRouteGroupGroups)
            {
                if (route.ViewableType == ViewableRouteType.MixRouteGroup) return false;

                if (route.InputGroup.FlowType == FlowTypes.GatingGroup) return false;
            }
            foreach (var route in _selectedRouteGroupChannels)
            {
                if (route.ViewableType == ViewableRouteType.MixRouteGroup) return false;

                if (route.Group.FlowType == FlowTypes.GatingGroup) return false;
            }

            return true;
        }
        #endregion
        #endregion

        #region Group in FlowManager

        #region Create group
        /// <summary>
        /// Allowed only in normal edit mode, when groups are shown in the filter or the room has no
        /// component groups. At least one channel and no groups of either kind must be selected,
        /// and all selected channels must support grouping and share one RoutableType.
        /// </summary>
        internal bool CanAddGroupCommand()
        {
            if (IsUnnormalEditMode()) return false;

            if (FilterViewHandling._activeFilterHandling.ShowGroups || _physRoom.ComponentGroups.Count <= 0)
            {
                if (_selectedChannels.Count > 0 && _selectedGroups.Count == 0 && _selectedGatingGroups.Count == 0)
                {
                    // The first selected channel's type is the reference. Example: two input
                    // channels give true, while one input and one output give false.
                    var tmpType = _selectedChannels.First().Value.RoutableType;
                    foreach (var item in _selectedChannels.Values)
                    {
                        if (!FlowFactory.Instance.IsGroupSupport(item.RoutableType))
                        {
                            return false;
                        }
                        if (tmpType != item.RoutableType)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

            return false;
        }
        #endregion
        #region Delete group
        /// <summary>
        /// Enabled in normal edit mode whenever at least one group is selected.
        /// </summary>
        internal bool CanDeleteGroupCommand()
        {
            if (IsUnnormalEditMode()) return false;

            if (_selectedGroups.Count <= 0) return false;

            return true;
        }
        #endregion
        #region Delete member
        /// <summary>
        /// True when any selected channel is a member, any route-group member is selected, or any
        /// selected group or gating group has a member. Abnormal edit modes disable it first.
        /// </summary>
        internal bool CanDeleteMemberCommand()
        {
            if(IsUnnormalEditMode()) return false;

            if (_selectedChannels.Count > 0)
            {
                foreach (var item in _selectedChannels.Values)
                {
                    if (item.IsMember()) return true;
                }
            }

            if (_selectedRouteGroupMembers.Count > 0)
                return true;

            foreach (var item in _selectedGroups.Values)
            {
                if (item.HasMember()) return true;
            }
            foreach (var item in _selectedGatingGroups.Values)
            {
                if (item.HasMember()) return true;
            }

            return false;
        }
        #endregion
        #region Select all members
        /// <summary>
        /// Only for a FlowLazyGroupVM argument. True when a selected group or gating group has at
        /// least one member that is currently showing, so hidden members alone do not enable it.
        /// </summary>
        internal bool CanSelectAllMembersCommand(object e)
        {
            if (e is FlowLazyGroupVM)
            {
                foreach (var item in _selectedGroups.Values)
                {
                    if (item.HasMember())
                    {
                        foreach (var memberId in item.MemberIds)
                        {
                            if (_resourceChannel.ShowingChannel.Contains(memberId)) return true;
                        }
                    }
                }
                foreach (var item in _selectedGatingGroups.Values)
                {
                    if (item.HasMember())
                    {
                        foreach (var memberId in item.MemberIds)
                        {
                            if (_resourceChannel.ShowingChannel.Contains(memberId)) return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Resets both the user action state and the view action state, then selects the members of
        /// each selected group and gating group.
        /// </summary>
        internal void ExecuteSelectAllMembersCommand()
        {
            Request.FlowRequestStateHandling.Instance.ResetUserAction(true);
            Request.FlowRequestStateHandling.Instance.ResetFvAction(true);

            foreach (var item in _selectedGroups.Values)
            {
                SelectMemberOfGroup(item);
            }
            foreach (var item in _selectedGatingGroups.Values)
            {
                SelectMemberOfGroup(item);
            }
        }
        /// <summary>
        /// Enables group filtering when any input, output or in-out group exists, and sets the
        /// group state to whether any group is currently showing. With no groups at all, both are
        /// turned off.
        /// </summary>
        private void CheckAvailableGroups()
        {
            if (_resourceChannel.InputGroups.Count > 0 ||
                _resourceChannel.OutputGroups.Count > 0 ||
                _resourceChannel.InOutGroups.Count > 0)
            {
                Parent.CanFilterGroups = true;

                if (_resourceChannel.ShowingGroup.Count() > 0)
                {
                    Parent.SetGroupStateOnly(true);
                }
                else
                {
                    Parent.SetGroupStateOnly(false);
                }
            }
            else
            {
                Parent.CanFilterGroups = false; 
                Parent.SetGroupStateOnly(false);
            }
        }
        #endregion
        #endregion
    }
}
