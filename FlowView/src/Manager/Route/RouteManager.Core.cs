using System;
using System.Collections.Generic;
using System.Linq;
using Common.Enumerations;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.ChannelViewModel;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Request;
using FlowView.Utilities;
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
        private ILogger logger = LoggerService.GetLogger(CommonResources.Properties.Resources.OpenCanvasLoggerID);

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
        /// Draws the member lines of channels that the configuration already holds on one side of
        /// a mixer block (Left: they feed it, Right: it feeds them); nothing is sent to the model.
        /// </summary>
        public void RequestToAddSingleMemberlineToFV(uint mixerBlockID, List<uint> channelIDs, ConnectorPosition position)
        {
            var request = new Request.MemberLineRequest();
            request.BuildRequest(mixerBlockID, Request.MemberLineRequest.MemberLineAction.Add, position, channelIDs);
            ExecuteSingleMemberLineRequest(request);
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

        /// <summary>
        /// Applies the route panel's edits: each edited route's crosspoints take its attenuation,
        /// mute and crosspoint type.
        /// </summary>
        public void SendUpdateDifferentCrosspointPropertiesCommand(List<PropertyCrosspoint> propertyCrosspoints)
        {
            foreach (var propertyCrosspoint in propertyCrosspoints)
            {
                foreach (var crosspoint in propertyCrosspoint.CurrentCrosspoints)
                {
                    _activeConfig.UpdateMultipleCrosspoints(new List<uint> { crosspoint.InputID }, crosspoint.InputRoutableType, 0,
                        new List<uint> { crosspoint.OutputID }, crosspoint.OutputRoutableType, 0,
                        propertyCrosspoint.Attenuation, propertyCrosspoint.IsMuted, propertyCrosspoint.CPType);
                }
            }
        }

        /// <summary>
        /// The group routes (container routes) that hold a route.
        /// </summary>
        public IEnumerable<FlowContainerRoute> GetRelatedContainerRoutesFromRoute(FlowRoute route)
        {
            return _compositeRoute.GetAllRoutes().OfType<FlowContainerRoute>().Where(container => container.ChildrenRoutes.Contains(route)).ToList();
        }

        /// <summary>
        /// Puts a channel's routes into the group routes its (new) group gives them.
        /// </summary>
        public void CreateGroupRoutes(FlowLazyChannel channel)
        {
            foreach (var route in ChannelRoutes(channel))
            {
                CreateRoutesWithGroups(route.InputNode as FlowLazyChannel, route.OutputNode as FlowLazyChannel, route);
            }
        }

        /// <summary>
        /// Takes a channel's routes out of the group routes that hold them, deleting a group route
        /// left empty.
        /// </summary>
        public void DeleteOrUpdateGroupRoutes(FlowLazyChannel channel)
        {
            foreach (var route in ChannelRoutes(channel))
            {
                DeleteOrUpdateRouteWithGroups(route.InputNode, route.OutputNode, route);
            }
        }

        private List<FlowRouteChannelChannelVM> ChannelRoutes(FlowLazyChannel channel)
        {
            return channel.LeftRouteCollection.Concat(channel.RightRouteCollection).OfType<FlowRouteChannelChannelVM>().Distinct().ToList();
        }

        /// <summary>
        /// Follows a crosspoint change of the active configuration on the canvas: an added
        /// crosspoint gets its routes, a deleted one loses them, an updated one's routes show its
        /// new values.
        /// </summary>
        public void ExecuteSingleRouteRequest(RouteRequest request)
        {
            switch (request.ChangeType)
            {
                case Config.CrosspointChangeType.Add:
                    if (GetRouteFromCrosspoint(request.Crosspoint) == null)
                    {
                        foreach (var route in CreateRoutes(RoutePayload.From(new List<Crosspoint> { request.Crosspoint }, FlowTypes.InternalRouteChannel)))
                        {
                            _compositeRoute.AddRoute(route);
                            _canvasComposite.AddToCanvas(route);
                        }
                        RequestRefreshProperties?.Invoke();
                    }
                    break;
                case Config.CrosspointChangeType.Delete:
                    RequestToDeleteSingleRouteFromFV(request);
                    break;
                case Config.CrosspointChangeType.Update:
                    foreach (var route in GetAllRoutesRelatedFromCrosspoint(request.Crosspoint))
                    {
                        route.RefreshUI();
                        foreach (var containerRoute in GetRelatedContainerRoutesFromRoute(route))
                        {
                            containerRoute.RefreshUI();
                        }
                    }
                    RequestRefreshProperties?.Invoke();
                    break;
            }
        }

        /// <summary>
        /// The same for a change the flow view made itself.
        /// </summary>
        public void ExecuteSingleRouteWithoutChangeRequest(RouteWithoutChangeRequest request)
        {
            ExecuteSingleRouteRequest(request);
        }

        /// <summary>
        /// Puts the mixer block's member lines to the request's channels on the canvas, or takes
        /// them off.
        /// </summary>
        public void ExecuteSingleMemberLineRequest(Request.MemberLineRequest request)
        {
            var mixerBlock = _compositeNode.GetNode(request.ID, FlowTypes.MixerBlock) as FlowLazyMixerBlock;
            if (mixerBlock == null)
            {
                return;
            }
            foreach (var memberID in request.MemberIDs)
            {
                var existing = _compositeRoute.GetAllRoutes().OfType<FlowRouteMemberLineVM>()
                    .Where(line => line.InputNode?.ID == memberID || line.OutputNode?.ID == memberID)
                    .Where(line => line.MixerBlock == mixerBlock && line.ConnectorPosition == request.ConnectorPosition).ToList();
                if (request.Action == Request.MemberLineRequest.MemberLineAction.Add)
                {
                    if (existing.Any())
                    {
                        continue;
                    }
                    foreach (var channel in FindChannels(memberID))
                    {
                        // The line ends on the channel's connector, which the block makes first.
                        mixerBlock.CreateConnector(channel, GetGroupOwnerID(channel), request.ConnectorPosition);
                        var line = new FlowRouteMemberLineVM(mixerBlock, channel, request.ConnectorPosition);
                        _compositeRoute.AddRoute(line);
                        _canvasComposite.AddToCanvas(line);
                    }
                }
                else
                {
                    foreach (var line in existing)
                    {
                        UpdateOrDeleteMixerBlockGroupRoutes(line.Node, mixerBlock, line);
                        _flowlineHelper.RemoveFlowLine(line.FlowID);
                        DeselectSingleRouteRequest?.Invoke(line);
                        DeativateCustomLineRequest?.Invoke(line);
                        _compositeRoute.RemoveRoute(line);
                        _canvasComposite.RemoveItem(line);
                        mixerBlock.DeleteConnector(line);
                        line.UnRoute();
                        line.DisposeVisual();
                    }
                }
            }
            // The block's connectors are laid out again, and the lines that end on them.
            _flowlineHelper.ReviseRouteShape(mixerBlock);
        }

        /// <summary>
        /// Follows a microphone joining or leaving an output reference: the reference routes from
        /// the microphone's nodes to the reference's tags are drawn or taken off.
        /// </summary>
        public void ExecuteSingleReferenceRouteRequest(ReferenceRouteRequest request)
        {
            var change = request.OutputRefCrosspoint;
            var tags = _compositeNode.GetAllTags().Concat(_compositeNodeViolation.GetAllTags())
                .Where(tag => tag.FlowType == FlowTypes.OutputTag && tag.ID == change.OutputRefID).ToList();
            if (request.Action == ReferenceRouteRequest.ReferenceRouteAction.Add)
            {
                foreach (var tag in tags.Where(tag => tag.Owner != null))
                {
                    foreach (var mic in FindChannels(change.MicRefID))
                    {
                        var route = new FlowRouteReference(mic, tag.Owner, tag);
                        _compositeRoute.AddRoute(route);
                        _canvasComposite.AddToCanvas(route);
                    }
                }
            }
            else
            {
                DeleteRefRoutes(_compositeRoute.GetAllRoutes().OfType<FlowRouteReference>()
                    .Where(route => tags.Contains(route.OutputTag) && route.InputNode?.ID == change.MicRefID).ToList(), false);
            }
        }

        /// <summary>
        /// A group's crosspoints changed on the stack: the group routes between the request's
        /// groups show their members' new state.
        /// </summary>
        public void ExecuteSingleRouteFromGroupRequest(RouteFromGroupRequest request)
        {
            foreach (var container in _compositeRoute.GetAllRoutes().OfType<FlowContainerRoute>()
                .Where(container => (request.InputGroupID != 0 && container.InputNode?.ID == request.InputGroupID)
                    || (request.OutputGroupID != 0 && container.OutputNode?.ID == request.OutputGroupID)).ToList())
            {
                container.Update();
                container.RefreshUI();
            }
            RequestRefreshProperties?.Invoke();
        }

        /// <summary>
        /// Draws an association line between two channels (and the group lines that hold it).
        /// </summary>
        public void RequestCreateAssociationLine(FlowLazyChannel from, FlowLazyChannel to, bool isShowing = false, bool doCorrectFlowID = true)
        {
            if (from == null || to == null)
            {
                return;
            }
            var route = new FlowAssociationLineChannelChannelVM(from, to);
            _compositeRoute.AddRoute(route);
            _canvasComposite.AddToCanvas(route);
            CreateAssociationLineGroupGroup(from, to, route);
            CreateAssociationLineGroupChannel(from, to, route);
            CreateAssociationLineChannelGroup(from, to, route);
        }

        /// <summary>
        /// Takes a channel's association lines out of the group lines that hold them; a group line
        /// left empty goes.
        /// </summary>
        public void DeleteOrUpdateGroupAssociationLines(FlowLazyChannel channel)
        {
            foreach (var line in channel.AssociationLineCollection.OfType<FlowAssociationLineChannelChannelVM>().ToList())
            {
                foreach (var container in GetRelatedContainerRoutesFromRoute(line))
                {
                    container.DeleteChild(line);
                    if (container.ChildrenRoutes.Count == 0)
                    {
                        DeleteContainerRoute(container);
                    }
                    else
                    {
                        container.Update();
                    }
                }
            }
        }

        #endregion

        #region Building the canvas' routes

        /// <summary>
        /// The routes a payload stands for, as the canvas loads: a crosspoint's channel-to-channel
        /// routes (with the group routes that hold them), the reference routes from an output
        /// tag's microphones, a group's membership lines or a mixer block's member lines.
        /// </summary>
        internal IEnumerable<FlowRoute> CreateRoutes(RoutePayload payload)
        {
            var routes = new List<FlowRoute>();
            if (payload == null)
            {
                return routes;
            }

            switch (payload.PayloadType)
            {
                case FlowTypes.InternalRouteChannel:
                    foreach (var crosspoint in (payload.Payload[0] as IEnumerable<Crosspoint>) ?? Enumerable.Empty<Crosspoint>())
                    {
                        foreach (var input in FindChannels(crosspoint.InputID).Where(node => node.IsRouteInput()))
                        {
                            foreach (var output in FindChannels(crosspoint.OutputID).Where(node => node.IsRouteOutput()))
                            {
                                var route = new FlowRouteChannelChannelVM(input, output, crosspoint.CPType, crosspoint.InputRoutableType,
                                    crosspoint.OutputRoutableType, crosspoint.ID, crosspoint.Attenuation, crosspoint.Mute);
                                CreateRoutesWithGroups(input, output, route);
                                routes.Add(route);
                            }
                        }
                    }
                    break;
                case FlowTypes.ReferentRoute:
                    var tag = GetRealTagCallback?.Invoke(payload.Payload[0] as string);
                    if (tag?.Owner != null)
                    {
                        foreach (var micID in (payload.Payload[1] as IEnumerable<uint>) ?? Enumerable.Empty<uint>())
                        {
                            routes.AddRange(FindChannels(micID).Select(mic => new FlowRouteReference(mic, tag.Owner, tag)));
                        }
                    }
                    break;
                case FlowTypes.InternalRouteGroupMember:
                case FlowTypes.InternalRouteGatingGroupMember:
                case FlowTypes.InternalRouteControlGroupMember:
                    var groupFlowID = payload.Payload[0] as string;
                    var memberShipType = payload.PayloadType == FlowTypes.InternalRouteGatingGroupMember ? FlowTypes.GatingGroupMemberShip : FlowTypes.MemberShip;
                    if (_compositeNode.GetNode(groupFlowID) is FlowLazyGroup group)
                    {
                        routes.AddRange(group.Members.Select(member => CreateMemberShip(groupFlowID, member, memberShipType)).Where(route => route != null));
                    }
                    break;
                case FlowTypes.MixerBlockMemberLine:
                    if (_compositeNode.GetNode(payload.Payload[0] as string) is FlowLazyMixerBlock mixerBlock)
                    {
                        foreach (var side in new[] { ConnectorPosition.Left, ConnectorPosition.Right })
                        {
                            foreach (var member in mixerBlock.GetExpandedAllMemberIDs(side))
                            {
                                var channel = FindChannels(member.Key).FirstOrDefault(node => GetGroupOwnerID(node) == member.Value);
                                if (channel != null)
                                {
                                    routes.Add(new FlowRouteMemberLineVM(mixerBlock, channel, side));
                                }
                            }
                        }
                    }
                    break;
            }
            return routes;
        }

        /// <summary>
        /// A channel's nodes by model ID: the channel and its violation copies, as the flow manager
        /// finds them.
        /// </summary>
        private IEnumerable<FlowLazyChannel> FindChannels(uint channelID)
        {
            return GetAllRelatedChannelByIDCallback?.Invoke(channelID) ?? new List<FlowLazyChannel>();
        }

        /// <summary>
        /// Draws a mixer block's member line to a channel on one side, on a connector the block
        /// already has; none without a block.
        /// </summary>
        public FlowRouteMemberLineVM CreateMemberLine(uint? mixerBlockID, FlowLazyChannel member, ConnectorPosition position)
        {
            if (!mixerBlockID.HasValue || !(_compositeNode.GetNode(mixerBlockID.Value, FlowTypes.MixerBlock) is FlowLazyMixerBlock mixerBlock))
            {
                return null;
            }
            var line = new FlowRouteMemberLineVM(mixerBlock, member, position);
            _compositeRoute.AddRoute(line);
            _canvasComposite.AddToCanvas(line);
            return line;
        }

        /// <summary>
        /// Takes reference routes off the canvas; with isDeleteInModel their microphones also leave
        /// the output references the routes' tags stand for.
        /// </summary>
        public void DeleteRefRoutes(IEnumerable<IFlowItem> routes, bool isDeleteInModel)
        {
            foreach (var route in routes.OfType<FlowRouteReference>().ToList())
            {
                if (isDeleteInModel && route.OutputTag != null && route.InputNode != null)
                {
                    var outputRef = _activeConfig.GetOutputRefPropObj(route.OutputTag.ID);
                    if (outputRef != null)
                    {
                        _activeConfig.RemoveMemberFromOutputRefs(route.InputNode.ID, new List<OutputReferenceProps> { outputRef });
                    }
                }
                DeselectSingleRouteRequest?.Invoke(route);
                _compositeRoute.RemoveRoute(route);
                _canvasComposite.RemoveItem(route);
                route.UnRoute();
                route.DisposeVisual();
            }
            RequestRefreshProperties?.Invoke();
        }

        /// <summary>
        /// Takes the reference routes ending on a tag off the canvas.
        /// </summary>
        public void DeleteRefRoutes(FlowLazyTag tag)
        {
            DeleteRefRoutes(_compositeRoute.GetAllRoutes().OfType<FlowRouteReference>().Where(route => route.OutputTag == tag).ToList(), false);
        }

        #endregion

        #region Moving a channel's routes

        /// <summary>
        /// A channel's node is replaced (it joins a group, leaves one, or is moved): its routes are
        /// drawn again from the new node and taken off the old one.
        /// </summary>
        public void CutAndPasteChannelRoutes(FlowLazyChannel newChannel, FlowLazyChannel oldChannel)
        {
            CopyAndPasteChannelRoutes(newChannel, oldChannel);
            foreach (var route in ChannelRoutes(oldChannel))
            {
                DeleteOrUpdateRouteWithGroups(route.InputNode, route.OutputNode, route);
                DeativateCustomLineRequest?.Invoke(route);
                DeselectSingleRouteRequest?.Invoke(route);
                _compositeRoute.RemoveRoute(route);
                _canvasComposite.RemoveItem(route);
                route.UnRoute();
                route.DisposeVisual();
            }
        }

        /// <summary>
        /// A member leaves every group: its routes go back to the plain channel.
        /// </summary>
        public void RemoveFromAllGroupChannelRoutes(FlowLazyChannel channel, FlowLazyChannel memberChannel)
        {
            CutAndPasteChannelRoutes(channel, memberChannel);
        }

        /// <summary>
        /// A copy of a channel's node (a clone in another group) gets the routes of the channel's
        /// crosspoints to every node of the other end.
        /// </summary>
        public void CopyAndPasteChannelRoutes(FlowLazyChannel newChannel, FlowLazyChannel oldChannel)
        {
            if (newChannel == null || oldChannel == null)
            {
                return;
            }
            foreach (var crosspoint in _activeConfig.GetAllCrosspoints().Where(cp => cp.InputID == newChannel.ID || cp.OutputID == newChannel.ID))
            {
                bool isInput = crosspoint.InputID == newChannel.ID && newChannel.IsRouteInput();
                if (!isInput && !(crosspoint.OutputID == newChannel.ID && newChannel.IsRouteOutput()))
                {
                    continue;
                }
                var others = FindChannels(isInput ? crosspoint.OutputID : crosspoint.InputID)
                    .Where(node => isInput ? node.IsRouteOutput() : node.IsRouteInput());
                foreach (var other in others)
                {
                    var input = isInput ? newChannel : other;
                    var output = isInput ? other : newChannel;
                    var route = new FlowRouteChannelChannelVM(input, output, crosspoint.CPType, crosspoint.InputRoutableType,
                        crosspoint.OutputRoutableType, crosspoint.ID, crosspoint.Attenuation, crosspoint.Mute);
                    _compositeRoute.AddRoute(route);
                    _canvasComposite.AddToCanvas(route);
                    CreateRoutesWithGroups(input, output, route);
                }
            }
        }

        #endregion

        #region Routing by dragging

        private List<FlowLazyNode> _routingSources = new List<FlowLazyNode>();
        private ConnectorPosition _routingConnector;
        private FlowLazyNode _routingTarget;
        private readonly List<System.Windows.Shapes.Line> _virtualLines = new List<System.Windows.Shapes.Line>();

        /// <summary>
        /// Whether the node under the mouse can be routed from (or to) the dragged nodes.
        /// </summary>
        public bool ValidRouting { get; private set; }

        /// <summary>
        /// A drag leaves the given nodes' connector: from a right connector the nodes are the
        /// routes' inputs, from a left one their outputs.
        /// </summary>
        public void StartRouting(IEnumerable<IFlowItem> selectedItems, ConnectorPosition connector, System.Windows.Point connectorPoint)
        {
            _routingSources = selectedItems.OfType<FlowLazyNode>().ToList();
            _routingConnector = connector;
            _routingTarget = null;
            ValidRouting = false;
        }

        /// <summary>
        /// Takes the node under the mouse as the drag's target and tells whether the routing rules
        /// let every dragged node reach it; the canvas shows the answer.
        /// </summary>
        public bool CheckRoute(FlowLazyNode node, ConnectorPosition position)
        {
            _routingTarget = node;
            ValidRouting = node != null && _routingSources.Any() && !_routingSources.Contains(node)
                && (_routingConnector == ConnectorPosition.Left
                    ? _routingHelper.IsComponentPairConditionValid(new List<FlowLazyNode> { node }, _routingSources)
                    : _routingHelper.IsComponentPairConditionValid(_routingSources, new List<FlowLazyNode> { node }));
            if (node != null)
            {
                RoutingStateChanged?.Invoke(this, ValidRouting ? FVUnitState.ValidRouting : FVUnitState.InvalidRouting);
            }
            return ValidRouting;
        }

        /// <summary>
        /// A drag from output tags that ends on a routing group: the group's microphones join the
        /// tags' references.
        /// </summary>
        public bool IsValidTargetGroupForReferencesRouting()
        {
            return _routingTarget is FlowLazyRoutingGroup && _routingSources.Any() && _routingSources.All(node => node is FlowLazyTag);
        }

        /// <summary>
        /// The drag ends: a valid target is routed with every dragged node in one batch.
        /// </summary>
        public void EndRouting()
        {
            if (ValidRouting && _routingTarget != null)
            {
                var fRequests = new BatchRequest();
                foreach (var source in _routingSources)
                {
                    if (_routingConnector == ConnectorPosition.Left)
                    {
                        CheckDesItemToCreatingRoute(fRequests, _routingTarget, source, "0", default(CrosspointType), false);
                    }
                    else
                    {
                        CheckDesItemToCreatingRoute(fRequests, source, _routingTarget, "0", default(CrosspointType), false);
                    }
                }
                PushBatchRequests(fRequests);
            }
            RemoveVirtualLines();
            _routingSources = new List<FlowLazyNode>();
            _routingTarget = null;
            ValidRouting = false;
        }

        /// <summary>
        /// The lines from the dragged nodes' connectors to the mouse; the lines made now are handed
        /// back for the canvas, those standing already follow the mouse.
        /// </summary>
        public IEnumerable<System.Windows.UIElement> CreateOrUpdateVirtualLines(System.Windows.Point curContentPoint)
        {
            var starts = _routingSources.Select(node => node.GetConnector(_routingConnector)).ToList();
            var terminals = starts.Select(start => curContentPoint).ToList();
            return CreateOrUpdateVirtualLines(starts, terminals);
        }

        /// <summary>
        /// The lines from the leading nodes' connectors to the mixer block's connectors, in order.
        /// </summary>
        public IEnumerable<System.Windows.UIElement> CreateOrUpdateVirtualLines(List<FlowLazyNode> leadingNodes, List<uint> connectorIDs,
            List<System.Windows.Point> connectorPoints, List<System.Windows.Point> terminalPoints)
        {
            if (!terminalPoints.Any())
            {
                return Enumerable.Empty<System.Windows.UIElement>();
            }
            var terminals = connectorPoints.Select((point, index) => terminalPoints[Math.Min(index, terminalPoints.Count - 1)]).ToList();
            return CreateOrUpdateVirtualLines(connectorPoints, terminals);
        }

        private List<System.Windows.UIElement> CreateOrUpdateVirtualLines(List<System.Windows.Point> starts, List<System.Windows.Point> terminals)
        {
            var created = new List<System.Windows.UIElement>();
            for (int i = 0; i < starts.Count; i++)
            {
                if (i >= _virtualLines.Count)
                {
                    var line = new System.Windows.Shapes.Line
                    {
                        Stroke = System.Windows.Media.Brushes.Gray,
                        StrokeThickness = 1,
                        StrokeDashArray = new System.Windows.Media.DoubleCollection { 4, 2 },
                        IsHitTestVisible = false
                    };
                    _virtualLines.Add(line);
                    created.Add(line);
                }
                _virtualLines[i].X1 = starts[i].X;
                _virtualLines[i].Y1 = starts[i].Y;
                _virtualLines[i].X2 = terminals[i].X;
                _virtualLines[i].Y2 = terminals[i].Y;
            }
            return created;
        }

        public void RemoveVirtualLines()
        {
            foreach (var line in _virtualLines)
            {
                (line.Parent as System.Windows.Controls.Panel)?.Children.Remove(line);
            }
            _virtualLines.Clear();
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

        #region Group routes' pieces

        private FlowAssociationLineGroupGroupVM CreateAssociationLineGroupGroup(FlowLazyRoutingGroup from, FlowLazyRoutingGroup to, FlowAssociationLineChannelChannelVM route)
        {
            return new FlowAssociationLineGroupGroupVM(from, to, route);
        }

        private FlowAssociationLineChannelGroupVM CreateAssociationLineGroupToChannel(FlowLazyRoutingGroup from, FlowLazyChannel to, FlowAssociationLineChannelChannelVM route)
        {
            return new FlowAssociationLineChannelGroupVM(from, to, route, true);
        }

        private FlowAssociationLineChannelGroupVM CreateAssociationLineChannelToGroup(FlowLazyChannel from, FlowLazyRoutingGroup to, FlowAssociationLineChannelChannelVM route)
        {
            return new FlowAssociationLineChannelGroupVM(to, from, route, false);
        }

        private void AddAssociationLineToContainterRoute(FlowContainerRoute containerRoute, FlowAssociationLineChannelChannelVM route)
        {
            containerRoute.AddChild(route);
        }

        /// <summary>
        /// A group route's flow ID from its two ends' IDs and the owner groups' (0 for a plain
        /// channel), as the batch builds them.
        /// </summary>
        private string GenerateFlowIDForRoutes(FlowLazyNode from, FlowLazyNode to, uint fromGroupID, uint toGroupID, FlowTypes flowType, FlowMatrixTypes matrixType)
        {
            return FlowViewID.GenerateFlowID(from.ID, to.ID, flowType, fromGroupID, toGroupID);
        }

        private bool IsRoutedBetween(IFlowItem from, IFlowItem to)
        {
            return _compositeRoute.GetAllRoutes().Any(route => route.InputNode?.FlowID == from.FlowID && route.OutputNode?.FlowID == to.FlowID);
        }

        private void GetRouteAndAddToCollection(uint inputID, uint outputID, FlowTypes flowType, ref Dictionary<string, FlowRoute> collection)
        {
            var route = _compositeRoute.GetRouteItem(inputID, outputID, flowType);
            if (route != null)
            {
                collection[route.FlowID] = route;
            }
        }

        /// <summary>
        /// A member line leaves: the group routes to the mixer block that hold it lose it, and one
        /// left empty goes.
        /// </summary>
        private void UpdateOrDeleteMixerBlockGroupRoutes(FlowLazyNode node, FlowLazyMixerBlock mixerBlock, FlowRouteMemberLineVM memberLine)
        {
            foreach (var container in GetRelatedContainerRoutesFromRoute(memberLine))
            {
                container.DeleteChild(memberLine);
                if (container.ChildrenRoutes.Count == 0)
                {
                    DeleteContainerRoute(container);
                }
                else
                {
                    container.Update();
                }
            }
        }

        /// <summary>
        /// A member line is hidden with its group's routes: so are the group routes that hold it.
        /// </summary>
        private void HideMixerBlockGroupRoutes(FlowLazyNode node, FlowLazyMixerBlock mixerBlock, FlowRouteMemberLineVM memberLine)
        {
            foreach (var container in GetRelatedContainerRoutesFromRoute(memberLine))
            {
                container.Hide();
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
