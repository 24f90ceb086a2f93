/*
 * Manages which microphone channels and cameras belong to gating groups in the flow view. Channels
 * are added through the config's gating-group properties, the view group node and, in runtime
 * mode, one membership command per channel to the command consumer. Cameras are handled
 * differently: only their gating-group ID is changed, through the kernel. Members can be assigned
 * by dragging (StartAssigningGatingGroupMembers, then OnAssigningGatingGroupMember and
 * CheckMemberAssigning while hovering, then EndAssigningGatingGroupMembers) or by choosing a group
 * in a dialog. A config event handler disables truth configs tied to a microphone when that
 * microphone leaves a group.
 */
using Common.Dialogs;
using Common.Properties;
using ConsolePreferences.Properties;
using FlowView.Container;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Request;
using FlowView.Utilities;
using Model;
using RmrProtocol_V10;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Room = Model.PhysicalRoom;
using ZoomAndPan;
using FlowView.Dialog;

namespace FlowView.Manager.Group
{
    using ICommandConsumer = Common.Interfaces.ICommandConsumer;
    using CommonResources = CommonResources.Properties.Resources;

    internal class GatingGroupManager : IDisposable
    {
        /// <summary>
        /// Backing field for IsValidAssigning. Write it only through the property so that listeners
        /// are notified.
        /// </summary>
        private bool _isValidAssigning = false;
        public delegate void GatingGroupMemberAssigningStateChangedHandler(bool valid);
        public event GatingGroupMemberAssigningStateChangedHandler GatingGroupMemberAssigningStateChanged;
        /// <summary>
        /// Called when the user picks the create entry (ID 0) in either selection dialog. It is
        /// invoked directly, so the owner must assign it before those dialogs can run.
        /// </summary>
        public Action CreateGatingGroup;
        /// <summary>
        /// Returns every channel view item that shares the given ID, so duplicated copies of a
        /// channel can have their gating-group flags changed together. RemoveAllMembers and the
        /// ID-based assign invoke it without a null check.
        /// </summary>
        public Func<uint, List<FlowLazyChannel>> GetAllRelatedChannelByIDCallback;
        /// <summary>
        /// Created in StartAssigningGatingGroupMembers, moved and rescaled during the drag, and
        /// disposed in EndAssigningGatingGroupMembers.
        /// </summary>
        private CustomAdorner _gatingGroupDropShadowCache = null;
        /// <summary>
        /// Holds the filtered drag selection between Start and End. At every other time it is null,
        /// and the ID-based assign relies on that when it flags channel copies.
        /// </summary>
        private IEnumerable<IFlowItem> _assignedItems = null;
        /// <summary>
        /// The canvas content scale, captured at drag start and on mouse-wheel zoom, so the drop
        /// shadow's movement and size follow the current zoom.
        /// </summary>
        private double _ratio;

        private readonly Config _config;
        private readonly CompositeNode _compositeNode;
        private readonly CompositeNodeViolation _compositeNodeViolation;
        private readonly CompositeRoute _compositeRoute;
        private readonly DropShadowHelper _dropShadowHelper;
        private ICommandConsumer _commandConsumer;
        private EEditMode _editMode;
        private PropertiesHelper _propertiesHelper;

        private Model.Kernel _kernel;
        private Room _room;
        private Subroom _subroom;

        /// <summary>
        /// The constructor subscribes to the config's member-changed event. Dispose must be called
        /// to remove that handler, or the config keeps this manager alive and keeps calling it.
        /// </summary>
        public GatingGroupManager(Kernel kernel, Room room, Subroom subroom, Config config, CompositeNode compositeNode, CompositeNodeViolation compositeNodeViolation, CompositeRoute compositeRoute, ICommandConsumer commandConsumer, EEditMode editMode, PropertiesHelper propertiesHelper)
        {
            _config = config;
            _compositeNode = compositeNode;
            _compositeNodeViolation = compositeNodeViolation;
            _compositeRoute = compositeRoute;
            _dropShadowHelper = new DropShadowHelper();
            _commandConsumer = commandConsumer;
            _editMode = editMode;
            _propertiesHelper = propertiesHelper;
            _kernel = kernel;
            _room = room;
            _subroom = subroom;

            _config.GatingGroupMemberMicChanged += _config_GatingGroupMemberMicChanged;
        }

