/*
 * Builds batched crosspoint requests that add, replace or delete routes between groups and
 * channels. Each Build method pairs every source with every destination. The WithDetected methods
 * use each side's FlowType to decide which end is the input. The CreateRouteRequest methods then
 * look for an existing route to choose between Add and a replacing request type, using the shared
 * _newAttenuation and _newCrosspointType fields. On the delete path, routes reachable from the
 * selected groups and channels are gathered into deduplicated lists, gating-group routes are
 * expanded into their child routes, routes already covered by a selected parent are dropped, and
 * one Delete request per remaining route is queued. ValidateDragDropRoutingType checks every
 * member of a destination group against all source channels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Utahsystem;
using BelveZa.ChannelViewModel;

namespace BelveZa.Manager
{
    public partial class CompositeRoute
    {
        #region Internal Methods
        #region Validate
        #region Basic Validate

        #endregion Basic Validate

        #region Drag drop validate

        
        #endregion Drag drop validate
        #endregion Validate

        #region BatchRequest Group Group
        /// <summary>
        /// Queues one attempt per source and destination pair, so 2 sources and 3 destinations give
        /// 6 calls, and an empty sequence on either side gives none. Every request takes the
        /// current _newAttenuation and _newCrosspointType and is unmuted.
        /// </summary>
        private void BuildRequestsGroupGroup(IEnumerable<FlowLazyGroupVM> srcGroups, IEnumerable<FlowLazyGroupVM> desGroups, BatchCrossPointRequest fRequests)
        {
            foreach (FlowLazyGroupVM src in srcGroups)
            {
                foreach (FlowLazyGroupVM des in desGroups)
                {
                    CreateRouteRequestGroupGroupWithDetected(src, des, _newAttenuation, _newCrosspointType, fRequests, false);
                }
            }
        }

        /// <summary>
        /// Puts the input side first for CreateRouteRequestGroupToGroup. An input group stays
        /// first, and an output group source is swapped with the destination. An InOut source is
        /// swapped only when the destination is an InputGroup; with any other destination the
        /// source acts as the input. A source of any other FlowType adds no request.
        /// </summary>
        private void CreateRouteRequestGroupGroupWithDetected(FlowLazyGroupVM srcGroup, FlowLazyGroupVM desGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {           
            if (srcGroup.FlowType == Enumerations.FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToGroup(srcGroup, desGroup, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcGroup.FlowType == Enumerations.FlowTypes.OutputGroup)
            {
                CreateRouteRequestGroupToGroup(desGroup, srcGroup, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcGroup.FlowType == Enumerations.FlowTypes.InOutGroup)
            {
                if (desGroup.FlowType == Enumerations.FlowTypes.InputGroup)
                {
                    CreateRouteRequestGroupToGroup(desGroup, srcGroup, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestGroupToGroup(srcGroup, desGroup, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        private void CreateRouteRequestGroupToGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            // The requested type is replaced by whatever GetSuitableCrosspointType returns for
            // this pair, and only that result is queued.
            crosspointType = GetSuitableCrosspointType(inputGroup, outputGroup, crosspointType);
            // Finding an existing group-to-group route for this pair turns the request into
            // DeleteThenAdd instead of Add. Both branches send the same ids, types, attenuation
            // and mute flag.
            var routeType = GetExRouteGroupGroup(inputGroup, outputGroup);
            if (routeType == null)
            {
                fRequests.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.Add,
                    inputGroup.RoutableType, outputGroup.RoutableType, inputGroup.Id, outputGroup.Id,
                    crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                    inputGroup.RoutableType, outputGroup.RoutableType, inputGroup.Id, outputGroup.Id, crosspointType,
                    attenuation, isMuted);
            }

        }

        /// <summary>
        /// Searches only the input group's RightRouteCollection, so the caller must pass the input
        /// side first. It returns the first group-to-group route whose OutputId equals the output
        /// group's Id, or null if there is none.
        /// </summary>
        private FlowRouteGroupGroupExVM GetExRouteGroupGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup)
        {
            {
                // Entries of other route types are skipped even when their OutputId matches.
                foreach (var r in inputGroup.RightRouteCollection)
                {
                    if (r is FlowRouteGroupGroupExVM && r.OutputId == outputGroup.Id)
                    {
                        return r as FlowRouteGroupGroupExVM;
                    }
                }
            }
            return null;
        }


        #endregion BatchRequest Group Group

        #region BatchRequest Group Channel
        /// <summary>
        /// Pairs every group with every channel. It differs from BuildRequestChannelGroup only in
        /// which WithDetected method it calls, and that matters only for InOut groups.
        /// </summary>
        private void BuildRequestsGroupChannel(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, BatchCrossPointRequest fRequest)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                foreach (FlowLazyChannelVM channel in channels)
                {
                    CreateRouteRequestGroupChannelWithDetected(group, channel, _newAttenuation, _newCrosspointType, fRequest, false);
                }
            }
        }

        /// <summary>
        /// Same pairing as BuildRequestsGroupChannel, but an InOut group goes through
        /// CreateRouteRequestChannelGroupWithDetected, which breaks the direction tie the other
        /// way.
        /// </summary>
        private void BuildRequestChannelGroup(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, BatchCrossPointRequest fRequest)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                foreach (FlowLazyChannelVM channel in channels)
                {
                    CreateRouteRequestChannelGroupWithDetected(group, channel, _newAttenuation, _newCrosspointType, fRequest, false);
                }
            }
        }

        #region Create Route Request


        


        /// <summary>
        /// An input group feeds the channel, and an output group is fed by it. For an InOut group
        /// only an Input channel becomes the source, so Output and InOut channels are both treated
        /// as outputs of the group. A group of any other FlowType adds nothing.
        /// </summary>
        private void CreateRouteRequestGroupChannelWithDetected(FlowLazyGroupVM group, FlowLazyChannelVM channel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (group.FlowType == Enumerations.FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == Enumerations.FlowTypes.OutputGroup)
            {
                CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == Enumerations.FlowTypes.InOutGroup)
            {
                if (channel.FlowType == Enumerations.FlowTypes.Input)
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
        /// This mirrors the method above except for InOut groups. Here only an Output channel is
        /// fed by the group, so Input and InOut channels both become inputs to it. For example, an
        /// InOut channel with an InOut group gives channel to group here, but group to channel
        /// above.
        /// </summary>
        private void CreateRouteRequestChannelGroupWithDetected(FlowLazyGroupVM group, FlowLazyChannelVM channel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (group.FlowType == Enumerations.FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == Enumerations.FlowTypes.OutputGroup)
            {
                CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (group.FlowType == Enumerations.FlowTypes.InOutGroup)
            {
                if (channel.FlowType == Enumerations.FlowTypes.Output)
                {
                    CreateRouteRequestGroupToChannel(group, channel, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestChannelToGroup(channel, group, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        private void CreateRouteRequestChannelToGroup(FlowLazyChannelVM inputChannel, FlowLazyGroupVM outputGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests,bool isMuted)
        {
            // The lookup passes the group first. For an OutputGroup this searches its
            // LeftRouteCollection by the channel's Id as InputId.
            crosspointType = GetSuitableCrosspointType(inputChannel, outputGroup, crosspointType);
            var oldRoute = GetExRouteGroupChannel(outputGroup, inputChannel);
            // With no existing route the request is Add. Otherwise it is DeleteThenAdd, as on the
            // group-to-group path.
            if (oldRoute == null)
            {
                fRequests.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.Add,
                    inputChannel.RoutableType, outputGroup.RoutableType, inputChannel.Id, outputGroup.Id,
                    crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                    inputChannel.RoutableType, outputGroup.RoutableType, inputChannel.Id, outputGroup.Id, crosspointType,
                    attenuation, isMuted);
            }
        }

        private void CreateRouteRequestGroupToChannel(FlowLazyGroupVM inputGroup, FlowLazyChannelVM outputChannel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            // The crosspoint type is adjusted before the lookup, so the queued request always
            // carries the suitable type, whether it is Add or DeleteThenAdd.
            crosspointType = GetSuitableCrosspointType(inputGroup, outputChannel, crosspointType);
            // For an InputGroup this searches its RightRouteCollection for a route whose OutputId
            // is the channel's Id.
            var oldRoute = GetExRouteGroupChannel(inputGroup, outputChannel);
            if (oldRoute == null)
            {
                fRequests.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.Add,
                    inputGroup.RoutableType, outputChannel.RoutableType, inputGroup.Id, outputChannel.Id,
                    crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                    inputGroup.RoutableType, outputChannel.RoutableType, inputGroup.Id, outputChannel.Id,
                    crosspointType, attenuation, isMuted);
            }
        }
        #endregion Create Route Request

        /// <summary>
        /// The side searched follows the group's FlowType. For an InputGroup it checks right-side
        /// routes by OutputId, and for an OutputGroup left-side routes by InputId. An InOut group
        /// checks both sides, right side first, and returns the first match. Any other FlowType
        /// returns null, which makes the callers queue Add.
        /// </summary>
        private FlowRouteGroupChannelExVM GetExRouteGroupChannel(FlowLazyGroupVM group, FlowLazyChannelVM channel)
        {
            if (group.FlowType == Enumerations.FlowTypes.InputGroup)
            {
                foreach (var r in group.RightRouteCollection)
                {
                    if (r is FlowRouteGroupChannelExVM && r.OutputId == channel.Id)
                    {
                        return r as FlowRouteGroupChannelExVM;
                    }
                }
            }
            else if (group.FlowType == Enumerations.FlowTypes.OutputGroup)
            {
                foreach (var r in group.LeftRouteCollection)
                {
                    if (r is FlowRouteGroupChannelExVM && r.InputId == channel.Id)
                    {
                        return r as FlowRouteGroupChannelExVM;
                    }
                }
            }
            else if (group.FlowType == Enumerations.FlowTypes.InOutGroup)
            {
                // Only the channel Id is compared, so for an InOut group the first route of either
                // direction that touches the channel is returned.
                foreach (var r in group.RightRouteCollection)
                {
                    if (r is FlowRouteGroupChannelExVM && r.OutputId == channel.Id)
                    {
                        return r as FlowRouteGroupChannelExVM;
                    }
                }
                foreach (var r in group.LeftRouteCollection)
                {
                    if (r is FlowRouteGroupChannelExVM && r.InputId == channel.Id)
                    {
                        return r as FlowRouteGroupChannelExVM;
                    }
                }
            }
            return null;
        }
        #endregion BatchRequest Group Channel

        #region BatchRequest Channel Channel
        /// <summary>
        /// Pairs every source channel with every destination channel, using the shared attenuation
        /// and crosspoint type fields, with mute off.
        /// </summary>
        private void BuildRequestsChannelChannel(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyChannelVM> desChannels, BatchCrossPointRequest fRequests, bool isDragLeftConnector, bool isDropRightConnector)
        {
            foreach (FlowLazyChannelVM src in srcChannels)
            {
                foreach (FlowLazyChannelVM des in desChannels)
                {
                    CreateRouteRequestChannelChannelWithDetected(src, des, _newAttenuation, _newCrosspointType, fRequests, false);
                }
            }
        }

        /// <summary>
        /// An Input source stays first, and an Output source is swapped. For an InOut source, an
        /// Input destination becomes the input, while an Output or InOut destination makes the
        /// source the input. Any other combination, such as an InOut source with a destination of
        /// another FlowType, adds nothing.
        /// </summary>
        private void CreateRouteRequestChannelChannelWithDetected(FlowLazyChannelVM srcChannel, FlowLazyChannelVM desChannel, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {
            if (srcChannel.FlowType == Enumerations.FlowTypes.Input)
            {
                CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcChannel.FlowType == Enumerations.FlowTypes.Output)
            {
                CreateRouteRequestChannelChannel(desChannel, srcChannel, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcChannel.FlowType == Enumerations.FlowTypes.InOut)
            {
                if (desChannel.FlowType == Enumerations.FlowTypes.Input)
                {
                    CreateRouteRequestChannelChannel(desChannel, srcChannel, attenuation, crosspointType, fRequests, isMuted);
                }
                else if (desChannel.FlowType == Enumerations.FlowTypes.Output)
                {
                    CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
                }
                else if (desChannel.FlowType == Enumerations.FlowTypes.InOut)
                {
                    // add route with srcChannel->desChannel only
                    CreateRouteRequestChannelChannel(srcChannel, desChannel, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// Unlike the group paths, an existing channel route is sent as Edit, not DeleteThenAdd.
        /// Pairs rejected by IsLegalRoutableTypePair are skipped silently, with no request and no
        /// error.
        /// </summary>
        private void CreateRouteRequestChannelChannel(FlowLazyChannelVM input, FlowLazyChannelVM output, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted) 
        {
            crosspointType = GetSuitableCrosspointType(input, output, crosspointType);
            if (IsLegalRoutableTypePair(input.RoutableType, output.RoutableType))
            {
                if (!RouteChannelIsExists(input, output))
                {
                    fRequests.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Add,
                        input.RoutableType, output.RoutableType, input.Id, output.Id, crosspointType, attenuation, isMuted);
                }
                else
                {
                    fRequests.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Edit,
                        input.RoutableType, output.RoutableType, input.Id, output.Id, crosspointType, attenuation, isMuted);
                }
            }
        }

        #region Check Same Routable Type
        /// <summary>
        /// Any entry in the input's RightRouteCollection whose OutputId equals the output channel's
        /// Id counts, whatever its route type. An empty collection returns false.
        /// </summary>
        private bool RouteChannelIsExists(FlowLazyChannelVM inputChannel, FlowLazyChannelVM outputChannel)
        {
            foreach (var route in inputChannel.RightRouteCollection)
            {
                if (route.OutputId == outputChannel.Id)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion Check Same Routable Type

        #endregion BatchRequest Channel Channel

        #region Delete Route Shared
        /// <summary>
        /// Input and InOut groups contribute their right-side routes, and Output and InOut groups
        /// their left-side routes. A GatingGroup contributes nothing here. The Contains checks stop
        /// a route reached from both ends from being listed twice, for example a group-to-group
        /// route when both of its groups are selected. Entries that are neither route type are
        /// ignored. The lists are only appended to, so their earlier contents are kept.
        /// </summary>
        private void GetListRouteOfGroup(IEnumerable<FlowLazyGroupVM> groups, List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels)
        {
            foreach (FlowLazyGroupVM group in groups)
            {
                if (group.FlowType == Enumerations.FlowTypes.InputGroup || group.FlowType == Enumerations.FlowTypes.InOutGroup)
                {
                    foreach (var r in group.RightRouteCollection)
                    {
                        if (r is FlowRouteGroupGroupExVM)
                        {
                            if (!routeGroupGroups.Contains(r))
                            {
                                routeGroupGroups.Add(r as FlowRouteGroupGroupExVM);
                            }
                        }
                        else if (r is FlowRouteGroupChannelExVM)
                        {
                            if (!routeGroupChannels.Contains(r))
                            {
                                routeGroupChannels.Add(r as FlowRouteGroupChannelExVM);
                            }
                        }
                    }
                }
                if (group.FlowType == Enumerations.FlowTypes.OutputGroup || group.FlowType == Enumerations.FlowTypes.InOutGroup)
                {
                    foreach (var l in group.LeftRouteCollection)
                    {
                        if (l is FlowRouteGroupGroupExVM)
                        {
                            if (!routeGroupGroups.Contains(l))
                            {
                                routeGroupGroups.Add(l as FlowRouteGroupGroupExVM);
                            }
                        }
                        else if (l is FlowRouteGroupChannelExVM)
                        {
                            if (!routeGroupChannels.Contains(l))
                            {
                                routeGroupChannels.Add(l as FlowRouteGroupChannelExVM);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Channels contribute both sides whatever their FlowType. Because the group-to-channel
        /// test comes first, an entry that passes it never also goes into routeChannels.
        /// </summary>
        private void GetListRouteOfChannel(IEnumerable<FlowLazyChannelVM> channels, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            foreach (FlowLazyChannelVM ch in channels)
            {
                foreach (var r in ch.RightRouteCollection)
                {
                    if (r is FlowRouteGroupChannelExVM)
                    {
                        if (!routeGroupChannels.Contains(r))
                        {
                            routeGroupChannels.Add(r as FlowRouteGroupChannelExVM);
                        }
                    }
                    else if (r is FlowRouteVM)
                    {
                        if (!routeChannels.Contains(r))
                        {
                            routeChannels.Add(r as FlowRouteVM);
                        }
                    }
                }
                foreach (var l in ch.LeftRouteCollection)
                {
                    if (l is FlowRouteGroupChannelExVM)
                    {
                        if (!routeGroupChannels.Contains(l))
                        {
                            routeGroupChannels.Add(l as FlowRouteGroupChannelExVM);
                        }
                    }
                    else if (l is FlowRouteVM)
                    {
                        if (!routeChannels.Contains(l))
                        {
                            routeChannels.Add(l as FlowRouteVM);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drops routes that are children of other selected routes, in two passes. First, every
        /// group-to-channel route that is a parent of any child of a selected group-to-group route
        /// is removed. Then any channel route with a parent still in either list is removed. The
        /// second pass tests against the already pruned group-to-channel list. For example, a
        /// channel route whose only listed parent was pruned in the first pass stays unless a
        /// listed group-to-group route is also its parent.
        /// </summary>
        private void CleanUp(List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            foreach (var ggex in routeGroupGroups)
            {
                foreach (var r in ggex.ChildrenRoutes)
                {
                    foreach (var gcex in r.RouteGroupChannelParents)
                    {
                        routeGroupChannels.Remove(gcex);
                    }
                }
            }
            // Removals are collected first because removing from routeChannels while enumerating
            // it would throw InvalidOperationException.
            List<FlowRouteVM> tempRoute = new List<FlowRouteVM>();
            foreach (var r in routeChannels)
            {
                foreach (var ggex in r.RouteGroupGroupParents)
                {
                    // A route with several listed parents is added to tempRoute more than once.
                    // The extra Remove calls find nothing and return false.
                    if (routeGroupGroups.Contains(ggex))
                    {
                        tempRoute.Add(r);
                    }
                }

                foreach (var gcex in r.RouteGroupChannelParents)
                {
                    if (routeGroupChannels.Contains(gcex))
                    {
                        tempRoute.Add(r);
                    }
                }
            }
            foreach (var r in tempRoute)
            {
                routeChannels.Remove(r);
            }
        }

        private void FilterRouteFromGatingGroup(List<FlowRouteGroupChannelExVM> routeGCs, List<FlowRouteVM> routes)
        {

            // Iterates a copy because the loop removes from routeGCs.
            List<FlowRouteGroupChannelExVM> tempRoutes = new List<FlowRouteGroupChannelExVM>(routeGCs);
            foreach (var r in tempRoutes)
            {
                // A group-to-channel route on a gating group is swapped for its child channel
                // routes. AddRange appends them without a Contains check.
                if (r.Group.FlowType == Enumerations.FlowTypes.GatingGroup)
                {
                    routes.AddRange(r.ChildrenRoutes);
                    routeGCs.Remove(r);
                }
            }
        }

        private void FilterRouteFromGatingGroup(List<FlowRouteGroupGroupExVM> routeGGs, List<FlowRouteVM> routes)
        {
            // Iterates a copy so routeGGs can be changed inside the loop.
            List<FlowRouteGroupGroupExVM> tempRoutes = new List<FlowRouteGroupGroupExVM>(routeGGs);
            foreach (var r in tempRoutes)
            {
                // Only the input group is tested. A route whose output group is a gating group
                // stays in routeGGs.
                if (r.InputGroup.FlowType == Enumerations.FlowTypes.GatingGroup)
                {
                    routes.AddRange(r.ChildrenRoutes);
                    routeGGs.Remove(r);
                }
            }
        }
        #endregion Delete Route Shared

        internal bool CanExecuteClearAllRoutesCommand()
        {
            // Enabled only when the active config reports at least one crosspoint.
            return _activeConfig.GetAllCrosspoints().Count > 0;
        }

        internal void BuildDeleteAllRequest(BatchCrossPointRequest request)
        {
            // One DeleteAll request clears every crosspoint, so the remaining arguments name no
            // pair. Both types are Invalid, both ids are 0, attenuation is empty, and mute is off.
            request.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.DeleteAll, RoutableType.Invalid,
                                                RoutableType.Invalid, 0, 0, CrosspointType.Undefined, "", false);
        }

        internal void BuildDeleteRoutesRequest(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels, BatchCrossPointRequest fRequest)
        {
            // Works on copies, so the caller's lists are never changed. Their entries act as a
            // starting set to which the gathered routes are added.
            List<FlowRouteGroupGroupExVM> RouteGroupGroupssTemp = new List<FlowRouteGroupGroupExVM>(routeGroupGroups);
            List<FlowRouteGroupChannelExVM> RouteGroupChannelssTemp = new List<FlowRouteGroupChannelExVM>(routeGroupChannels);
            List<FlowRouteVM> RouteChannelssTemp = new List<FlowRouteVM>(routeChannels);
            GetListRouteOfGroup(groups, RouteGroupGroupssTemp, RouteGroupChannelssTemp);
            GetListRouteOfChannel(channels, RouteGroupChannelssTemp, RouteChannelssTemp);
            // Gating-group routes are expanded before CleanUp, so their child channel routes can
            // still be pruned against the remaining group routes.
            FilterRouteFromGatingGroup(RouteGroupGroupssTemp, RouteChannelssTemp);
            FilterRouteFromGatingGroup(RouteGroupChannelssTemp, RouteChannelssTemp);
            CleanUp(RouteGroupGroupssTemp, RouteGroupChannelssTemp, RouteChannelssTemp);
            // Requests are queued with group-to-group deletes first, then group-to-channel
            // deletes, then channel-to-channel deletes.
            BuildDeleteRoutesRequest(RouteGroupGroupssTemp, fRequest);
            BuildDeleteRoutesRequest(RouteGroupChannelssTemp, fRequest);
            BuildDeleteRoutesRequest(RouteChannelssTemp, fRequest);
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteVM> routes, BatchCrossPointRequest fRequest)
        {
            
            // Queues one Delete per route, carrying that route's own routable types, ids,
            // crosspoint type and attenuation.
            foreach (FlowRouteVM route in routes)
            {
                fRequest.PutRequestInputChannelToOutputChannel(BatchCrossPointRequest.RequestType.Delete,
                route.InputRoutableType, route.OutputRoutableType, route.InputId, route.OutputId, route.CrosspointType, route.Attenuation, !route.IsMute);
            }
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteGroupGroupExVM> routeGGs, BatchCrossPointRequest fRequest)
        {

            // Group-to-group deletes identify the pair only by routable types and ids. The
            // crosspoint type is Undefined, attenuation is empty, and mute is off.
            foreach (FlowRouteGroupGroupExVM route in routeGGs)
            {
                fRequest.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.Delete,
                route.InputGroup.RoutableType, route.OutputGroup.RoutableType, route.InputId, route.OutputId, CrosspointType.Undefined, "", false);
            }
        }

        internal void BuildDeleteRoutesRequest(List<FlowRouteGroupChannelExVM> routeGCs, BatchCrossPointRequest fRequest)
        {

            foreach (FlowRouteGroupChannelExVM route in routeGCs)
            {
                // IsChannelToGroup selects the request method. When it is false the group is the
                // input side, and when it is true the channel is. The types always come from
                // InputChannel and OutputChannel and the ids from InputId and OutputId.
                if (!route.IsChannelToGroup)
                {
                    fRequest.PutRequestInputGroupToOutputChannel(BatchCrossPointRequest.RequestType.Delete,
                    route.InputChannel.RoutableType, route.OutputChannel.RoutableType, route.InputId, route.OutputId, CrosspointType.Undefined, "", false);
                }
                else
                {
                    fRequest.PutRequestInputChannelToOutputGroup(BatchCrossPointRequest.RequestType.Delete,
                    route.InputChannel.RoutableType, route.OutputChannel.RoutableType, route.InputId, route.OutputId, CrosspointType.Undefined, "", false);
                }
            }
        }

        internal bool ValidateDragDropRoutingType(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups, FlowLazyGroupVM desGroup, bool canAddMember, bool isShowErrMsg)
        {
            //Input Action
            //Add Source Channel and Group Channel Member to List Channel.
            List<FlowLazyChannelVM> InputActionForValidate = new List<FlowLazyChannelVM>(sourceChannels);
            // Each source group adds every member channel to the list to check, so a channel that
            // is both selected and a member is checked twice.
            foreach(var group in sourceGroups)
            {
                foreach(FlowRouteGroupMemberVM memVM in group.RouteMembers.Values)
                {
                    InputActionForValidate.Add(memVM.MemberChannel);
                }
            }

            //Check no item for validate.
            if (InputActionForValidate.Count() <= 0)
            {
                return false;
            }

            //Output Action
            if(!canAddMember  && !desGroup.HasMember())
            {
                // A destination group with no members fails unless canAddMember is true. When it
                // is true, the member loop below has nothing to check and the method returns true.
                return false;
            }

           

            // Every destination member must pass ValidateBasicRouting against the whole input
            // list. The first failure returns false, and isShowErrMsg is passed through so the
            // message setting stays with the caller.
            foreach (FlowRouteGroupMemberVM memVM in desGroup.RouteMembers.Values)
            {
                if (!ValidateBasicRouting(InputActionForValidate, memVM.MemberChannel, isShowErrMsg))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion Internal Methods
    }
}
