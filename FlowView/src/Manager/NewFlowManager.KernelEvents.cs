/*
 * Keeps the flow canvas in step with kernel and room model changes, and hosts a few camera dialogs
 * and an association-line toggle. When gating groups, cameras, device pool resources, devices or
 * partition resources (routing groups, mixer blocks, colored boxes) are added or deleted, the
 * handlers build or tear down the matching lazy nodes. Every node they add goes onto the canvas,
 * then into the composite node, then gets a position update. Removals run in reverse: the canvas,
 * then the composite, then deselection. State written before an allocation
 * (_allocatingUsingContextMenu, _savedAllocatingItems, the allocation manager's current action and
 * saved routing group IDs) decides what the later add event does with the new node. Device and
 * PLink renames recompute hardware addresses and tooltips in both the main and violation
 * composites.
 */
using ConsolePreferences.Properties;
using CommonResources;
using Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using PCMatrix;
using ModelDialogs;
using ModelDialogs.View;
using ModelDialogs.ViewModel;
using FlowView.Dialog;
using FlowView.Manager.Allocation;
using FlowView.Manager.MgrResources;
using FlowView.Manager.Group;
using FlowView.Manager.Route;
using FlowView.InternalModel;
using FlowView.InternalEnumerations;
using FlowView.Extension;
using FlowView.ColoredBox.Dialog;
using Model;
using Model.Interfaces;
using static Common.Utahsystem;
using RmrProtocol_V10;
using ViewModelSupport;
using FlowView.Manager.FVEffect;
using FlowView.Interfaces;

namespace FlowView.Manager
{
    public partial class NewFlowManager : IDisposable
    {
        #region CameraDlgVM_ShowCameraAssignment

        /// <summary>
        /// The sender carries the requested CameraProps list. Requests are matched to lazy camera
        /// nodes by ModelID, and the matches go to the allocation manager's assign dialog. If the
        /// sender is not such a list, the list is empty, or no node matches, no dialog opens.
        /// </summary>
        internal void CameraDlgVM_ShowCameraAssignment(object sender, EventArgs e)
        {
            var camerasToBeAssigned = sender as IList<CameraProps>;
            if (camerasToBeAssigned != null)
            {
                if (camerasToBeAssigned.Any())
                {
                    // Matching is by ModelID, so the dialog gets the canvas's own lazy camera
                    // nodes rather than the props objects passed in.
                    IEnumerable<uint> camIDS = camerasToBeAssigned.Select(x => x.ModelID);
                    var cameras =
                    _compositeNode.GetAllCameras().Where(x => camIDS.Contains(x.CameraProps.ModelID)).ToList();
                    if (cameras.Any())
                    {
                        // The preselected node is the one whose CameraProps equals the first
                        // requested entry under ==. If none does, FirstOrDefault passes null.
                        _allocationMgr.CameraAssignDialog(cameras, cameras.FirstOrDefault(x => x.CameraProps == camerasToBeAssigned.First()));
                    }
                }
            }
        }

        #endregion

        #region Camera Manual Control Dialog Related

        /// <summary>
        /// Builds the manual control view model from the camera's props, the command consumer
        /// (CommMgr under an as-cast, so null if it does not implement ICommandConsumer), the
        /// kernel manager, the edit mode and the active config. The modal dialog is owned by the
        /// main window and stays out of the taskbar.
        /// </summary>
        public void ShowDialogCameraManualControl(FlowLazyCamera fVCamera)
        {
            CameraManualControlVM viewModel = new CameraManualControlVM(fVCamera.CameraProps, CommMgr as ICommandConsumer, _kernelMgr, _editMode, _activeConfig);

            Window dialog = new CameraManualControlDlg
            {
                Owner = Application.Current.MainWindow,
                ShowInTaskbar = false,
                DataContext = viewModel
            };
            // ShowDialog blocks until the window closes, so the view model lives for the whole
            // dialog and is disposed right after.
            dialog.ShowDialog();
            viewModel.Dispose();
        }

        #endregion Camera Manual Control Dialog Related

        #region Remove Channel From Gating Group