        public void Dispose()
        {
            _config.GatingGroupMemberMicChanged -= _config_GatingGroupMemberMicChanged;
        }

        public bool IsValidAssigning
        {
            get { return _isValidAssigning; }
            private set
            {
                // The guard makes the event fire only on a real change. For example, repeated
                // hover checks that all stay false send no notifications.
                if (_isValidAssigning == value)
                    return;
                _isValidAssigning = value;
                this.GatingGroupMemberAssigningStateChanged?.Invoke(value);
            }
        }

        public Func<string, uint, FlowTypes, FlowRouteMembership> CreateRouteMembership { get; set; }

        /// <summary>
        /// Invalid requests are ignored. Only the Add action is acted on, and it goes through the
        /// ID-based assign, so any other action does nothing.
        /// </summary>
        public void ExecuteSingleGatingGroupMembershipRequest(GatingGroupMembershipRequest request)
        {
            if (!request.IsValid)
                return;
            switch (request.Action)
            {
                case GatingGroupMembershipRequest.GroupMemberAction.Add:
                    AssignMembersToGatingGroup(request.ID, request.MemberIDs);
                    break;
            }
        }

        /// <summary>
        /// Checks the raw hovered items, not the filtered drag selection. A null or empty input is
        /// invalid, and one null or unsupported item makes the whole set invalid. For example, two
        /// supported channels plus one unsupported item gives false.
        /// </summary>
        public void CheckMemberAssigning(IEnumerable<IFlowItem> items)
        {
            if (items == null || !items.Any())
            {
                IsValidAssigning = false;
                return;
            }
            bool isValid = true;
            foreach (var item in items)
            {
                if (item == null)
                {
                    isValid = false;
                    break;
                }
                if (!FVExtension.IsGatingGroupSupported(item.RoutableType))
                {
                    isValid = false;
                    break;
                }
            }
            IsValidAssigning = isValid;
        }

        public void StartAssigningGatingGroupMembers(IEnumerable<IFlowItem> items, CustomCanvas mainContentCanvas)
        {
            // Routing groups are first replaced by their members. The result is then narrowed to
            // non-line-input channels and cameras that support gating groups, so a dropped routing
            // group contributes its qualifying members.
            items = SplitUpListItem(items);

            _assignedItems = FilterSupportGatingGroupItems(items);

            _ratio = mainContentCanvas.ZoomAndPanOwner.ContentScale;
            // FindResource throws if the resource key is not found in scope, so the canvas must be
            // able to reach this resource.
            FrameworkElement gatingGroupDropShadow = (FrameworkElement)mainContentCanvas.FindResource("GatingGroupDropShadow");
            _gatingGroupDropShadowCache = _dropShadowHelper.CreateDropShadow(mainContentCanvas, gatingGroupDropShadow, new Size(16, 14), new Point(10, 10));
            // Reset to false so that a true value left from an earlier drag cannot carry into this
            // one; hover checks must set it again.
            IsValidAssigning = false;
        }

        public void OnAssigningGatingGroupMember(Point position)
        {
            _dropShadowHelper.Move(_gatingGroupDropShadowCache, position, _ratio);
        }

        /// <summary>
        /// Called when a drag ends, with groupId 0 when no target group applies.
        /// </summary>
        public void EndAssigningGatingGroupMembers(uint groupId)
        {
            // The shadow is disposed before any early return, so it is removed on every exit path.
            _gatingGroupDropShadowCache?.Dispose();

            // The drop is abandoned if the last hover check failed, if there is no target group,
            // or if no drag was started.
            if (!IsValidAssigning || groupId == 0 || _assignedItems == null)
            {
                _assignedItems = null;
                return;
            }

            List<uint> memberIDs = new List<uint>();
            // Channels are assigned through config membership by ID, while cameras get a
            // gating-group ID property instead. For example, a drag of two channels and one camera
            // gives two member IDs and a camera list of one.
            _assignedItems.Where(c => !c.IsCamera()).ToList().ForEach(item => memberIDs.Add(item.ID));
            if (memberIDs.Any())
            {
                AssignMembersToGatingGroup(groupId, memberIDs);
            }

            var cameras = _assignedItems.Where(c => c.IsCamera()).ToList();
            if (cameras.Any())
            {
                AssignCamerasToGatingGroup(groupId, cameras);
            }

            // Cleared only after both passes, because the ID-based assign reads it to flag the
            // dragged channels' copies.
            _assignedItems = null;
        }

