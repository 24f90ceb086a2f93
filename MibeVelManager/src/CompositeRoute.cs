/*
 * Turns Flow Editor connections and deletions into entries in a BatchCrossPointRequest, and checks
 * whether a drag-and-drop route is allowed. To add routes, the Build* loops pair every source with
 * every destination, the *WithDetected methods use FlowType to decide which end is the input, and
 * the CreateRouteRequest* methods look for an existing route to choose between Add, DeleteThenAdd
 * or Edit. To delete, BuildDeleteRoutesRequest gathers the routes around the selected groups and
 * channels, expands gating-group routes into their child routes, drops channel routes already
 * covered by a parent group route, and queues the Delete entries. The partial-class fields
 * _newAttenuation, _newCrosspointType, _routeChannels and _flowManager are shared by these paths.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using static Common.Utahsystem;
using Model;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using ViewModelSupport;
using Timer = System.Timers.Timer;

#endregion

namespace MibeVel.Manager
{
    /// <summary>
    /// An object that composites routes will be added when connecting components in Flow Editor. It helps flow manager in managing routes effectively  
    /// Routing between components and groups will be split into sub-routes to build composite requests
    /// </summary>
    public partial class CompositeRoute
    {
        /// <summary>
        /// Looks only in the input group's right-hand routes for a group-to-group route whose
        /// OutputId matches the output group, returning the first match or null when there is none.
        /// </summary>
        private FlowRouteGroupGroupExVM GetExRouteGroupGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup)
        {
            return (from route in inputGroup.RightRouteCollection
                    where route is FlowRouteGroupGroupExVM
                    && route.OutputId == outputGroup.Id
                    select route as FlowRouteGroupGroupExVM).FirstOrDefault();
        }

        /// <summary>
        /// Covers the full cross product, so 2 groups and 3 channels give 6 calls, each using the
        /// pending _newAttenuation and _newCrosspointType. Empty input on either side queues
        /// nothing.
        /// </summary>
        private void BuildRequestsGroupChannel(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, BatchCrossPointRequest fRequest)
        {
            // (special technique) idea: loop 2 list, connect all members of Src to all members of Des like Channel to Channel
            foreach (var group in groups)
            {
                foreach (var channel in channels)
                {
                    // isMuted keeps its default of false, so routes built here are never queued as
                    // muted.
                    CreateRouteRequestGroupChannelWithDetected(group,
                                                       channel,
                                                       _newAttenuation,
                                                       _newCrosspointType,
                                                       fRequest);
                }
            }
        }

        /// <summary>
        /// Works like BuildRequestsGroupChannel except in how an InOut group is paired with a
        /// channel; see CreateRouteRequestChannelGroupWithDetected.
        /// </summary>
        private void BuildRequestChannelGroup(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, BatchCrossPointRequest fRequest)
        {
            // (special technique) idea: loop 2 list, connect all members of Src to all members of Des like Channel to Channel
            foreach (var group in groups)
            {
                foreach (var channel in channels)
                {
                    CreateRouteRequestChannelGroupWithDetected(group,
                                                       channel,
                                                       _newAttenuation,
                                                       _newCrosspointType,
                                                       fRequest);
                }
            }
        }

        /// <summary>
        /// The group's FlowType sets the direction: an InputGroup feeds the channel and an
        /// OutputGroup receives from it. For an InOutGroup the channel's own type decides. A group
        /// of any other FlowType, such as a gating group, queues nothing.
        /// </summary>
        private void CreateRouteRequestGroupChannelWithDetected(FlowLazyGroupVM group, FlowLazyChannelVM channel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (group.FlowType == FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
            }

            else if (group.FlowType == FlowTypes.OutputGroup)
            {
                CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
            }

            else if (group.FlowType == FlowTypes.InOutGroup)
            {
                // Here an Input channel feeds the InOut group, and any other channel (Output or
                // InOut) is fed by the group. So an InOut-to-InOut pair becomes group-to-channel.
                if (channel.FlowType == FlowTypes.Input)
                {
                    CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// Mirrors CreateRouteRequestGroupChannelWithDetected, but the InOutGroup tie-break is
        /// reversed. Only an Output channel is fed by the group; Input and InOut channels feed the
        /// group.
        /// </summary>
        private void CreateRouteRequestChannelGroupWithDetected(FlowLazyGroupVM group, FlowLazyChannelVM channel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (group.FlowType == FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
            }

            else if (group.FlowType == FlowTypes.OutputGroup)
            {
                CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
            }

            else if (group.FlowType == FlowTypes.InOutGroup)
            {
                if (channel.FlowType == FlowTypes.Output)
                {
                    CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// Replaces the requested crosspoint type with one that suits this pair, then queues a
        /// channel-to-group entry. If a group-channel route already links the two, the entry is
        /// DeleteThenAdd instead of Add, so the old route is removed before the new one goes in.
        /// </summary>
        private void CreateRouteRequestChannelToGroup(FlowLazyChannelVM inputChannel, FlowLazyGroupVM outputGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(inputChannel, outputGroup, crosspointType);

            // The group is passed first because GetExRouteGroupChannel picks which route side to
            // search from the group's FlowType.
            var existedRoute = GetExRouteGroupChannel(outputGroup, inputChannel);
            bool shouldDeleteOld = existedRoute != null;

            if (!shouldDeleteOld)
            {
                fRequests.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.Add, inputChannel.RoutableType, outputGroup.RoutableType,
                                                              inputChannel.Id, outputGroup.Id, crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.DeleteThenAdd, inputChannel.RoutableType, outputGroup.RoutableType,
                                                              inputChannel.Id, outputGroup.Id, crosspointType, attenuation, isMuted);
            }
        }

        /// <summary>
        /// Same as CreateRouteRequestChannelToGroup with the direction reversed: the group is the
        /// input and the channel is the output.
        /// </summary>
        private void CreateRouteRequestGroupToChannel(FlowLazyGroupVM inputGroup, FlowLazyChannelVM outputChannel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(inputGroup, outputChannel, crosspointType);

            var existedRoute = GetExRouteGroupChannel(inputGroup, outputChannel);
            bool shouldDeleteOld = existedRoute != null;

            if (!shouldDeleteOld)
            {
                fRequests.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.Add, inputGroup.RoutableType, outputChannel.RoutableType,
                                                              inputGroup.Id, outputChannel.Id, crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.DeleteThenAdd, inputGroup.RoutableType, outputChannel.RoutableType,
                                                              inputGroup.Id, outputChannel.Id, crosspointType, attenuation, isMuted);
            }
        }

        /// <summary>
        /// The group's FlowType decides where to look. An InputGroup's routes leave on its right,
        /// so OutputId is matched; an OutputGroup's routes arrive on its left, so InputId is
        /// matched. Only FlowRouteGroupChannelExVM routes count, and any other group type returns
        /// null.
        /// </summary>
        private FlowRouteGroupChannelExVM GetExRouteGroupChannel(FlowLazyGroupVM group, FlowLazyChannelVM channel)
        {
            if (group.FlowType == FlowTypes.InputGroup)
            {
                foreach (var route in group.RightRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM &&
                        route.OutputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
            }
            else if (group.FlowType == FlowTypes.OutputGroup)
            {
                foreach (var route in group.LeftRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM &&
                        route.InputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
            }
            else if (group.FlowType == FlowTypes.InOutGroup)
            {
                // An InOut group can sit at either end, so its outgoing routes are searched first
                // and its incoming routes second; the first match wins.
                foreach (var route in group.RightRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM &&
                        route.OutputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
                foreach (var route in group.LeftRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM &&
                        route.InputId == channel.Id)
                        return route as FlowRouteGroupChannelExVM;
                }
            }

            return null;
        }

        /// <summary>
        /// Pairs every source channel with every destination channel. isDragLeftConnector and
        /// isDropRightConnector are not read here; direction comes from the channels' FlowType
        /// instead.
        /// </summary>
        private void BuildRequestsChannelChannel(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyChannelVM> desChannels,
                                                 BatchCrossPointRequest fRequests, bool isDragLeftConnector, bool isDropRightConnector)
        {
            foreach (var src in srcChannels)
            {
                foreach (var des in desChannels)
                {
                    CreateRouteRequestChannelChannelWithDetected(src,
                                                                 des,
                                                                 _newAttenuation,
                                                                 _newCrosspointType,
                                                                 fRequests);
                }
            }
        }

        /// <summary>
        /// Decides which channel is the input. An Input source feeds the destination, and an Output
        /// source is fed by it. For an InOut source, an Input destination becomes the input, while
        /// an Output or InOut destination is fed by the source. A source of any other FlowType, or
        /// an InOut source with a destination of another type, queues nothing.
        /// </summary>
        private void CreateRouteRequestChannelChannelWithDetected(FlowLazyChannelVM srcChannel, FlowLazyChannelVM desChannel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (srcChannel.FlowType == FlowTypes.Input)
            {
                CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcChannel.FlowType == FlowTypes.Output)
            {
                CreateRouteRequestChannelChannel(desChannel, srcChannel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcChannel.FlowType == FlowTypes.InOut)
            {
                if (desChannel.FlowType == FlowTypes.Input)
                {
                    CreateRouteRequestChannelChannel(desChannel, srcChannel, attenuation, crosspointType, fRequests, isMuted);
                }
                else if (desChannel.FlowType == FlowTypes.Output)
                {
                    CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
                }
                else if (desChannel.FlowType == FlowTypes.InOut)
                {
                    CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// A route that does not exist yet is queued as Add, and an existing one as Edit. Unlike
        /// the group paths, no DeleteThenAdd is used here.
        /// </summary>
        private void CreateRouteRequestChannelChannel(FlowLazyChannelVM input, FlowLazyChannelVM output, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(input, output, crosspointType);

            if (!RouteChannelIsExists(input, output)) // add
            {
                fRequests.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Add, input.RoutableType, output.RoutableType,
                                                                input.Id, output.Id, crosspointType, attenuation, isMuted);
            }
            else // edit - because route is added to dictionary in advance... when edit, the route had already been added... then in a bit the system check if params are the same and pass, so we just compare crosspoint types
            {
                fRequests.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Edit, input.RoutableType, output.RoutableType,
                                                                input.Id, output.Id, crosspointType, attenuation, isMuted);
            }
        }

        /// <summary>
        /// Check whether the route between 2 channels is existed.        
        /// </summary>
        private bool RouteChannelIsExists(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel)
        {
            // Looks only at the input channel's outgoing routes and matches by output id alone, so
            // a route of any subtype to that output counts as existing.
            foreach (var route in inputChannel.RightRouteCollection)
            {
                if (route.OutputId == outputChannel.Id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// When a group is dragged/delete, all it's members are multi casted together. This methods will be used for deleting and calculating the UnDo redo actions
        /// </summary>
        private void GetListRouteOfGroup(IEnumerable<FlowLazyGroupVM> groups, List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels)
        {
            // Input and InOut groups contribute their outgoing routes, and Output and InOut groups
            // their incoming ones, so an InOut group adds both sides. The Contains checks keep a
            // route shared by two selected groups from being listed twice.
            foreach (var group in groups)
            {
                if (group.FlowType == FlowTypes.InputGroup || group.FlowType == FlowTypes.InOutGroup)
                {
                    foreach (var route in group.RightRouteCollection)
                    {
                        if (route is FlowRouteGroupGroupExVM)
                        {
                            // A route is sorted by subtype: group-to-group routes go in one list
                            // and group-to-channel routes in the other. Routes of any other
                            // subtype are ignored.
                            if (!routeGroupGroups.Contains(route))
                                routeGroupGroups.Add(route as FlowRouteGroupGroupExVM);
                        }
                        else if (route is FlowRouteGroupChannelExVM)
                        {
                            if (!routeGroupChannels.Contains(route))
                                routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                        }
                    }
                }

                if (group.FlowType == FlowTypes.OutputGroup || group.FlowType == FlowTypes.InOutGroup)
                {
                    foreach (var route in group.LeftRouteCollection)
                    {
                        if (route is FlowRouteGroupGroupExVM)
                        {
                            if (!routeGroupGroups.Contains(route))
                                routeGroupGroups.Add(route as FlowRouteGroupGroupExVM);
                        }
                        else if (route is FlowRouteGroupChannelExVM)
                        {
                            if (!routeGroupChannels.Contains(route))
                                routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a channel is dragged/deleted, all of it's consumers (gating group) are multi casted together. This methods will be used for deleting and calculating the UnDo redo actions
        /// </summary>        
        private void GetListRouteOfChannel(IEnumerable<FlowLazyChannelVM> channels, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            // Both sides of every channel are scanned. The Contains checks stop a route between
            // two selected channels from being added once from each end.
            foreach (var channel in channels)
            {
                foreach (var route in channel.RightRouteCollection)
                {
                    // The group-channel test comes first, so a route that passes both type tests
                    // always goes into the group-channel list and never into the plain route list.
                    if (route is FlowRouteGroupChannelExVM)
                    {
                        if (!routeGroupChannels.Contains(route))
                            routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                    else if (route is FlowRouteVM)
                    {
                        if (!routeChannels.Contains(route))
                            routeChannels.Add(route as FlowRouteVM);
                    }
                }

                foreach (var route in channel.LeftRouteCollection)
                {
                    if (route is FlowRouteGroupChannelExVM)
                    {
                        if (!routeGroupChannels.Contains(route))
                            routeGroupChannels.Add(route as FlowRouteGroupChannelExVM);
                    }
                    else if (route is FlowRouteVM)
                    {
                        if (!routeChannels.Contains(route))
                            routeChannels.Add(route as FlowRouteVM);
                    }
                }
            }
        }

        // cleanup routeChannels
        private void CleanUp(List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            // Any group-channel route that is a parent of a child route under a listed
            // group-to-group route is dropped. Its connection is then removed through the
            // group-to-group delete and not queued a second time.
            foreach (var routeGG in routeGroupGroups)
            {
                foreach (var routeChn in routeGG.ChildrenRoutes)
                {
                    foreach (var routeGC in routeChn.RouteGroupChannelParents)
                    {
                        routeGroupChannels.Remove(routeGC);
                    }
                }
            }

            // Removals are collected first and applied after the loop, because removing from
            // routeChannels while enumerating it would throw. A channel route with several listed
            // parents may be collected more than once; the extra Remove calls just return false.
            var removedRouteChannels = new List<FlowRouteVM>();
            foreach (var routeChn in routeChannels)
            {
                foreach (var routeGG in routeChn.RouteGroupGroupParents)
                {
                    if (routeGroupGroups.Contains(routeGG))
                    {
                        removedRouteChannels.Add(routeChn);
                    }
                }

                foreach (var routeGC in routeChn.RouteGroupChannelParents)
                {
                    if (routeGroupChannels.Contains(routeGC))
                    {
                        removedRouteChannels.Add(routeChn);
                    }
                }
            }

            foreach (var route in removedRouteChannels)
            {
                routeChannels.Remove(route);
            }
        }

        private void FilterRouteFromGatingGroup(List<FlowRouteGroupChannelExVM> routeGCs, List<FlowRouteVM> routes)
        {
            // A copy is enumerated because matching entries are removed from routeGCs inside the
            // loop. A gating-group route is swapped for its child channel routes, so those
            // channels are deleted one by one.
            foreach (var routeGC in new List<FlowRouteGroupChannelExVM>(routeGCs))
            {
                if (routeGC.Group.FlowType == FlowTypes.GatingGroup)
                {
                    routes.AddRange(routeGC.ChildrenRoutes);
                    routeGCs.Remove(routeGC);
                }
            }
        }

        private void FilterRouteFromGatingGroup(List<FlowRouteGroupGroupExVM> routeGGs, List<FlowRouteVM> routes)
        {
            // Same swap for group-to-group routes, keyed on the input group being a gating group.
            // A copy is enumerated for the same reason.
            foreach (var routeGG in new List<FlowRouteGroupGroupExVM>(routeGGs))
            {
                if (routeGG.InputGroup.FlowType == FlowTypes.GatingGroup)
                {
                    routes.AddRange(routeGG.ChildrenRoutes);
                    routeGGs.Remove(routeGG);
                }
            }
        }

        /// <summary>
        /// The clear-all command is enabled only while at least one channel route is tracked in
        /// _routeChannels.
        /// </summary>
        internal bool CanExecuteClearAllRoutesCommand()
        {
            return _routeChannels.Count > 0;
        }

        /// <summary>
        /// Queues one DeleteAll entry instead of a Delete per route. Its ids are zero, its
        /// crosspoint type is Undefined and its attenuation is empty.
        /// </summary>
        internal void BuildDeleteAllRequest(BatchCrossPointRequest request)
        {
            request.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.DeleteAll, (RoutableType)int.MaxValue, (RoutableType)int.MaxValue, // whatever
                0, 0, CrosspointType.Undefined, "", false);
        }

        /// <summary>
        /// Works on copies, so the lists the caller passed in are left unchanged. The caller's
        /// routes are merged with the routes found around the selected groups and channels.
        /// </summary>
        internal void BuildDeleteRoutesRequest(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels, BatchCrossPointRequest fRequest)
        {
            List<FlowRouteGroupGroupExVM> ggs = new List<FlowRouteGroupGroupExVM>(routeGroupGroups);
            List<FlowRouteGroupChannelExVM> gcs = new List<FlowRouteGroupChannelExVM>(routeGroupChannels);
            List<FlowRouteVM> chns = new List<FlowRouteVM>(routeChannels);

            GetListRouteOfGroup(groups, ggs, gcs);    // when select a small group, just a few routes will be down. So multi casting also need to take care.
            GetListRouteOfChannel(channels, gcs, chns);

            // Gating-group filtering must run before CleanUp. The child routes it moves into chns
            // no longer have a listed parent, so CleanUp keeps them and they are deleted one by
            // one.
            FilterRouteFromGatingGroup(ggs, chns);
            FilterRouteFromGatingGroup(gcs, chns);
            CleanUp(ggs, gcs, chns);

            // Deletes are queued in a fixed order: group-to-group first, then group-to-channel,
            // then plain channel routes. Each call picks the overload that matches its list's
            // element type.
            BuildDeleteRoutesRequest(ggs, fRequest);
            BuildDeleteRoutesRequest(gcs, fRequest);
            BuildDeleteRoutesRequest(chns, fRequest);
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteVM> routes, BatchCrossPointRequest fRequest)
        {
            // Each entry reuses the route's stored endpoints, crosspoint type and attenuation, and
            // passes the negation of IsMute as the mute argument.
            foreach (var key in routes)
            {
                fRequest.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Delete, key.InputRoutableType, key.OutputRoutableType,
                                                               key.InputId, key.OutputId, key.CrosspointType, key.Attenuation, !key.IsMute);

            }
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteGroupGroupExVM> routeGGs, BatchCrossPointRequest fRequest)
        {
            foreach (var route in routeGGs)
            {
                // Only endpoint types and ids are sent for a group-to-group delete; crosspoint
                // type is Undefined, attenuation is empty and mute is false.
                fRequest.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.Delete, route.InputGroup.RoutableType, route.OutputGroup.RoutableType,
                                                           route.InputId, route.OutputId, CrosspointType.Undefined, "", false);
            }
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteGroupChannelExVM> routeGCs, BatchCrossPointRequest fRequest)
        {
            foreach (var route in routeGCs)
            {
                // IsChannelToGroup chooses between the input-group-to-output-channel and
                // input-channel-to-output-group request kinds. Both read their routable types from
                // InputChannel and OutputChannel.
                if (!route.IsChannelToGroup)
                {
                    fRequest.PutRequestInputGroupToOutputChannel(
                        BatchCrossPointRequest.RequestType.Delete, route.InputChannel.RoutableType, route.OutputChannel.RoutableType,
                         route.InputId, route.OutputId, CrosspointType.Undefined, "", false);
                }
                else
                {
                    fRequest.PutRequestInputChannelToOutputGroup(
                        BatchCrossPointRequest.RequestType.Delete, route.InputChannel.RoutableType, route.OutputChannel.RoutableType,
                         route.InputId, route.OutputId, CrosspointType.Undefined, "", false);
                }
            }
        }

        /// <summary>
        /// Returns false when there is no source, when the destination group can't take members and
        /// has none, when any destination member fails ValidateBasicRouting, or when the
        /// CTBeamforming/speaker overlap check fails. If canAddMember is true and the group is
        /// still empty, the member loop runs zero times and only the overlap check decides.
        /// </summary>
        internal bool ValidateDragDropRoutingType(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups, FlowLazyGroupVM desGroup
            , bool canAddMember, bool isShowErrMsg)
        {
            // A source group counts through each of its members, so 1 loose channel plus a group
            // of 2 members gives 3 source channels.
            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>(sourceChannels);
            foreach (var group in sourceGroups)
            {
                foreach (var item in group.RouteMembers.Values)
                {
                    srcChannels.Add(item.MemberChannel);
                }
            }

            if (srcChannels.Count() > 0)
            {
                if (canAddMember || desGroup.HasMember())
                {
                    foreach (FlowRouteGroupMemberVM des in desGroup.RouteMembers.Values)
                    {
                        if (!ValidateBasicRouting(srcChannels, des.MemberChannel, isShowErrMsg))
                        {
                          // The first failing destination member stops validation. isShowErrMsg is
                          // passed through so ValidateBasicRouting decides whether to report the
                          // failure.
                          return false;
                        }
                    }
                }
                else
                    return false;
            }
            else
                return false;

            // The overlap check receives both the expanded member channels and the source groups
            // themselves, so a group is tested as a whole as well as member by member. Passing a
            // group into this list relies on FlowLazyGroupVM being usable as a FlowLazyChannelVM.
            var allListNode = new List<FlowLazyChannelVM>(srcChannels);
            allListNode.AddRange(sourceGroups);
            if (!IsPassingAdditionalConditionForCTBeamforming(allListNode, new List<FlowLazyChannelVM>() { desGroup }))
                return false;

            return true;
        }

        /// <summary>
        /// Only InputGroup, InOutGroup and OutputGroup count as groups. Any other FlowType, gating
        /// groups included, is checked below as a single node by its Id.
        /// </summary>
        private bool IsGroup(IFlowItemVM item)
        {
            return item.FlowType == FlowTypes.InputGroup ||
                   item.FlowType == FlowTypes.InOutGroup ||
                   item.FlowType == FlowTypes.OutputGroup;
        }

        /// <summary>
        /// Validate 2 spoker groups, altima do not allow mapping like this (Spkr 3, Spkr4, Spkr5) ------ (Spkr1, Spkr3, Spkr6)
        /// ' If srcNode is a CTBF or Speaker Group.
        /// </summary>
        public bool IsPassingAdditionalConditionForCTBeamforming(IEnumerable<FlowLazyChannelVM> srcNodes, IEnumerable<FlowLazyChannelVM> desNodes)
        {
            // Every source is tested against every destination, but only pairs of a CTBeamforming
            // microphone and a speaker, in either order, are checked. The first overlap returns
            // false, and true means no checked pair overlapped. A group is passed to
            // HasBFCTMicrophoneSpeakerOverlap as the looked-up component group with id 0; a single
            // node is passed as null with its Id.
            foreach (var inputNode in srcNodes)
            {
                if (IsGroup(inputNode))
                {
                    // The component group is looked up by the node's Name, so the flow node's name
                    // must match a group name in PhysRoom.
                    var inputGroup = _flowManager.PhysRoom.GetComponentGroup(inputNode.Name);

                    foreach (var outputNode in desNodes)
                    {
                        if (IsGroup(outputNode))
                        {
                            // A group pair that is not a CTBeamforming/speaker couple is skipped
                            // before the output group is looked up, so no lookup is done for pairs
                            // that don't need it.
                            if (!IsCTBeamformingAndSpeakerCouple(inputNode, outputNode))
                                continue;

                            var outputGroup = _flowManager.PhysRoom.GetComponentGroup(outputNode.Name);

                            if (_flowManager.PhysRoom.HasBFCTMicrophoneSpeakerOverlap(inputGroup, 0, outputGroup, 0))
                            {
                                return false; // Group checking:  not allow coupling hybrid group
                            }
                        }
                        else
                        {
                            // group-channel checking: this input channel has not connected anything... (CTBF or an Output.... the first input)          
                            if (IsCTBeamformingAndSpeakerCouple(inputNode, outputNode))
                            {
                                if (_flowManager.PhysRoom.HasBFCTMicrophoneSpeakerOverlap(inputGroup, 0, null, outputNode.Id)) // group - channel checking
                                {
                                    return false; // not allow coupling hybrid group
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The source here is a single node, so its Id is passed with a null group, and
                    // a group destination is still looked up by name.
                    foreach (var outputNode in desNodes)
                    {
                        if (IsGroup(outputNode))
                        {
                            if (!IsCTBeamformingAndSpeakerCouple(inputNode, outputNode))
                                continue;

                            var outputGroup = _flowManager.PhysRoom.GetComponentGroup(outputNode.Name);

                            if (_flowManager.PhysRoom.HasBFCTMicrophoneSpeakerOverlap(null, inputNode.Id, outputGroup, 0))
                            {
                                return false;// not allow coupling hybrid group
                            }
                        }
                        else
                        {
                            if (IsCTBeamformingAndSpeakerCouple(inputNode, outputNode))
                            {
                                if (_flowManager.PhysRoom.HasBFCTMicrophoneSpeakerOverlap(null, inputNode.Id, null, outputNode.Id))
                                {
                                    return false;// not allow coupling hybrid group
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Symmetric test: a microphone-to-speaker pair and a speaker-to-microphone pair both
        /// return true, and any other pair of routable types returns false.
        /// </summary>
        private bool IsCTBeamformingAndSpeakerCouple(FlowLazyChannelVM inputNode, FlowLazyChannelVM outputNode)
        {
            return (inputNode.RoutableType == RoutableType.CTBeamFormingMicrophone && outputNode.RoutableType == RoutableType.Speaker)
                 || (inputNode.RoutableType == RoutableType.Speaker && outputNode.RoutableType == RoutableType.CTBeamFormingMicrophone);
        }
    }
}
