using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;
using FlowView.Properties;
using Model;
using RmrProtocol_V10;
using Slf;
using static Common.Utahsystem;

namespace FlowView.Manager.Route
{
    /// <summary>
    /// The route manager's state and what it hands to and takes from the flow manager: the model
    /// and canvas parts it works on, its events and callbacks, and the batch's pushes into the
    /// active configuration (crosspoints and mixer block member lines).
    /// </summary>
    public partial class RouteManager
    {
        private ILogger logger = LoggerService.GetLogger(Resources.OpenCanvasLoggerID);

        private readonly PhysicalRoom _room;
        private readonly AudioConfiguration _activeConfig;
        private readonly CompositeRoute _compositeRoute;
        private readonly CompositeNode _compositeNode;
        private readonly CompositeNodeViolation _compositeNodeViolation;
        private readonly SourceCanvasHandling _canvasComposite;
        private readonly RoutingHelper _routingHelper;
        private readonly FlowLineHelper _flowlineHelper;
        private readonly EActiveProduct _activeProduct;

        /// <summary>
        /// Groups whose member lines to a mixer block are to be refreshed after the batch, keyed by
        /// the group and whether it is the source side, with the member IDs the batch touched.
        /// </summary>
        private Dictionary<(FlowLazyRoutingGroup, bool), List<uint>> _listToRefreshGroupMemberline;

        public RouteManager(PhysicalRoom room, AudioConfiguration activeConfig, CompositeRoute compositeRoute, CompositeNode compositeNode,
            CompositeNodeViolation compositeNodeViolation, SourceCanvasHandling canvasComposite, RoutingHelper routingHelper,
            FlowLineHelper flowlineHelper, EActiveProduct activeProduct)
        {
            _room = room;
            _activeConfig = activeConfig;
            _compositeRoute = compositeRoute;
            _compositeNode = compositeNode;
            _compositeNodeViolation = compositeNodeViolation;
            _canvasComposite = canvasComposite;
            _routingHelper = routingHelper;
            _flowlineHelper = flowlineHelper;
            _activeProduct = activeProduct;
        }

        #region Events and callbacks

        public event EventHandler<FVUnitState> RoutingStateChanged;
        public event Action<IFlowItem> DeselectSingleRouteRequest;
        public event Action<IFlowItem> DeativateCustomLineRequest;

        public Action<FlowLazyTag> DeselectObjectCallback;
        public Action<FlowLazyTag> SelectObjectCallback;
        public Action<IFlowItem> UpdateCustomLineStyleRequestCallback;
        public Action DeactiveCustomLineCallback;
        public Action RequestRefreshProperties;
        public Func<string, FlowLazyTag> GetRealTagCallback;
        public Func<uint, List<FlowLazyChannel>> GetAllRelatedChannelByIDCallback;
        public Func<uint, FlowTypes, List<FlowLazyTag>> GetAllRelatedTagByIDCallback;
        public Func<string, List<FlowLazyTag>> GetAllRelatedTagByFlowIDCallback;
        public Func<FlowLazyChannel, FlowLazyTag, FlowLazyTag> CloneLazyTagCallback;
        public Action<uint, List<uint>> RequestRefreshRoutesAfterAddMemberLine;

        #endregion

        #region Requests from the flow manager

        /// <summary>
        /// Routes every source to every destination, as the context menu's Route does: one batch
        /// of the pairs the routing rules allow, pushed into the active configuration.
        /// </summary>
        public void CreateRoutesByContextMenu(List<FlowLazyNode> srcNodes, List<FlowLazyNode> destNodes)
        {
            var fRequests = new BatchRequest();
            foreach (var destNode in destNodes)
            {
                foreach (var srcNode in srcNodes)
                {
                    CheckDesItemToCreatingRoute(fRequests, srcNode, destNode, "0", default(CrosspointType), false);
                }
            }
            PushBatchRequests(fRequests);
        }

        /// <summary>
        /// Deletes the given routes' crosspoints (and member lines) in one batch.
        /// </summary>
        public void DeleteRoutes(IEnumerable<IFlowItem> routes)
        {
            var fRequest = new BatchRequest();
            BuildDeleteRoutesRequest(routes, fRequest);
            PushBatchRequests(fRequest);
        }

        /// <summary>
        /// Takes a member out of both sides of a mixer block and leaves its crosspoints in place.
        /// </summary>
        public void RequestDeleteMemberLineWithoutDeleteCrosspoint(uint mixerBlockID, uint memberID)
        {
            _activeConfig.RemoveFromLeftSideMixerBlock(mixerBlockID, memberID, false);
            _activeConfig.RemoveFromRightSideMixerBlock(mixerBlockID, memberID, false);
        }