        /// <summary>
        /// Does nothing unless the group has both config properties and a gating-group view node. A
        /// camera already in another group is moved only after the prompt is confirmed, and then
        /// the old group's truth configs are removed first. An unassigned camera, or one already in
        /// this group, has its ID set directly.
        /// </summary>
        private void AssignCamerasToGatingGroup(uint groupId, List<IFlowItem> cameras)
        {
            GatingGroupProps gatingGroupObj = _config.GetGatingGroupPropObj(groupId);
            FlowLazyNode node = _compositeNode.GetNode(groupId, FlowTypes.GatingGroup);
            if (gatingGroupObj != null && node is FlowLazyGatingGroup)
            {
                foreach (var camera in cameras)
                {
                    var cm = camera as FlowLazyCamera;
                    // As in AssignCameraToGatingGroup, only a camera moving from a different group
                    // goes through the prompt path here.
                    if (cm.AssignedGatingGroupID != 0 && cm.AssignedGatingGroupID != groupId)
                    {
                        // if different camera assigned GG then show the warning msg when there is TRUTH_TABLE config is have
                        if (this.CameraChangeAssignGGPrompt(cameras))
                        {
                            _kernel.RemoveGatingGroupAssociatedTruthConfigs(cm.AssignedGatingGroupID);// remove the truth config with old gg
                            _kernel.UpdateCameraGatingGroupIDProperty(cm.ID, groupId);
                        }
                    }
                    else
                    {
                        _kernel.UpdateCameraGatingGroupIDProperty(cm.ID, groupId);
                    }
                }
            }
        }

