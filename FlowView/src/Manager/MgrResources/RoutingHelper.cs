/*
 * Decides whether a proposed route between flow nodes may be created, whether it comes from a drop
 * on a node's body, a drop on a connector, or a multi-selection. Each public check runs a fixed
 * chain of private predicates and returns false at the first one that fails. The product-specific
 * RouteCondition built in the constructor supplies a per-destination predicate that every path
 * consults. The AudioConfiguration is read only to collect the Dante delivery IDs of outputs.
 * CanAllRouteCreated works separately: it checks whether each source's existing routes already
 * reach every destination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using Common.Enumerations;
using System.Windows;
using System.Windows.Controls;
using FlowView.Extension;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Route;
using FlowView.Interfaces;
using Model;

namespace FlowView.Manager.MgrResources
{
    public class RoutingHelper
    {
        /// <summary>
        /// Indexed by a destination item, it yields a predicate over source nodes;
        /// IsCustomConditionValid rejects the route when every source satisfies it.
        /// </summary>
        private readonly RouteCondition _routeCondition;

        /// <summary>
        /// Queried by output component ID in IsDanteOutputBoundToOutput to read each output's
        /// channel delivery ID.
        /// </summary>
        private AudioConfiguration _config;

        public RoutingHelper(EActiveProduct activeProduct, AudioConfiguration config)
        {
            _routeCondition = new RouteCondition(activeProduct);
            _config = config;
        }

        public bool CheckValidRoutingBySelectedNodes(List<FlowLazyChannel> selectedChannels, List<FlowLazyGroup> selectedGroups, 
            FlowLazyNode targetItem, out List<FlowLazyNode> srcNodes, out List<FlowLazyNode> desNodes)
        {
            srcNodes = new List<FlowLazyNode>();
            desNodes = new List<FlowLazyNode>();
            // Channels and groups are classified by flow type; for ambiguous selections,
            // targetItem decides which side is which.
            SplitToSourceAndDestinationNodes(selectedChannels, selectedGroups, out srcNodes, out desNodes, targetItem);
            // A route needs at least one node on each side, so a selection that is all inputs or
            // all outputs fails here.
            if (srcNodes.Count == 0 || desNodes.Count == 0)
            {
                return false;
            }

            // Sources and destinations together may span at most two distinct flow types.
            if (IsValidNumberOfFlowTypes(srcNodes, desNodes))
            {
                foreach (var desNode in desNodes)
                {
                    // Each destination is checked on its own against all sources; one rejected
                    // destination rejects the whole selection.
                    if (!IsCustomConditionValid(srcNodes, desNode))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so _invalidDanteOutID
        /// stays an empty list unless the Dante check is reached.
        /// </summary>
        public bool CheckBodyDropCondition(List<IFlowItem> sourceItems, IFlowItem destItem, ConnectorPosition sourcePosition, out List<uint> _invalidDanteOutID, 
            IEnumerable<LogicalComponent> outputLogicComp = null)
        {
            _invalidDanteOutID = new List<uint>();
            var item = destItem as FlowLazyNode;
            // A destination that is hiding its related routes cannot accept a drop.
            if (item != null && item.IsHidingRelatedRoutes)
            {
                return false;
            }

            if (!IsTargetSupportOppositeConnector(destItem, sourcePosition))
            {
                return false;
            }

            if (!IsSourceNotContainTarget(sourceItems, destItem))
            {
                return false;
            }

            if (!IsUniqueConnectorSide(sourceItems, sourcePosition))
            {
                return false;
            }

            // Every source item must be a FlowLazyNode, because Cast throws on any other
            // IFlowItem.
            if (!IsCustomConditionValid(sourceItems.Cast<FlowLazyNode>().ToList(), destItem))
            {
                return false;
            }

            if (!IsPassedExtraCheckingForGroup(sourceItems, destItem))
            {
                return false;
            }

            // This predicate returns true when the drop must be blocked, so its result is not
            // negated like the others.
            if (IsDanteOutputBoundToOutput(sourceItems, destItem, outputLogicComp, out _invalidDanteOutID))
            {
                return false;
            }

            // Refuses to route a routing-group member channel into the group that owns it.
            if (IsMemberDesItem(sourceItems, destItem))
            {
                return false;
            }

            return true;
        }

        private bool IsMemberDesItem(List<IFlowItem> sourceItems, IFlowItem desItem)
        {
            // Only sources accepted by IsDependentObject are examined; of those, only
            // routing-group member channels can match.
            var groupSrcs = sourceItems.Where(item => item.IsDependentObject()).ToList();
            if (groupSrcs != null)
            {
                foreach (var item in groupSrcs)
                {
                    var member = item as FlowLazyRoutingGroupMemberChannel;
                    if (member != null)
                        if (member.Owner == desItem)
                            return true;
                }
            }

            return false;
        }

        private bool IsPassedExtraCheckingForGroup(List<IFlowItem> sourceItems, IFlowItem destItem)
        {
            // An empty routing group cannot be a destination.
            var group = destItem as FlowLazyRoutingGroup;
            if (group != null && group.IsEmpty)
            {
                return false;
            }
            var item = destItem as FlowLazyRoutingGroupMemberChannel;
            // A single source may not target a group member channel with the same RootFlowID; with
            // several sources this check is skipped.
            if (item != null && sourceItems.Count == 1)
            {
                var src = sourceItems.First() as FlowLazyNode;
                if (src != null && src.RootFlowID.Equals(item.RootFlowID))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the body drop, this requires the two connector positions to pair up instead of
        /// checking the target's connectors, and it has no hidden-routes or owner-group check.
        /// </summary>
        public bool CheckConnectorDropCondition(List<IFlowItem> sourceItems, IFlowItem destItem, ConnectorPosition sourcePosition, ConnectorPosition targetPosition,
            out List<uint> invalidOutputDanteIDs, IEnumerable<LogicalComponent> outputLogicComp = null)
        {
            invalidOutputDanteIDs = new List<uint>();
            if (!IsSourceAndTargetConnectorSuitable(sourcePosition, targetPosition))
            {
                return false;
            }

            if (!IsSourceNotContainTarget(sourceItems, destItem))
            {
                return false;
            }

            if (!IsUniqueConnectorSide(sourceItems, sourcePosition))
            {
                return false;
            }

            if (!IsCustomConditionValid(sourceItems.Cast<FlowLazyNode>().ToList(), destItem))
            {
                return false;
            }

            if (!IsPassedExtraCheckingForGroup(sourceItems, destItem))
            {
                return false;
            }

            if (IsDanteOutputBoundToOutput(sourceItems, destItem, outputLogicComp, out invalidOutputDanteIDs))
            {
                return false;
            }

            return true;
        }

        private bool IsSourceAndTargetConnectorSuitable(ConnectorPosition source, ConnectorPosition target)
        {
            // For example, a source at OutputTag only matches a target at OutputTag.Opposite(),
            // and None on either side always fails.
            return source != ConnectorPosition.None && target != ConnectorPosition.None &&
                source.Opposite() == target;
        }

        private bool IsTargetSupportOppositeConnector(IFlowItem destItem, ConnectorPosition sourcePosition)
        {
            // With an OutputTag source, a channel destination must support mic reference tags, and
            // its MicRef, not the channel itself, must have the opposite connector.
            if (sourcePosition == ConnectorPosition.OutputTag)
            {
                var item = destItem as FlowLazyChannel;
                if (item != null)
                {
                    if (!item.RoutableType.IsMicReferenceTagSupported())
                    {
                        return false;
                    }

                    return item.MicRef.HasConnector(sourcePosition.Opposite());
                }
            }

            if (sourcePosition == ConnectorPosition.OutputTag)
            {
                var item = destItem as FlowLazyRoutingGroup;
                if (item != null)
                {
                    // A group destination also needs HasLeftReference, and every member of its
                    // MicRef must have the opposite connector.
                    if (!item.RoutableType.IsMicReferenceTagSupported() || !item.HasLeftReference)
                    {
                        return false;
                    }

                    foreach (var member in item.MicRef.GetAllMember())
                    {
                        if (!member.HasConnector(sourcePosition.Opposite()))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            // Any other destination or source position is decided by the destination's own
            // connector on the opposite side.
            return destItem.HasConnector(sourcePosition.Opposite());
        }

        private bool IsSourceNotContainTarget(List<IFlowItem> sourceItems, IFlowItem destItem)
        {
            // Dropping the dragged items onto one of themselves is refused.
            return !sourceItems.Contains(destItem);
        }

        private bool IsCustomConditionValid(List<FlowLazyNode> sourceItems, IFlowItem destItem)
        {
            var invalidCondition = _routeCondition[destItem];
            // One source that does not meet the predicate is enough to allow the route; an empty
            // source list passes All and is therefore rejected.
            if (sourceItems.All(node => invalidCondition(node)))
            {
                return false;
            }

            return true;
        }

        private bool IsUniqueConnectorSide(List<IFlowItem> sourceItems, ConnectorPosition sourcePosition)
        {
            // Every source must have a connector at the dragged position; an empty list passes.
            return sourceItems.All(node => node.HasConnector(sourcePosition));
        }

        private bool IsValidNumberOfFlowTypes(List<FlowLazyNode> srcNodes, List<FlowLazyNode> desNodes)
        {
            if (srcNodes.Count == 0 && desNodes.Count == 0)
            {
                return false;
            }
            // A group contributes its first member's flow type. For example, an Input channel, an
            // Output channel and an InOut channel give three types and fail.
            HashSet<FlowTypes> types = new HashSet<FlowTypes>();
            foreach (var sourceItem in srcNodes)
            {
                AddToType(sourceItem, types);
            }

            foreach (var destItem in desNodes)
            {
                AddToType(destItem, types);
            }

            if (types.Count > 2)
            {
                return false;
            }

            return true;
        }

        private bool IsDestItemIsLineInput(List<IFlowItem> sourceItems, IFlowItem destItem)
        {
            bool isLineInputTags = true;
            foreach (var item in sourceItems)
            {
                if (!(item is FlowLazyTag))
                {
                    isLineInputTags = false;
                }
            }

            if (isLineInputTags)
            {
                var item = destItem as FlowLazyChannel;
                if (item != null)
                {
                    return item.LineInput;
                }
            }

            return false;
        }

        private bool IsDanteOutputBoundToOutput(List<IFlowItem> sourceItems, IFlowItem destItem, IEnumerable<LogicalComponent> outputLogicComp, out List<uint> invalidOutputDanteIDs)
        {
            invalidOutputDanteIDs = new List<uint>();
            // A null component list counts as no outputs, so only the group and source checks
            // below can block the route.
            foreach (var output in outputLogicComp ?? Enumerable.Empty<LogicalComponent>())
            {
                var coutput = _config.GetPropertyObject(output.ID) as RmrProtocol_V10.COutput;
                // Outputs without a COutput property object or with a zero ChannelDeliveryID add
                // nothing.
                if (coutput != null && coutput.ChannelDeliveryID != 0)
                {
                    invalidOutputDanteIDs.Add(coutput.ChannelDeliveryID);
                }
            }
            #region DestItem
            var dItem = destItem as FlowLazyChannel;
            if (dItem != null && dItem.RoutableType == RmrProtocol_V10.ERoutableType.DanteInput)
            {
                // A Dante input channel is blocked when its ID appears among the collected
                // delivery IDs; for example, outputs delivering ID 5 block a destination channel
                // with ID 5.
                if (invalidOutputDanteIDs.Contains(dItem.ID))
                {
                    return true;
                }
            }
            else
            {
                var dGroup = destItem as FlowLazyRoutingGroup;
                if (dGroup != null && dGroup.RoutableType == RmrProtocol_V10.ERoutableType.DanteInput)
                {
                    bool isMember = false;
                    foreach (var member in dGroup.Members.ToList())
                    {
                        var mChannel = member as FlowLazyChannel;
                        if (mChannel != null && mChannel.RoutableType == RmrProtocol_V10.ERoutableType.DanteInput && !invalidOutputDanteIDs.Contains(mChannel.ID))
                        {
                            isMember = true;
                            break;
                        }
                    }
                    // A Dante input group is blocked unless at least one member is a Dante input
                    // channel whose ID is not collected; an empty group is blocked.
                    if (!isMember)
                    {
                        return true;
                    }
                }
            }
            #endregion
            #region Source
            // check becomes true once any source offers a usable path: a non-Dante node, a Dante
            // input channel with an uncollected ID, or a Dante input group with such a member.
            bool check = false;
            foreach (var source in sourceItems)
            {
                var channelSrc = source as FlowLazyChannel;
                if (channelSrc != null && channelSrc.RoutableType == RmrProtocol_V10.ERoutableType.DanteInput)
                {
                    if (invalidOutputDanteIDs.Contains(channelSrc.ID))
                    {
                        continue;
                    }
                    else
                    {
                        check = true;
                        break;
                    }
                }
                var srcGroup = source as FlowLazyRoutingGroup;
                if (srcGroup != null && srcGroup.RoutableType == RmrProtocol_V10.ERoutableType.DanteInput)
                {
                    foreach (var member in srcGroup.Members.ToList())
                    {
                        var mChannel = member as FlowLazyChannel;
                        if (mChannel != null && mChannel.RoutableType == RmrProtocol_V10.ERoutableType.DanteInput && !invalidOutputDanteIDs.Contains(mChannel.ID))
                        {
                            check = true;
                            break;
                        }
                    }
                    // After a group's members are scanned, the loop moves on whether or not a
                    // usable member was found; check keeps any earlier true value.
                    continue;
                }
                else
                {
                    check = true;
                    continue;
                }
            }
            // The route is blocked when no source gave a usable path, which includes an empty
            // source list.
            if (check == false)
            {
                return true;
            }
            #endregion
            return false;
        }
        private void AddToType(FlowLazyNode node, HashSet<FlowTypes> types)
        {
            if (node is FlowLazyRoutingGroup group)
            {
                // Members.First() throws on an empty group, so groups must have members before
                // they reach this method.
                types.Add(group.Members.First().FlowType);
                return;
            }

            if (node is FlowLazyChannel channel)
            {
                types.Add(channel.FlowType);
            }
        }

        private void SplitToSourceAndDestinationNodes(List<FlowLazyChannel> selectedChannels, List<FlowLazyGroup> selectedGroups, out List<FlowLazyNode> srcNodes,
            out List<FlowLazyNode> desNodes, FlowLazyNode targetItem)
        {
            srcNodes = new List<FlowLazyNode>();
            desNodes = new List<FlowLazyNode>();

            var allNonInputOutputNodes = new List<FlowLazyNode>();
            // Only routing groups with children are classified, each by its first member's flow
            // type; other selected groups are ignored.
            foreach (var group in selectedGroups)
            {
                var node = group as FlowLazyRoutingGroup;
                if (node != null && node.HasChild())
                {
                    if (node.Members.First().FlowType == FlowTypes.Input)
                    {
                        srcNodes.Add(node);
                    }
                    else if (node.Members.First().FlowType == FlowTypes.Output)
                    {
                        desNodes.Add(node);
                    }
                    else
                    {
                        allNonInputOutputNodes.Add(node);
                    }
                }
            }

            foreach (var channel in selectedChannels)
            {
                if (channel.FlowType == FlowTypes.Input)
                {
                    srcNodes.Add(channel);
                }
                else if (channel.FlowType == FlowTypes.Output)
                {
                    desNodes.Add(channel);
                }
                else
                {
                    allNonInputOutputNodes.Add(channel);
                }
            }

            // Nodes that are neither Input nor Output join whichever side is missing. With any
            // inputs they become destinations; otherwise, with any outputs, they become sources.
            if (allNonInputOutputNodes.Count > 0)
            {
                if (srcNodes.Count > 0)
                {
                    desNodes.AddRange(allNonInputOutputNodes);
                    return;
                }

                if (desNodes.Count > 0)
                {
                    srcNodes.AddRange(allNonInputOutputNodes);
                    return;
                }

                // If nothing fixes the direction, the target decides. A non-empty group target is
                // judged by its first member's flow type.
                FlowLazyNode t_item = targetItem;
                if (targetItem is FlowLazyRoutingGroup && ((FlowLazyRoutingGroup)targetItem).Members.Count > 0)
                    t_item = ((FlowLazyRoutingGroup)targetItem).Members.First();

                // An InOut target becomes the only destination and the remaining nodes become
                // sources. For example, selecting A and B with target A gives destination A and
                // source B. If the target is not InOut, both lists stay empty.
                if (t_item.FlowType == FlowTypes.InOut)
                {
                    desNodes.Add(targetItem);
                    allNonInputOutputNodes.Remove(targetItem);
                    srcNodes.AddRange(allNonInputOutputNodes);
                }
            }
        }

        /// <summary>
        /// Applies the per-destination condition without any flow-type split or type count; an
        /// empty destination list returns true.
        /// </summary>
        public bool IsComponentPairConditionValid(List<FlowLazyNode> srcNodes, List<FlowLazyNode> desNodes)
        {
            foreach (var desNode in desNodes)
            {
                if (!IsCustomConditionValid(srcNodes, desNode))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Single-pair form of the same condition check.
        /// </summary>
        public bool IsComponentPairConditionValid(FlowLazyNode srcNode, FlowLazyNode desNode)
        {
            return IsCustomConditionValid(new List<FlowLazyNode> { srcNode }, desNode);
        }

        internal bool CanAllRouteCreated(List<FlowLazyNode> srcChannels, List<FlowLazyNode> desChannels)
        {
            // Each slot records whether that source's existing routes cover all destinations. A
            // duplicate source writes only to its first index, so the later slot stays false and
            // the method returns false.
            bool[] flags = new bool[srcChannels.Count];
            foreach (FlowLazyNode src in srcChannels)
            {
                var leftRouteInputNode = TheListFilteredMembers(src, true);
                var rightRouteOutputNode = TheListFilteredMembers(src, false);

                // TheListFilteredMembers with true reads right-route output nodes, and with false
                // reads left-route input nodes. Either list covers the destinations only if it is
                // non-empty and contains every destination.
                if ((leftRouteInputNode.Count != 0 && desChannels.All(inputNode => leftRouteInputNode.Contains(inputNode))) ||
                    (rightRouteOutputNode.Count != 0 && desChannels.All(outputNode => rightRouteOutputNode.Contains(outputNode))))
                {
                    flags[srcChannels.IndexOf(src)] = true;
                }
                else
                {
                    flags[srcChannels.IndexOf(src)] = false;
                }
            }

            // An empty source list leaves no false flag, so the method returns true.
            if (flags.Any(flagValue => !flagValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the non-group endpoint nodes of the source's existing routes: OutputNode of each
        /// right route when isRight is true, otherwise InputNode of each left route.
        /// </summary>
        private List<FlowLazyNode> TheListFilteredMembers(FlowLazyNode src, bool isRight)
        {
            List<FlowLazyNode> nodes = new List<FlowLazyNode>();
            if (isRight)
            {
                foreach (FlowRoute outputMember in src.RightRouteCollection)
                {
                    if (!outputMember.OutputNode.IsGroup())
                    {
                        nodes.Add(outputMember.OutputNode);
                    }
                }
            }
            else
            {
                foreach (FlowRoute inputMember in src.LeftRouteCollection)
                {
                    if (!inputMember.InputNode.IsGroup())
                    {
                        nodes.Add(inputMember.InputNode);
                    }
                }
            }

            return nodes;
        }
    }
}
