/*
 * Handles routing-group membership changes and context-menu actions on the flow canvas. When a
 * channel joins a routing group, AdoptNewMemberToFirstMember copies the matching member's payload
 * onto it and makes its crosspoints and mixer block sides match the group's first member, in every
 * audio config of the matching subrooms. CorrectFlowIDOfMemberRoutes rebuilds a member's route IDs
 * from its owning group, which GetGroupOwnerID supplies. RemoveMemberFromGroup and ReorderMember
 * act only when the given room is the manager's own _room. ShowContextMenu builds the menu from
 * the current selection, and the Execute methods carry out the chosen actions against
 * _activeConfig.
 */
using FlowView.Extension;
using FlowView.Interfaces;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Manager.FVContextMenu;
using FlowView.Manager.FVDragging;
using FlowView.Manager.FVMouse;
using FlowView.Manager.Group;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Route;
using FlowView.Utilities;
using FlowView.ViewModel;
using Model;
using PropertyChannels;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FlowView.Manager
{
    public partial class NewFlowManager : IDisposable
    {
        /// <summary>
        /// Payload and line-input handling use targetMember as the model, but routing and mixer
        /// block adoption always follow the group's first member (MemberIds[0]). When
        /// addMemberToGroupFromResourceBar is false, only the mixer block sync runs.
        /// </summary>
        internal void AdoptNewMemberToFirstMember(IFlowItem group, IFlowItem targetMember, IFlowItem newMember, PhysicalRoom physRoom, bool addMemberToGroupFromResourceBar)
        {
            // Only the three flow items are checked. physRoom is used directly.
            if (group == null || newMember == null || targetMember == null)
                return;
            // newMember is cast to FlowLazyNode to read its SubroomID, so it must be a node.
            // Subrooms that fail the containment check are skipped entirely.
            foreach (var subroom in physRoom.GetAllSubrooms())
            {
                //if chosen group is moved into this physical room.
                if (physRoom.IsSubroomContainedWithinSubroom(subroom.ID, (newMember as FlowLazyNode).SubroomID))
                {
                    // Iterates a copy of the config values, so changes to AudioConfigs made inside
                    // the body do not break the enumeration.
                    foreach (var config in subroom.AudioConfigs.Values.ToList())
                    {
                        // Crosspoints and mixer block props are read once, before this config is
                        // changed. Later steps in the same config work from this snapshot.
                        var allCrosspoints = config.GetAllCrosspoints();
                        var allMixerBlockProps = config.GetAllMixerBlockProps();
                        // Either property object can be null if the member has none in this
                        // config. Only newPropertyChannel is null-checked before the gating
                        // cleanup.
                        var lastPropertyChannel = config.GetPropertyObject(physRoom.GetIRoutableObject(targetMember.ID));
                        var newPropertyChannel = config.GetPropertyObject(physRoom.GetIRoutableObject(newMember.ID));

                        FlowViewData flowViewData;

                        if (addMemberToGroupFromResourceBar)
                        {
                            // If the target member has line input enabled and the new channel does
                            // not, the new channel is taken out of every gating group and output
                            // reference that lists it. This happens before its payload is
                            // overwritten at the copy below.
                            bool LastPropertyHasLineInputEnable = GetLineInputValue(lastPropertyChannel);
                            bool NewChannelHasLineInputEnable = GetLineInputValue(newPropertyChannel);
                            if (newPropertyChannel != null && LastPropertyHasLineInputEnable && !NewChannelHasLineInputEnable)
                            {
                                // Both lists are materialized before the removals, so the filters
                                // are not re-run against members that are already changing.
                                var listGatingGroupProps = config.GetAllGatingGroupPropObj().Where(gate => gate.MemberMicIDs.Contains(newPropertyChannel.ID)).ToList();
                                var listOutputRefProps = config.GetAllOutputRefPropObjs().Where(outputRef => outputRef.ContainsMicRefID(newPropertyChannel.ID)).ToList();
                                config.RemoveMemberFromGatingGroups(newPropertyChannel.ID, listGatingGroupProps);
                                config.RemoveMemberFromOutputRefs(newPropertyChannel.ID, listOutputRefProps);
                            }

                            // The target's payload is copied only when both channels exist in this
                            // config.
                            if (newPropertyChannel != null && lastPropertyChannel != null)
                            {
                                newPropertyChannel.SetPayloadData(lastPropertyChannel.Payload, true);
                            }
                        }
                        // The indexer throws KeyNotFoundException if a config has no FlowViewData
                        // entry, so every config is expected to have one.
                        flowViewData = subroom.FlowViewDatas[config.ID];
                        // True when the group has no hide-route entry, or its entry is false. A
                        // group whose routes are hidden gets no routing or mixer block adoption in
                        // this config.
                        if (!flowViewData.NodeHideRouteStates.Keys.Contains(group.ID) || (flowViewData.NodeHideRouteStates.Keys.Contains(group.ID) && !flowViewData.NodeHideRouteStates[group.ID]))
                        {
                            //Adopt routing or Move Crosspoints
                            if (group is FlowLazyRoutingGroup lazyRoutingGroup)
                            {
                                // Adoption needs all of these: the group's subroom passes the
                                // containment check, the new member is not a violation node, the
                                // group has children, and the new member is not itself the first
                                // member. The check compares Members[0].ID, while the next line
                                // reads MemberIds[0].
                                if (physRoom.IsSubroomContainedWithinSubroom(subroom.ID, lazyRoutingGroup.SubroomID) &&
                                    !(newMember as FlowLazyNode).IsThisViolationNode && lazyRoutingGroup.HasChild() && newMember.ID != lazyRoutingGroup.Members[0].ID)
                                {
                                    var firstMemberID = lazyRoutingGroup.MemberIds[0];
                                    if (addMemberToGroupFromResourceBar)
                                    {
                                        //Adopt Routing
                                        var listInputRouting = new Dictionary<uint, RouteProperties>();
                                        var listOutputRouting = new Dictionary<uint, RouteProperties>();
                                        // routing relate to first member. 
                                        foreach (var xpoint in allCrosspoints.Where(xpointo => xpointo.InputID == firstMemberID || xpointo.OutputID == firstMemberID).ToList())
                                        {
                                            if (xpoint.InputID == firstMemberID)
                                            {
                                                // Attenuation is stored as a string. double.Parse
                                                // throws FormatException if the string is not
                                                // numeric, and the value is then converted to
                                                // decimal.
                                                listOutputRouting.Add(xpoint.OutputID, new RouteProperties()
                                                {
                                                    Attenation = (decimal)double.Parse(xpoint.Attenuation),
                                                    IsMute = xpoint.Mute,
                                                    CrosspointType = xpoint.CPType
                                                });
                                            }
                                            if (xpoint.OutputID == firstMemberID)
                                            {
                                                listInputRouting.Add(xpoint.InputID, new RouteProperties()
                                                {
                                                    Attenation = (decimal)double.Parse(xpoint.Attenuation),
                                                    IsMute = xpoint.Mute,
                                                    CrosspointType = xpoint.CPType
                                                });
                                            }
                                        }
                                        // The new member's existing routes are cleared first,
                                        // keeping only peers the first member also routes to, so
                                        // adoption does not stack onto unrelated crosspoints.
                                        DeleteRoutingNotRelateFirstMemberBeforeAdoptRouting(newMember, listInputRouting.Select(r => r.Key).ToList(), listOutputRouting.Select(r => r.Key).ToList(), allCrosspoints, config);
                                        // isLeft true means the keys of listInputRouting
                                        // are sources feeding the new member.
                                        AdoptRoutingByCrosspoint(newMember, listInputRouting, isLeft: true, audioConfig: config);
                                        // With isLeft false, the keys are destinations that the
                                        // new member should feed.
                                        AdoptRoutingByCrosspoint(newMember, listOutputRouting, isLeft: false, audioConfig: config);
                                        //end Adopt Routing
                                    }

                                    // Runs whether or not the member came from the resource bar.
                                    // For each block, the new member's input and output sides end
                                    // up matching the first member's.
                                    foreach (var item in allMixerBlockProps)
                                    {
                                        if (item.InputChannels.Contains(firstMemberID))
                                        {
                                            if (!item.InputChannels.Contains(newMember.ID))
                                            {
                                                // If the new member is already in the block on some
                                                // other side, it is deleted first, then added on the
                                                // input side.
                                                if (config.IsNodeInsideMixerBlock(item.MixerBlockID, newMember.ID))
                                                    config.DeleteMember(item.MixerBlockID, newMember.ID, true, true, false);
                                                config.AddMember(item.MixerBlockID, newMember.ID, false, true);
                                            }
                                        }
                                        else
                                            config.DeleteMember(item.MixerBlockID, newMember.ID, false, true, false);
                                        if (item.OutputChannels.Contains(firstMemberID))
                                        {
                                            if (!item.OutputChannels.Contains(newMember.ID))
                                            {
                                                // The same move-then-add step as the input side,
                                                // applied to the output side.
                                                if (config.IsNodeInsideMixerBlock(item.MixerBlockID, newMember.ID))
                                                    config.DeleteMember(item.MixerBlockID, newMember.ID, false, true, false);
                                                config.AddMember(item.MixerBlockID, newMember.ID, true, true);
                                            }
                                        }
                                        else
                                            config.DeleteMember(item.MixerBlockID, newMember.ID, true, true, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Route IDs embed the owning group's ID. Each route is removed from the flowline helper
        /// and the composite route under its old FlowID before UpdateFlowID, then re-added, so both
        /// registries end up holding the new ID.
        /// </summary>
        private void CorrectFlowIDOfMemberRoutes(FlowLazyRoutingGroupMemberChannel lazyMember)
        {
            // This is 0 when the member has no routing-group owner, and 0 is then written into the
            // group slot.
            var groupOwnerID = GetGroupOwnerID(lazyMember);
            //ChannelID_CardType_RouteType(Right)_GroupID_SrcChannel
            foreach (var route in lazyMember.RightRouteCollection.ToList())
            {
                // Routes whose FlowID cannot be parsed are left unchanged and stay registered.
                if (FlowView.Extension.CommonExtension.DescriptFlowRouteID(route.FlowID, out var elements, out var type))
                {
                    _flowlineHelper.RemoveFlowLine(route.FlowID);
                    _compositeRoute.RemoveRoute(route);

                    // elements[2] is the route type returned separately as type. Right routes
                    // replace the group slot, elements[3], with the owner ID and keep the source
                    // channel, elements[4].
                    var newFlowID = FlowViewID.GenerateFlowID(elements[0], elements[1], type, groupOwnerID, elements[4]);
                    route.UpdateFlowID(newFlowID);

                    _flowlineHelper.AddNewFlowLine(route);
                    _compositeRoute.AddRoute(route);
                }
            }
            //ChannelID_CardType_RouteType(Left)_SrcChannel_GroupID
            foreach (var route in lazyMember.LeftRouteCollection.ToList())
            {
                if (FlowView.Extension.CommonExtension.DescriptFlowRouteID(route.FlowID, out var elements, out var type))
                {
                    _flowlineHelper.RemoveFlowLine(route.FlowID);
                    _compositeRoute.RemoveRoute(route);

                    // Left routes keep the source channel, elements[3], and replace the group
                    // slot, elements[4].
                    var newFlowID = FlowViewID.GenerateFlowID(elements[0], elements[1], type, elements[3], groupOwnerID);

                    route.UpdateFlowID(newFlowID);

                    _flowlineHelper.AddNewFlowLine(route);
                    _compositeRoute.AddRoute(route);
                }
            }

            // ChannelID_CardType_RouteType(MemberShip)_PreGroupID_PostGroupID
            foreach (var assoLine in lazyMember.AssociationLineCollection.ToList())
            {
                if (FlowView.Extension.CommonExtension.DescriptFlowRouteID(assoLine.FlowID, out var elements, out var type))
                {
                    _flowlineHelper.RemoveFlowLine(assoLine.FlowID);
                    _compositeRoute.RemoveRoute(assoLine);
                    // If the member is the line's input, the pre-group slot is rewritten. If it is
                    // the output, the post-group slot is rewritten. Otherwise the line is re-added
                    // with its ID unchanged.
                    if (assoLine.InputId == lazyMember.ID)
                    {
                        var newFlowID = FlowViewID.GenerateFlowID(elements[0], elements[1], type, groupOwnerID, elements[4]);
                        assoLine.UpdateFlowID(newFlowID);
                    }
                    else if (assoLine.OutputId == lazyMember.ID)
                    {
                        var newFlowID = FlowViewID.GenerateFlowID(elements[0], elements[1], type, elements[3], groupOwnerID);
                        assoLine.UpdateFlowID(newFlowID);
                    }
                    _flowlineHelper.AddNewFlowLine(assoLine);
                    _compositeRoute.AddRoute(assoLine);
                }
            }
        }

        /// <summary>
        /// The pattern match fails on a null Owner or a non-routing owner, and both give 0.
        /// </summary>
        public uint GetGroupOwnerID(FlowLazyRoutingGroupMemberChannel lazyChannel)
        {
            if(lazyChannel.Owner is FlowLazyRoutingGroup routingGroup)
            {
                return routingGroup.ID;
            }
            return 0;
        }


        /// <summary>
        /// Does nothing for rooms other than _room. Routing groups go through _groupManager;
        /// control groups go through _controlGroupManager.
        /// </summary>
        private void RemoveMemberFromGroup(ComponentGroup group, uint memberID, PhysicalRoom room)
        {
            if (room.ID == _room.ID)
            {
                if (!group.ControlGroup)
                {
                    var lazyRoutingInfo = _compositeNode.GetNode(group.ID, FlowTypes.RoutingGroup) as FlowLazyRoutingGroup;
                    FlowLazyRoutingGroupMemberChannel memberChannel = null;
                    // Stays true unless RemoveMemberFromRoutingGroup sets it. It decides whether
                    // association lines are cleaned up below.
                    var isMemberLine = true;

                    if (lazyRoutingInfo != null)
                    {
                        _groupManager.RemoveMemberFromRoutingGroup(lazyRoutingInfo, memberID, out memberChannel, out isMemberLine);
                    }

                    // memberChannel stays null when the group node is missing or no channel was
                    // removed, and then no canvas cleanup happens.
                    if (memberChannel != null)
                    {
                        _flowViewData.SetHidingRouteStateOfNode(memberChannel.ID, false);

                        // The membership line is found by group ID and member ID. It is unrouted,
                        // then dropped from the composite route.
                        var memberRoute = _compositeRoute.GetRouteItem(lazyRoutingInfo.ID, memberID, FlowTypes.MemberShip);
                        if (memberRoute != null)
                        {
                            memberRoute.UnRoute();
                            _compositeRoute.RemoveRoute(memberRoute);
                        }

                        // The current drag action decides which reference tags go along with the
                        // member.
                        var action = _draggingManager.GetCurrentRemoveFromGroupAction();
                        if (FlowView.Extension.FVExtension.IsMicReferenceTagSupported(memberChannel.RoutableType))
                        {
                            // For RemoveFromAllGroup, the channel's MicRef is removed from both
                            // the normal and the violation node collections.
                            if (memberChannel.MicRef != null && action == RemoveFromGroupAction.RemoveFromAllGroup)
                            {
                                _compositeNode.RemoveItem(memberChannel.MicRef);
                                _compositeNodeViolation.RemoveItem(memberChannel.MicRef);
                            }
                            else if (!memberChannel.IsUniqueNode && action == RemoveFromGroupAction.RemoveFromCurrentGroup)
                            {
                                // For a non-unique channel removed from only this group, the one
                                // tag owned by this channel's FlowID is removed. The normal
                                // collection is searched first, then the violation collection.
                                var ownerTag = _compositeNode.GetAllTags().Where(tag =>
                                {
                                    return tag.Owner != null && tag.Owner.FlowID.Equals(memberChannel.FlowID);
                                }).FirstOrDefault();

                                if (ownerTag != null)
                                {
                                    _compositeNode.RemoveItem(ownerTag);
                                }
                                else
                                {
                                    ownerTag = _compositeNodeViolation.GetAllTags().Where(tag => tag.Owner.FlowID.Equals(memberChannel.FlowID)).FirstOrDefault();

                                    if (ownerTag != null)
                                    {
                                        _compositeNodeViolation.RemoveItem(ownerTag);
                                    }
                                }
                            }
                        }
                        else if (FlowView.Extension.FVExtension.IsOutputReferenceTagSupported(memberChannel.RoutableType))
                        {
                            // For output-reference types, every standard and custom reference tag
                            // is removed from both collections, whatever the drag action.
                            if (memberChannel.StandardRefs.Any() || memberChannel.CustomRefs.Any())
                            {
                                // it is moved -> just remove tag.
                                foreach (var tag in memberChannel.StandardRefs)
                                {
                                    _compositeNode.RemoveItem(tag);
                                    _compositeNodeViolation.RemoveItem(tag);
                                }

                                foreach (var tag in memberChannel.CustomRefs)
                                {
                                    _compositeNode.RemoveItem(tag);
                                    _compositeNodeViolation.RemoveItem(tag);
                                }
                            }
                        }

                        if (!isMemberLine) // remove all the associative lines
                        {
                            CleanUpAssociationLineOnChannelRemoval(memberChannel);
                        }

                        // The channel is deselected and taken off the canvas before it leaves the
                        // node collections.
                        _selectionManager.Deselect(memberChannel);
                        _sourceCanvas.RemoveItem(memberChannel);

                        _compositeNode.RemoveItem(memberChannel);
                        _compositeNodeViolation.RemoveItem(memberChannel);

                        // When the group becomes empty, its first-placement and created-in-session
                        // flags are reset.
                        if (!lazyRoutingInfo.Members.Any())
                        {
                            _placingGroupHelper.SetPlacedGroupAtFirstTime(lazyRoutingInfo.ID, false);
                            _flowViewData.SetStatusCreatedGroupInSession(lazyRoutingInfo.ID, false);
                        }

                        _placingGroupHelper.RemoveChannelAsMemberCollection(memberID);
                    }
                }
                else //Control Groups.
                {
                    // The member node is looked up using the flow type derived from the control
                    // group's RoutableType. Nothing happens if it is not found.
                    var lazyControlInfo = _compositeNode.GetNode(group.ID, FlowTypes.ControlGroup) as FlowLazyControlGroup;
                    var lazyMemberInfo = _compositeNode.GetNode(memberID, FVExtension.ConvertToFlowType(lazyControlInfo.RoutableType));
                    if (lazyMemberInfo != null)
                    {
                        _controlGroupManager.RemoveMember(lazyControlInfo, lazyMemberInfo);
                    }
                }
            }
        }
        /// <summary>
        /// Applies only to routing groups in _room. An active custom line is deactivated before the
        /// swap and redrawn from all routes afterward, so it matches the new member order.
        /// </summary>
        private void ReorderMember(ComponentGroup group, int oldIndex, int newIndex, PhysicalRoom room)
        {
            if (room.ID == _room.ID)
            {
                // Control Group cannot reorder.
                if (!group.ControlGroup)
                {
                    if (_compositeNode.GetNode(group.ID, FlowTypes.RoutingGroup) is FlowLazyRoutingGroup lazyRoutingInfo)
                    {
                        if (_customLineManager.IsActivatingCustomLine())
                        {
                            _customLineManager.DeactivateCustomLine(null);

                            _groupManager.SwapMember(lazyRoutingInfo, oldIndex, newIndex);

                            _customLineManager.ReDrawCustomLine(_compositeRoute.GetAllRoutes());
                        }
                        else
                        {
                            _groupManager.SwapMember(lazyRoutingInfo, oldIndex, newIndex);
                        }
                    }
                }
            }
        }

        internal void StartPanning()
        {
            // The root state is set to Panning first, then the unit state. EndPanning resets
            // everything under the Panning root state.
            _canvasStateManager.SetState(FVRootState.Panning, FVUnitState.None);
            _canvasStateManager.SetState(FVUnitState.Panning);
        }
        internal void EndPanning()
        {
            _canvasStateManager.ResetFromState(FVRootState.Panning);
        }
        /// <summary>
        /// Returns early, leaving the existing menu as it is, when the pointer is over an item's
        /// gating icon, reference block or member list. The switch takes the first matching case,
        /// so member channels are tested before general channels.
        /// </summary>
        internal void ShowContextMenu(object item, params object[] payload)
        {
            var iFlowItem = ConvertToIFlowItem(item);
            // When MouseRightDown, if it is the Microphone, GatingGroup, TS, OutputRef, the context menu should not showed or changed.
            switch (iFlowItem)
            {
                case FlowLazyRoutingGroupMemberChannel lazyMemberInfo:
                    if (lazyMemberInfo.IsMouseInGatingGroupIcon || lazyMemberInfo.IsMouseInReferenceBlock)
                        return;
                    break;
                case FlowLazyChannel lazyChannel:
                    if (lazyChannel.IsMouseInGatingGroupIcon || lazyChannel.IsMouseInReferenceBlock)
                        return;
                    break;
                case FlowLazyCamera lazyCamera:
                    if (lazyCamera.IsMouseInGatingGroupIcon)
                        return;
                    break;
                case FlowLazyRoutingGroup lazyRoutingGroup:
                    if (lazyRoutingGroup.IsMouseInReferenceBlock || lazyRoutingGroup.IsMouseInGatingGroupIcon)
                        return;
                    break;
                case FlowLazyGatingGroup lazyGatingGroup:
                    if (lazyGatingGroup.IsMouseInMemberList)
                        return;
                    break;
                case FlowLazyControlGroup lazyControlGroup:
                    if (lazyControlGroup.IsMouseInMemberList)
                        return;
                    break;
            }

            // Despite its name, this list holds every gating group on the canvas, not only the
            // selected ones, plus the selected cameras.
            List<IFlowItem> allGatingGroup = new List<IFlowItem>();
            allGatingGroup.AddRange(_compositeNode.GetAllGatingGroups().Cast<IFlowItem>().ToList());

            allGatingGroup.AddRange(_selectionManager.GetSelectedCamera().ToList());
            // The menu is assigned even when it is null, which clears any previous menu. It is
            // opened only if one was generated.
            _parent.ContextMenu = _contextMenuMgr.GenerateContextMenu(_selectionManager.GetSelectedChannels().ToList(), _selectionManager.GetSelectedGroups().ToList(),
                 _selectionManager.GetSelectedMixerBlocks().ToList(), _selectionManager.GetSelectedRoutes().ToList(),
                 _selectionManager.GetSelectedColoredBoxes().ToList(), allGatingGroup,
                 iFlowItem, payload); // open context menu;
            if (_parent.ContextMenu != null)
            {
                _parent.ContextMenu.IsOpen = true;
            }
        }

        private void ExecuteRouteByContextMenu(List<FlowLazyNode> srcNode, List<FlowLazyNode> destNodes)
        {
            // The routes are created by _routeMgr.
            _routeMgr.CreateRoutesByContextMenu(srcNode, destNodes);
        }

        /// <summary>
        /// Collects the selected routes, every route of selected channels, routing groups and mixer
        /// blocks, and the routes of each selected group's members. The HashSet keeps a route that
        /// is both selected and attached to a selected node only once.
        /// </summary>
        private void ExecuteUnrouteByContextMenu()
        {
            var deleteContinue = false;
            HashSet<IFlowItem> allRoutes = new HashSet<IFlowItem>();
            foreach (var route in _selectionManager.GetSelectedRoutes())
            {
                allRoutes.Add(route);
            }
            FilterGroupOrGroupMemberFromCollection(_selectionManager.GetSelectedNodes().ToList(), out List<IFlowItem> filteredNodes);
            foreach (var node in filteredNodes)
            {
                if(node.IsChannel() || node.IsRoutingGroup() || node.IsMixerBlock()) 
                {
                    allRoutes.UnionWith((node as FlowLazyNode)?.LeftRouteCollection);
                    allRoutes.UnionWith((node as FlowLazyNode)?.RightRouteCollection);
                }
                if (node is FlowLazyGroup groupInfo)
                {
                    foreach (var member in groupInfo.Members)
                    {
                        allRoutes.UnionWith(member?.LeftRouteCollection);
                        allRoutes.UnionWith(member?.RightRouteCollection);
                    }
                }
            }
            // The deleteContinue flag is true only when at least one route was collected.
            if (allRoutes.Count != 0)
                deleteContinue = true;
            DeleteRequest(allRoutes.ToList(), out var isDeleted, deleteContinue);
            // Mixer block membership is cleared only when DeleteRequest reports that deletion
            // happened.
            if (isDeleted)
            {
                foreach (var node in filteredNodes)
                {
                    if (node.IsMixerBlock())
                    {
                        // For a selected mixer block, all of its input and output channels are
                        // removed from both sides of that block.
                        var mixerBlockPropertyObject = _activeConfig.GetAllMixerBlockProps().FirstOrDefault(mxb => mxb.MixerBlockID == node.ID);
                        if (mixerBlockPropertyObject != null)
                        {
                            List<uint> allChannels = new List<uint>();
                            allChannels.AddRange(mixerBlockPropertyObject.InputChannels);
                            allChannels.AddRange(mixerBlockPropertyObject.OutputChannels);
                            _activeConfig.RemoveFromLeftSideMixerBlock(mixerBlockPropertyObject.MixerBlockID, allChannels, true);
                            _activeConfig.RemoveFromRightSideMixerBlock(mixerBlockPropertyObject.MixerBlockID, allChannels, true);
                        }
                    }

                    // when delete a channel which belongs mixerblock
                    if (node.IsChannel())
                    {
                        // A selected channel is removed from both sides of every mixer block in
                        // _activeConfig.
                        foreach (var mixerBlockPropertyObject in _activeConfig.GetAllMixerBlockProps())
                        {
                            _activeConfig.RemoveFromLeftSideMixerBlock(mixerBlockPropertyObject.MixerBlockID, node.ID, true);
                            _activeConfig.RemoveFromRightSideMixerBlock(mixerBlockPropertyObject.MixerBlockID, node.ID, true);
                        }
                    }

                    // when delete a DeclaredGroup, all the channels will be removed from block in both sides
                    if (node.IsRoutingGroup())
                    {
                        // For a selected routing group, every member ID is removed from both sides
                        // of every mixer block.
                        var allBlockPropertyObj = _activeConfig.GetAllMixerBlockProps();
                        var allMembers = (node as FlowLazyRoutingGroup).MemberIds.ToList();
                        foreach (var mixerBlockPropertyObject in allBlockPropertyObj)
                        {
                            _activeConfig.RemoveFromLeftSideMixerBlock(mixerBlockPropertyObject.MixerBlockID, allMembers, true);
                            _activeConfig.RemoveFromRightSideMixerBlock(mixerBlockPropertyObject.MixerBlockID, allMembers, true);

                        }
                    }
                }

            }
        }

        private void ExecuteCreateRoutingGroupByContextMenu()
        {
            // Creates a defined routing group through the shared context-menu resource path.
            CreateResourceByContextMenu(EAllocationType.OGT_DEFINED_GROUP);
        }

        private void ExecuteCreateMixerBlockByContextMenu()
        {
            // Creates a defined mixer block the same way.
            CreateResourceByContextMenu(EAllocationType.OGT_DEFINED_MXB);
        }
        private void ExecuteCreateBoundaryBoxByContextMenu()
        {
            // Creates a defined boundary box the same way.
            CreateResourceByContextMenu(EAllocationType.OGT_DEFINED_BOX);
        }
    }
}