        /// <summary>
        /// Puts channels on one side of a mixer block (Left: they feed it, Right: it feeds them).
        /// </summary>
        public void RequestToAddSingleMemberlineToFV(uint mixerBlockID, List<uint> channelIDs, ConnectorPosition position)
        {
            if (position == ConnectorPosition.Left)
            {
                _activeConfig.AddToLeftSideMixerBlock(mixerBlockID, channelIDs);
            }
            else if (position == ConnectorPosition.Right)
            {
                _activeConfig.AddToRightSideMixerBlock(mixerBlockID, channelIDs);
            }
        }

        /// <summary>
        /// The membership line from a group (by flow ID) to its member channel (by model ID).
        /// </summary>
        public FlowRouteMembership CreateMemberShip(string parentFlowID, uint memberID, FlowTypes type)
        {
            var member = _compositeNode.GetAllNodes().FirstOrDefault(node => node.ID == memberID && node is FlowLazyChannel);
            return CreateMemberShip(parentFlowID, member, type);
        }

        public FlowRouteMembership CreateMemberShip(string parentFlowID, FlowLazyNode member, FlowTypes type)
        {
            var parent = _compositeNode.GetNode(parentFlowID);
            if (parent == null || member == null)
            {
                return null;
            }
            return new FlowRouteMembership(parent, member, type);
        }

        /// <summary>
        /// The channel-to-channel routes that stand for a crosspoint (the channel's and its violation
        /// copies').
        /// </summary>
        public IEnumerable<FlowRoute> GetAllRoutesRelatedFromCrosspoint(Crosspoint crosspoint)
        {
            return _compositeRoute.GetAllRoutes()
                .Where(route => route.FlowType == FlowTypes.InternalRouteChannel
                    && route.InputNode?.ID == crosspoint.InputID && route.OutputNode?.ID == crosspoint.OutputID)
                .ToList();
        }

        public FlowRoute GetRouteFromCrosspoint(Crosspoint crosspoint)
        {
            return _compositeRoute.GetRouteItem(crosspoint.InputID, crosspoint.OutputID);
        }

        #endregion

        #region Pushing a batch

        /// <summary>
        /// Calls the action once per key of each of the request's four maps with the input IDs,
        /// input group, output IDs and output group it stands for; a group side passes its members.
        /// </summary>
        private void ForEachCrosspointSet(CrosspointRequest r, Action<List<uint>, uint, List<uint>, uint> action)
        {
            foreach (var input in r.InputChannel_OutputChannel.Keys)
            {
                action(new List<uint> { input }, 0, r.InputChannel_OutputChannel[input], 0);
            }
            foreach (var input in r.InputGroup_OutputChannel.Keys)
            {
                var inputGroup = _compositeNode.GetNode(input, FlowTypes.RoutingGroup) as FlowLazyGroup;
                action(inputGroup.MemberIds, input, r.InputGroup_OutputChannel[input], 0);
            }
            foreach (var output in r.OutputGroup_InputChannel.Keys)
            {
                var outputGroup = _compositeNode.GetNode(output, FlowTypes.RoutingGroup) as FlowLazyGroup;
                action(r.OutputGroup_InputChannel[output], 0, outputGroup.MemberIds, output);
            }
            foreach (var input in r.InputGroup_OutputGroup.Keys)
            {
                var inputGroup = _compositeNode.GetNode(input, FlowTypes.RoutingGroup) as FlowLazyGroup;
                foreach (var output in r.InputGroup_OutputGroup[input])
                {
                    var outputGroup = _compositeNode.GetNode(output, FlowTypes.RoutingGroup) as FlowLazyGroup;
                    action(inputGroup.MemberIds, input, outputGroup.MemberIds, output);
                }
            }
        }

        /// <summary>
        /// Adds the request's crosspoints with its type and attenuation; a muted request is then
        /// muted, as adding takes no mute.
        /// </summary>
        private void PushBatchRequestsAdd(CrosspointRequest r)
        {
            ForEachCrosspointSet(r, (inputIDs, inputGroupID, outputIDs, outputGroupID) =>
            {
                _activeConfig.AddMultipleCrosspoints(inputIDs, r.InputRoutableType, inputGroupID, outputIDs, r.OutputRoutableType, outputGroupID,
                    r.CrosspointType, r.Attenuation);
                if (r.IsMuted)
                {
                    _activeConfig.UpdateMultipleCrosspoints(inputIDs, r.InputRoutableType, inputGroupID, outputIDs, r.OutputRoutableType, outputGroupID,
                        r.Attenuation, r.IsMuted, r.CrosspointType);
                }
            });
        }