        /// <summary>
        /// Acts only on channels. Other node kinds, and channels in no gating group, are left as
        /// they are. The removal is keyed by the channel ID and the group ID cast to uint.
        /// </summary>
        private void RemoveChannelFromGating(FlowLazyNode node)
        {
            FlowLazyChannel channel = node as FlowLazyChannel;
            if (channel != null)
            {
                FlowLazyGatingGroup ggNode = _gatingGroupManager.GetGatingGroupContainingChannel(channel);
                if (ggNode != null)
                {
                    _gatingGroupManager.RemoveMember(channel.ID, (uint)ggNode.ID);
                }
            }
        }

        #endregion Remove Channel From Gating Group

        #region Kernel property change related event handlers

        /// <summary>
        /// On add, the ID is first looked up as a gating group in the room; only if none exists is
        /// the kernel asked for a camera with that ID. On delete, the composite node is searched
        /// for a gating group first and then for a camera, so one ID produces at most one kind of
        /// node.
        /// </summary>
        private void Kernel_SystemPoolResourceAddDeleteEvt(bool isAdd, uint systemPoolResourceID)
        {
            if (isAdd)
            {
                // Create GatingGroup GUI here
                var gg = _room.GetGatingGroup(systemPoolResourceID);
                if (gg != null)
                {
                    // Use Gating Group's Pos for GatingGroup itself
                    var lazyGG = _resourcesHelper.CreateLazyResource(gg,_allocationMgr.GetDefinedPosition(ERoutableType.GatingGroup));
                    if (lazyGG != null)
                    {
                        // Register Expanded State
                        lazyGG.IsExpandedChanged += GroupExpansionStateChanged;
                    }
                    //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                    _sourceCanvas.AddToCanvas(lazyGG);
                    // Composite registration comes after canvas insertion and before the position
                    // update, the same order every add path in this file uses.
                    _compositeNode.AddToSource(lazyGG);
                    _positionHelper.UpdatePosition(lazyGG);

                    // Cross Allocate Support
                    if (_allocatingUsingContextMenu && _savedAllocatingItems != null && _savedAllocatingItems.Count > 0)
                    {
                        // A context-menu allocation saves the chosen items before the kernel
                        // creates the group. They can only become members once the group exists,
                        // which is here.
                        AddMembersToGatingGroupAfterAllocating(gg.ID, _savedAllocatingItems);

                        // Reset context menu allocating state
                        _allocatingUsingContextMenu = false;
                        // Clearing both the flag and the list keeps a later gating group add from
                        // picking up the same items again.
                        _savedAllocatingItems = null;
                    }
                }
                else
                {
                    // Reached only when the ID is not a gating group in the room.
                    var cc = _kernel.GetCamera(systemPoolResourceID) as Camera;
                    if (cc != null)
                    {
                        var cp = _kernel.GetCameraPropObj(systemPoolResourceID) as CameraProps;

                        // Use Cameara's static Pos for Camera itself
                        var lazyCamera = _resourcesHelper.CreateLazyResource(cc, cp, _allocationMgr.GetDefinedPosition(ERoutableType.Camera), cp.DeviceID, cp.GatingGroupID);
                        // If the camera's GatingGroupID names a gating group already on the
                        // canvas, the camera is marked assigned to it, with its ID and original
                        // name. Otherwise it stays unassigned.
                        FlowLazyGatingGroup lazyGG = _compositeNode.GetNode(cp.GatingGroupID, FlowTypes.GatingGroup) as FlowLazyGatingGroup;
                        if (lazyGG != null)
                        {
                            lazyCamera.AssignedGatingGroupID = lazyGG.ID;
                            lazyCamera.AssignedGatingGroup = true;
                            lazyCamera.AssignedGatingGroupName = lazyGG.OriginalName;
                        }
                        // The device link works the same way, using the camera props' DeviceID.
                        var device = _kernel.GetDevice(cp.DeviceID) as Device;
                        if (device != null)
                        {
                            lazyCamera.AssignedDeviceID = device.ID;
                            lazyCamera.AssignedDeviceName = device.Name;
                        }

                        // The tooltip is rebuilt after both assignments so it shows them.
                        lazyCamera.RefreshTooltip();
                        //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                        _sourceCanvas.AddToCanvas(lazyCamera);
                        _compositeNode.AddToSource(lazyCamera);
                        _positionHelper.UpdatePosition(lazyCamera);
                    }
                }
            }
            else
            {
                // The removed ID is looked up as a gating group first; the camera branch below
                // runs only when that fails.
                var removedGGOrCamera = _compositeNode.GetNode(systemPoolResourceID, FlowTypes.GatingGroup);
                if (removedGGOrCamera != null)
                {
                    // Detaches the expansion handler attached when the group was added, so the
                    // removed node is no longer wired to this manager.
                    FlowLazyGroup lg = removedGGOrCamera as FlowLazyGroup;
                    if (lg != null)
                    {
                        // Unregister Expanded State
                        lg.IsExpandedChanged -= GroupExpansionStateChanged;
                    }
                    //Dispose externalized stuffs of removed GG
                    _propertiesHelper.DisposeItems(systemPoolResourceID, isGroup: true, isDevResource: false);
                    // Members are released while the group node is still in the composite and on
                    // the canvas.
                    _gatingGroupManager.RemoveAllMembers(removedGGOrCamera.ID, true);
                    //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                    _sourceCanvas.RemoveItem(removedGGOrCamera);
                    _compositeNode.RemoveItem(removedGGOrCamera);
                    _selectionManager.Deselect(removedGGOrCamera);
                    EndShowingProperties();

                    //Need to refresh the GC positions after GG is removed
                    foreach (var physroom in _room.GetAllSubrooms())
                    {
                        // Only subrooms nested in the current subroom count. In each, every flow
                        // view data's stored position for the removed node is reset to
                        // DEFAULT_POSITION, so every nested view is affected and not only this
                        // manager's helper.
                        if (_room.IsSubroomContainedWithinSubroom(physroom.ID, _subroom.ID))
                        {
                            foreach (var po in physroom.FlowViewDatas.Values)
                            {
                                PositionHelper posHelper = new PositionHelper(po);
                                posHelper.UpdatePosition(removedGGOrCamera, PositionHelper.DEFAULT_POSITION);
                            }
                        }
                    }

                    // Cameras still tied to the removed group's ID get their kernel GatingGroupID
                    // set to 0. This query runs after the group node has left the composite, so it
                    // depends on the cameras' own association data.
                    var GCs = _compositeNode.GetAllCamerasAssociatedToGatingID(removedGGOrCamera.ID);
                    foreach (var GC in GCs)
                    {
                        _kernel.UpdateCameraGatingGroupIDProperty(GC.ID, 0);
                    }
                }
                else
                {
                    // Camera removal runs the same teardown as a group, without member release or
                    // position reset.
                    var removedCamera = _compositeNode.GetNode(systemPoolResourceID, FlowTypes.Camera);
                    if (removedCamera != null)
                    {
                        //Dispose externalized stuffs of removed GC
                        _propertiesHelper.DisposeItems(systemPoolResourceID, isGroup: false, isDevResource: false);
                        //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                        _sourceCanvas.RemoveItem(removedCamera);
                        _compositeNode.RemoveItem(removedCamera);
                        _selectionManager.Deselect(removedCamera);
                        EndShowingProperties();
                    }
                }
            }
        }
        
