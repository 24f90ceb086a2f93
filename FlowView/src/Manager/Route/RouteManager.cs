/*
 * Keeps the aggregate routes between routing groups, shown as group-to-group and group/channel
 * containers, in step with the individual channel-to-channel routes and association lines drawn on
 * the canvas. Each create path runs an eligibility check on the two endpoints and builds a flow ID
 * to look the container up in _compositeRoute. A container that is not found is built, has its
 * route IDs set, is reshaped by _flowlineHelper, and is registered in both _compositeRoute and
 * _canvasComposite; a container that is found just gains the route as a child. The delete paths
 * find the same containers by the same flow IDs, remove the route from them, and tear a container
 * down once it has no children left. Other members remove the routes, association lines and member
 * lines attached to a node, and collect validated route requests into one BatchRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Common.Utahsystem;
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalModel;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Request;
using FlowView.Utilities;

namespace FlowView.Manager.Route
{
    public partial class RouteManager : IDisposable
    {
        #region ManagementHandling

        #region CreatingHandling

        #region CreatingRoutesAssociationLineHandling

        /// <summary>
        /// Adds an association line to the group-to-group container for its two groups. It acts
        /// only when both endpoints are member channels of two different groups; for any other pair
        /// it does nothing.
        /// </summary>
        private void CreateAssociationLineGroupGroup(FlowLazyChannel from, FlowLazyChannel to, FlowAssociationLineChannelChannelVM route)
        {
            if (IsAbleToHaveRouteGroupGroup(from, to))
            {
                // The direct casts cannot fail here, because the predicate returns true only for
                // two member channels with owners. The as-conversion to FlowLazyRoutingGroup can
                // still yield null, which the next check handles.
                var inputGroup = ((FlowLazyRoutingGroupMemberChannel)from).Owner as FlowLazyRoutingGroup;
                var outputGroup = ((FlowLazyRoutingGroupMemberChannel)to).Owner as FlowLazyRoutingGroup;
                if (inputGroup == null || outputGroup == null || inputGroup.ID == outputGroup.ID)
                {
                    return;
                }

                // The key is built from the two group IDs and the association-line group-group
                // flow type, so every line between the same pair of groups finds the same
                // container.
                var culture = FlowViewID.GenerateFlowID(inputGroup.ID, outputGroup.ID, InternalEnumerations.FlowTypes.ExternalAssociationLineGroupGroup, inputGroup.ID, outputGroup.ID);
                var drawableCollection = _compositeRoute.GetRouteItem(culture) as FlowAssociationLineGroupGroupVM;
                // Null means either no container exists yet under this key, or the item stored
                // there is of another type.
                if (drawableCollection == null)
                {
                    drawableCollection = CreateAssociationLineGroupGroup(inputGroup, outputGroup, route);
                    drawableCollection.UpdateFlowRouteID(inputGroup.ID, outputGroup.ID);
                    // The container is reshaped before it is registered and drawn, so it never
                    // reaches the canvas without a revised shape.
                    _flowlineHelper.ReviseRouteShape(drawableCollection);
                    _compositeRoute.AddRoute(drawableCollection);
                    _canvasComposite.AddToCanvas(drawableCollection);
                }
                else
                {
                    // An existing container only gains the line as a child and is not reshaped or
                    // redrawn here.
                    AddAssociationLineToContainterRoute(drawableCollection, route);
                }
            }
        }

        /// <summary>
        /// Association-line counterpart for a group member source and a destination channel. A
        /// destination inside the source's own group is rejected twice: first by the predicate and
        /// then by the owner check below.
        /// </summary>
        private void CreateAssociationLineGroupChannel(FlowLazyChannel from, FlowLazyChannel to, FlowAssociationLineChannelChannelVM route)
        {
            if (IsAbleToHaveRouteGroupToChannel(from, to))
            {
                var inputGroup =
                    ((FlowLazyRoutingGroupMemberChannel)from).Owner as FlowLazyRoutingGroup;
                var outputChannel = to;
                // The destination may be a plain channel or a member channel; only a member
                // channel needs its owner compared with the source group.
                var groupOutImporter = to as FlowLazyRoutingGroupMemberChannel;
                if (groupOutImporter != null)
                {
                    if (groupOutImporter.Owner == null || inputGroup == null || groupOutImporter.Owner.ID == inputGroup.ID)
                    {
                        return;
                    }
                }

                // Uses the same channel-group flow type as the channel-to-group method. Apart from
                // the order of the endpoints, the other difference is the matrix type
                // ExternalReverse, where that method passes External.
                var flowId = GenerateFlowIDForRoutes(inputGroup, outputChannel, inputGroup.ID, GetGroupOwnerID(outputChannel),InternalEnumerations.FlowTypes.ExternalAssociationLineChannelGroup,InternalEnumerations.FlowMatrixTypes.ExternalReverse);
                var drawableCollection = _compositeRoute.GetRouteItem(flowId) as FlowAssociationLineChannelGroupVM;
                if (drawableCollection == null)
                {
                    drawableCollection = CreateAssociationLineGroupToChannel(inputGroup, outputChannel, route);
                    drawableCollection.UpdateFlowRouteID(inputGroup.ID, GetGroupOwnerID(outputChannel));
                    _flowlineHelper.ReviseRouteShape(drawableCollection);
                    _compositeRoute.AddRoute(drawableCollection);
                    _canvasComposite.AddToCanvas(drawableCollection);
                }
                else
                {
                    AddAssociationLineToContainterRoute(drawableCollection, route);
                }
            }
        }

        /// <summary>
        /// Mirror of the group-to-channel method for a source channel and a destination member
        /// channel. Unlike the two other association-line methods, it also asks for the custom line
        /// to be deactivated on a newly created container.
        /// </summary>
        private void CreateAssociationLineChannelGroup(FlowLazyChannel from, FlowLazyChannel to, FlowAssociationLineChannelChannelVM route)
        {
            if (IsAbleToHaveRouteChannelToGroup(from, to))
            {
                var inputChannel = from;
                var outputGroup =
                    ((FlowLazyRoutingGroupMemberChannel)to).Owner as FlowLazyRoutingGroup;
                // Only a source that is itself a member channel has an owner to compare. A plain
                // source channel skips straight to the flow ID.
                var groupInImporter = from as FlowLazyRoutingGroupMemberChannel;
                if (groupInImporter != null)
                {
                    if (groupInImporter.Owner == null || outputGroup == null || groupInImporter.Owner.ID == outputGroup.ID)
                    {
                        return;
                    }
                }

                var flowId = GenerateFlowIDForRoutes(inputChannel, outputGroup, GetGroupOwnerID(inputChannel), outputGroup.ID,InternalEnumerations.FlowTypes.ExternalAssociationLineChannelGroup,InternalEnumerations.FlowMatrixTypes.External);
                var drawableCollection = _compositeRoute.GetRouteItem(flowId) as FlowAssociationLineChannelGroupVM;
                if (drawableCollection == null)
                {
                    drawableCollection = CreateAssociationLineChannelToGroup(inputChannel, outputGroup, route);
                    drawableCollection.UpdateFlowRouteID(GetGroupOwnerID(inputChannel), outputGroup.ID);
                    _flowlineHelper.ReviseRouteShape(drawableCollection);
                    _compositeRoute.AddRoute(drawableCollection);
                    _canvasComposite.AddToCanvas(drawableCollection);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                }
                else
                {
                    AddAssociationLineToContainterRoute(drawableCollection, route);
                }
            }
        }

        #endregion

        #region CreatingRoutesWithGroupsHandling

        /// <summary>
        /// Offers one channel-to-channel route to all three container kinds. Each variant checks
        /// its own predicate, so a route only joins the containers whose endpoint shape (member or
        /// plain channel on each side) fits that variant.
        /// </summary>
        private void CreateRoutesWithGroups(FlowLazyChannel from, FlowLazyChannel to, FlowRouteChannelChannelVM route)
        {
            CreateRoutesGroupGroup(from, to, route);
            CreateRoutesGroupChannel(from, to, route);
            CreateRoutesChannelGroup(from, to, route);
        }

        /// <summary>
        /// Puts the route into the channel-to-group container keyed by the source's group owner ID
        /// and the destination group's ID. The custom line style is refreshed whether the container
        /// is new or existing.
        /// </summary>
        private void CreateRoutesChannelGroup(FlowLazyChannel from, FlowLazyChannel to, FlowRouteChannelChannelVM route)
        {
            if (IsAbleToHaveRouteChannelToGroup(from, to))
            {
                var inputChannel = from;
                var outputGroup =
                    ((FlowLazyRoutingGroupMemberChannel)to).Owner as FlowLazyRoutingGroup;
                var groupInImporter = from as FlowLazyRoutingGroupMemberChannel;
                if (groupInImporter != null)
                {
                    if (groupInImporter.Owner == null || outputGroup == null || groupInImporter.Owner.ID == outputGroup.ID)
                    {
                        return;
                    }
                }

                // Both directions use the ExternalRouteGroupChannel type, so the matrix type
                // External here and ExternalReverse in the group-to-channel method keep the two
                // directions apart.
                var flowId = GenerateFlowIDForRoutes(inputChannel, outputGroup, GetGroupOwnerID(inputChannel), outputGroup.ID,InternalEnumerations.FlowTypes.ExternalRouteGroupChannel,InternalEnumerations.FlowMatrixTypes.External);
                var drawableCollection = _compositeRoute.GetRouteItem(flowId) as FlowRouteChannelGroup;
                if (drawableCollection == null)
                {
                    drawableCollection = CreateRouteChannelToGroup(inputChannel, outputGroup, route);
                    drawableCollection.UpdateFlowRouteID(GetGroupOwnerID(inputChannel), outputGroup.ID);
                    _flowlineHelper.ReviseRouteShape(drawableCollection);
                    _compositeRoute.AddRoute(drawableCollection);
                    _canvasComposite.AddToCanvas(drawableCollection);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                }
                else
                {
                    AddToContainterRoute(drawableCollection, route);
                }

                UpdateCustomLineStyleRequestCallback(drawableCollection);
            }
        }

        /// <summary>
        /// Group-to-channel variant of the route containers, keyed with ExternalReverse and with
        /// the group ID first.
        /// </summary>
        private void CreateRoutesGroupChannel(FlowLazyChannel from, FlowLazyChannel to, FlowRouteChannelChannelVM route)
        {
            if (IsAbleToHaveRouteGroupToChannel(from, to))
            {
                var inputGroup =
                    ((FlowLazyRoutingGroupMemberChannel)from).Owner as FlowLazyRoutingGroup;
                var outputChannel = to;
                var groupOutImporter = to as FlowLazyRoutingGroupMemberChannel;
                if (groupOutImporter != null)
                {
                    if (groupOutImporter.Owner == null || inputGroup == null || groupOutImporter.Owner.ID == inputGroup.ID)
                    {
                        return;
                    }
                }

                var flowId = GenerateFlowIDForRoutes(inputGroup, outputChannel, inputGroup.ID, GetGroupOwnerID(outputChannel),InternalEnumerations.FlowTypes.ExternalRouteGroupChannel,InternalEnumerations.FlowMatrixTypes.ExternalReverse);
                var drawableCollection = _compositeRoute.GetRouteItem(flowId) as FlowRouteChannelGroup;
                if (drawableCollection == null)
                {
                    drawableCollection = CreateRouteGroupToChannel(inputGroup, outputChannel, route);
                    drawableCollection.UpdateFlowRouteID(inputGroup.ID, GetGroupOwnerID(outputChannel));
                    _flowlineHelper.ReviseRouteShape(drawableCollection);
                    _compositeRoute.AddRoute(drawableCollection);
                    _canvasComposite.AddToCanvas(drawableCollection);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                    // A newly created container returns here, so the style callback below runs
                    // only when the route joined an existing container.
                    return;
                }
                else
                {
                    AddToContainterRoute(drawableCollection, route);
                }

                UpdateCustomLineStyleRequestCallback(drawableCollection);

            }
        }

        /// <summary>
        /// Group-to-group variant. It needs both endpoints in different groups and keys the
        /// container by both group IDs with the ExternalRouteGroupGroup type.
        /// </summary>
        private void CreateRoutesGroupGroup(FlowLazyChannel from, FlowLazyChannel to, FlowRouteChannelChannelVM route)
        {
            if (IsAbleToHaveRouteGroupGroup(from, to))
            {
                var inputGroup = ((FlowLazyRoutingGroupMemberChannel)from).Owner as FlowLazyRoutingGroup;
                var outputGroup = ((FlowLazyRoutingGroupMemberChannel)to).Owner as FlowLazyRoutingGroup;
                if (inputGroup == null || outputGroup == null || inputGroup.ID == outputGroup.ID)
                {
                    return;
                }

                var culture = FlowViewID.GenerateFlowID(inputGroup.ID, outputGroup.ID, InternalEnumerations.FlowTypes.ExternalRouteGroupGroup, inputGroup.ID, outputGroup.ID);
                var drawableCollection = _compositeRoute.GetRouteItem(culture) as FlowRouteGroupGroupVM;
                if (drawableCollection == null)
                {
                    drawableCollection = CreateRouteGroupGroup(inputGroup, outputGroup, route);
                    drawableCollection.UpdateFlowRouteID(inputGroup.ID, outputGroup.ID);
                    _flowlineHelper.ReviseRouteShape(drawableCollection);
                    _compositeRoute.AddRoute(drawableCollection);
                    _canvasComposite.AddToCanvas(drawableCollection);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                }
                else
                {
                    AddToContainterRoute(drawableCollection, route);
                }

                // Runs for both new and existing containers, after any membership change.
                UpdateCustomLineStyleRequestCallback(drawableCollection);
            }
        }
       
        #endregion

        #region CreateContainerRouteHandling

        /// <summary>
        /// Shared by all three route-container variants. Association-line containers go through
        /// AddAssociationLineToContainterRoute instead.
        /// </summary>
        private void AddToContainterRoute(FlowContainerRoute containerRoute, FlowRouteChannelChannelVM route)
        {
            containerRoute.AddChild(route);
        }

        #region RoutesHandling

        //#RouteGroupGroupHandling

        private FlowRouteGroupGroupVM CreateRouteGroupGroup(FlowLazyRoutingGroup from, FlowLazyRoutingGroup to, FlowRouteChannelChannelVM route)
        {
            return new FlowRouteGroupGroupVM(from, to, route, InternalEnumerations.FlowTypes.ExternalRouteGroupGroup);
        }

        //#RouteGroupChannel
        private FlowRouteChannelGroup CreateRouteGroupToChannel(FlowLazyRoutingGroup from, FlowLazyChannel to, FlowRouteChannelChannelVM route)
        {
            // The group is always passed first. The final flag is true for group-to-channel and
            // false for channel-to-group, so it alone records the direction.
            return new FlowRouteChannelGroup(from, to, route, InternalEnumerations.FlowTypes.ExternalRouteGroupChannel, true);
        }

        //#RouteChannelGroup
        private FlowRouteChannelGroup CreateRouteChannelToGroup(FlowLazyChannel from, FlowLazyRoutingGroup to, FlowRouteChannelChannelVM route)
        {
            // The arguments are swapped so the group still comes first, and false marks the
            // channel-to-group direction.
            return new FlowRouteChannelGroup(to, from, route, InternalEnumerations.FlowTypes.ExternalRouteGroupChannel, false);
        }

        #endregion



        #endregion

        #region IsAbleToHandlingRoutesGroup

        /// <summary>
        /// True only when both endpoints are member channels, both owners are set, and the owner
        /// IDs differ. For example, owners 3 and 7 give true, owners 3 and 3 give false, and a
        /// plain channel on either side gives false.
        /// </summary>
        private bool IsAbleToHaveRouteGroupGroup(FlowLazyNode from, FlowLazyNode to)
        {
            var inputImporter = from as FlowLazyRoutingGroupMemberChannel;
            if (inputImporter != null)
            {
                var outputImporter = to as FlowLazyRoutingGroupMemberChannel;
                if (outputImporter != null && inputImporter.Owner != null && outputImporter.Owner != null)
                {
                    return !(inputImporter.Owner.ID == outputImporter.Owner.ID);
                }
            }
            return false;
        }

        /// <summary>
        /// True when at least one endpoint is a member channel, no matter which groups the members
        /// belong to.
        /// </summary>
        private bool HasGroupInside(FlowLazyNode from, FlowLazyNode to)
        {
            return from is FlowLazyRoutingGroupMemberChannel ||
                   to is FlowLazyRoutingGroupMemberChannel;
        }

        /// <summary>
        /// groupId stays 0 unless the destination is a member channel with an owner. The result is
        /// true when the source is a member channel with an owner, the destination is a channel,
        /// and the source owner's ID differs from groupId. For example, source owner 5 and a plain
        /// destination (groupId 0) give true; a destination in group 5 gives false.
        /// </summary>
        private bool IsAbleToHaveRouteGroupToChannel(FlowLazyNode from, FlowLazyNode to)
        {
            uint groupId = 0;
            var groupInImporter = to as FlowLazyRoutingGroupMemberChannel;
            if (groupInImporter != null)
            {
                if (groupInImporter.Owner != null) groupId = groupInImporter.Owner.ID;
            }

            if (from != null && to != null)
            {
                var outputImporter = from as FlowLazyRoutingGroupMemberChannel;
                if (outputImporter != null && to.IsChannel())
                {
                    if (outputImporter.Owner != null)
                        return !(outputImporter.Owner.ID == groupId);
                }
            }
            return false;
        }

        /// <summary>
        /// Mirror of the group-to-channel check, with the roles swapped. groupId comes from the
        /// source, the source must be a channel, and the destination must be a member channel whose
        /// owner ID differs from groupId.
        /// </summary>
        private bool IsAbleToHaveRouteChannelToGroup(FlowLazyNode from, FlowLazyNode to)
        {
            uint groupId = 0;
            var groupInImporter = from as FlowLazyRoutingGroupMemberChannel;
            if (groupInImporter != null)
            {
                if (groupInImporter.Owner != null) groupId = groupInImporter.Owner.ID;
            }

            if (from != null && to != null && from.IsChannel())
            {
                var outputImporter = to as FlowLazyRoutingGroupMemberChannel;
                if (outputImporter != null)
                {
                    if (outputImporter.Owner != null)
                        return !(outputImporter.Owner.ID == groupId);
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Removes every route tied to the request's crosspoint, then asks once for the properties
        /// to be refreshed.
        /// </summary>
        private void RequestToDeleteSingleRouteFromFV(RouteRequest request)
        {
            foreach (var route in GetAllRoutesRelatedFromCrosspoint(request.Crosspoint))
            {
                // The group containers are updated first, while the route still reports its input
                // and output nodes, because those nodes decide which container keys are looked up.
                DeleteOrUpdateRouteWithGroups(route.InputNode, route.OutputNode, route as FlowRouteChannelChannelVM);
                DeativateCustomLineRequest?.Invoke(route);
                DeselectSingleRouteRequest?.Invoke(route);
                _compositeRoute.RemoveRoute(route);
                _canvasComposite.RemoveItem(route);
                // Unrouting and disposing of the visual come last, after the route is out of both
                // the composite and the canvas.
                route.UnRoute();
                route.DisposeVisual();
            }

            RequestRefreshProperties?.Invoke();
        }

        /// <summary>
        /// Takes down member lines when group lines are hidden or shown. Entries that are null or
        /// of another route type are skipped, and lines must not be null because Any is called on
        /// it.
        /// </summary>
        public void RefreshRouteOnHideAndShowGroupLine(List<FlowRoute> lines)
        {
            if (lines.Any())
            {
                foreach (var line in lines)
                {
                    if (line != null)
                    {
                        if (line is FlowRouteMemberLineVM memberLine)
                        {
                            // The mixer block's group routes are hidden before the member line
                            // leaves the composite and canvas.
                            HideMixerBlockGroupRoutes(memberLine.Node, memberLine.MixerBlock, memberLine);
                            DeselectSingleRouteRequest?.Invoke(memberLine);
                            DeativateCustomLineRequest?.Invoke(memberLine);
                            Console.WriteLine(memberLine.PointList);
                            _compositeRoute.RemoveRoute(memberLine);
                            _canvasComposite.RemoveItem(memberLine);
                            // Removing the connector changes the mixer block's connector set, so
                            // its shape is revised immediately afterwards.
                            memberLine.MixerBlock.DeleteConnector(memberLine);
                            _flowlineHelper.ReviseRouteShape(memberLine.MixerBlock);
                            // Unlike the node-removal path, the line is unrouted but its visual is
                            // not disposed of.
                            memberLine.UnRoute();
                            Console.WriteLine(memberLine.PointList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the channel-to-channel association lines attached to targetNode. Other
        /// association line types in the collection are left in place.
        /// </summary>
        public void DeleteAssociationLines(FlowLazyChannel targetNode)
        {
            var allRoutes = new List<FlowRoute>();
            // ToList takes a snapshot, so the loop walks a fixed copy even if unrouting changes
            // the node's own collection.
            allRoutes.AddRange(targetNode.AssociationLineCollection.ToList());

            if (allRoutes.Any())
            {
                foreach (var route in allRoutes)
                {
                    if (route != null)
                    {
                        if (route is FlowAssociationLineChannelChannelVM associationLineChannel)
                        {
                            associationLineChannel.Deselect();
                            // The line is deselected and unrouted before its flow line and its
                            // entries in the composite and canvas are removed.
                            associationLineChannel.UnRoute();
                            _flowlineHelper.RemoveFlowLine(associationLineChannel.FlowID);
                            _compositeRoute.RemoveRoute(associationLineChannel);
                            _canvasComposite.RemoveItem(associationLineChannel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the routes on both sides of targetNode together with its association lines. With
        /// isRemoveMemberLineByHideRoutes set, only member lines and channel-to-channel association
        /// lines are removed, and ordinary routes stay.
        /// </summary>
        public void DeleteRoutesByRemoveViolationNode(FlowLazyChannel targetNode, bool isRemoveMemberLineByHideRoutes=false)
        {
            var allRoutes = new List<FlowRoute>();
            allRoutes.AddRange(targetNode.LeftRouteCollection.ToList());
            allRoutes.AddRange(targetNode.RightRouteCollection.ToList());
            allRoutes.AddRange(targetNode.AssociationLineCollection.ToList());
            if (allRoutes.Any())
            {
                foreach (var route in allRoutes)
                {
                    if (route != null)
                    {
                        if (route is FlowRouteMemberLineVM memberLine)
                        {
                            // The mixer block's group routes are updated or deleted while the
                            // member line still links the node to the block.
                            UpdateOrDeleteMixerBlockGroupRoutes(memberLine.Node, memberLine.MixerBlock, memberLine);
                            _flowlineHelper.RemoveFlowLine(memberLine.FlowID);
                            DeselectSingleRouteRequest?.Invoke(memberLine);
                            DeativateCustomLineRequest?.Invoke(memberLine);
                            _compositeRoute.RemoveRoute(memberLine);
                            _canvasComposite.RemoveItem(memberLine);
                            // Only after the connector is deleted is the mixer block reshaped, and
                            // the member line's visual is disposed of last.
                            memberLine.MixerBlock.DeleteConnector(memberLine);
                            _flowlineHelper.ReviseRouteShape(memberLine.MixerBlock);
                            memberLine.UnRoute();
                            memberLine.DisposeVisual();
                        }
                        else if (route is FlowAssociationLineChannelChannelVM associationLineChannel)
                        {
                            associationLineChannel.Deselect();
                            associationLineChannel.UnRoute();
                            _flowlineHelper.RemoveFlowLine(associationLineChannel.FlowID);
                            _compositeRoute.RemoveRoute(associationLineChannel);
                            _canvasComposite.RemoveItem(associationLineChannel);
                        }
                        else
                        {
                            // Ordinary routes are removed only when the call is not coming from
                            // hiding routes.
                            if (isRemoveMemberLineByHideRoutes==false)
                            {
                                route.Deselect();
                                route.UnRoute();
                                _flowlineHelper.RemoveFlowLine(route.FlowID);
                                _compositeRoute.RemoveRoute(route);
                                _canvasComposite.RemoveItem(route);

                            }
                           
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Undoes CreateRoutesWithGroups for one route by running the same three predicates, so the
        /// route is taken out of exactly the containers it could have joined.
        /// </summary>
        private void DeleteOrUpdateRouteWithGroups(FlowLazyNode inputNode, FlowLazyNode outputNode, FlowRouteChannelChannelVM route)
        {
            DeleteOrUpdateRouteGroupGroup(inputNode, outputNode, route);
            DeleteOrUpdateRouteGroupToChannel(inputNode, outputNode, route);
            DeleteOrUpdateRouteChannelToGroup(inputNode, outputNode, route);
        }

        private void DeleteOrUpdateRouteChannelToGroup(FlowLazyNode inputNode, FlowLazyNode outputNode, FlowRouteChannelChannelVM route)
        {
            if (IsAbleToHaveRouteChannelToGroup(inputNode, outputNode))
            {
                var inputChannel = inputNode as FlowLazyChannel;
                // Owner is used without converting it to FlowLazyRoutingGroup; only its ID and its
                // FlowLazyNode form are needed to rebuild the key.
                var outputGroup = ((FlowLazyRoutingGroupMemberChannel)outputNode).Owner;
                // The key must match the one CreateRoutesChannelGroup built: the same endpoint
                // order, the ExternalRouteGroupChannel type and the External matrix type.
                // Otherwise the container is not found and nothing is removed.
                var flowId = GenerateFlowIDForRoutes(inputChannel, outputGroup as FlowLazyNode, GetGroupOwnerID(inputChannel), outputGroup.ID, InternalEnumerations.FlowTypes.ExternalRouteGroupChannel, InternalEnumerations.FlowMatrixTypes.External);
                // A missing container, or an item of another type under the key, leaves everything
                // unchanged.
                if (_compositeRoute.GetRouteItem(flowId) is FlowRouteChannelGroup drawableCollection)
                {
                    drawableCollection.DeleteChild(route);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                    // The last child leaving takes its container off the composite, the canvas and
                    // the flow lines.
                    if (!drawableCollection.ChildrenRoutes.Any())
                    {
                        DeleteContainerRoute(drawableCollection);
                    }

                    // This style callback runs after the emptiness check, including when the
                    // container was just removed.
                    UpdateCustomLineStyleRequestCallback(drawableCollection);
                }
            }
        }

        private void DeleteOrUpdateRouteGroupToChannel(FlowLazyNode inputNode, FlowLazyNode outputNode, FlowRouteChannelChannelVM route)
        {
            if (IsAbleToHaveRouteGroupToChannel(inputNode, outputNode))
            {
                var inputGroup = ((FlowLazyRoutingGroupMemberChannel)inputNode).Owner;
                var outputChannel = outputNode as FlowLazyChannel;
                // Rebuilds the ExternalReverse key used by CreateRoutesGroupChannel, with the
                // group ID first.
                var flowID = GenerateFlowIDForRoutes(inputGroup as FlowLazyNode, outputChannel, inputGroup.ID, GetGroupOwnerID(outputChannel), InternalEnumerations.FlowTypes.ExternalRouteGroupChannel, InternalEnumerations.FlowMatrixTypes.ExternalReverse);
                var drawableCollection = _compositeRoute.GetRouteItem(flowID) as FlowRouteChannelGroup;
                if (drawableCollection != null)
                {
                    drawableCollection.DeleteChild(route);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                    if (!drawableCollection.ChildrenRoutes.Any())
                    {
                        DeleteContainerRoute(drawableCollection);
                    }

                    UpdateCustomLineStyleRequestCallback(drawableCollection);
                }
            }
        }

        private void DeleteOrUpdateRouteGroupGroup(FlowLazyNode inputNode, FlowLazyNode outputNode, FlowRouteChannelChannelVM route)
        {
            if (IsAbleToHaveRouteGroupGroup(inputNode, outputNode))
            {
                var inputGroup = ((FlowLazyRoutingGroupMemberChannel)inputNode).Owner;
                var outputGroup = ((FlowLazyRoutingGroupMemberChannel)outputNode).Owner;
                // Same key construction as CreateRoutesGroupGroup, from both owner IDs.
                var flowID = FlowViewID.GenerateFlowID(inputGroup.ID, outputGroup.ID, InternalEnumerations.FlowTypes.ExternalRouteGroupGroup, inputGroup.ID, outputGroup.ID);
                var drawableCollection = _compositeRoute.GetRouteItem(flowID) as FlowRouteGroupGroupVM;
                if (drawableCollection != null)
                {
                    drawableCollection.DeleteChild(route);
                    DeativateCustomLineRequest?.Invoke(drawableCollection);
                    if (!drawableCollection.ChildrenRoutes.Any())
                    {
                        DeleteContainerRoute(drawableCollection);
                    }

                    UpdateCustomLineStyleRequestCallback(drawableCollection);
                }
            }
        }

        /// <summary>
        /// Full teardown of a container route, shared by all three delete variants.
        /// </summary>
        private void DeleteContainerRoute(FlowContainerRoute containerRoute)
        {
            DeselectSingleRouteRequest?.Invoke(containerRoute);
            _flowlineHelper.RemoveFlowLine(containerRoute.FlowID);
            _compositeRoute.RemoveRoute(containerRoute);
            _canvasComposite.RemoveItem(containerRoute);
            containerRoute.UnRoute();
            // Disposal comes last, after the route has been deselected, removed from the composite
            // and canvas, and unrouted.
            containerRoute.DisposeVisual();
        }

        /// <summary>
        /// Collects one BatchRequest in which each source item is paired with the same destination
        /// and the same attenuation, crosspoint type and mute settings. The defaults are
        /// attenuation "0", the default crosspoint type and unmuted. An empty sourceItems gives an
        /// empty batch.
        /// </summary>
        private BatchRequest BuildCreateOrEditRouteRequests(IEnumerable<IFlowItem> sourceItems, IFlowItem desItem, string attenuation = "0", CrosspointType crosspointType = default, bool muted = default)
        {
            var fRequests = new BatchRequest();

            foreach (var item in sourceItems)
            {
                CheckDesItemToCreatingRoute(fRequests, item, desItem, attenuation, crosspointType, muted);
            }
            return fRequests;
        }

        private void CheckDesItemToCreatingRoute(BatchRequest fRequests, IFlowItem srcMember, IFlowItem desItem, string attenuation, CrosspointType crosspointType, bool muted )
        {
            BuildRouteRequestInCase(fRequests, srcMember, desItem, attenuation, crosspointType, muted);
        }

        private void BuildRouteRequestInCase(BatchRequest fRequests, IFlowItem srcItem, IFlowItem desItem, string attenuation, CrosspointType crosspointType, bool muted )
        {
            // The pair is checked as one-element source and destination lists. A pair that fails
            // the check adds nothing to the batch and raises no error, so the batch can hold fewer
            // requests than there are sources.
            if (_routingHelper.IsComponentPairConditionValid(new List<FlowLazyNode>() {srcItem as FlowLazyNode},
                new List<FlowLazyNode>() {desItem as FlowLazyNode}))
            {
                BuildRouteRequest(fRequests, srcItem, desItem, attenuation, crosspointType, muted);
            }
        }
        #endregion

        #endregion
    }
}