        private void PushBatchRequestsDelete(CrosspointRequest r)
        {
            ForEachCrosspointSet(r, (inputIDs, inputGroupID, outputIDs, outputGroupID) =>
                _activeConfig.DeleteMultipleCrosspoints(inputIDs, r.InputRoutableType, inputGroupID, outputIDs, r.OutputRoutableType, outputGroupID));
        }

        /// <summary>
        /// A group route whose members differ is replaced: its crosspoints go, then come back with
        /// the request's properties.
        /// </summary>
        private void PushBatchRequestsDeleteThenAdd(CrosspointRequest r)
        {
            PushBatchRequestsDelete(r);
            PushBatchRequestsAdd(r);
        }

        private void PushBatchRequestDeleteAll()
        {
            _activeConfig.DeleteAllCrosspoints(true);
        }

        /// <summary>
        /// The lines entering the block are its left side, those leaving it its right side.
        /// </summary>
        private void PushBatchRequestsAddMemberLine(MemberLineRequest request)
        {
            if (request.InputChannels.Any())
            {
                _activeConfig.AddToLeftSideMixerBlock(request.MixerBlockID, request.InputChannels.Distinct().ToList());
            }
            if (request.OutputChannels.Any())
            {
                _activeConfig.AddToRightSideMixerBlock(request.MixerBlockID, request.OutputChannels.Distinct().ToList());
            }
        }

        private void PushBatchRequestInsertMemberLine(MemberLineRequest request)
        {
            PushBatchRequestsAddMemberLine(request);
        }

        private void PushBatchRequestDeleteMemberLine(MemberLineRequest request)
        {
            if (request.InputChannels.Any())
            {
                _activeConfig.RemoveFromLeftSideMixerBlock(request.MixerBlockID, request.InputChannels.Distinct().ToList());
            }
            if (request.OutputChannels.Any())
            {
                _activeConfig.RemoveFromRightSideMixerBlock(request.MixerBlockID, request.OutputChannels.Distinct().ToList());
            }
        }

        #endregion

        #region Route kinds

        private bool IsRouteGroupToGroup(FlowLazyNode fromNode, FlowLazyNode toNode)
        {
            return fromNode.IsRoutingGroup() && toNode.IsRoutingGroup();
        }

        private bool IsRouteChannelToGroup(FlowLazyNode fromNode, FlowLazyNode toNode)
        {
            return !fromNode.IsRoutingGroup() && !fromNode.IsMixerBlock() && toNode.IsRoutingGroup();
        }

        private bool IsRouteGroupToChannel(FlowLazyNode fromNode, FlowLazyNode toNode)
        {
            return fromNode.IsRoutingGroup() && !toNode.IsRoutingGroup() && !toNode.IsMixerBlock();
        }

        /// <summary>
        /// The owner group's ID of a routing group's member, else 0.
        /// </summary>
        private uint GetGroupOwnerID(FlowLazyNode node)
        {
            return (node as FlowLazyRoutingGroupMemberChannel)?.Owner?.ID ?? 0;
        }

        private void SwapPosition(IFlowItem fromNode, IFlowItem toNode, out IFlowItem fromFlow, out IFlowItem toFlow)
        {
            fromFlow = toNode;
            toFlow = fromNode;
        }

        /// <summary>
        /// Orders a pair as the route runs: a pair drawn from an output to an input is turned
        /// round. False when either side is no node, or the pair can run neither way.
        /// </summary>
        private bool RefineRouteFlow(IFlowItem input, IFlowItem output, out IFlowItem inputFlow, out IFlowItem outputFlow)
        {
            inputFlow = input;
            outputFlow = output;
            if (!(input is FlowLazyNode) || !(output is FlowLazyNode))
            {
                return false;
            }
            if (input.IsRouteInput() && output.IsRouteOutput())
            {
                return true;
            }
            if (output.IsRouteInput() && input.IsRouteOutput())
            {
                SwapPosition(input, output, out inputFlow, out outputFlow);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A route's crosspoint is one of the route panel's four kinds; no kind given means a plain
        /// crosspoint.
        /// </summary>
        private bool RefineCrosspointType(IFlowItem inputFlow, CrosspointType crosspointType, out CrosspointType refinedCrosspointType)
        {
            refinedCrosspointType = crosspointType == CrosspointType.None ? CrosspointType.Crosspoint : crosspointType;
            return refinedCrosspointType == CrosspointType.Crosspoint || refinedCrosspointType == CrosspointType.Gated
                || refinedCrosspointType == CrosspointType.NonGated || refinedCrosspointType == CrosspointType.PreAEC;
        }

        #endregion

        public void Dispose()
        {
            RoutingStateChanged = null;
            DeselectSingleRouteRequest = null;
            DeativateCustomLineRequest = null;
            _listToRefreshGroupMemberline = null;
        }
    }
}