        // when camera switch GG shows warning msg only when truth config present for that camera.
        private bool CameraChangeAssignGGPrompt(List<IFlowItem> nodes)
        {
            // Joins the original names of the cameras that have associated truth configs. It asks
            // only if at least one such camera exists, and returns true when none exist or the
            // user answers Yes.
            if (nodes.Any(x => x is FlowLazyCamera))
            {
                string cameraNames = string.Join(",", nodes.Where(x => x is FlowLazyCamera).Select(x => x as FlowLazyCamera).Where(x => _kernel.AreTruthConfigsAssoicatedWithCamera(x.ID)).Select(x => x.OriginalName));
                if (!string.IsNullOrEmpty(cameraNames))
                {
                    // The camera names fill the format placeholder of the warning text. Any answer
                    // other than Yes, including closing the box, counts as a refusal.
                    if (C1MessageBox.Show(string.Format(Common.Properties.Resources.CameraGatingGroupSwitchWarning + " \n" + Common.Properties.Resources.ContinueStr + "?", cameraNames), Common.Properties.Resources.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        // when camera switch GG shows warning msg only when truth config present for that camera
        private bool CameraChangeAssignGGPrompt(IFlowItem node)
        {
            // A non-camera node, or a camera with no truth configs, passes without a prompt.
            if (node is FlowLazyCamera && _kernel.AreTruthConfigsAssoicatedWithCamera(node.ID))
            {
                if (C1MessageBox.Show(string.Format(Common.Properties.Resources.CameraGatingGroupSwitchWarning + " \n" + Common.Properties.Resources.ContinueStr + "?", (node as FlowLazyCamera).OriginalName), Common.Properties.Resources.Warning, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return false;
                }
            }

            return true;
        }

        public void RemoveMember(FlowLazyNode member, string groupName, bool silentMode = false)
        {
            // Wraps the member in a one-item list so that both paths share the same confirmation
            // and command logic.
            RemoveMembers(new List<FlowLazyNode> { member}, groupName, silentMode);
        }

        public void RemoveMembers(List<FlowLazyNode> members, string groupName, bool silentMode = false)
        {
            // The group is looked up by display name, and an unknown name makes the call a no-op.
            FlowLazyGatingGroup group = _compositeNode.GetGatingGroupByName(groupName);
            if (group == null)
                return;

            // silentMode skips the prompt. The assign methods use it after the user has already
            // confirmed moving a channel out of its old group.
            if(!silentMode && !ConfirmRemovingMembers(members, false, group.OriginalName))
                return;

            // This path changes only config, the properties cache and, in runtime mode, the
            // device. It does not touch the view group's member list or channel flags.
            GatingGroupProps gatingGroupProp = _config.GetGatingGroupPropObj(group.ID);
            if (gatingGroupProp != null)
            {
                foreach (var member in members)
                {
                    gatingGroupProp.DeleteMicrophoneRef(member.ID);
                    _propertiesHelper.DisposeItems(groupName);
                }

                if (_editMode == EEditMode.Runtime)
                {
                    var memIds = members.Select(i => i.ID).ToList();
                    // A remove command (isAdd false) is sent for each member.
                    SendCommandToStack(gatingGroupProp.GatingGroupID, memIds, false);
                }
            }
        }

        /// <summary>
        /// With afterDeallocated true, only view state is cleaned up. The flags on every channel
        /// copy are cleared, and each membership route, found by the ID built from the group and
        /// member IDs, is unrouted and removed. With false, config references are deleted and, in
        /// runtime mode, remove commands are sent. Both paths then clear the view group's members
        /// and its cached properties.
        /// </summary>
        public void RemoveAllMembers(uint gatingGroupId, bool afterDeallocated)
        {
            var item = _compositeNode.GetNode(gatingGroupId, FlowTypes.GatingGroup);

            FlowLazyGatingGroup group = item as FlowLazyGatingGroup;
            if (group == null)
                return;

            if (afterDeallocated)
            {
                group.MemberIds.ForEach(id =>
                {
                    foreach (var channel in GetAllRelatedChannelByIDCallback.Invoke(id))
                    {
                        if (channel.AssignedGatingGroup)
                        {
                            channel.AssignedGatingGroup = false;
                            channel.AssignedGatingGroupName = null;
                        }
                    }

                    // This is the same ID derivation used for membership routes, so a member's
                    // route is found from the pair of group and member IDs alone.
                    var routeId = FlowViewID.GenerateFlowID(group.ID, id, FlowTypes.GatingGroupMemberShip);
                    var route = _compositeRoute.GetRouteItem(routeId, FlowTypes.GatingGroupMemberShip);
                    route.UnRoute();
                    _compositeRoute.RemoveRoute(route);
                });
            }
            else if (!afterDeallocated)
            {

                GatingGroupProps gatingGroupProp = _config.GetGatingGroupPropObj(group.ID);
                if (gatingGroupProp != null)
                {
                    // Iterates over a copy, so changes made to group.MemberIds during the deletes
                    // cannot disturb the loop. The same copy feeds the device commands.
                    var members = new List<uint>(group.MemberIds);
                    members.ForEach(gatingGroupProp.DeleteMicrophoneRef);

                    if (_editMode == EEditMode.Runtime)
                    {
                        SendCommandToStack(gatingGroupProp.GatingGroupID, members, false);
                    }


                }
            }

            group.RemoveAllMembers();
            _propertiesHelper.DisposeItems(group.OriginalName);
        }

        public void RemoveMember(uint memberId, uint gatingGroupId)
        {
            // The config reference and device command do not depend on the view group existing, so
            // they run even when the node lookup below fails.
            GatingGroupProps gatingGroupProp = _config.GetGatingGroupPropObj(gatingGroupId);
            gatingGroupProp?.DeleteMicrophoneRef(memberId);

            if (_editMode == EEditMode.Runtime && gatingGroupProp != null)
            {
                SendCommandToStack(gatingGroupProp.GatingGroupID, new List<uint> { memberId }, false);
            }

            FlowLazyGatingGroup group = _compositeNode.GetNode(gatingGroupId, FlowTypes.GatingGroup) as FlowLazyGatingGroup;
            if (group == null)
                return;

            // Only a channel found among the input nodes and flagged as assigned causes the
            // properties view to be refreshed.
            FlowLazyChannel channel = _compositeNode.GetNode(memberId, FlowTypes.Input) as FlowLazyChannel;
            if (channel != null && channel.AssignedGatingGroup)
            {
                // The config and device work is already done above; only the view is refreshed.
                _propertiesHelper.DisposeItems(group.OriginalName);
            }
        }

        public FlowLazyGatingGroup GetGatingGroupContainingChannel(FlowLazyChannel channel)
        {
            // Returns the first group whose member IDs contain the channel's ID, or null if no
            // group does.
            return _compositeNode.GetAllGatingGroups().FirstOrDefault(gatingGroup => gatingGroup.MemberIds.Contains(channel.ID));
        }

        /// <summary>
        /// Expands routing groups into their member nodes. If some other selected item is itself a
        /// member of a routing group, that routing group adds nothing and the flag stays set for
        /// the rest of the loop. For example, {RG(A,B), C} gives [A, B, C], and {RG(A,B), A} gives
        /// [A]. The routing group object itself is never added.
        /// </summary>
        private IEnumerable<IFlowItem> SplitUpListItem(IEnumerable<IFlowItem> baseList)
        {
            List<IFlowItem> result = new List<IFlowItem>();
            bool doNotFlat = false;
            foreach (var item in baseList)
            {
                var routingGroup = item as FlowLazyRoutingGroup;
                if (routingGroup != null)
                {
                    foreach (var otherItem in baseList)
                    {
                        var otherNode = otherItem as FlowLazyNode;
                        if (otherNode != null && routingGroup.Members.Contains(otherNode))
                        {
                            doNotFlat = true;
                        }
                    }
                    if (!doNotFlat)
                    {
                        foreach (var member in routingGroup.Members)
                        {
                            result.Add(member);
                        }
                    }
                }
                else
                {
                    result.Add(item);
                }
            }
            return result.AsEnumerable<IFlowItem>();
        }

        private bool ConfirmRemovingMembers(IReadOnlyCollection<FlowLazyNode> members, bool allMembers, string groupName)
        {
            // Lists the names of members that have truth configs associated with them as
            // microphones; these go into the warning text.
            string camerasHaveTruthConfigAssosiated = string.Join(",", members.Where(x => _config.GetTruthConfigsAssociatedWithMic(x.ID).Any()).Select(y => y.OriginalName));
            var title = CommonResources.RemoveFromGatingGroup;
            string msg = string.Empty;
            // A single member with no truth configs, outside the all-members case, is removed
            // without a dialog.
            if (!(allMembers) && !(members.Count > 1) && string.IsNullOrEmpty(camerasHaveTruthConfigAssosiated))
            {
                return true;
            }
            else if (members.Count > 1)  
            {
                // With several members, the general removal text comes first, and the truth-config
                // warning is appended only if some member has one.
                string removalMsg = allMembers ? string.Format(CommonResources.ConfirmRemoveAllMembers, groupName) : CommonResources.ConfirmRemoveFromGatingGroup;

                msg = string.IsNullOrEmpty(camerasHaveTruthConfigAssosiated) ? removalMsg : removalMsg + "\n\n" + "*" + string.Format(Common.Properties.Resources.CameraRemovalWarning, string.Join(",", camerasHaveTruthConfigAssosiated));
            }
            else
            {
                // A single member reaches this branch only because it has truth configs, so only
                // the camera warning and a continue question are shown.
                msg = string.Format(Common.Properties.Resources.CameraRemovalWarning, string.Join(",", camerasHaveTruthConfigAssosiated)) +" "+ Common.Properties.Resources.ContinueStr + "?";
            }

            // When the user has turned off these warnings, every removal is treated as confirmed.
            var showWarnningOption = ConsolePreferences.Properties.Settings.Default.ShowDeallocateObjectsPossible;
            if (!showWarnningOption)
                return true;
            // The dialog's "show again" checkbox comes back through the ref argument.
            var result = C1MessageBox.Show(msg, title, MessageBoxButton.OKCancel, MessageBoxImage.Warning, ref showWarnningOption);
            // If warnings are still on, nothing needs saving. Otherwise the opt-out is persisted
            // so that later calls skip the dialog.
            if (showWarnningOption)
                return result == MessageBoxResult.OK;
            ConsolePreferences.Properties.Settings.Default.ShowDeallocateObjectsPossible = showWarnningOption;
            ConsolePreferences.Properties.Settings.Default.Save();
            return result == MessageBoxResult.OK;
                
        }

        private static IEnumerable<IFlowItem> FilterSupportGatingGroupItems(IEnumerable<IFlowItem> items)
        {
            // Keeps channels that are not line inputs, and cameras, as long as their routable type
            // supports gating groups; a line-input channel is dropped. ToList fixes the result so
            // later enumerations do not run the filter again.
            return items.Where(item => ((item.IsChannel() && !(item as FlowLazyChannel).LineInput) || item.IsCamera()) && item.RoutableType.IsGatingGroupSupported()).ToList();
        }

        internal void CanvasZoomedWithMouseWheel(CustomCanvas mainCanvas)
        {
            // Updates the stored scale and resizes the current drop shadow to match.
            _ratio = mainCanvas.ZoomAndPanOwner.ContentScale;
            _dropShadowHelper.Scale(_gatingGroupDropShadowCache, _ratio);
        }

        /// <summary>
        /// For each ID, the channel is looked up among normal nodes, and then among violation nodes
        /// so that channels in violation can also join. A channel already in this group is skipped.
        /// A channel in another group is moved only after confirmation, then removed silently from
        /// the old group. Returning inside the lambda acts as continue for that ID.
        /// </summary>
        private void AssignMembersToGatingGroup(uint gatingGroupId, List<uint> memberIDs)
        {
            GatingGroupProps gatingGroupProp = _config.GetGatingGroupPropObj(gatingGroupId);
            FlowLazyNode gatingGrp = _compositeNode.GetNode(gatingGroupId, FlowTypes.GatingGroup);
            if (gatingGroupProp != null)
            {
                FlowLazyGatingGroup group = gatingGrp as FlowLazyGatingGroup;
                if (group != null)
                {
                    memberIDs.ForEach(id =>
                    {
                        // !!!CRITICAL point where channels violations are associated with a gating group in routing mode!!!
                        var chnl = _compositeNode.GetChannel(id);
                        if (chnl == null)
                        {
                            chnl = _compositeNodeViolation.GetAllChannels(id).Cast<FlowLazyChannel>().FirstOrDefault();
                        }
                        if (chnl != null)
                        {
                            var inputCh = chnl as FlowLazyChannel;
                            if (inputCh.AssignedGatingGroup)
                            {
                                if (inputCh.AssignedGatingGroupName == group.OriginalName)
                                {
                                    return;
                                }
                                if (!ConfirmRemovingMembers(new List<FlowLazyNode> { inputCh }, false, inputCh.AssignedGatingGroupName))
                                    return;
                                RemoveMember(inputCh, inputCh.AssignedGatingGroupName, true);
                            }
                            
                            // The order is config add, device add command, properties refresh,
                            // then the view group's member list.
                            gatingGroupProp.AddMicrophone(inputCh.ID);
                            if (_editMode == EEditMode.Runtime)
                            {
                                SendCommandToStack(gatingGroupProp.GatingGroupID, new List<uint> { inputCh.ID }, true);
                            }
                            _propertiesHelper.DisposeItems(group.OriginalName);
                            group.AddMember(inputCh);
                        }
                    });
                }
            }
            // Runs even when the config or group lookup failed, and reads _assignedItems, which is
            // null outside a drag; gatingGrp is also dereferenced here without a null check.
            _assignedItems?.ToList().ForEach(item =>
            {
                 if (item is FlowLazyChannel)
                 {   
                    // Handle duplicated channels associated with gating group
                    foreach (var channel in GetAllRelatedChannelByIDCallback.Invoke(item.ID))
                    {
                        if (!channel.AssignedGatingGroup)
                        {
                            channel.AssignedGatingGroup = true;
                            channel.AssignedGatingGroupName = gatingGrp.OriginalName;
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Does the same per-channel work as the ID-based overload, but takes items from the
        /// selection dialog. Afterwards only the passed items themselves are flagged, not their
        /// duplicated copies.
        /// </summary>
        internal void AssignMembersToGatingGroup(uint gatingGroupId, List<IFlowItem> members)
        {
            GatingGroupProps gatingGroupProp = _config.GetGatingGroupPropObj(gatingGroupId);
            FlowLazyNode gatingGrp = _compositeNode.GetNode(gatingGroupId, FlowTypes.GatingGroup);
            var memberIds = members.Select(channel => channel.ID).ToList();
            // Channels whose move out of their old group was declined keep that group's flag.
            var declinedIds = new List<uint>();
            if (gatingGroupProp != null)
            {
                FlowLazyGatingGroup group = gatingGrp as FlowLazyGatingGroup;
                if (group != null)
                {
                    memberIds.ForEach(id =>
                    {
                        // !!!CRITICAL point where channels violations are associated with a gating group in routing mode!!!
                        var chnl = _compositeNode.GetChannel(id);
                        if (chnl == null)
                        {
                            chnl = _compositeNodeViolation.GetAllChannels(id).Cast<FlowLazyChannel>().FirstOrDefault();
                        }
                        if (chnl != null)
                        {
                            var inputCh = chnl as FlowLazyChannel;
                            if (inputCh.AssignedGatingGroup)
                            {
                                if (inputCh.AssignedGatingGroupName == group.OriginalName)
                                {
                                    return;
                                }
                                if (!ConfirmRemovingMembers(new List<FlowLazyNode> { inputCh }, false, inputCh.AssignedGatingGroupName))
                                {
                                    // Recording the ID stops the final flagging loop from marking
                                    // this channel as belonging to the new group.
                                    declinedIds.Add(id);
                                    return;
                                }
                                RemoveMember(inputCh, inputCh.AssignedGatingGroupName, true);
                            }

                            gatingGroupProp.AddMicrophone(inputCh.ID);
                            if (_editMode == EEditMode.Runtime)
                            {
                                SendCommandToStack(gatingGroupProp.GatingGroupID, new List<uint> { inputCh.ID }, true);
                            }
                            _propertiesHelper.DisposeItems(group.OriginalName);
                            group.AddMember(inputCh);
                        }
                    });
                }
            }
            // Unlike the drag overload, every channel passed in is flagged, including ones skipped
            // above because no matching channel node was found, but not one whose move was
            // declined.
            members.Where(item => !declinedIds.Contains(item.ID)).ToList().ForEach(item =>
            {
                var channel = item as FlowLazyChannel;
                if (channel == null)
                    return;
                channel.AssignedGatingGroup = true;
                channel.AssignedGatingGroupName = gatingGrp.OriginalName;
            });
        }

        /// <summary>
        /// Builds the choices for the selection dialog. In Normal mode, a create entry with ID 0
        /// comes first and is enabled only when canAssignGG is true; every existing group follows.
        /// Choosing a group assigns each camera to it, choosing 0 invokes CreateGatingGroup, and
        /// cancelling (null) does nothing.
        /// </summary>
        internal void AssignCameraToGatingGroup(List<IFlowItem> cameras, bool canAssignGG, EEditMode editMode)
        {
            var canCreateGatingGroup = canAssignGG;
            var allCameras = _compositeNode.GetAllCameras().ToList();
            var allGatingGroups = _compositeNode.GetAllGatingGroups().ToList();
            List<OptionalDialogModel> optionalDialogModels = new List<OptionalDialogModel>();
            if (editMode == EEditMode.Normal)
            {
                optionalDialogModels.Add(new OptionalDialogModel(0, CommonResources.CreateGatingGroup, null, canCreateGatingGroup));
            }

            allGatingGroups.ForEach(group =>
            {
                optionalDialogModels.Add(new OptionalDialogModel(group.ID, group.OriginalName, null, true));
            });

            var result = OptionalDialog.Show(optionalDialogModels, CommonResources.SelectGatingGroup);
            if (result != null)
            {
                if (result.ID != 0)
                {
                    foreach (var camera in cameras)
                    {
                        AssignCameraToGatingGroup(result.ID, camera as FlowLazyCamera);
                    }
                }
                else if (result.ID == 0)
                {
                    CreateGatingGroup();
                }
            }
        }

        /// <summary>
        /// A camera moving from another group goes through the truth-config prompt. If that is
        /// declined, the camera keeps its old group. Unassigned cameras, or cameras already in this
        /// group, get their properties updated through the kernel.
        /// </summary>
        public void AssignCameraToGatingGroup(uint gatingGroupID, FlowLazyCamera camera)
        {
            if (camera.AssignedGatingGroupID != 0 && camera.AssignedGatingGroupID != gatingGroupID)
            {
                // if different camera assigned GG then show the warning msg when there is TRUTH_TABLE config is have
                if (this.CameraChangeAssignGGPrompt(camera))
                {
                    _kernel.RemoveGatingGroupAssociatedTruthConfigs(camera.AssignedGatingGroupID);// remove the truth config with old gg
                    _kernel.UpdateCameraGatingGroupIDProperty(camera.ID, gatingGroupID);
                }
            }
            else
            {
                _kernel.UpdateCameraProps(camera.ID, 0, gatingGroupID, false, false, true, false);
            }
        }

        /// <summary>
        /// The mode parameter has the same name as the field and hides it, so the create entry
        /// depends on the caller's mode, not on the manager's.
        /// </summary>
        internal void AssignOrAddGatingGroup(bool canCreateGatingGroup, List<IFlowItem> selectedChannels, EEditMode _editMode)
        {
            var allGatingGroups = _compositeNode.GetAllGatingGroups().ToList();
            List<OptionalDialogModel> optionalDialogModels = new List<OptionalDialogModel>();

            if (_editMode == EEditMode.Normal)
            {
                optionalDialogModels.Add(new OptionalDialogModel(0, CommonResources.CreateGatingGroup, null, canCreateGatingGroup));
            }

            allGatingGroups.ForEach(group =>
            {
                optionalDialogModels.Add(new OptionalDialogModel(group.ID, group.OriginalName, null, true));
            });

            var result = OptionalDialog.Show(optionalDialogModels, CommonResources.SelectGatingGroup);
            if (result != null)
            {
                if (result.ID != 0)
                {
                    // Any non-zero ID is an existing group, because the dialog offers only the
                    // create entry and current groups.
                    AssignMembersToGatingGroup(result.ID, selectedChannels);
                }
                else if (result.ID == 0)
                {
                    CreateGatingGroup();
                }
            }
        }

        /// <summary>
        /// Does nothing when there is no command consumer. Otherwise it sends one command per
        /// member, carrying the group ID, the member's location ID from the config, and the add or
        /// remove flag. For example, three member IDs produce three commands.
        /// </summary>
        private void SendCommandToStack(uint groupID, List<uint> memberIDs, bool isAdd)
        {
            if (_commandConsumer == null)
                return;
           
            foreach (uint itr in memberIDs)
            {
                var gatingGroupMemberObj = new CGatingGroupMembership();
                gatingGroupMemberObj.GroupID = groupID;
                gatingGroupMemberObj.LocationID = _config.GetPropertyObject(itr).LocationID;
                gatingGroupMemberObj.AddToList = isAdd;
                _commandConsumer.SendCommand(gatingGroupMemberObj);
            }
        }

        /// <summary>
        /// Reacts only to removals. Each truth config tied to the removed microphone that is still
        /// active (state not zero) is set to zero in the config. In runtime mode, a truth-table
        /// command with Enable 0 is also sent for it.
        /// </summary>
        private void _config_GatingGroupMemberMicChanged(uint gatingGroupID, uint memberID, bool isAdd)
        {
            if (isAdd)
                return;
            foreach (var itr in _config.GetTruthConfigsAssociatedWithMic(memberID))
            {
                if (itr.TruthConfigState == 0)
                    continue;
                _config.UpdateTruthConfig(itr.ModelID, 0);
                if (_editMode == EEditMode.Runtime)
                {
                    CTruthConfig truthCfg = new CTruthConfig()
                    {
                        TruthConfigState = (byte)itr.TruthConfigState,
                        CameraPresetLocationID = itr.CameraPresetLocationID,
                        ControllerLocationID = itr.ControllerLocationID
                    };
                    CCameraTruthTableCmd truthTable = new CCameraTruthTableCmd()
                    {
                        TruthConfig = truthCfg,
                        Enable = 0,
                        ConfigName = _config.Name,
                        LocationID = new CLocationID() { IDNode = itr.CameraPresetLocationID.IDNode.Take(3).ToArray() }
                    };
                    _commandConsumer.SendCommand(truthTable);
                }
            }
        }
    }
}