        /// <summary>
        /// Collects channels for the renamed device from both composites. The violation query has
        /// no type filter, so Cast expects every matching violation node to be a FlowLazyChannel.
        /// Violation nodes are already in the list, so duplicate covering is switched off.
        /// </summary>
        private void Kernel_DeviceNameChangedEvent(uint IDofDevice, string name)
        {
            var device = _kernel.GetDevice(IDofDevice);
            var foundFlowLazyChannels = _compositeNode.GetAllNodes().
                Where(n => n is FlowLazyChannel && n.IDOfDevice == IDofDevice).ToList();
            var foundFlowLazyChannelsViolation = _compositeNodeViolation.GetAllNodes().
                Where(n => n.IDOfDevice == IDofDevice).ToList();
            foundFlowLazyChannels.AddRange(foundFlowLazyChannelsViolation);
            UpdateHardwareAddressAndGenerateToolTip(foundFlowLazyChannels.
                Cast<FlowLazyChannel>().ToList(), false);

            // Cameras assigned to the device take the name read back from the kernel's device
            // object, not the name parameter.
            var foundFlowLazyCameras = _compositeNode.GetAllCameras().
                Where(c => c.AssignedDeviceID == IDofDevice).ToList();
            foundFlowLazyCameras.ForEach((camera) =>
            {
                camera.AssignedDeviceName = device.Name;
                camera.RefreshTooltip();
            });
        }

