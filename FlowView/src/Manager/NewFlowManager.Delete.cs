/*
 * Deletes selected flow items and handles some related selection and drag plumbing for the flow
 * manager. DeleteRequest(canvas) reads the current selection and stops highlighting. It then
 * settles the gating group, control group and routing group cases, some through dialogs, and
 * passes the surviving nodes and routes to the allocation manager's DeallocateResources. When that
 * succeeds, it clears connector selection and requests a GUI update. The list-based DeleteRequest
 * overloads show no dialogs: they split routes from nodes, filter dependent objects and
 * deallocate. The remaining methods forward selection changes to the selection manager or start a
 * drag move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Enumerations;
using Common.Properties;
using FlowView.ChannelView;
using FlowView.Container;
using FlowView.Dialog.Model;
using FlowView.Dialog.View;
using FlowView.Extension;
using FlowView.InternalEnumerations;
using FlowView.InternalModel;
using FlowView.Interfaces;
using FlowView.Manager.FVConfig;
using FlowView.Manager.FVDragging;
using FlowView.Manager.FVEffect;
using FlowView.Manager.Group;
using FlowView.Manager.Request;
using RmrProtocol_V10;
using Resources = CommonResources.Properties.Resources;
using Model;

namespace FlowView.Manager
{
    /// <summary>
	/// The Flow-manager is the object responsible for all the interactions
	/// between objects used in the graph view. 
	/// The goal is to avoid overlapping operations by using routed events.
	/// </summary>
	public partial class NewFlowManager : IDisposable
    {
        /// <summary>
        /// Handles a delete from the canvas and uses the current selection as input. The canvas
        /// supplies the mouse position and content scale whenever a remove-from-group or ungroup
        /// path is taken.
        /// </summary>
        internal void DeleteRequest(CustomCanvas canvas = null)
        {
            // Flows into the final DeallocateResources call. It becomes true when the user keeps a
            // gating group's cameras, when the member-removal dialog returns any choice, or from
            // the USB/XUSB device check, which overwrites it.
            bool silentMode = false;
            // While naming mode is on, the request is ignored before highlighting or selection is
            // touched.
            if (IsOnNamingMode)
            {
                return;
            }
            _highlightingManager.StopHighlighting(true);
            // The selection is copied into a new list, so the later Clear and reassignment do not
            // act on the selection manager's own collection.
            List<IFlowItem> tobeDelete = new List<IFlowItem>(_selectionManager.GetSelectedNodes(ConnectorPosition.NA));
            // Gating group handling applies only when exactly one node is selected.
            // Multi-selections go straight to the generic path.
            if (tobeDelete.Count == 1) // Check if Gating Group is selected
            {
                var group = tobeDelete[0] as FlowLazyGatingGroup;
                if (group != null)
                {
                    // Returning here also skips route deletion, so nothing at all is deleted in
                    // these modes while a gating group is the only selected node.
                    if (_editMode == EEditMode.Runtime || _editMode == EEditMode.MacroRecord) // Edit Mode shouldn't able to delete gating group
                    {
                        return;
                    }
                    // Group member removal gets priority over group deletion
                    if (CheckAndDeleteGatingGroupMembers(group))
                        return; 
                    // Not removing from group, falls through to deletion process here...
                    if (group.HasAssociatedCameras) // Show warning message for delete a gating group with masked channels
                    {
                        // Collects the cameras tied to this gating group's ID so they can be
                        // deallocated if the user chooses to.
                        var filteredObjects = _compositeNode.GetAllCamerasAssociatedToGatingID(group.ID);
                        List<IFlowItem> filteredObject = filteredObjects.ToList<IFlowItem>();
                        List<OptionalDialogModel> option = new List<OptionalDialogModel>() {
                                        new OptionalDialogModel(0, Common.Properties.Resources.DeleteGatingGroupWarning, null, true),
                                        new OptionalDialogModel(0, Common.Properties.Resources.DeleteGatingGroupOnly, null, true) };
                        // The result is matched by Name against the resource strings. The first
                        // option deallocates the cameras now, the second keeps them and marks the
                        // later group deletion as silent, and a null result cancels the whole
                        // delete.
                        var dialogRet = OptionalDialog.Show(option, CommonResources.Properties.Resources.WarningAllocatedTitle);
                        if (dialogRet != null)
                        {
                            if (dialogRet.Name == Common.Properties.Resources.DeleteGatingGroupWarning) // User selected [Yes]
                            {
                                // Remove cameras
                                if (filteredObject.Any())
                                {
                                    // Cameras are deallocated in their own silent call with no
                                    // routes. This happens before the group itself reaches
                                    // DeallocateResources at the end of the method.
                                    _allocationMgr.DeallocateResources(filteredObject.ToList(), new List<IFlowItem>(), _room, _subroom, _activeConfig, isSilentMode: true);
                                }
                            }
                            else if (dialogRet.Name == Common.Properties.Resources.DeleteGatingGroupOnly) // User selected [No]
                            {
                                silentMode = true;
                            }
                        }
                        else if(dialogRet == null) // No option selected, break existing logic
                        {
                            return;
                        }
                    }
                }
            }

            // Control Group
            if (tobeDelete.Count == 1) // Check if Control Group is selected
            {
                // Same single-selection rule as for gating groups, but there is no camera dialog.
                // If no member is selected in the group's list box, the control group falls
                // through to the generic deletion below.
                var group = tobeDelete[0] as FlowLazyControlGroup;
                if (group != null)
                {
                    if (_editMode == EEditMode.Runtime || _editMode == EEditMode.MacroRecord) // Edit Mode shouldn't able to delete control group
                    {
                        return;
                    }

                    // Group member removal gets priority over group deletion
                    if (CheckAndDeleteControlGroupMembers(group))
                        return;
                }
            }

            // Confirm to remove member from group
            // remove node from group first
            if (IsRemoveMemberFromGroup() == true && FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime && FlowConfigManager.Instance.ActiveEditMode != EEditMode.MacroRecord)
            {
                // Only reached when exactly one routing group plus only its member channels are
                // selected (see IsRemoveMemberFromGroup). If any selected channel is a non-unique
                // FlowLazyNode, the dialog offers IDs 0, 1 and 2; otherwise it offers IDs 0 and 3.
                bool hasEmbeddedGroup = _selectionManager.GetSelectedChannels().Where(i => i is FlowLazyNode node && !node.IsUniqueNode).Any();
                List<OptionalDialogModel> option = new List<OptionalDialogModel>();
                OptionalDialogModel dialogRet = null;
                option.Add(new OptionalDialogModel(0, CommonResources.Properties.Resources.RemoveChannel, null, true));
                if (hasEmbeddedGroup)
                {
                    option.Add(new OptionalDialogModel(1, CommonResources.Properties.Resources.RemoveFromCurrentGroup1, null, true));
                    option.Add(new OptionalDialogModel(2, CommonResources.Properties.Resources.RemoveFromAllGroup1, null, true));
                    dialogRet = OptionalDialog.Show(option, CommonResources.Properties.Resources.DeleteMember, CommonResources.Properties.Resources.RemoveViolationChannelMessage);
                }
                else
                {
                    option.Add(new OptionalDialogModel(3, CommonResources.Properties.Resources.RemoveFromGroup, null, true));
                    dialogRet = OptionalDialog.Show(option, CommonResources.Properties.Resources.DeleteMember, string.Empty);
                }


                // Any choice makes the deletion silent. ID 0 (RemoveChannel) sets the action to
                // None and falls through to normal deletion of the selected members. IDs 1, 2 and
                // 3 start a remove-from-group move and return.
                if (dialogRet != null)
                {
                    silentMode = true;
                    if (dialogRet.ID == 1)
                    {
                        _draggingManager.SetCurrentRemoveFromGroupAction(RemoveFromGroupAction.RemoveFromCurrentGroup);
                    }
                    else if (dialogRet.ID == 2)
                    {
                        _draggingManager.SetCurrentRemoveFromGroupAction(RemoveFromGroupAction.RemoveFromAllGroup);
                    }
                    else
                    {
                        _draggingManager.SetCurrentRemoveFromGroupAction(RemoveFromGroupAction.None);
                    }

                    if (dialogRet.ID == 1 || dialogRet.ID == 2 || dialogRet.ID == 3)
                    {
                        var filteredObjects = _selectionManager.GetSelectedRoutingGroups();
                        List<IFlowItem> routingGroups = filteredObjects.ToList<IFlowItem>();
                        // The first selected routing group is the source group. The move uses the
                        // mouse position on the canvas and the canvas content scale.
                        StartRemovingMembersFromGroup(Mouse.GetPosition(canvas), routingGroups.First(), canvas, canvas.ZoomAndPanOwner.ContentScale);
                        return;
                    }
                }
                else
                {
                    // Dismissing the dialog cancels the delete.
                    return;
                }
            }

            // RoomR in PostProductionRoom mode and any product in ControlRoom mode delete no
            // selected node; only selected routes reach deallocation.
            if (_activeProduct == EActiveProduct.RoomR && _editMode == EEditMode.MacroRecord
                || _editMode == EEditMode.Runtime)
            {
                // && binds tighter than ||, so this reads as (RoomR and MacroRecord) or Runtime.
                tobeDelete.Clear();
            }
            if (_activeProduct != EActiveProduct.RoomR && _editMode == EEditMode.MacroRecord)
            {
                // Outside RoomR, MacroRecord mode still allows deleting colored boxes and mixer
                // blocks, but no other nodes.
                tobeDelete = tobeDelete.Where(node => node.IsColoredBox() || node.IsMixerBlock()).ToList();
            }
            // If any dependent object (such as a selected member) is present, only the dependent
            // objects are kept. For example, a selection of {group, member} yields just {member}.
            FilterGroupOrGroupMemberFromCollection(tobeDelete, out List<IFlowItem> deletableItems);

            // Check all nodes which are in groups
            // We need to show different warning for one group deletion.
            if (FlowConfigManager.Instance.ActiveEditMode != EEditMode.Runtime && FlowConfigManager.Instance.ActiveEditMode != EEditMode.MacroRecord)
            {
                // Acts only when the single deletable item is a routing group. An empty group
                // breaks out and is deleted with no prompt. A non-empty one gets a Deallocate
                // option, with camera preset matrix removal warnings as subtext, or an Ungroup
                // option.
                foreach (var item in deletableItems)
                {
                    if (item is FlowLazyRoutingGroup flowGroup && deletableItems.Count() == 1) // if only one group selected
                    {                        
                        if (flowGroup.IsEmpty)
                        {
                            break; // empty group dont impact user
                        }

                        List<OptionalDialogModel> option = new List<OptionalDialogModel>() {
                            new OptionalDialogModel(0, CommonResources.Properties.Resources.Deallocate, null, true,
                            subText: _allocationMgr.CameraPresetMatricesRemovalWarnings(flowGroup.Members.Where(x => x != null).Select(x => (IFlowItem)x).ToList())),
                            new OptionalDialogModel(0, CommonResources.Properties.Resources.Ungroup, null, true)
                        };
                        OptionalDialogModel dialogRet = OptionalDialog.Show(option, CommonResources.Properties.Resources.WarningAllocatedTitle);
                        if (dialogRet == null) // No option selected, break existing logic
                        {
                            return;
                        }
                        else
                        {
                            // Ungroup releases the members through StartRemovingMembersFromGroup
                            // with the final flag set, then stops. Deallocate falls through to
                            // normal deletion.
                            if (dialogRet.Name == CommonResources.Properties.Resources.Ungroup) // User selected [Yes]
                            {
                                var filteredObjects = _selectionManager.GetSelectedRoutingGroups();
                                List<IFlowItem> routingGroups = filteredObjects.ToList<IFlowItem>();
                                StartRemovingMembersFromGroup(Mouse.GetPosition(canvas), routingGroups.First(), canvas, canvas.ZoomAndPanOwner.ContentScale, true);
                                return;
                            }
                        }
                    }
                }
            }
            // Produces routing groups whose members would all disappear with the selected combo
            // groups, followed by the deletable items themselves.
            FilterGroupOrGroupMemberOutside(deletableItems, out List<IFlowItem> listTobeDeleted);
            if (listTobeDeleted.Count != 0)
            {
                // USB sources/destinations of a single device are deleted in silent mode.
                if (listTobeDeleted.All(member => member.RoutableType == ERoutableType.USBRx || member.RoutableType == ERoutableType.USBTx))
                {
                    // True only if every USB channel belongs to one device. The helper also
                    // appends routing group members to listTobeDeleted itself, so those members
                    // reach DeallocateResources too.
                    silentMode = CheckSilentModeForUSBOrxUSB(listTobeDeleted);
                }

                // XUSB sources/destinations of a single device are deleted in silent mode.
                if (listTobeDeleted.All(member => member.RoutableType == ERoutableType.XUSBRx || member.RoutableType == ERoutableType.XUSBTx))
                {
                    silentMode = CheckSilentModeForUSBOrxUSB(listTobeDeleted);
                }
            }

            // Routes are read from the selection separately from nodes. In Runtime mode, member
            // lines are excluded so that only ordinary routes can be removed.
            var routes = new List<IFlowItem>(_selectionManager.GetSelectedRoutes());
            if (_editMode == EEditMode.Runtime)
            {
                // in ControlRoom-Mode, we do not want to delete member-lines.
                routes.RemoveAll(route => route.IsMemberLine());
            }
            // On success, connector selection is cleared, SetShowPropertiesCTRLProcess(false) is
            // called and the GUI is refreshed with RequestType.None. On failure, the selection is
            // left as it is.
            if (_allocationMgr.DeallocateResources(listTobeDeleted, routes, _room, _subroom, _activeConfig, silentMode))
            {
                _selectionManager.DeselectAllSelectedConnectors();
                SetShowPropertiesCTRLProcess(false);
                Request_UpdateGUIRequestEventHandler(RequestType.None);
            }
        }

        /// <summary>
        /// Returns true when all non-group items share one IDOfDevice and, for XUSB types, also one
        /// PLinkDesID. A value of 0 counts as "not yet seen". For example, channels on devices 5, 5
        /// return true, while 5, 7 return false at the second channel.
        /// </summary>
        private bool CheckSilentModeForUSBOrxUSB(List<IFlowItem> listTobeDeleted)
        {
            uint usbDevID = 0;
            uint desUSBKBMDevID = 0;
            // Iterates a copy because List.ForEach throws if the list it walks is modified, and
            // members are appended to the original list.
            List<IFlowItem> _listTobeDeleted = new List<IFlowItem>(listTobeDeleted);
            _listTobeDeleted.ForEach(item =>
            {
                if (item.IsRoutingGroup())
                {
                    // The routing group's members are appended to the caller's list, so the check
                    // below covers them.
                    listTobeDeleted.AddRange((item as FlowLazyRoutingGroup).Members);
                }
            });

            // Group objects are skipped, and only channels (including the members appended above)
            // are compared.
            foreach (var item in listTobeDeleted)
            {
                if (!item.IsGroup())
                {
                    switch (item.RoutableType)
                    {
                        case ERoutableType.USBRx:
                        case ERoutableType.USBTx:
                            // USB types only compare the device ID, so differing PLinkDesID values
                            // do not matter for them.
                            if (usbDevID != 0 && usbDevID != (item as FlowLazyChannel).IDOfDevice)
                            {
                                return false;
                            }
                            break;

                        case ERoutableType.XUSBRx:
                        case ERoutableType.XUSBTx:
                            if (usbDevID != 0 && usbDevID != (item as FlowLazyChannel).IDOfDevice)
                            {
                                return false;
                            }
                            if (desUSBKBMDevID != 0 && desUSBKBMDevID != (item as FlowLazyChannel).PLinkDesID)
                            {
                                return false;
                            }
                            break;
                        default: break;
                    }
                    // Stores the last channel's IDs. Each later channel must match them, which
                    // keeps every channel equal to the first non-zero value.
                    usbDevID = (item as FlowLazyChannel).IDOfDevice;
                    desUSBKBMDevID = (item as FlowLazyChannel).PLinkDesID;
                }
            }

            return true;
        }

        /// <summary>
        /// True only when exactly one routing group is selected along with at least one other node,
        /// and every other node is a FlowLazyRoutingGroupMemberChannel. For example, {group, m1,
        /// m2} gives true, {group} alone gives false, and two groups give false.
        /// </summary>
        internal bool IsRemoveMemberFromGroup()
        {
            List<IFlowItem> nodesNeedDelete = _selectionManager.GetSelectedNodes(ConnectorPosition.NA).ToList();

            List<IFlowItem> selectedGroups = nodesNeedDelete.Where(item => item.IsRoutingGroup()).ToList();

            if (selectedGroups.Count() == 1) // only 1 group can remove group member    
            {
                nodesNeedDelete.Remove(selectedGroups[0]);
                return nodesNeedDelete.All(item => item is FlowLazyRoutingGroupMemberChannel) &&
                       nodesNeedDelete.Count > 0;
            }

            return false;
        }

        private void FilterGroupOrGroupMemberOutside(List<IFlowItem> tobeDeleted, out List<IFlowItem> listTobeDeleted)
        {
            // Accumulates across the whole loop, so each later item rescans the IDs gathered from
            // earlier combo groups as well.
            var listGroupMemberChannelId = new List<uint>();            
            listTobeDeleted = new List<IFlowItem>();

            foreach (var selectedItem in tobeDeleted)
            {
                var selectedGroup = selectedItem as FlowLazyGroup;
                // Only groups whose routable type is a combo logical component contribute member
                // physical component IDs.
                if (selectedGroup != null && selectedItem.RoutableType.IsComboLogicalComp())
                {
                    var physicalCompIds = selectedGroup.Members.Cast<FlowLazyChannel>().Select(child => child.PhysicalComponentId).ToList();
                    listGroupMemberChannelId.AddRange(physicalCompIds);
                }
                
                var matchedNodes = new List<IFlowItem>();
                foreach (var groupMemberChannelId in listGroupMemberChannelId)
                {
                    // Looks up every channel with that physical component ID and keeps the routing
                    // group that owns any member channel.
                    foreach (var node in _compositeNode.GetAllChannelsByPhysCompID(groupMemberChannelId))
                    {
                        if (node is FlowLazyRoutingGroupMemberChannel memberChannel)
                        {
                            // Owners are de-duplicated by ID within one pass.
                            if (matchedNodes.Find(x => x.ID == memberChannel.Owner.ID) == null)
                            {
                                matchedNodes.Add(memberChannel.Owner);
                            }
                        }
                    }
                }


                // check if group can be deleted( only delete group when all member in tobedeleted)
                var groupCanBeDeleted = new List<IFlowItem>();
                foreach (var matchedNode in matchedNodes)
                {
                    var group = matchedNode as FlowLazyGroup;
                    var memberCompIds = group.Members.Cast<FlowLazyChannel>().Select(child => child.PhysicalComponentId);
                    var groupComponentListLength = memberCompIds.Count();

                    // For example, a combo group with members 10 and 11 makes routing group R {10,
                    // 11} deletable (2 of 2 IDs in common), but not S {10, 12} (1 of 2).
                    var commonCompIds = memberCompIds.Intersect(listGroupMemberChannelId);

                    if (commonCompIds.Count() == groupComponentListLength)
                    {
                        groupCanBeDeleted.Add(group);
                    }
                }

                listTobeDeleted.AddRange(groupCanBeDeleted);
            }

            // The input items follow the added groups, so groups found above come first in the
            // result.
            listTobeDeleted.AddRange(tobeDeleted);
        }

        /// <summary>
        /// Either every dependent object or every non-dependent object is returned, never a mix. An
        /// empty input returns an empty list.
        /// </summary>
        private void FilterGroupOrGroupMemberFromCollection(List<IFlowItem> allNodes, out List<IFlowItem> tobeDeleted)
        {
            tobeDeleted = new List<IFlowItem>();            
            if (allNodes.Exists(item => item.IsDependentObject()))
            {
                tobeDeleted = new List<IFlowItem>(allNodes.Where(item => item.IsDependentObject()));
            }
            else
            {
                tobeDeleted = new List<IFlowItem>(allNodes.Where(item => !item.IsDependentObject()));
            }
        }

        /// <summary>
        /// A null input yields an empty list. Otherwise, the result is a copy of the input, in
        /// order, without dependent objects.
        /// </summary>
        private void RemoveSelectedMemberInGroup(List<IFlowItem> selectedNodes,
            ref List<IFlowItem> selectedNodesWithoutSelectedMembers)
        {
            if (selectedNodes == null)
            {
                selectedNodesWithoutSelectedMembers = new List<IFlowItem>();
            }
            else
            {
                // filter out all selected multiple members
                var modifiedItems = selectedNodes.ToList();
                selectedNodes.ForEach(node =>
                {
                    if (node.IsDependentObject())
                    {
                        modifiedItems.Remove(node);
                    }
                });
                selectedNodesWithoutSelectedMembers = modifiedItems;
            }            
        }
        /// <summary>
		/// This method deals with any request from the model to delete an object.
		/// </summary>
		/// <param name="tobeDeleteObjects">the list of objects to be deleted in the model.
		/// to be deleted. </param>        
		internal void DeleteRequest(List<IFlowItem> tobeDeleteObjects, bool silentMode = false)
        {
            // Used for model-driven deletes with no dialogs. Items that are neither routes nor
            // nodes are dropped.
            List<IFlowItem> route = tobeDeleteObjects.Where(obj => obj.IsRoute()).ToList();
            List<IFlowItem> nodes = tobeDeleteObjects.Where(obj => obj.IsNode()).ToList();            
            FilterGroupOrGroupMemberFromCollection(nodes, out List<IFlowItem> deletableItems);
            // An explicit silentMode of true wins. Otherwise, the delete is silent only while the
            // dragging manager is merging one group into another.
            if (_allocationMgr.DeallocateResources(deletableItems, route, _room, _subroom, _activeConfig, isSilentMode: (silentMode == true) ? silentMode : _draggingManager.IsMergingGroupToGroup()))
            {
                Request_UpdateGUIRequestEventHandler(RequestType.None);
            }
        }

        /// <summary>
        /// Unlike the overload above, silentMode is used as given, and the deallocation result is
        /// returned through success.
        /// </summary>
        internal void DeleteRequest(List<IFlowItem> tobeDeleteObjects, out bool success, bool silentMode = false)
        {
            List<IFlowItem> route = tobeDeleteObjects.Where(obj => obj.IsRoute()).ToList();
            List<IFlowItem> nodes = tobeDeleteObjects.Where(obj => obj.IsNode()).ToList();
            FilterGroupOrGroupMemberFromCollection(nodes, out List<IFlowItem> deletableItems);
            // The GUI refresh below runs only when deallocation reports success.
            success = _allocationMgr.DeallocateResources(deletableItems, route, _room, _subroom, _activeConfig, isSilentMode: silentMode);
            if (success)
            {
                Request_UpdateGUIRequestEventHandler(RequestType.None);
            }
        }

        /// <summary>
        /// If the group's visual has entries selected in its member list box, those members are
        /// removed from the group by its original name and true stops the deletion. Otherwise,
        /// false lets the group itself be deleted.
        /// </summary>
        private bool CheckAndDeleteGatingGroupMembers(FlowLazyGatingGroup group)
        {
            var sub = group.Visual as FVGatingGroup;
            if (sub != null && sub.MemberListBox.SelectedItems.Count > 0)
            {
                List<FlowLazyNode> members = sub.MemberListBox.SelectedItems.Cast<FlowLazyNode>().ToList();
                _gatingGroupManager.RemoveMembers(members, group.OriginalName);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same pattern as the gating group version, but members are removed by ID along with the
        /// group's ID and routable type.
        /// </summary>
        private bool CheckAndDeleteControlGroupMembers(FlowLazyControlGroup group)
        {
            var sub = group.Visual as FVControlGroup;
            if (sub != null && sub.MemberListBox.SelectedItems.Count > 0)
            {
                List<uint> memberIds = sub.MemberListBox.SelectedItems
                    .Cast<FlowLazyNode>().ToList()
                    .ConvertAll(member => member.ID);
                _controlGroupManager.RemoveMembers(group.ID, memberIds, group.RoutableType);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Selects mixer block connectors from a routed event. Args[1] holds the connector
        /// position, and Args[2] and Args[3] hold the source and target connector views, whose IDs
        /// become the cross-point sets.
        /// </summary>
        public void SelectConnector(FVRoutedEventArgs e)
        {
            // No connector selection happens while everything is pinned.
            if (_configSession.IsPinningAll)
            {
                return;
            }
            var mixerBlock = GetIFlowItem(e.FVRootSender as UIElement) as FlowLazyMixerBlock;
            var position = (ConnectorPosition)e.Args[1];
            var visualFrom = e.Args[2] as List<FVMixBlkConnectorView>;
            var visualTo = e.Args[3] as List<FVMixBlkConnectorView>;
            var crossPointIDsFrom = new HashSet<uint>(visualFrom.Select(item => item.ID));
            var crossPointIDsTo = new HashSet<uint>(visualTo.Select(item => item.ID));
            // Without Ctrl or Shift held, the previous selection is cleared first. With either key
            // held, the new connectors are added to the existing selection.
            if (!(Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl) || Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
            {
                _selectionManager.DeselectAll();
            }
            _selectionManager.SelectConnector(mixerBlock, crossPointIDsFrom, crossPointIDsTo, position);
        }

        public void Deselect(IEnumerable<IFlowItem> items)
        {
            _selectionManager.Deselect(items);
        }

        public void Deselect(IFlowItem item)
        {
            _selectionManager.Deselect(item);
        }

        /// <summary>
        /// Items and connectors are cleared by two separate selection manager calls.
        /// </summary>
        public void DeselectAll()
        {            
            _selectionManager.DeselectAll();
            _selectionManager.DeselectAllSelectedConnectors();            
        }

        public void ExecuteDeselectAll()
        {
            DeselectAll();
        }

        /// <summary>
        /// Converts the selectable to its IFlowItem before deselecting all and selecting it.
        /// </summary>
        public void ExecuteDeselectAllAndSelectTheNewAction(IFlowSelectable item, bool isExcludeItem = false)
        {
            var newItem = ConvertToIFlowItem(item);
            _selectionManager.ExecuteDeselectAllAndSelectTheNew(newItem, isExcludeItem);
        }

        internal void DeselectAllTag()
        {
            _selectionManager.DeselectAllTag();
        }

        /// <summary>
        /// This will be called when an object needs to start moving (Graph to Graph).
        /// Moving Nodes to a RoutingGroup
        /// Moving Nodes from one RoutingGroup to another RoutingGroup
        /// </summary>
        internal void StartMoving(CustomCanvas mainContentCanvas, params object[] objects)
        {
            // Moving is refused while everything is pinned or while naming mode is on.
            if (_configSession.IsPinningAll)
            {
                return;
            }
            if (IsOnNamingMode)
            {
                return;
            }
            _highlightingManager.StopHighlighting(true);
            // The mouse position is taken before the arguments are checked. Only the first
            // argument is used, and only if it is an FVRoutedEventArgs whose root sender becomes
            // the moved element.
            var currentMousePoint = Mouse.GetPosition(mainContentCanvas);
            if (objects != null && objects.Count() > 0)
            {
                FVRoutedEventArgs args = objects.First() as FVRoutedEventArgs;
                if (args != null)
                {
                    UIElement node = args.FVRootSender as UIElement;
                    StartMoving(currentMousePoint, node, mainContentCanvas);
                }
            }
        }
    }
}
