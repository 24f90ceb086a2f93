namespace MibeVel.Manager
{
    using MibeVel.ChannelViewModel;
    using MibeVel.Enumerations;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    public partial class CompositeRoute
    {
        /// <summary>
        /// Rebuilds composite routes after group members change. It collects the internal channel
        /// routes that touch each new member (Input uses right routes, Output uses left routes,
        /// InOut uses both) and feeds each one into the combo. A route reached from two members is
        /// collected and processed once for each of them.
        /// </summary>
        public void UpdateRouteCombo(List<FlowRouteGroupMemberVM> listnewMembers, FlowRouteCombo frouteCombo)
        {
            List<FlowRouteVM> froutes = new List<FlowRouteVM>();
            foreach (FlowRouteGroupMemberVM newMember in listnewMembers)
            {
                
                FlowLazyChannelVM channel = newMember.MemberChannel;
                if (channel.FlowType == FlowTypes.Input)
                {
                    foreach (FlowAbstractRouteVM item in channel.RightRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            froutes.Add(item as FlowRouteVM);
                        }
                    }
                    continue;
                }
                if (channel.FlowType == FlowTypes.Output)
                {
                    foreach (FlowAbstractRouteVM item in channel.LeftRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            froutes.Add(item as FlowRouteVM);
                        }
                    }
                    continue;
                }
                if (channel.FlowType == FlowTypes.InOut)
                {
                    foreach (FlowAbstractRouteVM item in channel.LeftRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            froutes.Add(item as FlowRouteVM);
                        }
                    }
                    foreach (FlowAbstractRouteVM item in channel.RightRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.InternalRouteChannel)
                        {
                            froutes.Add(item as FlowRouteVM);
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            if (froutes.Count > 0)
            {
                foreach (FlowRouteVM item in froutes)
                {
                    this.UpdateRouteCombo(item, frouteCombo);

                }
            }
            else
            {
                // Reached only when no member channel has an internal channel route. ElementAt(0)
                // throws on an empty member list, and every member is taken to share this first
                // member's parent group.
                FlowLazyGroupVM Group = listnewMembers.ElementAt(0).ParentGroup;
                // With no internal routes to rebuild, each group-level route on the group's
                // routing side is reset to the mix route group state with the value -21.000m
                // converted by ToString under the current culture.
                if (Group.FlowType == FlowTypes.InputGroup || Group.FlowType == FlowTypes.GatingGroup)
                {
                    foreach (FlowAbstractRouteVM item in Group.RightRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                    }
                    
                }
                else if (Group.FlowType == FlowTypes.OutputGroup)
                {
                    foreach (FlowAbstractRouteVM item in Group.LeftRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                    }
                }
                else if (Group.FlowType == FlowTypes.InOutGroup)
                {
                    foreach (FlowAbstractRouteVM item in Group.LeftRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                    }
                    foreach (FlowAbstractRouteVM item in Group.RightRouteCollection)
                    {
                        if (item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                        {
                            (item as FlowRouteGroupGroupExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                        else if (item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                        {
                            (item as FlowRouteGroupChannelExVM).SetRouteGroup(ViewableRouteType.MixRouteGroup, (-21.000m).ToString(),
                                ViewableRouteType.MixState);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Collects the groups that hold the route's input channel and output channel as members,
        /// then creates or updates the group-to-group, group-to-channel and channel-to-group routes
        /// for them. Membership is read only from each channel's left route collection.
        /// </summary>
        private void UpdateRouteCombo(FlowRouteVM fRoute, FlowRouteCombo fRouteCombo)
        {
            FlowLazyChannelVM inputChannel = fRoute.InputChannel;
            FlowLazyChannelVM outputChannel = fRoute.OutputChannel;
            
            List<FlowLazyGroupVM> inputLeftGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> outputLeftGroups = new List<FlowLazyGroupVM>();
            // An input channel of any other flow type gets no group list, so none of the
            // group-based composites are built for it.
            if (inputChannel.FlowType == FlowTypes.Input || inputChannel.FlowType == FlowTypes.InOut)
            {
                foreach(FlowAbstractRouteVM item in inputChannel.LeftRouteCollection)
                {
                    if(item is FlowRouteGroupMemberVM)
                    {
                        inputLeftGroups.Add((item as FlowRouteGroupMemberVM).ParentGroup);
                    }
                }
            }

            if (outputChannel.FlowType == FlowTypes.Output)
            {
                foreach (FlowAbstractRouteVM item in outputChannel.LeftRouteCollection)
                {
                    if (item is FlowRouteGroupMemberVM)
                    {
                        outputLeftGroups.Add((item as FlowRouteGroupMemberVM).ParentGroup);
                    }
                }
            }
            if (outputChannel.FlowType == FlowTypes.InOut)
            {
                foreach (FlowAbstractRouteVM item in outputChannel.LeftRouteCollection)
                {
                    if (item is FlowRouteGroupMemberVM)
                    {
                        outputLeftGroups.Add((item as FlowRouteGroupMemberVM).ParentGroup);
                    }
                }
            }
            // The route goes into the combo before the three create-or-update calls, and the combo
            // is registered in resources only after all of them have run.
            fRouteCombo.NewRoutes.Add(fRoute);
            CreateorUpdateRouteGroupGroup(inputLeftGroups, outputLeftGroups, fRoute, fRouteCombo);
            CreateorUpdateRouteGroupChannel(inputLeftGroups, outputChannel, fRoute, fRouteCombo);
            CreateorUpdateRouteChannelGroup(inputChannel, outputLeftGroups, fRoute, fRouteCombo);
            this.AddNewRouteComboToResources(fRouteCombo);
        }

        /// <summary>
        /// Unlinks every route of the member channel from all group-to-group routes of the parent
        /// group, in both directions. Each of those composites is then kept and refreshed, or
        /// deleted once it has no children left.
        /// </summary>
        private void UnRelatedRouteFromRouteGroupGroups(FlowLazyGroupVM parent, FlowLazyChannelVM member)
        {
            List<FlowRouteVM> routes = member.GetRoute();

            List<FlowRouteGroupGroupExVM> parentRGG = parent.GetRouteGroupGroup();
            foreach (FlowRouteVM route in routes)
            {
                foreach (FlowRouteGroupGroupExVM RGG in parentRGG)
                {
                    route.RouteGroupGroupParents.Remove(RGG);
                    RGG.ChildrenRoutes.Remove(route);
                }
            }
            this.DeleteorUpdateRouteGroupGroups(parentRGG);
        }

        /// <summary>
        /// Channel counterpart of the method above, working on the parent group's group-to-channel
        /// routes.
        /// </summary>
        private void UnRelatedRouteFromRouteGroupChannels(FlowLazyGroupVM parent, FlowLazyChannelVM member)
        {
            List<FlowRouteVM> routes = member.GetRoute();

            List<FlowRouteGroupChannelExVM> parentRGG = parent.GetRouteGroupChannel();
            foreach (FlowRouteVM route in routes)
            {
                foreach (FlowRouteGroupChannelExVM RGC in parentRGG)
                {
                    route.RouteGroupChannelParents.Remove(RGC);
                    RGC.ChildrenRoutes.Remove(route);
                }
            }
            this.DeleteorUpdateRouteGroupChannels(parentRGG);
        }

        private void DeleteorUpdateRouteGroupGroups(List<FlowRouteGroupGroupExVM> routeGGs)
        {
            foreach (FlowRouteGroupGroupExVM item in routeGGs)
            {
                this.DeleteorUpdateRouteGroupGroup(item);
            }
        }


        /// <summary>
        /// Iterates the route's parent list directly. If deleting a composite also removes it from
        /// route.RouteGroupGroupParents, this foreach throws for a modified collection.
        /// </summary>
        private void DeleteorUpdateRouteGroupGroups(FlowRouteVM route)
        {
            foreach (FlowRouteGroupGroupExVM item in route.RouteGroupGroupParents)
            {
                this.DeleteorUpdateRouteGroupGroup(item);
            }

        }

        /// <summary>
        /// Iterates route.RouteGroupChannelParents directly, so the same rule about the collection
        /// changing during the loop applies here.
        /// </summary>
        private void DeleteorUpdateRouteGroupChannels(FlowRouteVM route)
        {
            foreach (FlowRouteGroupChannelExVM item in route.RouteGroupChannelParents)
            {
                this.DeleteorUpdateRouteGroupChannel(item);
            }

        }
        private void DeleteorUpdateRouteGroupChannels(List<FlowRouteGroupChannelExVM> routeGCs)
        {
            foreach (FlowRouteGroupChannelExVM item in routeGCs)
            {
                this.DeleteorUpdateRouteGroupChannel(item);
            }
        }

        /// <summary>
        /// A composite with at least one child route is kept and refreshed. An empty one is
        /// removed, but its former child routes are not deleted.
        /// </summary>
        private void DeleteorUpdateRouteGroupGroup(FlowRouteGroupGroupExVM routeGG)
        {
            if (routeGG.ChildrenRoutes.Count > 0)
            {
                routeGG.UpdateRouteGroupAllProperties();
            }
            else
            {
                DeleteRouteGroupGroup(routeGG, false);
            }
        }

        private void DeleteorUpdateRouteGroupChannel(FlowRouteGroupChannelExVM routeGC)
        {
            if (routeGC.ChildrenRoutes.Count > 0)
            {
                routeGC.UpdateRouteGroupAllProperties();
            }
            else
            {
                DeleteRouteGroupChannel(routeGC, false);
            }
        }


        /// <summary>
        /// Gathers the group-to-group routes of all the selected groups and removes them while
        /// leaving their child routes in place.
        /// </summary>
        private void DeleteRouteGroupGroups(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            List<FlowRouteGroupGroupExVM> selectedGroupsTmp = new List<FlowRouteGroupGroupExVM>();
            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                selectedGroupsTmp.AddRange(group.GetRouteGroupGroup());
            }
            DeleteRouteGroupGroups(selectedGroupsTmp, false);
        }

        private void DeleteRouteGroupChannels(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            List<FlowRouteGroupChannelExVM> selectedGroupsTmp = new List<FlowRouteGroupChannelExVM>();
            foreach (FlowLazyGroupVM group in selectedGroups)
            {
                selectedGroupsTmp.AddRange(group.GetRouteGroupChannel());
            }
            DeleteRouteGroupChannels(selectedGroupsTmp, false);
        }

        /// <summary>
        /// Each item is deleted first, and the selection is cleared for the whole batch afterwards.
        /// Both steps enumerate the sequence, so a lazily evaluated argument is evaluated twice.
        /// </summary>
        internal void DeleteRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> selectedRouteGG, bool isDeleteChildrenRoutes)
        {
            foreach (FlowRouteGroupGroupExVM item in selectedRouteGG)
            {
                DeleteRouteGroupGroup(item, isDeleteChildrenRoutes);
            }
            _flowManager.UnSelectRouteGroupGroups(selectedRouteGG);
        }
        internal void DeleteRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> selectedRouteGC, bool isDeleteChildrenRoutes)
        {
            foreach (FlowRouteGroupChannelExVM item in selectedRouteGC)
            {
                DeleteRouteGroupChannel(item, isDeleteChildrenRoutes);
            }
            _flowManager.UnSelectRouteGroupChannels(selectedRouteGC);
        }
        /// <summary>
        /// The route leaves the resource source and the canvas before its links are torn down. With
        /// isDeleteChildrenRoutes the child routes are deleted as well; otherwise only the
        /// relationships are dropped and the route is unrouted.
        /// </summary>
        private void DeleteRouteGroupGroup(FlowRouteGroupGroupExVM route, bool isDeleteChildrenRoutes)
        {
            this.RemoveRouteFromSource(route);
            _flowManager.GetSourceCanvas(FlowTypes.ExternelRouteGroupGroup, Common.Utahsystem.RoutableType.Invalid).Remove(route);
            if (isDeleteChildrenRoutes)
            {
                route.DeleteAllRouteCollection();
            }
            else
            {
                route.DeleteAllRelationShip();
                route.UnRoute();
            }

            _flowManager.UnSelectRouteGroupGroups(new List<FlowRouteGroupGroupExVM>() { route });
        }
        private void DeleteRouteGroupChannel(FlowRouteGroupChannelExVM route, bool isDeleteChildrenRoutes)
        {
            this.RemoveRouteFromSource(route);
            _flowManager.GetSourceCanvas(FlowTypes.ExternalRouteGroupChannel, Common.Utahsystem.RoutableType.Invalid).Remove(route);

            if (isDeleteChildrenRoutes)
            {
                route.DeleteAllRouteCollection();
            }
            else
            {
                route.DeleteAllRelationShip();
                route.UnRoute();
            }

            _flowManager.UnSelectRouteGroupChannels(new List<FlowRouteGroupChannelExVM>() { route });
        }

        /// <summary>
        /// Matches a child by its input and output ids rather than by reference, so a different
        /// instance with the same endpoints counts as already present.
        /// </summary>
        private bool CheckInChildrenRouteofRouteGC(FlowRouteVM froute, FlowRouteGroupChannelExVM rgc)
        {
            foreach (FlowRouteVM item in rgc.ChildrenRoutes)
            {
                if (item.InputId == froute.InputId && item.OutputId == froute.OutputId)
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckInChildrenRouteofRouteGG(FlowRouteVM froute, FlowRouteGroupGroupExVM rgg)
        {
            foreach (FlowRouteVM item in rgg.ChildrenRoutes)
            {
                if (item.InputId == froute.InputId && item.OutputId == froute.OutputId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Two-level lookup keyed by input id and then output id. It returns null when either key
        /// is missing.
        /// </summary>
        private FlowRouteVM GetFlowRouteChannel(uint inputId, uint outputId)
        {
            FlowRouteVM route = null;
            if (this._routeChannels.ContainsKey(inputId))
            {
                _routeChannels[inputId].TryGetValue(outputId, out route);
            }
            return route;
        }

        /// <summary>
        /// Returns the first group-to-group route on the input group's right side that targets the
        /// output group, or null if there is none.
        /// </summary>
        private FlowRouteGroupGroupExVM GetFlowRouteGroupGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup)
        {
            foreach (FlowAbstractRouteVM item in inputGroup.RightRouteCollection)
            {
                if (item.OutputId == outputGroup.Id && item.FlowType == FlowTypes.ExternelRouteGroupGroup)
                {
                    return item as FlowRouteGroupGroupExVM;
                }
            }
            return null;
        }


        private FlowRouteGroupChannelExVM GetFlowRouteGroupChannel(FlowLazyGroupVM inputGroup, FlowLazyChannelVM outputChannel)
        {
            foreach (FlowAbstractRouteVM item in inputGroup.RightRouteCollection)
            {
                if (item.OutputId == outputChannel.Id && item.FlowType == FlowTypes.ExternalRouteGroupChannel)
                {
                    return item as FlowRouteGroupChannelExVM;
                }
            }
            return null;
        }

        /// <summary>
        /// Type-checks only through the as cast, so any group-to-channel route whose output id
        /// equals the group id will match, whatever its flow type. Group and channel ids are
        /// compared as one id space.
        /// </summary>
        private FlowRouteGroupChannelExVM GetFlowRouteChannelGroup(FlowLazyChannelVM inputChannel, FlowLazyGroupVM outputGroup)
        {
            foreach (FlowAbstractRouteVM item in inputChannel.RightRouteCollection)
            {
                if ((item as FlowRouteGroupChannelExVM)?.OutputId == outputGroup.Id)
                {
                    return item as FlowRouteGroupChannelExVM;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first plain route from the input channel to the output channel; routes of
        /// other types are skipped by the null-conditional cast.
        /// </summary>
        private FlowRouteVM GetFlowRouteChannel(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel)
        {
            foreach (FlowAbstractRouteVM item in inputChannel.RightRouteCollection)
            {
                if ((item as FlowRouteVM)?.OutputId == outputChannel.Id)
                {
                    return item as FlowRouteVM;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the route to the canvas and marks it on the GUI only when its target channel and
        /// its group both pass the active filter. It is not added if any child route's member
        /// channel is already shown on its own, which avoids drawing the same route twice.
        /// </summary>
        internal void CheckAddingWithFilterExternalRouteGroupChannel( IList<IFlowItemVM> routeGroupChannelSourceCanvas, FlowRouteGroupChannelExVM r)
        {
            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.ChannelTargetId))
            {
                if (r.Group.FlowType == FlowTypes.GatingGroup)
                {
                    if (_flowManager.ActiveResourceChannel.ShowingGatingGroup.Contains(r.GroupId))
                    {
                        foreach (FlowRouteVM route in r.ChildrenRoutes)
                        {
                            if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                            {
                                return;
                            }
                        }
                        routeGroupChannelSourceCanvas.Add(r);
                        r.IsOnGUI = true;
                    } 
                }
                else
                {
                    if (_flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.GroupId))
                    {
                        if (r.Group.FlowType == FlowTypes.InputGroup)
                        {
                            foreach (FlowRouteVM route in r.ChildrenRoutes)
                            {
                                if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                                {
                                    return;
                                }
                            }
                            routeGroupChannelSourceCanvas.Add(r);
                            r.IsOnGUI = true;
                        }
                        else if (r.Group.FlowType == FlowTypes.OutputGroup)
                        {
                            foreach (FlowRouteVM route in r.ChildrenRoutes)
                            {
                                if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                                {
                                    return;
                                }
                            }
                            routeGroupChannelSourceCanvas.Add(r);
                            r.IsOnGUI = true;
                        }
                        else if (r.Group.FlowType == FlowTypes.InOutGroup)
                        {
                            // For an InOut group the channel-side test depends on direction:
                            // channel-to-group routes check child output ids, and other routes
                            // check child input ids.
                            if (r.IsChannelToGroup)
                            {
                                foreach (FlowRouteVM route in r.ChildrenRoutes)
                                {
                                    if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                                    {
                                        return;
                                    }
                                }
                                routeGroupChannelSourceCanvas.Add(r);
                                r.IsOnGUI = true;
                            }
                            else
                            {
                                foreach (FlowRouteVM route in r.ChildrenRoutes)
                                {
                                    if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.InputId))
                                    {
                                        return;
                                    }
                                }
                                routeGroupChannelSourceCanvas.Add(r);
                                r.IsOnGUI = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A gating input group is checked against the gating-group filter and everything else
        /// against the group filter; the output always uses the group filter. The route is hidden
        /// if any child touches a shown channel at either end.
        /// </summary>
        internal void CheckAddingWithFilterExternalRouteGroupGroup( IList<IFlowItemVM> routeGroupGroupSourceCanvas, FlowRouteGroupGroupExVM r)
        {
            if (r.InputGroup.FlowType == FlowTypes.GatingGroup)
            {
                if (_flowManager.ActiveResourceChannel.ShowingGatingGroup.Contains(r.InputId) && _flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.OutputId))
                {
                    foreach (FlowRouteVM route in r.ChildrenRoutes)
                    {
                        if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.InputId) || _flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                        {
                            return;
                        }
                    }
                    routeGroupGroupSourceCanvas.Add(r);
                    r.IsOnGUI = true;
                }
            }
            else
            {
                if (_flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.InputId) && _flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.OutputId))
                {
                    foreach (FlowRouteVM route in r.ChildrenRoutes)
                    {
                        if (_flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.InputId) || _flowManager.ActiveResourceChannel.ShowingChannel.Contains(route.OutputId))
                        {
                            return;
                        }
                    }
                    routeGroupGroupSourceCanvas.Add(r);
                    r.IsOnGUI = true;
                }
            }
        }
   
        /// <summary>
        /// get the connector's location for a route group
        /// </summary>
        public Point GetConnectorForRouteGroup(FlowLazyChannelVM channel)
        {
            // Fixed inset of 2 units from the top-left corner of the content bounds, whatever the
            // flow type. For example, bounds at (10,20) give (12,22).
            return new Point(channel.ContentBound.X + 2.0, channel.ContentBound.Y + 2.0);
        }


        /// <summary>
        /// Connectors sit halfway down the shape. On the right edge they are inset by half the
        /// circle width; for example X=100, width 80 and circle 10 give X=175, and on the left edge
        /// X=105. Group outputs on the right use the content width with no inset.
        /// </summary>
        public Point GetConnector(
            FlowLazyChannelVM channel,
            bool isConnectorLeft = false)
        {

            Template.ColumnObjectSizeInfo info = Template.Instance.GetObjectSizeInfo(channel.FlowType, channel.RoutableType);

            if (channel.FlowType == FlowTypes.Input ||
                channel.FlowType == FlowTypes.InputGroup ||
                channel.FlowType == FlowTypes.GatingGroup)
            {
                return new Point
                {
                    X = channel.X + info.BoundSize.Width - info.CircleConnectorWidth / 2,
                    Y = channel.Y + info.BoundSize.Height / 2,
                };

            }

            if (channel.FlowType == FlowTypes.InOut)
            {
                if (isConnectorLeft)
                {
                    return new Point
                    {
                        X = channel.X + info.CircleConnectorWidth / 2,
                        Y = channel.Y + info.BoundSize.Height / 2
                    };
                }
                return new Point
                {
                    X = channel.X + info.BoundSize.Width - info.CircleConnectorWidth / 2,
                    Y = channel.Y + info.BoundSize.Height / 2
                };
            }

            if (channel.FlowType == FlowTypes.Output)
            {
                return new Point
                {
                    X = channel.X + info.CircleConnectorWidth / 2,
                    Y = channel.Y + info.BoundSize.Height / 2
                };
            }
            if (channel.FlowType == FlowTypes.OutputGroup)
            {

                Point connector = new Point();
                if (isConnectorLeft)
                {
                    connector.X = channel.X + info.CircleConnectorWidth / 2;
                }
                else
                {
                    connector.X = channel.X + info.ContentSize.Width;
                }
                connector.Y = channel.Y + info.BoundSize.Height / 2;
                return connector;
            }
            if (channel.FlowType == FlowTypes.InOutGroup)
            {

                Point connector = new Point();
                if (isConnectorLeft)
                {
                    connector.X = channel.X + info.CircleConnectorWidth / 2;
                }
                else
                {
                    connector.X = channel.X + info.ContentSize.Width;
                }
                connector.Y = channel.Y + info.BoundSize.Height / 2;
                return connector;
            }
            // (-1,-1) is returned for any flow type not listed above; callers must check for it,
            // because it is still a valid point.
            return new Point(-1, -1);
        }
    }
}