        /// <summary>
        /// Same pattern as a device rename, keyed by PLink device ID. Violation channels are
        /// gathered directly, so duplicate covering is off.
        /// </summary>
        private void Kernel_PLinkDeviceNameUpdated(uint IDofPLinkDevice, string name)
        {
            var nodes = _compositeNode.GetAllChannelsByPLinkDeviceID(IDofPLinkDevice).ToList();
            var nodesViolation = _compositeNodeViolation.GetAllChannelsByPLinkDeviceID(IDofPLinkDevice).ToList();
            nodes.AddRange(nodesViolation);
            UpdateHardwareAddressAndGenerateToolTip(nodes, false);
        }

        /// <summary>
        /// For each channel, the address comes from the room's logical component with the node's
        /// ID. If there is none, the device resource with that ID is used. In both cases the kernel
        /// formats it from the room ID, object ID and type.
        /// </summary>
        private void UpdateHardwareAddressAndGenerateToolTip(List<FlowLazyChannel> channels, bool needToCoverDuplicateNode = true)
        {
            foreach (var node in channels)
            {
                // Both branches overwrite this default, so the empty string is only an initial
                // value.
                string newHardwareAddress = "";
                var lc = _room.GetLogicalComponent(node.ID);
                if (lc != null)
                {
                    newHardwareAddress = _kernel.GetObjectHardwareAddressStringByRoom(_room.ID, lc.ID, lc.LogicalComponentType);
                }
                else
                {
                    var dr = _room.GetDeviceResource(node.ID);
                    newHardwareAddress = _kernel.GetObjectHardwareAddressStringByRoom(_room.ID, dr.ID, dr.DevResType);
                }
                node.UpdateHardwareAddress(newHardwareAddress);

                //Find duplicate node in violation collection
                if (needToCoverDuplicateNode)
                {
                    // Violation nodes that share the node's RootFlowID but have a different FlowID
                    // get the same address. For example, if node F has root R, a violation node F2
                    // under R is updated, while a violation entry whose FlowID equals F is
                    // skipped.
                    foreach (var duplicateNode in _compositeNodeViolation.GetAllNodes(node.RootFlowID))
                    {
                        if (!duplicateNode.FlowID.Equals(node.FlowID))
                        {
                            duplicateNode.UpdateHardwareAddress(newHardwareAddress);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only deletions refresh the properties view; additions are ignored.
        /// </summary>
        private void Kernel_PlinkDeviceAddDeleteEvt(bool isAdd, uint ID)
        {
            if (!isAdd)
            {
                RefreshProperties();
            }
        }

        /// <summary>
        /// Physical room adds and deletes are both ignored here.
        /// </summary>
        private void Kernel_PhysRoomAddDeleteEvt(bool isAdd, uint PhysRoomID)
        {
        }

        /// <summary>
        /// On add, if a routing group ID was saved for the resource's routable type, the resource
        /// joins that group as a member and gets no standalone node.
        /// </summary>
        private void Kernel_DevPoolResourceAddDeleteEvt(bool isAdd, uint devPoolResourceID)
        {
            if (isAdd)
            {
                var deviceRes = _room.GetDeviceResourceByResPoolId(devPoolResourceID);
                string routingGroupID = "";
                // The saved ID is the group's FlowID string, recorded when the routing group was
                // created in the partition handler.
                if (_allocationMgr.GetRoutingGroupID(deviceRes.RoutableType, out routingGroupID))
                {
                    uint[] uintIDs;
                    FlowTypes flowType;

                    // DescriptFlowID parses the flow ID into numeric IDs and a flow type, and the
                    // first ID is taken as the group ID. If parsing fails, the resource is neither
                    // added to a group nor placed on the canvas.
                    if (CommonExtension.DescriptFlowID(routingGroupID, out uintIDs, out flowType))
                    {
                        var groupID = uintIDs[0];
                        _groupManager.AddMemberToGroup(groupID, deviceRes.ID, _room);
                    }
                }
                else
                {
                    // The hardware address is computed before the lazy node is built, because it
                    // is passed in along with the defined position and current subroom ID.
                    string hwAddress = _kernel.GetObjectHardwareAddressStringByRoom(_room.ID, deviceRes.ID, deviceRes.DevResType);
                    var lazyDeviceRes = _resourcesHelper.CreateLazyResource(deviceRes, _allocationMgr.GetDefinedPosition(deviceRes.RoutableType), hwAddress, _subroom.ID);
                    //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                    _sourceCanvas.AddToCanvas(lazyDeviceRes);
                    _compositeNode.AddToSource(lazyDeviceRes);
                    _positionHelper.UpdatePosition(lazyDeviceRes);
                }
            }
            else
            {
                //Dispose externalized stuffs of removed node
                _propertiesHelper.DisposeItems(devPoolResourceID, isGroup: false, isDevResource: true);
                // Every channel tied to the removed pool resource ID is torn down.
                // EndShowingProperties runs once after the loop, even if no channel matched.
                foreach (var flowChannel in _compositeNode.GetAllChannelsByDesResPoolID(devPoolResourceID))
                {
                    //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                    _sourceCanvas.RemoveItem(flowChannel);
                    _compositeNode.RemoveItem(flowChannel);
                    _selectionManager.Deselect(flowChannel);
                }
                EndShowingProperties();
            }
        }

        /// <summary>
        /// The device is fetched before the branch so that on delete its handler can still be
        /// detached, if the kernel still returns it.
        /// </summary>
        private void Kernel_DeviceAddDeleteEvt(bool isAdd, uint ID)
        {
            var removeDevice = _kernel.GetDevice(ID);
            if (!isAdd)
            {
                RefreshProperties();
                if (removeDevice != null)
                {
                    removeDevice.LongDistancePlinkChanged -= Device_LongDistancePlinkChanged;
                }
                //deallocate all the camera associated to the device
                var cams = _compositeNode.GetAllCamerasAssociatedToDeviceID(ID);
                foreach (var cam in cams)
                {
                    _kernel.DeallocateSystemPoolResource(cam.ID);
                }
            }
            else
            {
                if (removeDevice != null)
                {
                    // Pairs with the unsubscribe in the delete branch, so each added device relays
                    // its long-distance PLink changes.
                    removeDevice.LongDistancePlinkChanged += Device_LongDistancePlinkChanged;
                }
            }
        }

        /// <summary>
        /// Forwards the device change to this manager's own event; with no subscribers the
        /// null-conditional call does nothing.
        /// </summary>
        private void Device_LongDistancePlinkChanged(uint deviceID, bool longDistancePlink)
        {
            LongDistancePLinkChanged?.Invoke(deviceID, longDistancePlink);
        }

        /// <summary>
        /// Adds are filtered to the current subroom, except mixer blocks, which pass from any
        /// subroom. Deletes are not filtered by subroom.
        /// </summary>
        private void Kernel_PartitionResourceAddDeleteEvent(bool isAdd, uint physRoomID, uint partitionResourceID, EPartitionResourceType type, uint subroomID)
        {
            if (isAdd)
            {
                // Filter Partition created in diff Subroom
                if (subroomID == _subroom.ID || type == EPartitionResourceType.MixerBlock)
                {
                    switch (type)
                    {
                        #region RoutingGroup

                        case EPartitionResourceType.RoutingGroup:
                            // The routing group node is placed at the allocation manager's defined
                            // position for the group's routable type.
                            var compGroup = _room.GetRoutingGroupByID(partitionResourceID);
                            var lazyRG = _resourcesHelper.CreateLazyResource(compGroup, _allocationMgr.GetDefinedPosition(compGroup.RoutableType));
                            if (lazyRG != null)
                            {
                                // Register Expanded State
                                lazyRG.IsExpandedChanged += GroupExpansionStateChanged;
                                // Both handlers are detached again in the delete branch.
                                lazyRG.IsHidingRelatedRoutesChanged += HidingRelateRouteStateChanged;
                            }
                            // For routable types that support mic reference tags, the group's
                            // MicRef node goes into the composite only, not onto the canvas, and
                            // before the group itself.
                            if (lazyRG.RoutableType.IsMicReferenceTagSupported())
                            {
                                _compositeNode.AddToSource((lazyRG as FlowLazyRoutingGroup).MicRef);
                            }
                            // Captured before AddToSource, so it shows whether the group was
                            // already present. Only a group seen for the first time is selected.
                            FlowLazyNode existingItem = _compositeNode.GetNode(lazyRG.ID, lazyRG.FlowType);
                            _sourceCanvas.AddToCanvas(lazyRG);
                            _compositeNode.AddToSource(lazyRG);
                            _positionHelper.UpdatePosition(lazyRG);
                            // Records the group's FlowID under its routable type, so later device
                            // pool resources of that type join this group.
                            _allocationMgr.SaveRoutingGroupID(lazyRG.RoutableType, lazyRG.FlowID);

                            // IsNewGroup property is being used to avoid Multi-Selection
                            // issue in drag select/move, and select all
                            if (existingItem == null && !IsNewGroup)
                            {
                                // Selection happens only while IsNewGroup is false; setting it
                                // afterwards keeps later new groups from being selected as well.
                                _selectionManager.Select(lazyRG);
                                IsNewGroup = true;    //put after select member
                            }

                            // The action set on the allocation manager before the kernel created
                            // the group decides the follow-up. Other action types get no member
                            // handling here.
                            switch (_allocationMgr.CurrentAllocateActionType)
                            {                               
                                case AllocateActionType.AllocateGroupFromAllocatedChannels:
                                    // Adds the channels gathered before allocation as members of
                                    // the new group.
                                    if (_allocationMgr.MemberChannelsToAddGroup != null)
                                    {
                                        _groupManager.AddMembersToGroup(compGroup.ID, _allocationMgr.MemberChannelsToAddGroup, false, _room, true);
                                    }
                                    break;

                                case AllocateActionType.AllocateAndGroupToAllocatedChannel:
                                    if (_allocationMgr.TargetChannel != null)
                                    {
                                        // Wraps the single target channel as a member channel and
                                        // picks the pair whose ID matches the target.
                                        var lazyMemberChannels = _resourcesHelper.CreateLazyMemberChannelsFromLazyChannels(new List<FlowLazyChannel> { _allocationMgr.TargetChannel as FlowLazyChannel }, null);
                                        var memberChannelPair = lazyMemberChannels.Find((member) => { return member.ID == _allocationMgr.TargetChannel.ID; });

                                        // Trigger route deletion event before migratioin event, so all denpendent routes will be updated correctly,
                                        // which will lead to an accurate GroupRoutes creation result. But the orignal channel will also be deleted in Cut route event
                                        _routeMgr.CutAndPasteChannelRoutes(memberChannelPair, _allocationMgr.TargetChannel as FlowLazyChannel);
                                        // Forcefully remove the deleted original channel from GUI collections at AdvCanvas level, as it won't throw a partition deletion event,
                                        // thus will lead to some weird issues with imcomplete GroupRoute generation, namely the first member channel won't get its group routes.
                                        RemoveChannelsFromGUI(new List<FlowLazyChannel> { _allocationMgr.TargetChannel as FlowLazyChannel });
                                        // Members go in only after the target's routes are cut
                                        // over and the original channel has left the GUI
                                        // collections.
                                        _groupManager.AddMembersToGroup(lazyRG.ID, lazyMemberChannels, false, _room, false);
                                    }
                                    break;
                            }
                            break;
                        #endregion RoutingGroup

                        #region MixerBlock

                        case EPartitionResourceType.MixerBlock:
                            // The mixer block is looked up as a logical component by its physical
                            // component ID. Default connectors exist before it is placed.
                            var compMixerBlock = _room.GetLogicalComponentByPhysCompID(partitionResourceID);
                            var lazyMixer = _resourcesHelper.CreateLazyResource(compMixerBlock, _allocationMgr.GetDefinedPosition(compMixerBlock.RoutableType), _subroom.ID);
                            lazyMixer.InitDefaultConnectors();
                            //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                            _sourceCanvas.AddToCanvas(lazyMixer);
                            _compositeNode.AddToSource(lazyMixer);
                            _positionHelper.UpdatePosition(lazyMixer);
                            break;

                        #endregion MixerBlock

                        #region ColoredBox

                        case EPartitionResourceType.ColoredBox:
                            // The cursor is reset before the modal picker opens, so it does not
                            // stay in an allocation state during the dialog.
                            RequestChangeMouseCursor(CursorState.Normal);
                            // The picker is called with fixed default arguments; a null result
                            // means the user cancelled.
                            PickedColorModel picked = ColoredBoxPickerDialog.Show("a5acb7", 0.8, "");
                            if (picked != null)
                            {
                                // The picked color and opacity are written to the model box before
                                // its lazy node is built, so the node starts with them.
                                var compBox = _room.GetColoredBox(partitionResourceID);
                                compBox.UpdateBoxColorAndOpacity(picked.BackgroundColor, picked.Opacity);
                                // Colored boxes use the defined position for the Unknown routable
                                // type.
                                var lazyColoredBox = _resourcesHelper.CreateLazyColoredBox(compBox, _allocationMgr.GetDefinedPosition(ERoutableType.Unknown), _subroom.ID);
                                _sourceCanvas.AddToCanvas(lazyColoredBox);
                                _compositeNode.AddToSource(lazyColoredBox);
                                _positionHelper.UpdatePosition(lazyColoredBox);
                            }
                            else
                            {
                                //Remove colored box immediately if user cancelled
                                _room.RemoveColoredBox(partitionResourceID);
                            }
                            break;                           
                        #endregion ColoredBox
                    }

                    // Reset context menu allocating state
                    if (_allocatingUsingContextMenu)
                    {
                        // Any add accepted by the subroom filter clears the context-menu flag.
                        // _savedAllocatingItems is left as it is here.
                        _allocatingUsingContextMenu = false;
                    }
                }
            }
            else
            {
                switch (type)
                {
                    #region RoutingGroup

                    case EPartitionResourceType.RoutingGroup:
                        // Deletions that match no routing group node on the canvas do nothing.
                        var removedRoutingGroup = _compositeNode.GetNode(partitionResourceID, FlowTypes.RoutingGroup);
                        if (removedRoutingGroup != null)
                        {
                            //Dispose externalized stuffs of removed node
                            _propertiesHelper.DisposeItems(partitionResourceID, isGroup: true, isDevResource: false);

                            // Unregister Expanded State
                            FlowLazyGroup lg = removedRoutingGroup as FlowLazyGroup;
                            if (lg != null)
                            {
                                lg.IsExpandedChanged -= GroupExpansionStateChanged;
                                lg.IsHidingRelatedRoutesChanged -= HidingRelateRouteStateChanged;
                            }
                            // The MicRef node was added only to the composite, so it is removed
                            // from there and deselected, but not removed from the canvas.
                            if (removedRoutingGroup.RoutableType.IsMicReferenceTagSupported())
                            {
                                _compositeNode.RemoveItem((removedRoutingGroup as FlowLazyRoutingGroup).MicRef);
                                _selectionManager.Deselect((removedRoutingGroup as FlowLazyRoutingGroup).MicRef);
                            }
                            _sourceCanvas.RemoveItem(removedRoutingGroup);
                            _compositeNode.RemoveItem(removedRoutingGroup);
                            // Refresh Selection States
                            _selectionManager.Deselect(removedRoutingGroup);
                            EndShowingProperties();
                        }
                        break;

                    #endregion RoutingGroup

                    #region MixerBlock

                    case EPartitionResourceType.MixerBlock:
                        // Every channel with the removed physical component ID is re-looked up as
                        // a MixerBlock node by its ID, and that node is removed.
                        var removedMB = _compositeNode.GetAllChannelsByPhysCompID(partitionResourceID);
                        foreach (FlowLazyNode node in removedMB)
                        {
                            var nm = _compositeNode.GetNode(node.ID, FlowTypes.MixerBlock);
                            //***************** Start of ALTER SIMILAR FUNCTIONS ****************
                            _sourceCanvas.RemoveItem(nm);
                            _compositeNode.RemoveItem(nm);
                            _selectionManager.Deselect(nm);
                        }
                        break;

                    #endregion MixerBlock

                    #region ColoredBox

                    case EPartitionResourceType.ColoredBox:
                        // Only a colored box node found on the canvas is removed; selection is
                        // refreshed, but properties are not closed.
                        var removedColoredBox = _compositeNode.GetNode(partitionResourceID, FlowTypes.ColoredBox);
                        if (removedColoredBox != null)
                        {
                            _sourceCanvas.RemoveItem(removedColoredBox);
                            _compositeNode.RemoveItem(removedColoredBox);
                            _selectionManager.Deselect(removedColoredBox);
                        }
                        break;

                    #endregion ColoredBox

                    // None and any other partition type need no canvas change.
                    case EPartitionResourceType.None:
                        break;

                    default:

                        break;
                }
            }
        }

        #endregion Kernel property change related event handlers


        /// <summary>
        /// For each selected item, every related channel has its association display toggled. An
        /// SR500 flips its own flag and copies the new state to every BMA360 on the same
        /// PLinkDesID. A BMA360 flips its own flag and copies it to the linked SR500s. Line
        /// visibility and the stored state are always set on the BMA360 side.
        /// </summary>
        internal void ChangeStateBMA360SRAssociation(List<IFlowItem> selectedNodes)
        {
            foreach (var item in selectedNodes)
            {
                var allRelatedChannel = GetAllRelatedChannelByID(item.ID);
                foreach (var channel in allRelatedChannel)
                {
                    //Toogle SR node show state, and find corresponding BMA360 node, toogle flag to show lines
                    if (channel != null)
                    {
                        FlowLazyChannel channel1 = channel;
                        if (channel1.RoutableType == ERoutableType.SR500)
                        {
                            // Example: an SR500 with the flag false gets true. Each linked BMA360
                            // is set to true, stores false through SetAssociationLineState, and
                            // shows its lines.
                            bool newShowState = !channel1.IsShowBMA360SRAssociation;
                            channel1.IsShowBMA360SRAssociation = newShowState;

                            //Go through the BMA360, toogle flag to show lines
                            var LinkedBMAs = GetAllRelatedChannelByPLinkID(channel1.PLinkDesID).Where(bma360 => bma360.RoutableType == ERoutableType.BMA360);
                            foreach (var bma360 in LinkedBMAs)
                            {
                                bma360.IsShowBMA360SRAssociation = newShowState;
                                // The stored line state is always the negation of the new show
                                // state.
                                _flowViewData.SetAssociationLineState(bma360.ID, !newShowState);

                                if (newShowState == false)
                                {
                                    //Delete all the current route lines from canvas
                                    foreach (var lineInCollection in bma360.AssociationLineCollection.ToList())
                                    {
                                        lineInCollection.Hide();
                                    }
                                }
                                else
                                {
                                    foreach (var lineInCollection in bma360.AssociationLineCollection.ToList())
                                    {
                                        lineInCollection.Display();
                                    }
                                }
                            }
                        }
                        else if (channel1.RoutableType == ERoutableType.BMA360)
                        {
                            bool newShowState = !channel1.IsShowBMA360SRAssociation;
                            channel1.IsShowBMA360SRAssociation = newShowState;
                            // Unlike the SR500 branch, the BMA360 stores its own state and drives
                            // its own lines.
                            _flowViewData.SetAssociationLineState(channel1.ID, !newShowState);

                            //Go through the SR, toogle flag to make line dependencies
                            var LinkedSRs = GetAllRelatedChannelByPLinkID(channel1.PLinkDesID).Where(srNode => srNode.RoutableType == ERoutableType.SR500);
                            foreach (var sr in LinkedSRs)
                            {
                                sr.IsShowBMA360SRAssociation = newShowState;
                            }

                            if (newShowState == false)
                            {
                                //Delete all the current route lines from canvas
                                foreach (var lineInCollection in channel1.AssociationLineCollection.ToList())
                                {
                                    lineInCollection.Hide();
                                }
                            }
                            else
                            {
                                foreach (var lineInCollection in channel1.AssociationLineCollection.ToList())
                                {
                                    lineInCollection.Display();
                                }
                            }
                        }
                    }

                    // Runs for every related channel of any type. A routing group member channel
                    // makes its owning group refresh its container routes; routes of other kinds
                    // are skipped by the as-cast.
                    FlowLazyRoutingGroupMemberChannel member = channel as FlowLazyRoutingGroupMemberChannel;
                    if(member != null)
                    {
                        var owner = member.Owner as FlowLazyGroup;
                        if(owner != null)
                        {
                            foreach (var route in owner.AssociationLineCollection)
                            {
                                (route as FlowContainerRoute)?.Update();
                            }
                        }
                    }
                }
            }
        }
    }
}
