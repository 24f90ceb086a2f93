/*
 * Keeps mixer-block crosspoints, member lines and route visibility in step, and attaches the
 * manager's handlers to the kernel, room, active configuration, route, request and dragging
 * managers, among others. The crosspoint helpers first collect the crosspoints whose two ends both
 * lie inside one mixer block. They then key those crosspoints to the member-line routes that touch
 * one of the ends, and use them either to delete crosspoints of removed members or to refresh
 * routes for added members. Hiding or showing a routing group flips the hidden flag on the group
 * and each member and stores it in the flow view data. It then hides or displays their routes, and
 * either refreshes the members' member lines or re-adds the members to their mixer blocks.
 * Dragging and unit-state events become canvas-state and cursor changes, and SubscribeEvent and
 * UnsubscribeEvent attach and detach every handler group as a pair.
 */
using FlowView.ChannelViewModel;
using FlowView.Extension;
using FlowView.FVCommon;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.FVCanvasState;
using FlowView.Manager.FVDragging;
using FlowView.Manager.FVMouse;
using FlowView.Manager.Request;
using FlowView.Manager.Route;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace FlowView.Manager
{
    public partial class NewFlowManager : IDisposable
    {
        /// <summary>
        /// Returns every crosspoint of the active configuration whose input and output IDs both
        /// belong to the given mixer block, each listed once. For example, if the block holds
        /// channels 5 and 7, then 5→7 is kept and 5→9 is not.
        /// </summary>
        private List<Crosspoint> GetRelatedCrosspointFromMixerBlock(uint mixerBlockID)
        {
            var resultCrosspoints = new List<Crosspoint>();
            var mixerBlock = _compositeNode.GetNode(mixerBlockID, FlowTypes.MixerBlock) as FlowLazyMixerBlock;
            var allCrosspointsFromConfig = _activeConfig.GetAllCrosspoints();
            foreach (var crosspoint in allCrosspointsFromConfig)
            {
                // A crosspoint with only one end inside the block is not internal to it and is
                // skipped.
                if (mixerBlock.Contains(crosspoint.InputID) && mixerBlock.Contains(crosspoint.OutputID))
                {
                    // List.Contains uses Equals on Crosspoint, so a crosspoint that appears twice
                    // in the configuration is added only once.
                    if (!resultCrosspoints.Contains(crosspoint))
                    {
                        resultCrosspoints.Add(crosspoint);
                    }
                }
            }

            return resultCrosspoints;
        }

        /// <summary>
        /// Maps each internal crosspoint of a member line's mixer block to the member-line route
        /// whose node is one end of that crosspoint. A null route list gives an empty dictionary.
        /// </summary>
        private Dictionary<Crosspoint, IFlowItem> GetRelatedCrosspointFromMemberLines(List<IFlowItem> flowRoutes)
        {
            var relatedCrosspoints = new Dictionary<Crosspoint, IFlowItem>();
            var allMixerBlockProps = new List<IFlowItem>();
            var allCrosspointsFromConfig = _activeConfig.GetAllCrosspoints();
            if (flowRoutes != null)
            {
                flowRoutes.ForEach(route =>
                {
                    var mixerBlockRoute = route as FlowRouteMemberLineVM;
                    // The crosspoint set comes from the block named by the member line, so lines
                    // in different blocks never share results.
                    var relatedCrosspointsFromMixerBlock = GetRelatedCrosspointFromMixerBlock(mixerBlockRoute.MixerBlockID);

                    foreach (var cpt in relatedCrosspointsFromMixerBlock)
                    {
                        // Only crosspoints touching this line's own node are recorded. With a line
                        // on node 5 and block crosspoints 5→7 and 6→7, only 5→7 is taken.
                        if ((cpt.InputID == mixerBlockRoute.Node.ID) || (cpt.OutputID == mixerBlockRoute.Node.ID))
                        {
                            // When two member lines touch the same crosspoint (lines on 5 and 7
                            // for 5→7), the route met first in flowRoutes keeps it and later ones
                            // are ignored.
                            if (!relatedCrosspoints.Keys.Contains(cpt))
                            {
                                relatedCrosspoints.Add(cpt, route);
                            }
                        }
                    }
                });
            }

            return relatedCrosspoints;
        }

        /// <summary>
        /// Deletes from the active configuration each listed crosspoint with an end in
        /// deletedMemberIDs. Crosspoints held by the allocation manager as protected stay in place.
        /// A null ID list deletes nothing.
        /// </summary>
        private void DeleteRelatedCrosspointsWithMemberLines(List<Crosspoint> cptList, List<uint> deletedMemberIDs)
        {
            foreach (var crosspoint in cptList)
            {
                if (deletedMemberIDs != null)
                {
                    // Either end is enough. With deleted member 7, both 5→7 and 7→9 go.
                    if (deletedMemberIDs.Contains(crosspoint.InputID) || deletedMemberIDs.Contains(crosspoint.OutputID))
                    {
                        if (!_allocationMgr.ProtectedCrosspoints.Contains(crosspoint))
                        {
                            _activeConfig.DeleteCrosspoint(crosspoint.InputID, crosspoint.InputRoutableType, crosspoint.OutputID, crosspoint.OutputRoutableType, true, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each crosspoint that resolves to a channel-to-channel route, refreshes and displays
        /// every route sharing that route's RootFlowID, together with the container routes related
        /// to each of them. Crosspoints whose route is missing or of another kind are skipped.
        /// </summary>
        private void ShowRelatedRoutesWithCrosspoints(List<Crosspoint> cptList)
        {
            foreach (var crosspoint in cptList)
            {
                FlowRouteChannelChannelVM currentRoute = _routeMgr.GetRouteFromCrosspoint(crosspoint) as FlowRouteChannelChannelVM;
                if (currentRoute != null)
                {
                    // Routes are grouped by RootFlowID, so a single crosspoint can bring back
                    // every route of the same flow. ToList takes a snapshot before iterating.
                    _compositeRoute.GetAllRoutes().Where(r => r.RootFlowID.Equals(currentRoute.RootFlowID)).ToList().ForEach(r =>
                    {
                        r?.RefreshUI("ShowRelatedRoutesWithCrosspoints");
                        r?.Display();
                        foreach (var containerRoute in _routeMgr.GetRelatedContainerRoutesFromRoute(r))
                        {
                            containerRoute?.RefreshUI("ShowRelatedRoutesWithCrosspoints");
                            containerRoute.Display();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Calls RefreshUI rather than Hide. For each crosspoint with an end among the added member
        /// IDs, it refreshes every route the route manager relates to that crosspoint, plus the
        /// routes of the routing groups that hold either end channel. A null ID list does nothing.
        /// </summary>
        private void HideRelatedRoutesWithMemberLines(List<Crosspoint> cptList, List<uint> addedMemberIDs)
        {
            if (addedMemberIDs != null)
            {
                foreach (var crosspoint in cptList)
                {
                    if (addedMemberIDs.Contains(crosspoint.InputID) || addedMemberIDs.Contains(crosspoint.OutputID))
                    {
                        var allRelatedRoutesOfCrosspoint = _routeMgr.GetAllRoutesRelatedFromCrosspoint(crosspoint);
                        foreach (var route in allRelatedRoutesOfCrosspoint)
                        {
                            route.RefreshUI("HideRelatedRoutesWithMemberLines");
                            // Both ends are passed because either channel can be a routing group
                            // member whose group routes need redrawing.
                            HideRelatedRouteGroups(crosspoint.InputID);
                            HideRelatedRouteGroups(crosspoint.OutputID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks up every channel node related to the ID and refreshes all routes of the routing
        /// group that owns each one that is a group member. Channels outside a routing group are
        /// ignored.
        /// </summary>
        private void HideRelatedRouteGroups(uint channelID)
        {
            var flowLazyChannels = GetAllRelatedChannelByID(channelID);
            foreach (var channel in flowLazyChannels)
            {
                if (channel is FlowLazyRoutingGroupMemberChannel groupMemberChannel)
                {
                    var routingGroup = groupMemberChannel.Owner as FlowLazyRoutingGroup;
                    var routes = routingGroup.GetRoutes();
                    foreach (var route in routes)
                    {
                        route.RefreshUI("HideRelatedRouteGroups");
                    }
                }
            }
        }

        /// <summary>
        /// Sets or clears route hiding for a routing group and for each of its members. The flag is
        /// set on the node and stored through SetHidingRouteStateOfNode, then each route is hidden
        /// or displayed and refreshed. Member lines are handled per member afterwards.
        /// </summary>
        private void HideOrDisplayRelatedRouteGroups(FlowLazyRoutingGroup routingGroup, bool isHideRoutes)
        {
            routingGroup.IsHidingRelatedRoutes = isHideRoutes;
            // The flow view data keeps the hiding state by node ID, apart from the in-memory flag
            // set on the line above.
            _flowViewData.SetHidingRouteStateOfNode(routingGroup.ID, isHideRoutes);

            var routes = routingGroup.GetRoutes();
            foreach (var route in routes)
            {
                if (isHideRoutes)
                {
                    route.Hide();
                }
                else
                {
                    route.Display();
                }
                // RefreshUI runs after Hide or Display in both branches, so the redraw sees the
                // route's new visibility.
                route.RefreshUI($"HideOrDisplayRelatedRouteGroups");
            }

            foreach (var member in routingGroup.Members)
            {
                // Set flow view data
                member.IsHidingRelatedRoutes = isHideRoutes;
                // Each member gets the same flag and stored state as the group, so group and
                // members never disagree after this call.
                this._flowViewData.SetHidingRouteStateOfNode(member.ID, isHideRoutes);

                // Hide or display member routes
                var memberRoutes = member.GetRoutes();
                foreach (var route in memberRoutes)
                {
                    if (isHideRoutes)
                    {
                        route.Hide();
                    }
                    else
                    {
                        route.Display();
                    }
                    route.RefreshUI("HideOrDisplayRelatedRouteGroups");
                }

                // Clean up and recreate member lines
                if (isHideRoutes)
                {
                    // When hiding, member lines are taken from both the left and right route
                    // collections of the member. They go to the route manager only if at least one
                    // exists.
                    var memberLines = new List<FlowRoute>();
                    memberLines.AddRange(member.LeftRouteCollection.Where(route => route.IsMixerBlockMemberLine()).ToList());
                    memberLines.AddRange(member.RightRouteCollection.Where(route => route.IsMixerBlockMemberLine()).ToList());
                    if (memberLines.Any())
                    {
                        _routeMgr.RefreshRouteOnHideAndShowGroupLine(memberLines);
                    }
                }
                else
                {
                    // When showing, member lines are rebuilt from the configuration's mixer-block
                    // membership instead of being displayed from existing routes.
                    ReCheckAndCreateMemberLine(member);
                }
            }
        }

        /// <summary>
        /// For every mixer block in the configuration, adds the channel back on the left when it is
        /// one of the block's inputs and on the right when it is one of its outputs. It then
        /// refreshes that block's routes for the channel.
        /// </summary>
        private void ReCheckAndCreateMemberLine(FlowLazyNode channel)
        {
            var mixerBlockProps = _activeConfig.GetAllMixerBlockProps();
            foreach (var mixerBlock in mixerBlockProps)
            {
                if (mixerBlock.InputChannels.Any(r => r == channel.ID))
                {
                    // If the configuration call returns false, a member line for that side is
                    // requested from the route manager directly, so the line is still drawn.
                    var isSuccess = _activeConfig.AddToLeftSideMixerBlock(mixerBlock.MixerBlockID, channel.ID);
                    if (!isSuccess)
                    {
                        _routeMgr.RequestToAddSingleMemberlineToFV(mixerBlock.MixerBlockID, new List<uint> { channel.ID }, ConnectorPosition.Left);
                    }
                }

                // Input and output checks are independent. Channel 12 listed as an input of block
                // 3 and an output of block 4 gets a left add on 3 and a right add on 4.
                if (mixerBlock.OutputChannels.Any(r => r == channel.ID))
                {
                    var isSuccess = _activeConfig.AddToRightSideMixerBlock(mixerBlock.MixerBlockID, channel.ID);
                    if (!isSuccess)
                    {
                        _routeMgr.RequestToAddSingleMemberlineToFV(mixerBlock.MixerBlockID, new List<uint> { channel.ID }, ConnectorPosition.Right);
                    }
                }

                // The refresh runs for every mixer block in the loop, including blocks that do not
                // list the channel.
                RefreshRoutesAfterAddMemberLine(mixerBlock.MixerBlockID, new List<uint> { channel.ID });
            }
        }

        private void LineEditingModeChangedEventHandler(object state)
        {

        }


        /// <summary>
        /// Receives the dragging manager's unit state as the sender. Moving, group-membership,
        /// merge, copy and dialog states are passed to the canvas state manager unchanged. Any
        /// other sender type does nothing.
        /// </summary>
        private void DraggingStateChangedEventHandler(object sender)
        {
            if (sender is FVUnitState state)
            {
                switch (state)
                {
                    // Routing, assigning, panning, allocating, custom-line editing,
                    // directional-pad and mixer-block-connector states leave the canvas state
                    // untouched here. So does any state not named in the switch, since there is no
                    // default case.
                    case FVUnitState.InvalidRouting:
                    case FVUnitState.ValidRouting:
                    case FVUnitState.ValidAssigning:
                    case FVUnitState.InvalidAssigning:
                    case FVUnitState.Panning:
                    case FVUnitState.ValidAllocating:
                    case FVUnitState.InvalidAllocating:
                    case FVUnitState.EditingCustomLine:
                    case FVUnitState.DirectionalPad:
                    case FVUnitState.DragMxbConnector:
                        break;
                    case FVUnitState.ValidMoving:
                        this._canvasStateManager.SetState(FVUnitState.ValidMoving);
                        break;
                    case FVUnitState.InvalidMoving:
                        this._canvasStateManager.SetState(FVUnitState.InvalidMoving);
                        break;
                    case FVUnitState.AddMemberToGroup:
                        this._canvasStateManager.SetState(FVUnitState.AddMemberToGroup);
                        break;
                    case FVUnitState.MergeIntoAGroup:
                        this._canvasStateManager.SetState(FVUnitState.MergeIntoAGroup);
                        break;
                    case FVUnitState.ValidRemoveMemberFromGroup:
                        this._canvasStateManager.SetState(FVUnitState.ValidRemoveMemberFromGroup);
                        break;
                    case FVUnitState.InvalidRemoveMemberFromGroup:
                        this._canvasStateManager.SetState(FVUnitState.InvalidRemoveMemberFromGroup);
                        break;
                    case FVUnitState.AddMemberToGroupFromGroup:
                        this._canvasStateManager.SetState(FVUnitState.AddMemberToGroupFromGroup);
                        break;
                    case FVUnitState.MergeIntoAGroupFromGroup:
                        this._canvasStateManager.SetState(FVUnitState.MergeIntoAGroupFromGroup);
                        break;
                    case FVUnitState.CopyToOtherGroup:
                        this._canvasStateManager.SetState(FVUnitState.CopyToOtherGroup);
                        break;
                    case FVUnitState.ShowDialog:
                        this._canvasStateManager.SetState(FVUnitState.ShowDialog);
                        break;
                    case FVUnitState.MergeGroupToGroup:
                        this._canvasStateManager.SetState(FVUnitState.MergeGroupToGroup);
                        break;
                    case FVUnitState.CopyGroupToGroup:
                        this._canvasStateManager.SetState(FVUnitState.CopyGroupToGroup);
                        break;
                }
            }
        }

        /// <summary>
        /// The sender is a bool. True enters the DraggingObject root state with unit state None,
        /// and false resets the canvas out of that root state. A non-bool sender is ignored.
        /// </summary>
        private void DraggingManager_TurnDraggingStateOnOrOff(object sender)
        {
            if (sender is bool isOn)
            {
                if (isOn)
                {
                    _canvasStateManager.SetState(FVRootState.DraggingObject, FVUnitState.None);
                }
                else
                {
                    _canvasStateManager.ResetFromState(FVRootState.DraggingObject);
                }
            }
        }

        /// <summary>
        /// Turns each new unit state into a cursor through FVStateCursorInfo and hands it to the
        /// mouse manager, so the cursor follows the canvas state.
        /// </summary>
        private void FVUnitStateChangedEventHandler(object sender)
        {
            if (sender is FVUnitState state)
            {
                var cursorState = FVStateCursorInfo.GetCursor(state);
                this._mouseManager.SetState(cursorState);
            }

        }

        private void FVRootStateChangedEventHandler(object sender)
        {

        }

        /// <summary>
        /// Only video switcher ME and DVE input channels carry association lines here; other
        /// routable types return at once.
        /// </summary>
        private void CleanUpAssociationLineOnChannelRemoval(FlowLazyChannel channel)
        {
            if (channel.RoutableType == ERoutableType.VideoSwitcherME
                || channel.RoutableType == ERoutableType.DVEInput)
            {
                foreach (var match in GetAllRelatedChannelByID(channel.ID))
                {
                    // For each node related to the channel ID, group association lines are deleted
                    // or updated before the plain association lines are deleted.
                    _routeMgr.DeleteOrUpdateGroupAssociationLines(match);
                    _routeMgr.DeleteAssociationLines(match);
                }
            }
        }

        /// <summary>
        /// Attaches every handler group. Each call here has a matching detach call in
        /// UnsubscribeEvent.
        /// </summary>
        private void SubscribeEvent()
        {
            SubscribeKernelEvent();
            SubscribeKernelWrapperEvent();
            SubscribePhysRoomEvent();
            SubscribeSubroomEvent();
            SubscribeRouteMgrEvent();
            SubscribeRequestMgrEvent();
            // Attaches handlers to the active configuration's crosspoint, mixer-block member,
            // output reference, gating group and channel property events.
            // UnsubcribleCrosspointEvent detaches them.
            SubscribePresetEvent();
            SubscribeMovingMgrEvent();
            SubscribeCanvasStateMgrEvent();
            SubscribeInitManagerEvent();
            SubscribeLineToolEvent();
            SubscribeGatingGroupMembershipManagerEvent();
            SubscribeAllocationMgrEvent();
            SubscribeContextMenuMgrEvent();
            SubscribeSelectionEvent();
            SubscribeCanvasZoomingEvent();
            SubscribeNamingMgrEvent();
        }

        /// <summary>
        /// Must mirror SubscribeEvent. A handler left attached keeps this manager referenced by its
        /// publisher and still invoked after teardown.
        /// </summary>
        private void UnsubscribeEvent()
        {
            UnsubscribeKernelEvent();
            UnsubscribeKernelWrapperEvent();
            UnsubscribePhysRoomEvent();
            UnsubscribeSubroomEvent();
            UnsubscribeRouteMgrEvent();
            UnsubcribleRequestMgrEvent();
            // Counterpart of SubscribePresetEvent.
            UnsubcribleCrosspointEvent();
            UnsubscribeMovingMgrEvent();
            UnsubscribeCanvasStateMgrEvent();
            UnbscribeInitManagerEvent();
            UnsubscribeLineToolEvent();
            UnsubscribeGatingGroupMembershipManagerEvent();
            UnsubscribeAllocationMgrEvent();
            UnsubcribleContextMenuMgrEvent();
            UnsubscribeSelectionEvent();
            UnsubscribeCanvasZoomingEvent();
            UnsubscribeNamingMgrEvent();
        }

        private void SubscribeInitManagerEvent()
        {
            _initManager.OnFlowViewDataLoaded += Init_OnFlowViewDataLoaded;
        }

        private void UnbscribeInitManagerEvent()
        {
            _initManager.OnFlowViewDataLoaded -= Init_OnFlowViewDataLoaded;
        }

        private void SubscribePhysRoomEvent()
        {
            _room.ObjectNameChanged += LogicalChannelNameChanged;
            _room.GroupChangedEvent += GroupChanged;
        }

        private void UnsubscribePhysRoomEvent()
        {
            _room.ObjectNameChanged -= LogicalChannelNameChanged;
            _room.GroupChangedEvent -= GroupChanged;
        }

        private void SubscribeSubroomEvent()
        {

        }

        private void UnsubscribeSubroomEvent()
        {

        }

        private void SubscribeKernelEvent()
        {
            _kernel.ChannelAddDeleteEvt += Kernel_ChannelAddDeleteEvt;
            _kernel.DeviceAddDeleteEvt += Kernel_DeviceAddDeleteEvt;
            _kernel.DeviceNameChangedEvent += Kernel_DeviceNameChangedEvent;
            _kernel.DevPoolResourceAddDeleteEvt += Kernel_DevPoolResourceAddDeleteEvt;
            _kernel.PhysRoomAddDeleteEvt += Kernel_PhysRoomAddDeleteEvt;
            _kernel.PlinkDeviceAddDeleteEvt += Kernel_PlinkDeviceAddDeleteEvt;
            _kernel.PLinkDeviceNameChangedEvent += Kernel_PLinkDeviceNameUpdated;
            _kernel.SystemPoolResourceAddDeleteEvt += Kernel_SystemPoolResourceAddDeleteEvt;
            _kernel.PartitionResourceAddDeleteEvent += Kernel_PartitionResourceAddDeleteEvent;
            _kernel.OutputRefAddDeleteEvt += AddOrDeleteOutputRef;
            _kernel.CameraGatingGroupAssociateEvt += Kernel_CameraAddDeleteEvt;
            // Long-distance PLink changes are raised per device, so these handlers are attached
            // device by device, not to the kernel.
            SubscribeLongDistancePLinkChanged();
        }

        private void UnsubscribeKernelEvent()
        {
            _kernel.ChannelAddDeleteEvt -= Kernel_ChannelAddDeleteEvt;
            _kernel.DeviceAddDeleteEvt -= Kernel_DeviceAddDeleteEvt;
            _kernel.DeviceNameChangedEvent -= Kernel_DeviceNameChangedEvent;
            _kernel.DevPoolResourceAddDeleteEvt -= Kernel_DevPoolResourceAddDeleteEvt;
            _kernel.PhysRoomAddDeleteEvt -= Kernel_PhysRoomAddDeleteEvt;
            _kernel.PlinkDeviceAddDeleteEvt -= Kernel_PlinkDeviceAddDeleteEvt;
            _kernel.PLinkDeviceNameChangedEvent -= Kernel_PLinkDeviceNameUpdated;
            _kernel.SystemPoolResourceAddDeleteEvt -= Kernel_SystemPoolResourceAddDeleteEvt;
            _kernel.PartitionResourceAddDeleteEvent -= Kernel_PartitionResourceAddDeleteEvent;
            _kernel.OutputRefAddDeleteEvt -= AddOrDeleteOutputRef;
            _kernel.CameraGatingGroupAssociateEvt -= Kernel_CameraAddDeleteEvt;
            UnsubscribeLongDistancePLinkChanged();
        }

        /// <summary>
        /// In control mode only, gives the kernel wrapper the active configuration as its running
        /// configuration, then listens for processed group commands.
        /// </summary>
        private void SubscribeKernelWrapperEvent()
        {
            if (IsControlMode)
            {
                _kernelWrapper.SetRunningConfig(_activeConfig);
                _kernelWrapper.GroupCommandProcessedEvt += FlowView_MultipleCrosspointsChangedFromStackEventHandler;
            }
        }

        private void UnsubscribeKernelWrapperEvent()
        {
            // Detaching depends on IsControlMode having the same value it had when the handler was
            // attached.
            if (IsControlMode)
            {
                _kernelWrapper.GroupCommandProcessedEvt -= FlowView_MultipleCrosspointsChangedFromStackEventHandler;
            }
        }

        private void SubscribeRouteMgrEvent()
        {
            // Routing state changes, single-route deselection and custom-line deactivation
            // requests from the route manager.
            _routeMgr.RoutingStateChanged += RouteManager_RoutingStateChangedEventHandler;
            _routeMgr.DeselectSingleRouteRequest += Request_DeselectSingleRouteRequestEventHandler;
            _routeMgr.DeativateCustomLineRequest += DeactivateCustomLine;
        }

        private void UnsubscribeRouteMgrEvent()
        {
            _routeMgr.RoutingStateChanged -= RouteManager_RoutingStateChangedEventHandler;
            _routeMgr.DeselectSingleRouteRequest -= Request_DeselectSingleRouteRequestEventHandler;
            _routeMgr.DeativateCustomLineRequest -= DeactivateCustomLine;
        }

        private void SubscribeRequestMgrEvent()
        {
            // Each request manager event has its own handler. The member-line, gating-group and
            // reference-route requests are handled apart from plain route requests.
            _requestMgr.SingleRouteRequest += RequestManager_SingleRouteRequestEventHandler;
            _requestMgr.SingleRouteFromGroupRequest += RequestManager_SingleRouteFromGroupRequest;
            _requestMgr.SingleRouteWithoutChangeRequest += RequestManager_SingleRouteWithoutChangeRequest;
            _requestMgr.SingleMemberLineRequest += RequestManager_SingleMemberLineRequestEventHandler;
            _requestMgr.UpdateGUIRequest += Request_UpdateGUIRequestEventHandler;
            _requestMgr.SingleGatingGroupMembershipRequest += RequestManager_SingleGatingGroupMembershipRequest;
            _requestMgr.SingleReferenceRouteRequest += RequestManager_SingleReferenceRouteRequestEventHandler;
        }

        private void UnsubcribleRequestMgrEvent()
        {
            _requestMgr.SingleRouteRequest -= RequestManager_SingleRouteRequestEventHandler;
            _requestMgr.SingleRouteFromGroupRequest -= RequestManager_SingleRouteFromGroupRequest;
            _requestMgr.SingleRouteWithoutChangeRequest -= RequestManager_SingleRouteWithoutChangeRequest;
            _requestMgr.SingleMemberLineRequest -= RequestManager_SingleMemberLineRequestEventHandler;
            _requestMgr.UpdateGUIRequest -= Request_UpdateGUIRequestEventHandler;
            _requestMgr.SingleGatingGroupMembershipRequest -= RequestManager_SingleGatingGroupMembershipRequest;
            _requestMgr.SingleReferenceRouteRequest -= RequestManager_SingleReferenceRouteRequestEventHandler;
        }

        private void SubscribePresetEvent()
        {
            _activeConfig.CrosspointChangedFromStack += FlowView_CrosspointChangedFromStackEventHandler;
            _activeConfig.CrosspointChanged += FlowView_CrosspointChangedEventHandler;
            _activeConfig.MultipleCrosspointsChanged += FlowView_MultipleCrosspointsChangedEventHandler;
            _activeConfig.CrosspointChangedExternal += FlowView_CrosspointChangedExternalEventHandler;
            _activeConfig.MixerBlockMemberChangedEvent += Config_MixerBlockMemberChangedEvent;
            _activeConfig.OutputRefCrosspointChanged += Config_OutputRefCrosspointChangedEvent;
            _activeConfig.GatingGroupMemberMicChanged += GatingGroupMemberShipChangedEvent;
            _activeConfig.ChannelPropertyChangedCallback += ChannelPropertyChangedEventHandler;
        }

        private void UnsubcribleCrosspointEvent()
        {
            _activeConfig.CrosspointChangedFromStack -= FlowView_CrosspointChangedFromStackEventHandler;
            _activeConfig.CrosspointChanged -= FlowView_CrosspointChangedEventHandler;
            _activeConfig.MultipleCrosspointsChanged -= FlowView_MultipleCrosspointsChangedEventHandler;
            _activeConfig.CrosspointChangedExternal -= FlowView_CrosspointChangedExternalEventHandler;
            _activeConfig.MixerBlockMemberChangedEvent -= Config_MixerBlockMemberChangedEvent;
            _activeConfig.OutputRefCrosspointChanged -= Config_OutputRefCrosspointChangedEvent;
            _activeConfig.GatingGroupMemberMicChanged -= GatingGroupMemberShipChangedEvent;
            _activeConfig.ChannelPropertyChangedCallback -= ChannelPropertyChangedEventHandler;
        }

        /// <summary>
        /// Covers the devices that GetAllDevicesByStackOrder returns when it runs.
        /// </summary>
        private void SubscribeLongDistancePLinkChanged()
        {
            _kernel.GetAllDevicesByStackOrder().ForEach(device =>
            {
                device.LongDistancePlinkChanged += Device_LongDistancePlinkChanged;
            });
        }

        /// <summary>
        /// Detaches from the devices returned at the time of the call.
        /// </summary>
        private void UnsubscribeLongDistancePLinkChanged()
        {
            _kernel.GetAllDevicesByStackOrder().ForEach(device =>
            {
                device.LongDistancePlinkChanged -= Device_LongDistancePlinkChanged;
            });
        }

        private void SubscribeMovingMgrEvent()
        {
            // The dragging manager reports unit-state changes and the start and end of dragging,
            // handled by the two methods above.
            _draggingManager.DraggingStateChanged += DraggingStateChangedEventHandler;
            _draggingManager.TurnDraggingStateOnOrOff += DraggingManager_TurnDraggingStateOnOrOff;
        }

        private void UnsubscribeMovingMgrEvent()
        {
            _draggingManager.DraggingStateChanged -= DraggingStateChangedEventHandler;
            _draggingManager.TurnDraggingStateOnOrOff -= DraggingManager_TurnDraggingStateOnOrOff;
        }
    }
}
