/*
 * Builds batches of routing requests from route edits and then pushes them to the active
 * configuration. BuildRouteRequest turns an input/output pair into crosspoint or member-line
 * requests inside a BatchRequest. It picks Add, Edit, DeleteThenAdd, AddMemberLine or
 * EditMemberLine by checking whether _compositeRoute already holds a matching route.
 * BuildDeleteRoutesRequest fills a batch with delete requests built from existing route view
 * models, and FilterRedundantToBeDeletedRoutes can first drop routes already covered by a group
 * route. PushBatchRequests then sends the batch type by type in a fixed order through
 * _activeConfig and related helpers. Finally it refreshes the group member-line flows recorded in
 * _listToRefreshGroupMemberline and clears that field.
 */
using static Common.Utahsystem;
using ConsolePreferences;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;
using FlowView.Utilities;
using Model;
using PropertyChannels;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ViewModelSupport;

namespace FlowView.Manager.Route
{
    public partial class RouteManager : IDisposable
    {
        #region Request

        /// <summary>
        /// Only adds requests to fRequests and sends nothing itself; PushBatchRequests does the
        /// sending later. If the pair cannot be refined or the crosspoint type is rejected, only an
        /// error is logged and the batch is left unchanged. When either end is a routing group, the
        /// pair is routed as one group-level request if the whole group pair validates; otherwise
        /// it is expanded into member-by-member channel requests.
        /// </summary>
        private void BuildRouteRequest(BatchRequest fRequests, IFlowItem input, IFlowItem output, string attenuation, CrosspointType crosspointType, bool isMuted)
        {
            // inputFlow and outputFlow are the refined endpoints used from here on, not the
            // original input and output items.
            if (!RefineRouteFlow(input, output, out var inputFlow, out var outputFlow))
            {
                logger.Error("[RouteManager.cs][CreateRouteRequestChannelChannel] Cannot create route between {0} and {1}", input.FlowID, output.FlowID);
                return;
            }

            // The crosspoint type is checked against the refined input flow, and only the refined
            // value goes into the requests built below.
            if (!RefineCrosspointType(inputFlow, crosspointType, out var refinedCrosspointType))
            {
                logger.Error("[RouteManager.cs][CreateRouteRequestChannelChannel] The crosspoint type is invalid");
                return;
            }

            var fromFlowNode = inputFlow as FlowLazyNode;
            var toFlowNode = outputFlow as FlowLazyNode;
            if (fromFlowNode.IsRoutingGroup()
                || toFlowNode.IsRoutingGroup())
            {
                // Besides the yes/no answer, this fills fromNodes and toNodes with group members
                // or the single node, and the else branch below uses these lists when the group
                // pair as a whole is rejected.
                if (IsValidToDirectlyRouteFromGroup(fromFlowNode, toFlowNode, out var fromNodes, out var toNodes))
                {

                    // A group-to-group route starts as Add. If that route already exists, it
                    // becomes Edit when all members share the same properties, and DeleteThenAdd
                    // otherwise, so that mixed member settings are replaced as a whole.
                    if (IsRouteGroupToGroup(fromFlowNode, toFlowNode))
                    {
                        var routeRequestInfo = CrosspointRequestInfo.GenerateInputGroupToOutputGroup(
                        BatchRequest.RequestType.Add,
                        fromFlowNode.RoutableType,
                        toFlowNode.RoutableType,
                        fromFlowNode.ID,
                        toFlowNode.ID,
                        refinedCrosspointType,
                        attenuation,
                        isMuted
                        );
                        // Both group IDs are passed twice, as the endpoints and as the group IDs,
                        // forming the key under which the existing group-to-group route is looked
                        // up.
                        var flowId = FlowViewID.GenerateFlowID(fromFlowNode.ID, toFlowNode.ID, FlowTypes.ExternalRouteGroupGroup, fromFlowNode.ID, toFlowNode.ID);


                        if (_compositeRoute.GetRouteItem(flowId) is FlowRouteGroupGroupVM flowRouteGroupGroupVM)
                        {
                            if (flowRouteGroupGroupVM.IsConsistentProperty())
                                routeRequestInfo.Type = BatchRequest.RequestType.Edit; // 如果路由群组內成員屬性一致更改成編輯
                            else
                                routeRequestInfo.Type = BatchRequest.RequestType.DeleteThenAdd;
                        }

                        fRequests.PutRequest(routeRequestInfo);
                    }
                    else if (IsRouteChannelToGroup(fromFlowNode, toFlowNode))
                    {
                        var routeRequestInfo = CrosspointRequestInfo.GenerateInputChannelToOutputGroup(
                            BatchRequest.RequestType.Add,
                            fromFlowNode.RoutableType,
                            toFlowNode.RoutableType,
                            fromFlowNode.ID,
                            toFlowNode.ID,
                            refinedCrosspointType,
                            attenuation,
                            isMuted
                            );

                        // Stays 0 unless the input is a member channel of a routing group; then
                        // the owning group's ID goes into the flow ID so the lookup finds the
                        // route stored for that group.
                        uint memberId = 0;

                        if (fromFlowNode is FlowLazyRoutingGroupMemberChannel fromMember)
                        {
                            memberId = fromMember.Owner.ID;
                        }

                        // Flow ID layout for a channel-to-group route: the input-side group ID (or
                        // 0) comes first and the output group ID second.
                        var flowId = FlowViewID.GenerateFlowID(fromFlowNode.ID, toFlowNode.ID, FlowTypes.ExternalRouteGroupChannel, memberId, toFlowNode.ID);

                        if (_compositeRoute.GetRouteItem(flowId) is FlowRouteChannelGroup flowRouteChannelGroup)
                        {
                            if (flowRouteChannelGroup.IsConsistentProperty())
                                routeRequestInfo.Type = BatchRequest.RequestType.Edit; // 如果路由群組內成員屬性一致更改成編輯
                            else
                                routeRequestInfo.Type = BatchRequest.RequestType.DeleteThenAdd;
                        }

                        fRequests.PutRequest(routeRequestInfo);
                    }
                    else if (IsRouteGroupToChannel(fromFlowNode, toFlowNode))
                    {
                        var routeRequestInfo = CrosspointRequestInfo.GenerateInputGroupToOutputChannel(
                            BatchRequest.RequestType.Add,
                            fromFlowNode.RoutableType,
                            toFlowNode.RoutableType,
                            fromFlowNode.ID,
                            toFlowNode.ID,
                            refinedCrosspointType,
                            attenuation,
                            isMuted
                            );

                        // Mirror of the channel-to-group case: only an output that is a
                        // routing-group member channel supplies a group ID, through its Owner.
                        uint memberId = 0;

                        if (toFlowNode is FlowLazyRoutingGroupMemberChannel toMember)
                        {
                            memberId = toMember.Owner.ID;
                        }

                        // For group-to-channel, the input group ID comes first and the output
                        // member's owner ID (or 0) comes second.
                        var flowId = FlowViewID.GenerateFlowID(fromFlowNode.ID, toFlowNode.ID, FlowTypes.ExternalRouteGroupChannel, fromFlowNode.ID, memberId);

                        if (_compositeRoute.GetRouteItem(flowId) is FlowRouteChannelGroup flowRouteChannelGroup)
                        {
                            if (flowRouteChannelGroup.IsConsistentProperty())
                                routeRequestInfo.Type = BatchRequest.RequestType.Edit; // 如果路由群組內成員屬性一致更改成編輯
                            else
                                routeRequestInfo.Type = BatchRequest.RequestType.DeleteThenAdd;
                        }

                        fRequests.PutRequest(routeRequestInfo);
                    }
                    else if (IsRouteGroupToMixerBlock(fromFlowNode, toFlowNode))
                    {
                        // The group-to-mixer-block route is keyed by the group ID with 0 in the
                        // second group slot.
                        var flowId = FlowViewID.GenerateFlowID(fromFlowNode.ID, toFlowNode.ID, FlowTypes.ExternalRouteGroupMixerBlock, fromFlowNode.ID, 0);

                        // A single EditMemberLine request for the group as a whole goes in first,
                        // followed by one request per member.
                        var editMemberLine = MemberLineRequestInfo.GenerateNodeToMixerBlock(BatchRequest.RequestType.EditMemberLine, fromFlowNode.ID, toFlowNode.ID);
                        fRequests.PutRequest(editMemberLine);

                        foreach (FlowLazyNode memberNode in (fromFlowNode as FlowLazyRoutingGroup).Members)
                        {
                            var addMemberLine = MemberLineRequestInfo.GenerateNodeToMixerBlock(BatchRequest.RequestType.AddMemberLine, memberNode.ID, toFlowNode.ID);

                            // The group route lookup repeats for each member, so every member uses
                            // the same existing route state.
                            if (_compositeRoute.GetRouteItem(flowId) is FlowRouteMixerBlockGroup flowRouteMixerBlockGroup)
                            {
                                // If the existing group route is full, each member line is edited.
                                // If it is not full, each member is checked on its own. If there
                                // is no group route at all, each member line is added.
                                if (flowRouteMixerBlockGroup.IsFull)
                                {
                                    addMemberLine.Type = BatchRequest.RequestType.EditMemberLine;
                                    fRequests.PutRequest(addMemberLine);
                                }
                                else
                                {
                                    CorrectSingleMemberLineRequestType(addMemberLine, memberNode);
                                    fRequests.PutRequest(addMemberLine);
                                }
                            }
                            else
                            {
                                fRequests.PutRequest(addMemberLine);
                            }
                        }
                    }
                    else if (IsRouteMixerBlockToGroup(fromFlowNode, toFlowNode))
                    {
                        // Same scheme as the group-to-mixer-block case with the direction
                        // reversed: the output group's ID is the key, and the member lines run
                        // from the mixer block to each member.
                        var flowId = FlowViewID.GenerateFlowID(fromFlowNode.ID, toFlowNode.ID, FlowTypes.ExternalRouteGroupMixerBlock, toFlowNode.ID, 0);

                        var editMemberLine = MemberLineRequestInfo.GenerateMixerBlockToNode(BatchRequest.RequestType.EditMemberLine, fromFlowNode.ID, toFlowNode.ID, false);
                        fRequests.PutRequest(editMemberLine);

                        foreach (FlowLazyNode memberNode in (toFlowNode as FlowLazyRoutingGroup).Members)
                        {
                            var addMemberLine = MemberLineRequestInfo.GenerateMixerBlockToNode(BatchRequest.RequestType.AddMemberLine, fromFlowNode.ID, memberNode.ID, false);
                            if (_compositeRoute.GetRouteItem(flowId) is FlowRouteMixerBlockGroup flowRouteMixerBlockGroup)
                            {
                                if (flowRouteMixerBlockGroup.IsFull)
                                {
                                    addMemberLine.Type = BatchRequest.RequestType.EditMemberLine;
                                    fRequests.PutRequest(addMemberLine);
                                }
                                else
                                {
                                    CorrectSingleMemberLineRequestType(addMemberLine, memberNode);
                                    fRequests.PutRequest(addMemberLine);
                                }
                            }
                            else
                            {
                                fRequests.PutRequest(addMemberLine);
                            }
                        }
                    }
                }
                else
                {
                    // Per-pair fallback: every from/to member pair is checked on its own, and
                    // pairs that fail the check are skipped. For example, a 2-member input group
                    // and a 3-member output group give at most 6 channel requests, each an Edit if
                    // already routed and an Add otherwise.
                    foreach (var from in fromNodes)
                    {
                        foreach (var to in toNodes)
                        {
                            if (_routingHelper.IsComponentPairConditionValid(from, to))
                            {
                                var routeRequestInfo = CrosspointRequestInfo.GenerateInputChannelToOutputChannel(
                                BatchRequest.RequestType.Add,
                                from.RoutableType,
                                to.RoutableType,
                                from.ID,
                                to.ID,
                                refinedCrosspointType,
                                attenuation,
                                isMuted
                                );

                                if (!IsRoutedBetween(from, to))
                                    fRequests.PutRequest(routeRequestInfo);
                                else
                                {
                                    routeRequestInfo.Type = BatchRequest.RequestType.Edit;
                                    fRequests.PutRequest(routeRequestInfo);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A mixer block paired with a dependent object, in either order, may have its
                // endpoints swapped so the request follows the direction of the existing member
                // line.
                if ((fromFlowNode.IsMixerBlock()
                        && toFlowNode.IsDependentObject())
                       || (toFlowNode.IsMixerBlock()
                        && fromFlowNode.IsDependentObject()))
                {
                    CorrectMemberLineFlow(ref fromFlowNode, ref toFlowNode);
                }

                // The request starts as Add, but its Type is always overwritten below.
                var routeRequestInfo = RequestInfo.GenerateInputChannelToOutputChannel(
                    BatchRequest.RequestType.Add,
                    fromFlowNode.RoutableType,
                    toFlowNode.RoutableType,
                    fromFlowNode.ID,
                    toFlowNode.ID,
                    refinedCrosspointType,
                    attenuation,
                    isMuted
                    );

                // Two facts decide the type. Not routed with a mixer block gives AddMemberLine.
                // Not routed without one gives Add. Routed with a mixer block gives
                // EditMemberLine. Routed without one gives Edit.
                if (!IsRoutedBetween(fromFlowNode, toFlowNode))
                {
                    if (fromFlowNode.IsMixerBlock()
                        || toFlowNode.IsMixerBlock())
                    {
                        routeRequestInfo.Type = BatchRequest.RequestType.AddMemberLine;
                    }
                    else
                    {
                        routeRequestInfo.Type = BatchRequest.RequestType.Add;
                    }
                }
                else
                {
                    if (fromFlowNode.IsMixerBlock()
                    || toFlowNode.IsMixerBlock())
                    {
                        routeRequestInfo.Type = BatchRequest.RequestType.EditMemberLine;
                    }
                    else
                    {
                        routeRequestInfo.Type = BatchRequest.RequestType.Edit;
                    }
                }

                fRequests.PutRequest(routeRequestInfo);
            }
        }

        /// <summary>
        /// Takes both nodes by ref so the caller's variables are replaced when a swap happens. It
        /// looks up the member line between the member channel's owner group and the mixer block.
        /// It swaps when that line's connector sits on the side opposite the requested direction:
        /// Left when the mixer block is the source, Right when the member channel is the source. If
        /// no member line is found, or the other node is not a group member channel, nothing
        /// changes.
        /// </summary>
        private void CorrectMemberLineFlow(ref FlowLazyNode fromNode, ref FlowLazyNode toNode)
        {
            //雙方向包含混音矩陣的連線情況, 處理FromTo交換

            if (fromNode.IsMixerBlock())
            {
                if (toNode is FlowLazyRoutingGroupMemberChannel toMbLine)
                {
                    // The lookup key is the owning group's ID, not the member channel's own ID.
                    var routeMemberLine = _compositeRoute.GetRouteMemberlineItem(toMbLine.Owner.ID, fromNode.ID);
                    if (routeMemberLine != null && routeMemberLine.ConnectorPosition == ConnectorPosition.Left)
                    {
                        SwapPosition(fromNode, toNode, out var fromFlow, out var toFlow);
                        fromNode = fromFlow as FlowLazyNode;
                        toNode = toFlow as FlowLazyNode;
                    }

                }
            }
            else
            {
                if (fromNode is FlowLazyRoutingGroupMemberChannel fromMbLine)
                {
                    var routeMemberLine = _compositeRoute.GetRouteMemberlineItem(fromMbLine.Owner.ID, toNode.ID);
                    if (routeMemberLine != null && routeMemberLine.ConnectorPosition == ConnectorPosition.Right)
                    {
                        SwapPosition(fromNode, toNode, out var fromFlow, out var toFlow);
                        fromNode = fromFlow as FlowLazyNode;
                        toNode = toFlow as FlowLazyNode;
                    }
                }
            }
        }

        /// <summary>
        /// Changes only the Type of the request passed in. The channel side of the request is its
        /// output, unless the input type is MBMemberCh, in which case the input channel is used. If
        /// no member line exists between node.FlowID and that channel, the type becomes
        /// AddMemberLine; otherwise it becomes EditMemberLine.
        /// </summary>
        private void CorrectSingleMemberLineRequestType(MemberLineRequestInfo memberLineRequestInfo, FlowLazyNode node)
        {
            var mbLineFlowId = memberLineRequestInfo.OutputChannel;

            if (memberLineRequestInfo.InputType == ERoutableType.MBMemberCh)
            {
                mbLineFlowId = memberLineRequestInfo.InputChannel;
            }

            var mbline = _compositeRoute.GetRouteMemberlineItem(node.FlowID, mbLineFlowId);
            if (mbline == null)
            {
                memberLineRequestInfo.Type = BatchRequest.RequestType.AddMemberLine;
            }
            else
            {
                memberLineRequestInfo.Type = BatchRequest.RequestType.EditMemberLine;
            }
        }

        /// <summary>
        /// True only when the destination is a mixer block and the source is a routing group on the
        /// route-input side.
        /// </summary>
        private bool IsRouteGroupToMixerBlock(FlowLazyNode fromNode, FlowLazyNode toNode)
        {
            return toNode.IsMixerBlock() && fromNode.IsRoutingGroup() && fromNode.IsRouteInput();
        }

        /// <summary>
        /// Reverse of the group-to-mixer-block check: the source is a mixer block and the
        /// destination is a routing group on the route-output side.
        /// </summary>
        private bool IsRouteMixerBlockToGroup(FlowLazyNode fromNode, FlowLazyNode toNode)
        {
            return fromNode.IsMixerBlock() && toNode.IsRoutingGroup() && toNode.IsRouteOutput();
        }

        /// <summary>
        /// A routing group contributes its Members, and any other node contributes itself. Both
        /// lists are filled before the check, so the caller still has them when the result is
        /// false. The result is the routing helper's verdict on the two lists as a whole.
        /// </summary>
        private bool IsValidToDirectlyRouteFromGroup(FlowLazyNode fromNode, FlowLazyNode toNode, out List<FlowLazyNode> fromNodes, out List<FlowLazyNode> toNodes)
        {
            fromNodes = new List<FlowLazyNode>();
            toNodes = new List<FlowLazyNode>();

            if (toNode is FlowLazyRoutingGroup toGroup)
            {
                toNodes.AddRange(toGroup.Members);
            }
            else
            {
                toNodes.Add(toNode);
            }

            if (fromNode is FlowLazyRoutingGroup fromGroup)
            {
                fromNodes.AddRange(fromGroup.Members);
            }
            else
            {
                fromNodes.Add(fromNode);
            }

            if (!_routingHelper.IsComponentPairConditionValid(fromNodes, toNodes))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Groups the routes by FlowType, then keeps them in priority order: group-to-group, then
        /// channel-to-group, then internal channel routes. Each kept route's child flow IDs are
        /// recorded, and a later route is dropped if any of its flows is already recorded. Routes
        /// of any other flow type are dropped. Example: a group-group route with children A and B,
        /// a channel-group route with child A, and an internal route B leave only the group-group
        /// route.
        /// </summary>
        private IEnumerable<IFlowItem> FilterRedundantToBeDeletedRoutes(IEnumerable<IFlowItem> tobeDeletedRoutes)
        {
            var catagorizedRoutes = new Dictionary<FlowTypes, List<IFlowItem>>();

            foreach (var item in tobeDeletedRoutes)
            {
                if (!catagorizedRoutes.ContainsKey(item.FlowType))
                {
                    catagorizedRoutes.Add(item.FlowType, new List<IFlowItem>());
                }

                catagorizedRoutes[item.FlowType].Add(item);
            }

            var remains = new List<IFlowItem>();

            var routeIds = new List<string>();

            // Every group-to-group route is kept, and its children mark the flows it already
            // covers.
            if (catagorizedRoutes.TryGetValue(FlowTypes.ExternalRouteGroupGroup, out var egg))
            {
                foreach (FlowRouteGroupGroupVM item in egg)
                {
                    remains.Add(item);

                    foreach (var flow in item.ChildrenRoutes)
                    {
                        routeIds.Add(flow.FlowID);
                    }
                }
            }

            // A channel-to-group route is kept only when none of its children is already covered;
            // its children are then added to the covered set.
            if (catagorizedRoutes.TryGetValue(FlowTypes.ExternalRouteGroupChannel, out var egc))
            {
                foreach (FlowRouteChannelGroup item in egc)
                {
                    var add = false;

                    foreach (var flow in item.ChildrenRoutes)
                    {
                        if (routeIds.Contains(flow.FlowID))
                        {
                            add = true;
                        }
                    }

                    if (!add)
                    {
                        remains.Add(item);
                        routeIds.AddRange(item.ChildrenRoutes.Select(route => route.FlowID));
                    }
                }
            }

            // An internal channel route is kept only if its own flow ID is not yet covered, which
            // also drops duplicates within this category.
            if (catagorizedRoutes.TryGetValue(FlowTypes.InternalRouteChannel, out var irc))
            {
                foreach (var item in irc)
                {
                    if (!routeIds.Contains(item.FlowID))
                    {
                        remains.Add(item);
                        routeIds.Add(item.FlowID);
                    }
                }
            }

            return remains;
        }

        /// <summary>
        /// Each supported route view model becomes a Delete or DeleteMemberLine request built from
        /// the route's current values; items of other types add nothing. Requests are only queued
        /// here, and PushBatchRequests sends them.
        /// </summary>
        internal void BuildDeleteRoutesRequest(IEnumerable<IFlowItem> routes, BatchRequest fRequest, bool isKeepCrosspointMemberLine = false)
        {
            foreach (var item in routes)
            {
                if (item is FlowRouteChannelChannelVM f)
                {
                    var routeRequestInfo = RequestInfo.GenerateInputChannelToOutputChannel(
                        BatchRequest.RequestType.Delete,
                        f.InputRoutableType,
                        f.OutputRoutableType,
                        f.InputId,
                        f.OutputId,
                        f.CrosspointType,
                        f.Attenuation,
                        !f.IsMute
                        );

                    fRequest.PutRequest(routeRequestInfo);
                }
                else if (item is FlowRouteChannelGroup fc)
                {
                    // IsGroupToChannel decides which generator is used, so the group ID lands on
                    // the matching side of the request.
                    if (fc.IsGroupToChannel)
                    {
                        var routeRequestInfo = CrosspointRequestInfo.GenerateInputGroupToOutputChannel(
                        BatchRequest.RequestType.Delete,
                        fc.InputNode.RoutableType,
                        fc.OutputNode.RoutableType,
                        fc.InputId,
                        fc.OutputId,
                        fc.GetCrosspointType(),
                        fc.GetAttenuation(),
                        fc.GetIsMute()
                        );

                        fRequest.PutRequest(routeRequestInfo);
                    }
                    else
                    {
                        var routeRequestInfo = CrosspointRequestInfo.GenerateInputChannelToOutputGroup(
                        BatchRequest.RequestType.Delete,
                        fc.InputNode.RoutableType,
                        fc.OutputNode.RoutableType,
                        fc.InputId,
                        fc.OutputId,
                        fc.GetCrosspointType(),
                        fc.GetAttenuation(),
                        fc.GetIsMute()
                        );

                        fRequest.PutRequest(routeRequestInfo);
                    }
                }
                else if (item is FlowRouteGroupGroupVM fg)
                {
                    var routeRequestInfo = CrosspointRequestInfo.GenerateInputGroupToOutputGroup(
                    BatchRequest.RequestType.Delete,
                    fg.InputNode.RoutableType,
                    fg.OutputNode.RoutableType,
                    fg.InputId,
                    fg.OutputId,
                    fg.GetCrosspointType(),
                    fg.GetAttenuation(),
                    fg.GetIsMute()
                    );

                    fRequest.PutRequest(routeRequestInfo);
                }
                else if (item is FlowRouteMemberLineVM fm)
                {
                    // Whether the input node is the mixer block sets the member-line direction:
                    // from the mixer block to the channel, or from the channel to the mixer block.
                    if (fm.InputNode.IsMixerBlock())
                    {
                        var addMemberLine = MemberLineRequestInfo.GenerateMixerBlockToNode(BatchRequest.RequestType.DeleteMemberLine, fm.MixerBlockID, fm.ChannelID, false);
                        fRequest.PutRequest(addMemberLine);
                    }
                    else
                    {
                        var addMemberLine = MemberLineRequestInfo.GenerateNodeToMixerBlock(BatchRequest.RequestType.DeleteMemberLine, fm.ChannelID, fm.MixerBlockID);
                        fRequest.PutRequest(addMemberLine);
                    }
                }
                else if (item is FlowRouteMixerBlockGroup fmbg)
                {
                    // A mixer-block group route is deleted by deleting each of its child member
                    // lines; children that are not member lines are ignored.
                    foreach (var route in fmbg.ChildrenRoutes)
                    {
                        if (route is FlowRouteMemberLineVM fm2)
                        {
                            if (fm2.InputNode.IsMixerBlock())
                            {
                                var addMemberLine = MemberLineRequestInfo.GenerateMixerBlockToNode(BatchRequest.RequestType.DeleteMemberLine, fm2.MixerBlockID, fm2.ChannelID, false);
                                fRequest.PutRequest(addMemberLine);
                            }
                            else
                            {
                                var addMemberLine = MemberLineRequestInfo.GenerateNodeToMixerBlock(BatchRequest.RequestType.DeleteMemberLine, fm2.ChannelID, fm2.MixerBlockID);
                                fRequest.PutRequest(addMemberLine);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sends the batch in a fixed order: DeleteThenAdd, Add, Edit, Delete, DeleteAll,
        /// DeleteMemberLine, AddMemberLine, then InsertMemberLine. So crosspoint changes go out
        /// before member-line changes, and deletions of member lines come before additions.
        /// </summary>
        private void PushBatchRequests(BatchRequest fRequest)
        {
            //Push cross DeleteThenAdd
            foreach (CrosspointRequest request in fRequest.GetRequests(BatchRequest.RequestType.DeleteThenAdd).Cast<CrosspointRequest>())
            {
                PushBatchRequestsDeleteThenAdd(request);
            }

            //Push normal Add
            foreach (CrosspointRequest request in fRequest.GetRequests(BatchRequest.RequestType.Add).Cast<CrosspointRequest>())
            {
                PushBatchRequestsAdd(request);
            }

            //Push normal Edit
            foreach (CrosspointRequest request in fRequest.GetRequests(BatchRequest.RequestType.Edit).Cast<CrosspointRequest>())
            {
                PushBatchRequestsEdit(request);
            }

            //Push normal Delete
            foreach (CrosspointRequest resquest in fRequest.GetRequests(BatchRequest.RequestType.Delete).Cast<CrosspointRequest>())
            {
                PushBatchRequestsDelete(resquest);
            }

            //Push Delete All
            var requestsDA = fRequest.GetRequests(BatchRequest.RequestType.DeleteAll).Cast<CrosspointRequest>();
            // PushBatchRequestDeleteAll takes no request data and runs once for each DeleteAll
            // request in the batch.
            foreach (CrosspointRequest resquest in requestsDA)
            {
                PushBatchRequestDeleteAll();
            }

            //Push DeleteMemberLine
            foreach (MemberLineRequest request in fRequest.GetRequests(BatchRequest.RequestType.DeleteMemberLine).Cast<MemberLineRequest>())
            {
                PushBatchRequestDeleteMemberLine(request);
            }

            //Push AddMemberLine
            foreach (MemberLineRequest request in fRequest.GetRequests(BatchRequest.RequestType.AddMemberLine).Cast<MemberLineRequest>())
            {
                PushBatchRequestsAddMemberLine(request);
            }

            //Push InsertMemberLine
            foreach (MemberLineRequest request in fRequest.GetRequests(BatchRequest.RequestType.InsertMemberLine).Cast<MemberLineRequest>())
            {
                PushBatchRequestInsertMemberLine(request);
            }

            // Group member-line refresh runs only when a refresh list has been set. The mixer
            // block ID comes from the first AddMemberLine request with a non-zero ID, and
            // EditMemberLine requests are searched only if none is found.
            if (_listToRefreshGroupMemberline != null)
            {
                var mixerblockAddRequest = RefineMixerblockID(fRequest.GetRequests(BatchRequest.RequestType.AddMemberLine).Cast<MemberLineRequest>());
                if (mixerblockAddRequest == 0)
                {
                    mixerblockAddRequest = RefineMixerblockID(fRequest.GetRequests(BatchRequest.RequestType.EditMemberLine).Cast<MemberLineRequest>());
                }
                RefreshGroupMemberline(_listToRefreshGroupMemberline, mixerblockAddRequest);
            }
        }

        /// <summary>
        /// Returns the first non-zero MixerBlockID in sequence order, or 0 for an empty sequence or
        /// when every ID is 0.
        /// </summary>
        private uint RefineMixerblockID(IEnumerable<MemberLineRequest> memberLineRequests)
        {
            foreach (var memberLineRequest in memberLineRequests)
            {
                if (memberLineRequest.MixerBlockID != 0)
                {
                    return memberLineRequest.MixerBlockID;
                }
            }

            return 0;
        }

        /// <summary>
        /// Returns at once when mixerBlockID is 0, and in that case leaves
        /// _listToRefreshGroupMemberline set. Each key is a group plus a flag: true puts the group
        /// first and the mixer block second in the route key, false reverses them. A group is
        /// refreshed only when its member ID count equals the number of IDs listed for it; for
        /// example, 4 members with 4 listed IDs is refreshed, but 4 with 3 is skipped.
        /// </summary>
        private void RefreshGroupMemberline(Dictionary<(FlowLazyRoutingGroup, bool), List<uint>> listToRefreshGroupMemberline, uint mixerBlockID)
        {
            if (mixerBlockID == 0)
                return;

            //collect actived flowitem
            Dictionary<string, FlowRoute> refreshRequestPool = new Dictionary<string, FlowRoute>();

            foreach (var group in listToRefreshGroupMemberline.Keys)
            {
                if (group.Item2)
                {
                    if (group.Item1.MemberIds.Count == listToRefreshGroupMemberline[group].Count)
                    {
                        GetRouteAndAddToCollection(group.Item1.ID, mixerBlockID,
                                    FlowTypes.ExternalRouteGroupMixerBlock, ref refreshRequestPool);
                    }
                }
                else if (group.Item1.MemberIds.Count == listToRefreshGroupMemberline[group].Count)
                {
                    GetRouteAndAddToCollection(mixerBlockID, group.Item1.ID,
                               FlowTypes.ExternalRouteGroupMixerBlock, ref refreshRequestPool);
                }
            }

            foreach (var flow in refreshRequestPool.Values)
            {
                _flowlineHelper.UpdateFlowLine(flow);
            }

            // Cleared after the updates, so the next PushBatchRequests does not refresh the same
            // groups again.
            _listToRefreshGroupMemberline = null;
        }

        /// <summary>
        /// Turns each of the four maps in the Edit request into UpdateMultipleCrosspoints calls. A
        /// channel endpoint is wrapped in a one-item list with group ID 0, and a group endpoint is
        /// replaced by its MemberIds together with the group's ID. Example: group 10 with members 1
        /// and 2 to channel 5 gives one call with inputs [1, 2], group 10, outputs [5], group 0.
        /// </summary>
        private void PushBatchRequestsEdit(CrosspointRequest r)
        {

            foreach (var input in r.InputChannel_OutputChannel.Keys)
            {
                _activeConfig.UpdateMultipleCrosspoints(new List<uint>() { input },
                r.InputRoutableType, 0,
                r.InputChannel_OutputChannel[input],
                r.OutputRoutableType, 0,
                r.Attenuation,
                r.IsMuted,
                r.CrosspointType);
            }

            foreach (var input in r.InputGroup_OutputChannel.Keys)
            {
                // The group node is looked up once per map key in _compositeNode, and its
                // MemberIds are reused for every output under that key.
                var inputGroup = _compositeNode.GetNode(input, FlowTypes.RoutingGroup) as FlowLazyGroup;
                foreach (var output in r.InputGroup_OutputChannel[input])
                {
                    _activeConfig.UpdateMultipleCrosspoints(inputGroup.MemberIds,
                    r.InputRoutableType, input,
                    new List<uint>() { output },
                    r.OutputRoutableType, 0,
                    r.Attenuation,
                    r.IsMuted,
                    r.CrosspointType);
                }
            }

            foreach (var output in r.OutputGroup_InputChannel.Keys)
            {
                var outputGroup = _compositeNode.GetNode(output, FlowTypes.RoutingGroup) as FlowLazyGroup;
                foreach (var input in r.OutputGroup_InputChannel[output])
                {
                    _activeConfig.UpdateMultipleCrosspoints(new List<uint>() { input },
                    r.InputRoutableType, 0,
                    outputGroup.MemberIds,
                    r.OutputRoutableType, output,
                    r.Attenuation,
                    r.IsMuted,
                    r.CrosspointType);
                }
            }

            // The group-to-group case expands both sides, so a single call covers every member
            // pair between the two groups.
            foreach (var input in r.InputGroup_OutputGroup.Keys)
            {
                var inputGroup = _compositeNode.GetNode(input, FlowTypes.RoutingGroup) as FlowLazyGroup;
                foreach (var output in r.InputGroup_OutputGroup[input])
                {
                    var outputGroup = _compositeNode.GetNode(output, FlowTypes.RoutingGroup) as FlowLazyGroup;
                    _activeConfig.UpdateMultipleCrosspoints(inputGroup.MemberIds,
                    r.InputRoutableType, input,
                    outputGroup.MemberIds,
                    r.OutputRoutableType, output,
                    r.Attenuation,
                    r.IsMuted,
                    r.CrosspointType);
                }
            }
        }
        #endregion
    }
}
