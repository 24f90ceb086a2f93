/*
 * Keeps route view models in nested dictionaries (outer key is an input, group or source id, inner
 * key is an output, member or target id), creates the routes that tie channels into groups, adds
 * the visible ones to canvas lists, and deletes groups along with their routes. Creating routes
 * from a drag first folds group members into flat source and target lists. NeedToExchange may then
 * swap direction. Attenuation and crosspoint type come either from the default path or from a
 * dialog, and are stored in the shared _newAttenuation, _newCrosspointType, _newEnabled and
 * _isDefault fields before BuildRequests runs. Every AddRouteToSource overload replaces an
 * existing entry with the same key pair, and each RemoveRouteFromSource overload drops entries
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelveZa.ChannelViewModel;
using System.Windows;
using BelveZa.Enumerations;
using BelveZa.Dialog.ViewModel;
namespace BelveZa.Manager {
    public partial class CompositeRoute {

        /// <summary>
        /// show route dialog.
        /// return false if user cancel the typing.
        /// return true if user hit ok.
        /// </summary>
        bool ShowRouteDlg(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> desChannels) {
            // Stays false when CreateOK is false; in that case the attenuation, crosspoint type
            // and enabled fields keep their earlier values.
            bool hitOK = false;
            // CreateOK and the chosen values are read straight after construction, so the view
            // model must have its result ready by the time the constructor returns.
            RouteDlgVM rdvm = new RouteDlgVM(sources, desChannels);
            if (rdvm.CreateOK) {

                // Attenuation is kept as its string form, not as the numeric value.
                this._newAttenuation = rdvm.NewAttenuation.ToString();
                // EnumProperty is cast to the crosspoint enum, so it must hold a value of that
                // type or the cast throws.
                this._newCrosspointType = (Common.Utahsystem.CrosspointType)rdvm.EnumProperty;
                this._newEnabled = true;
                hitOK = true;
            }
            // Disposed on both the OK and the cancel path.
            rdvm.Dispose();
            // Cleared even when the user cancels, so a later read of _isDefault reflects this
            // dialog call rather than an earlier default run.
            _isDefault = false;
            return hitOK;
        }

        /// <summary>
        /// Default path: builds the same dialog view model with the extra true argument and takes
        /// its values without checking CreateOK. _newEnabled is not touched here, so it keeps
        /// whatever the last dialog run left.
        /// </summary>
        void GetAvailableCrosspointType(IEnumerable<FlowLazyChannelVM> sources, IEnumerable<FlowLazyChannelVM> destinations) {
            RouteDlgVM rdvm = new RouteDlgVM(sources, destinations, true);
            _newAttenuation = rdvm.NewAttenuation.ToString();
            _newCrosspointType = (Common.Utahsystem.CrosspointType)rdvm.EnumProperty;
            _isDefault = true;
        }


        /// <summary>
        /// Resolves each member id through the active resource channel using the group's FlowType
        /// and skips ids that resolve to null. AddMemberToGroup returns null for channels that
        /// already have a route, so only new routes are listed. Example: ids {1,2,3}, where 2
        /// resolves to null and 3 is already in RouteMembers, gives a list holding only the route
        /// for 1.
        /// </summary>
        List<FlowRouteGroupMemberVM> InitRouteMembersForGroup(FlowLazyGroupVM group) {

            List<FlowRouteGroupMemberVM> added = new List<FlowRouteGroupMemberVM>();
            foreach (uint memberId in group.MemberIds) {
                FlowLazyChannelVM member = this._flowManager.ActiveResourceChannel.GetMemberForGroup(memberId, group.FlowType);
                if (member != null) {
                    FlowRouteGroupMemberVM routeMember = this.AddMemberToGroup(member, group);
                    if (routeMember != null) {
                        added.Add(routeMember);
                    }
                }
            }
            return added;
        }

        /// <summary>
        /// Adds the route only when both its input and its output channel are in ShowingChannel.
        /// IsOnGUI is set at the same time, which is what lets GetBoundary count the route.
        /// </summary>
        internal void CheckAddingWithFilterInternalRouteChannel(IList<IFlowItemVM> routeChannelSourceCanvas, FlowRouteVM r) {
            if (this._flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.InputId)
                && this._flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.OutputId)) {
                routeChannelSourceCanvas.Add(r);
                r.IsOnGUI = true;
            }
        }

        /// <summary>
        /// The member channel must be showing, and the group must be showing too. Gating groups are
        /// looked up in ShowingGatingGroup and all other group types in ShowingGroup.
        /// </summary>
        internal void CheckAddingWithFilterInternalRouteGroupMember(IList<IFlowItemVM> routeGroupMemberSourceCanvas, FlowRouteGroupMemberVM r) {
            if (this._flowManager.ActiveResourceChannel.ShowingChannel.Contains(r.MemberId)) {
                if (r.ParentGroup.FlowType == FlowTypes.GatingGroup) {
                    if (this._flowManager.ActiveResourceChannel.ShowingGatingGroup.Contains(r.GroupId)) {
                        routeGroupMemberSourceCanvas.Add(r);
                        r.IsOnGUI = true;
                    }
                } else if (this._flowManager.ActiveResourceChannel.ShowingGroup.Contains(r.GroupId)) {
                    routeGroupMemberSourceCanvas.Add(r);
                    r.IsOnGUI = true;
                }
            }
        }

        /// <summary>
        /// Applies the single-route visibility check to each route in turn; routes that fail it are
        /// skipped and nothing is removed.
        /// </summary>
        internal void CheckAddingWithFilterInternalRouteGroupMembers(IList<IFlowItemVM> routeGroupMemberSourceCanvas, IEnumerable<FlowRouteGroupMemberVM> routes) {
            foreach (FlowRouteGroupMemberVM r in routes) {
                this.CheckAddingWithFilterInternalRouteGroupMember(routeGroupMemberSourceCanvas, r);
            }
        }

        /// <summary>
        /// Concatenates the new member routes of every group, in group order.
        /// </summary>
        internal List<FlowRouteGroupMemberVM> InitRoutesForGroups(IEnumerable<FlowLazyGroupVM> groups) {
            List<FlowRouteGroupMemberVM> added = new List<FlowRouteGroupMemberVM>();
            // InitializeGroups route
            foreach (FlowLazyGroupVM g in groups) {
                added.AddRange(this.InitRouteMembersForGroup(g));
            }
            return added;
        }





        /// <summary>
        /// Returns null when the group already holds a route for this channel id, so calling it
        /// again is harmless. The first connector comes from the group and the second from the
        /// channel. Gating groups get the gating member flow type; input, output and every other
        /// group type get the plain member flow type.
        /// </summary>
        FlowRouteGroupMemberVM AddMemberToGroup(FlowLazyChannelVM channel,  FlowLazyGroupVM group) {
            FlowRouteGroupMemberVM routeMember = null;
            if (!group.RouteMembers.TryGetValue(channel.Id, out routeMember)) {
                List< Point> connectors = new List<Point>();
                Point c1 = this.GetConnector(group, false);
                Point c2 = this.GetConnectorForRouteGroup(channel);
                if (group.FlowType == FlowTypes.GatingGroup) {
                    connectors.Add(c1);
                    connectors.Add(c2);
                    routeMember = new FlowRouteGroupMemberVM(_flowManager, connectors, group, channel, FlowTypes.InternalRouteGatingGroupMember);
                } else if (group.FlowType == FlowTypes.InputGroup) {
                    connectors.Add(c1);
                    connectors.Add(c2);
                    routeMember = new FlowRouteGroupMemberVM(_flowManager, connectors, group, channel, FlowTypes.InternalRouteGroupMember);
                } else if (group.FlowType == FlowTypes.OutputGroup) {
                    connectors.Add(c1);
                    connectors.Add(c2);
                    routeMember = new FlowRouteGroupMemberVM(_flowManager, connectors, group, channel, FlowTypes.InternalRouteGroupMember);
                } else  {
                    // because the childList of an inout group contains both inputs and outputs
                    connectors.Add(c1);
                    connectors.Add(c2);
                    routeMember = new FlowRouteGroupMemberVM(_flowManager, connectors, group, channel, FlowTypes.InternalRouteGroupMember);
                }
                // Registering on the group first means that a later call with the same channel
                // finds it in RouteMembers and returns null.
                group.AddFlowRouteMember(routeMember);
                this.AddRouteToSource(routeMember);
                return routeMember;
            }
            return null;
        }



        /// <summary>
        /// Each overload walks its routes in order and hands every one to the matching single-route
        /// AddRouteToSource.
        /// </summary>
        internal void AddRoutesToSource(IEnumerable<FlowRouteVM> routes) {
            foreach (FlowRouteVM r in routes) {
                this.AddRouteToSource(r);
            }
        }


        internal void AddRoutesToSource(IEnumerable<FlowRouteGroupChannelExVM> routes) {
            foreach (FlowRouteGroupChannelExVM r in routes) {
                this.AddRouteToSource(r);
            }
        }



        internal void AddRoutesToSource(IEnumerable<FlowRouteGroupGroupExVM> routes) {
            foreach (FlowRouteGroupGroupExVM r in routes) {
                this.AddRouteToSource(r);
            }
        }


        internal void AddRoutesToSource(IEnumerable<FlowRouteGroupMemberVM> routes) {
            foreach (FlowRouteGroupMemberVM r in routes) {
                this.AddRouteToSource(r);
            }
        }

        internal void AddRoutesToSource(IEnumerable<FlowReferentRouteVM> routes) {
            foreach (FlowReferentRouteVM r in routes) {
                this.AddRouteToSource(r);
            }
        }
        /// <summary>
        /// Outer key is GroupId and inner key is MemberId; the FlowType picks the plain or the
        /// gating dictionary, and any other flow type is ignored. Remove before Add replaces an
        /// existing route for the same member, where Dictionary.Add alone would throw on the
        /// duplicate key.
        /// </summary>
        internal void AddRouteToSource(FlowRouteGroupMemberVM newRouteMember) {
            Dictionary<uint, FlowRouteGroupMemberVM> routes = null;
            if (newRouteMember.FlowType == FlowTypes.InternalRouteGroupMember) {
                if (this._routeGroupMembers.TryGetValue(newRouteMember.GroupId, out routes)) {
                    routes.Remove(newRouteMember.MemberId);
                    routes.Add(newRouteMember.MemberId, newRouteMember);
                } else {
                    routes = new Dictionary<uint, FlowRouteGroupMemberVM>();
                    routes.Add(newRouteMember.MemberId, newRouteMember);
                    this._routeGroupMembers.Add(newRouteMember.GroupId, routes);
                }
            } else if (newRouteMember.FlowType == FlowTypes.InternalRouteGatingGroupMember) {
                if (this._routeGatingGroupMembers.TryGetValue(newRouteMember.GroupId, out routes)) {
                    routes.Remove(newRouteMember.MemberId);
                    routes.Add(newRouteMember.MemberId, newRouteMember);
                } else {
                    routes = new Dictionary<uint, FlowRouteGroupMemberVM>();
                    routes.Add(newRouteMember.MemberId, newRouteMember);
                    this._routeGatingGroupMembers.Add(newRouteMember.GroupId, routes);
                }
            }
        }
        /// <summary>
        /// Holds at most one route per input/output pair; a second route for the same pair replaces
        /// the first.
        /// </summary>
        internal void AddRouteToSource(FlowRouteVM route) {

            Dictionary<uint, FlowRouteVM> routes = null;
            if (this._routeChannels.TryGetValue(route.InputId, out routes)) {
                routes.Remove(route.OutputId);
                routes.Add(route.OutputId, route);
            } else {
                this._routeChannels.Add(route.InputId, new Dictionary<uint, FlowRouteVM>() { { route.OutputId, route } });
            }
        }
        /// <summary>
        /// The route's group decides the dictionary: gating groups go to a separate map. Entries
        /// are keyed by group id, then by ChannelTargetId, and an entry with the same pair is
        /// replaced.
        /// </summary>
        internal void AddRouteToSource(FlowRouteGroupChannelExVM route) {
            Dictionary<uint, FlowRouteGroupChannelExVM> routes = null;
           
            if (route.Group.FlowType == FlowTypes.GatingGroup) {
                if (this._routeGroupChannelsOfGatingGroup.TryGetValue(route.GroupId, out routes)) {
                    routes.Remove(route.ChannelTargetId);
                    routes.Add(route.ChannelTargetId, route);
                } else {
                    this._routeGroupChannelsOfGatingGroup.Add(route.GroupId, new Dictionary<uint, FlowRouteGroupChannelExVM>() { { route.ChannelTargetId, route } });
                }
            } else {
                if (this._routeGroupChannels.TryGetValue(route.GroupId, out routes)) {
                    routes.Remove(route.ChannelTargetId);
                    routes.Add(route.ChannelTargetId, route);
                } else {
                    this._routeGroupChannels.Add(route.GroupId, new Dictionary<uint, FlowRouteGroupChannelExVM>() { { route.ChannelTargetId, route } });
                }
            }
        }
        /// <summary>
        /// The FlowType of the input group picks the gating or the plain map; keys are input id,
        /// then output id.
        /// </summary>
        internal void AddRouteToSource(FlowRouteGroupGroupExVM route) {
            Dictionary<uint, FlowRouteGroupGroupExVM> routes = null;
            if (route.InputGroup.FlowType == FlowTypes.GatingGroup) {
                if (this._routeGroupGroupsOfGatingGroup.TryGetValue(route.InputId, out routes)) {
                    routes.Remove(route.OutputId);
                    routes.Add(route.OutputId, route);
                } else {
                    this._routeGroupGroupsOfGatingGroup.Add(route.InputId, new Dictionary<uint, FlowRouteGroupGroupExVM>() { { route.OutputId, route } });
                }
            } else {
                if (this._routeGroupGroups.TryGetValue(route.InputId, out routes)) {
                    routes.Remove(route.OutputId);
                    routes.Add(route.OutputId, route);
                } else {
                    this._routeGroupGroups.Add(route.InputId, new Dictionary<uint, FlowRouteGroupGroupExVM>() { { route.OutputId, route } });
                }
            }
        }
        /// <summary>
        /// Keyed by input id, then output id, with any route for the same pair replaced.
        /// </summary>
        internal void AddRouteToSource(FlowReferentRouteVM route) {
            Dictionary<uint, FlowReferentRouteVM> routes = null;
            if (this._routeRefs.TryGetValue(route.InputId, out routes)) {
                routes.Remove(route.OutputId);
                routes.Add(route.OutputId, route);
            } else {
                this._routeRefs.Add(route.InputId, new Dictionary<uint, FlowReferentRouteVM>() { { route.OutputId, route } });
            }
        }
        /// <summary>
        /// With isDefault the dialog is skipped. Otherwise members are added only if the dialog
        /// reports AddOK, and a cancel returns an empty list. A channel goes into the group's model
        /// only when a new route was created for it, so channels that were already routed are
        /// neither returned nor added again.
        /// </summary>
        internal List<FlowRouteGroupMemberVM>  AddMemberToGroupModel(FlowLazyGroupVM group,
            IEnumerable<FlowLazyChannelVM> addingMember,
            bool isDefault) {
            List<FlowRouteGroupMemberVM> added = new List<FlowRouteGroupMemberVM>();
            if (isDefault) {
                foreach (FlowLazyChannelVM c in addingMember) {
                    var route = this.AddMemberToGroup(c, group);
                    if (route != null) {
                        added.Add(route);
                        group.AddModelMember(c.Id);
                    }
                }
            } else if (ShowAddToGroupDlg(group, addingMember)) {
                foreach (FlowLazyChannelVM c in addingMember) {
                    var route = this.AddMemberToGroup(c, group);
                    if (route != null) {
                        added.Add(route);
                        group.AddModelMember(c.Id);
                    }
                }
            }
            return added;
        }
        /// <summary>
        /// Removes the member from the inner dictionary chosen by FlowType; the group's inner
        /// dictionary stays in place even when it becomes empty.
        /// </summary>
        internal void RemoveRouteFromSource(FlowRouteGroupMemberVM routeMember) {
            Dictionary<uint, FlowRouteGroupMemberVM> routes = null;
            if (routeMember.FlowType == FlowTypes.InternalRouteGroupMember) {
                if (this._routeGroupMembers.TryGetValue(routeMember.GroupId, out routes)) {
                    routes.Remove(routeMember.MemberId);
                }
            } else if (routeMember.FlowType == FlowTypes.InternalRouteGatingGroupMember) {
                if (this._routeGatingGroupMembers.TryGetValue(routeMember.GroupId, out routes)) {
                    routes.Remove(routeMember.MemberId);
                }
            }
        }
        internal void RemoveRouteFromSource(FlowRouteVM route) {
            Dictionary<uint, FlowRouteVM> routes = null;
            if (this._routeChannels.TryGetValue(route.InputId, out routes)) {
                routes.Remove(route.OutputId);
                // Drops the outer entry once its last output is gone, so _routeChannels has no
                // input keys with empty inner maps.
                if (this._routeChannels[route.InputId].Count == 0) {
                    _routeChannels.Remove(route.InputId);
                }
            }
        }
        /// <summary>
        /// Uses the same gating/plain choice as the matching add, so a route is removed from the
        /// map it was stored in.
        /// </summary>
        internal void RemoveRouteFromSource(FlowRouteGroupChannelExVM route) {
            Dictionary<uint, FlowRouteGroupChannelExVM> routes = null;
            if (route.Group.FlowType == FlowTypes.GatingGroup) {
                if (this._routeGroupChannelsOfGatingGroup.TryGetValue(route.GroupId, out routes)) {
                    routes.Remove(route.ChannelTargetId);
                }
            } else {
                if (this._routeGroupChannels.TryGetValue(route.GroupId, out routes)) {
                    routes.Remove(route.ChannelTargetId);
                }
            }
        }
        /// <summary>
        /// The input group's FlowType has to match what it was when the route was added, or the
        /// lookup goes to the other map.
        /// </summary>
        internal void RemoveRouteFromSource(FlowRouteGroupGroupExVM route) {
            Dictionary<uint, FlowRouteGroupGroupExVM> routes = null;
            if (route.InputGroup.FlowType == FlowTypes.GatingGroup) {
                if (this._routeGroupGroupsOfGatingGroup.TryGetValue(route.InputId, out routes)) {
                    routes.Remove(route.OutputId);
                }
            } else {
                if (this._routeGroupGroups.TryGetValue(route.InputId, out routes)) {
                    routes.Remove(route.OutputId);
                }
            }
        }
        /// <summary>
        /// Removes the whole entry for the input id, so every referent route from that input goes,
        /// not only the one with this OutputId.
        /// </summary>
        internal void RemoveRouteFromSource(FlowReferentRouteVM route) {
            if (this._routeRefs.ContainsKey(route.InputId)) {
                this._routeRefs.Remove(route.InputId);
            }
        }
        /// <summary>
        /// Order matters: the groups are unselected and their member, group-group and group-channel
        /// routes and annotations deleted while the groups are still intact. They are then removed
        /// from the physical room, their typed collection and the showing set, and dropped from the
        /// canvases. Dispose comes last. A group whose type is none of input, output or inout is
        /// left out of the typed collections and canvas lists but is still unshown and disposed.
        /// </summary>
        internal void DeleteGroups(IEnumerable<FlowLazyGroupVM> selectedGroups) {
            this._flowManager.UnSelectGroups(selectedGroups, false);
            this.DeleteRouteGroupMembers(selectedGroups);
            this.DeleteRouteGroupGroups(selectedGroups);
            this.DeleteRouteGroupChannels(selectedGroups);
            // The groups are passed as channels, which compiles because FlowLazyGroupVM converts
            // to FlowLazyChannelVM through IEnumerable covariance.
            _flowManager.DeleteAnnotationOfItems(new IEnumerable<FlowLazyChannelVM>[] { selectedGroups });
            List<IFlowItemVM> input = new List<IFlowItemVM>();
            List<IFlowItemVM> output = new List<IFlowItemVM>();
            List<IFlowItemVM> inout = new List<IFlowItemVM>();
            foreach (FlowLazyGroupVM g in selectedGroups) {
                this._flowManager.PhysRoom.DeleteComponentGroup(g.Id);
                if (g.FlowType == FlowTypes.InputGroup) {
                    this._flowManager.ActiveResourceChannel.InputGroups.Remove(g.Id);
                    input.Add(g);
                } else if (g.FlowType == FlowTypes.OutputGroup) {
                    this._flowManager.ActiveResourceChannel.OutputGroups.Remove(g.Id);
                    output.Add(g);
                } else if (g.FlowType == FlowTypes.InOutGroup) {
                    this._flowManager.ActiveResourceChannel.InOutGroups.Remove(g.Id);
                    inout.Add(g);
                }
                this._flowManager.ActiveResourceChannel.RemoveShowingGroup(g);
            }

            this._flowManager.GetSourceCanvas(FlowTypes.InputGroup).RemoveRange(input);
            this._flowManager.GetSourceCanvas(FlowTypes.OutputGroup).RemoveRange(output);
            this._flowManager.GetSourceCanvas(FlowTypes.InOutGroup).RemoveRange(inout);

            foreach (FlowLazyGroupVM g in selectedGroups) {
                g.Dispose();
            }
        }

        /// <summary>
        /// Member routes are copied into a separate list first, so the per-item deletion, which
        /// changes the group's model, does not run while the group's own collection is being
        /// enumerated.
        /// </summary>
        internal void DeleteRouteGroupMembers(IEnumerable<FlowLazyGroupVM> selectedGroups) {

            List<FlowRouteGroupMemberVM> tobeDeletedRouteGroupMembers = new List<FlowRouteGroupMemberVM>();
            foreach (var g in selectedGroups) {

                tobeDeletedRouteGroupMembers.AddRange(g.RouteMembers.Values);
            }

            DeleteRouteGroupMembers(tobeDeletedRouteGroupMembers);
        }

        /// <summary>
        /// Collects every group-member route that each selected channel takes part in, across all
        /// its groups, then deletes them as one batch.
        /// </summary>
        internal void DeleteRouteGroupMembers(IEnumerable<FlowLazyChannelVM> selectedChannels) {

            List<FlowRouteGroupMemberVM> tobeDeletedRouteGroupMembers = new List<FlowRouteGroupMemberVM>();
            foreach (var g in selectedChannels) {

                tobeDeletedRouteGroupMembers.AddRange(g.GetRouteGroupMembers());
            }

            DeleteRouteGroupMembers(tobeDeletedRouteGroupMembers);
        }

        /// <summary>
        /// Deletes each route, then unselects the whole batch in one call.
        /// </summary>
        internal void DeleteRouteGroupMembers(List<FlowRouteGroupMemberVM> tobeDeletedRouteGroupMembers) {
            foreach (FlowRouteGroupMemberVM item in tobeDeletedRouteGroupMembers) {
                DeleteRouteGroupMembers(item);
            }
            this._flowManager.UnSelectRoutesGroupMember(tobeDeletedRouteGroupMembers);
        }

        /// <summary>
        /// Covers only channel-to-channel routes that are currently on the GUI.
        /// </summary>
        internal Rect GetBoundary() {
            return this.GetBoundary(this._routeChannels, true);
        }

        /// <summary>
        /// Rect is a struct and Union changes the local in place; a union with Rect.Empty yields
        /// the other rect. Example: bounds (0,0,10,10) and (20,5,10,10) give (0,0,30,15). With no
        /// routes counted, Rect.Empty is returned.
        /// </summary>
        Rect GetBoundary(
            Dictionary<uint, Dictionary<uint, FlowRouteVM>> source,
            bool needToOnGUI = false) {

            Rect sourceBound = Rect.Empty;
            foreach (Dictionary<uint, FlowRouteVM> dic in source.Values) {
                foreach (var r in dic.Values) {
                    if (!needToOnGUI || r.IsOnGUI) {
                        sourceBound.Union(r.Bounds);
                    }
                }
            }
            return sourceBound;
        }
        
   
  
      
        /// <summary>
        /// Group and member are read before teardown because the route is disposed before the
        /// related group-group and group-channel routes are unlinked. The member leaves the model
        /// and the dictionaries first, then the canvas, and is then unrouted and disposed.
        /// </summary>
        internal void DeleteRouteGroupMembers(FlowRouteGroupMemberVM item) {
            FlowLazyGroupVM group = item.ParentGroup;
            FlowLazyChannelVM member = item.MemberChannel;
            group.RemoveModelMember(member.Id);
            this.RemoveRouteFromSource(item);
            this._flowManager.GetSourceCanvas(FlowTypes.InternalRouteGroupMember).Remove(item);
            item.UnRoute();
            item.Dispose();
            this.UnRelatedRouteFromRouteGroupGroups(group, member);
            this.UnRelatedRouteFromRouteGroupChannels(group, member);
        }

        /// <summary>
        /// Returns the dialog view model's AddOK flag; false means the user declined the add.
        /// </summary>
        bool ShowAddToGroupDlg(FlowLazyGroupVM group, IEnumerable<FlowLazyChannelVM> addingMember) {
            AddToGroupVM aggvm = new AddToGroupVM(group, addingMember);
            if (aggvm.AddOK) {
                return true;
            }
            return false;
        }



        /// <summary>
        /// The channels and lists of channels will be remixed so that the supported types of routing can be built successfully.
        /// Notice that different ConnectorTypes need to be considered.
        /// </summary>
        internal void BuildCreateRoutesRequests(
            IList<FlowLazyChannelVM> srcChannels,
            IEnumerable<FlowLazyGroupVM> srcGroups,
            IList<FlowLazyChannelVM> desChannels,
            IList<FlowLazyGroupVM> desGroups, 
            BatchCrossPointRequest fRequest,
            bool isDefault,
            bool isDragLeftConnector = false,
            bool isDropRightConnector = false) {

            // The copies become full flattened sets, while srcChannels and desChannels, the
            // caller's own lists, are trimmed in place. Example: srcChannels {A,B} and a group
            // with members {B,C} give mixSource {A,B,C} and srcChannels {A}, so B is routed only
            // through the group.
            List<FlowLazyChannelVM> mixSource = new List<FlowLazyChannelVM>(srcChannels);
            List<FlowLazyChannelVM> mixTarget = new List<FlowLazyChannelVM>(desChannels);
            // srcChannels removes all unnecessary members which exists in mixSource.
            foreach (FlowLazyGroupVM g in srcGroups) {
                foreach (KeyValuePair<uint, FlowRouteGroupMemberVM> kp in g.RouteMembers) {
                    if (mixSource.Contains(kp.Value.MemberChannel)) {
                        srcChannels.Remove(kp.Value.MemberChannel);
                    } else {
                        mixSource.Add(kp.Value.MemberChannel);
                    }
                }
            }
            // same for target lists
            foreach (FlowLazyGroupVM g in desGroups) {
                foreach (KeyValuePair<uint, FlowRouteGroupMemberVM> kp in g.RouteMembers) {
                    if (mixTarget.Contains(kp.Value.MemberChannel)) {
                        desChannels.Remove(kp.Value.MemberChannel);
                    } else {
                        mixTarget.Add(kp.Value.MemberChannel);
                    }
                }
            }
            // start building routes
            if (mixSource.Count > 0 && mixTarget.Count > 0) {
                // When the direction is exchanged, the crosspoint lookup and BuildRequests both
                // get target and source in swapped roles.
                if (!NeedToExchange(mixSource, mixTarget)) {
                    if (isDefault) {
                        GetAvailableCrosspointType(mixSource, mixTarget);
                        this.BuildRequests(srcChannels, srcGroups, desChannels, desGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    } else if (ShowRouteDlg(mixSource, mixTarget)) {
                        this.BuildRequests(srcChannels, srcGroups, desChannels, desGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    }
                } else {
                    if (isDefault) {
                        // The swapped order feeds the default crosspoint lookup as well, so the
                        // stored type matches the direction of the built requests.
                        GetAvailableCrosspointType(mixTarget, mixSource);

                        this.BuildRequests(desChannels, desGroups, srcChannels, srcGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    } else if (ShowRouteDlg(mixTarget, mixSource)) {
                        this.BuildRequests(desChannels, desGroups, srcChannels, srcGroups, fRequest, isDragLeftConnector, isDropRightConnector);
                    }
                }
            }
        }


        /// <summary>
        /// when we include some shared machines inbetween, sometimes we need to reverse the reqeust
        /// for instance, from a shared mic OUT to a shared mic IN.
        /// The values we use to determining are: FlowType and ConnectorType.
        /// </summary>
        bool NeedToExchange(List<FlowLazyChannelVM> sourceChannels, List<FlowLazyChannelVM> desChannels) {

            // Only the first channel of each list is checked; the caller guarantees both lists are
            // non-empty. Only an InOut-to-InOut pair can be swapped. The dragged connector is
            // checked first: right means no swap and left means swap. Failing both, a right target
            // connector means swap; every other case means no swap.
            FlowTypes sourceFlowType = sourceChannels.ElementAt(0).FlowType;
            FlowTypes targetFlowType = desChannels.ElementAt(0).FlowType;

            if (sourceFlowType == FlowTypes.InOut && targetFlowType == FlowTypes.InOut) {
                if (MouseHandling.Instance.DraggedConnector == ConnectorType.RightConnector) {
                    return false;
                } else if (MouseHandling.Instance.DraggedConnector == ConnectorType.LeftConnector) {
                    return  true;
                } else if (MouseHandling.Instance.TargetConnector == ConnectorType.RightConnector) {
                    return true;
                }
            }
            return false;
        }

      

        /// <summary>
        /// All four request kinds go into the same fRequest, in this order. The connector flags are
        /// used only by the channel-to-channel requests.
        /// </summary>
        void BuildRequests(
            IEnumerable<FlowLazyChannelVM> srcChannels,
            IEnumerable<FlowLazyGroupVM> srcGroups,
            IEnumerable<FlowLazyChannelVM> desChannels,
            IEnumerable<FlowLazyGroupVM> desGroups, 
            BatchCrossPointRequest fRequest,
            bool isDragLeftConnector, bool isDropRightConnector) {

            // just spit all channels and routeGroupMembers
            BuildRequestsChannelChannel(srcChannels, desChannels, fRequest, isDragLeftConnector, isDropRightConnector);

            // Requests from each source group to the target channels.
            BuildRequestsGroupChannel(srcGroups, desChannels, fRequest);

            // Arguments come target groups first, then source channels, to build channel-to-group
            // requests.
            BuildRequestChannelGroup(desGroups, srcChannels, fRequest);

            // Requests between source groups and target groups, built last.
            BuildRequestsGroupGroup(srcGroups, desGroups, fRequest);
        }


            


    }
}
