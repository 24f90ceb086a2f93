/*
 * Handles component groups in the flow view: it enables or disables the group commands, creates a
 * group from the selected channels, deletes groups or their members, hides groups left without
 * members, opens the mini matrix for the selected channels, and checks whether a drag onto a
 * channel or group may route or add members. Creating a group asks for a name in a dialog and adds
 * the group to the physical room model. It then builds a FlowLazyGroupVM whose flow type follows
 * the target channel, places it on a canvas according to whether the default template is in use,
 * and adds the selected channels as members. Deleting members is followed by
 * HideGroupHasNoMembers, which moves empty groups from visible to invisible resources and off
 * their canvases. CheckAvailableGroups then refreshes the group filter state. The add-group and
 * mini-matrix commands set the FlowRequestStateHandling action state before their modal dialog and
 * reset it afterwards.
 */
using static Common.Utahsystem;
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Collections;
using System.Windows.Controls.Primitives;
using Common.Dialogs;
using MibeVel.Enumerations;
using MibeVel.Container;
using MibeVel.Resource;
using System.ComponentModel;
using MibeVel.ViewModel;
using TNMatrix.View;
using TNMatrix.ViewModel;
using MibeVel.ChannelViewModel;
using Model;
using TNModelWrappers.Interfaces;
using RoomRWrappers.Interfaces;
using ViewModelSupport;
using RoomRWrappers;
using Common;
using MibeVel.Manager.Request;
using MibeVel.Dialog.View;
using TNModelWrappers;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Group filtering is enabled as soon as any input, output or in-out group has at least one
        /// member, and group-only state is then on only while ShowingGroup holds something. With no
        /// populated group of those three kinds, filtering is disabled and group-only state is
        /// forced off, whatever ShowingGroup contains.
        /// </summary>
        private void CheckAvailableGroups()
        {
            if (_resourceChannel.InputGroups.Where(x => x.Value.HasMember()).Count() > 0 || _resourceChannel.OutputGroups.Where(x => x.Value.HasMember()).Count() > 0 ||
                _resourceChannel.InOutGroups.Where(x => x.Value.HasMember()).Count() > 0)
            {
                _parent.CanFilterGroups = true;
                if (_resourceChannel.ShowingGroup.Count() > 0)
                {
                    Parent.SetGroupStateOnly(true);
                }
                else
                {
                    Parent.SetGroupStateOnly(false);
                }
            }
            else
            {
                _parent.CanFilterGroups = false;
                Parent.SetGroupStateOnly(false);
            }
        }

        /// <summary>
        /// Scans input, in-out and output groups, but not gating groups. Each group without members
        /// is taken out of the showing set, moved to the invisible resources and flagged as off the
        /// GUI. It is also collected into a list for its flow type, because each list is removed
        /// from its own canvas at the end.
        /// </summary>
        private void HideGroupHasNoMembers()
        {
            List<IFlowItemVM> items = new List<IFlowItemVM>();
            List<IFlowItemVM> items1 = new List<IFlowItemVM>();
            List<IFlowItemVM> items2 = new List<IFlowItemVM>();

            bool hasDeletedGroups = false;

            // Enumerating a copy of the dictionary means changes made to InputGroups during the
            // loop, for example through UpdateInvisibleData, cannot break the enumeration; the
            // same holds for the two loops below.
            foreach (KeyValuePair<uint, FlowLazyGroupVM> entry in new Dictionary<uint, FlowLazyGroupVM>(_resourceChannel.InputGroups))
            {
                if (entry.Value.HasMember() == false)
                {
                    items.Add(entry.Value);
                    _resourceChannel.RemoveShowingGroup(entry.Value);

                    //hang index
                    UpdateInvisibleData(entry.Value);

                    entry.Value.IsOnGUI = false;
                    hasDeletedGroups = true;
                }
            }

            foreach (KeyValuePair<uint, FlowLazyGroupVM> entry in new Dictionary<uint, FlowLazyGroupVM>(_resourceChannel.InOutGroups))
            {
                if (entry.Value.HasMember() == false)
                {
                    items1.Add(entry.Value);
                    _resourceChannel.RemoveShowingGroup(entry.Value);

                    //hang index
                    UpdateInvisibleData(entry.Value);

                    entry.Value.IsOnGUI = false;
                    hasDeletedGroups = true;
                }
            }

            foreach (KeyValuePair<uint, FlowLazyGroupVM> entry in new Dictionary<uint, FlowLazyGroupVM>(_resourceChannel.OutputGroups))
            {
                if (entry.Value.HasMember() == false)
                {
                    items2.Add(entry.Value);
                    _resourceChannel.RemoveShowingGroup(entry.Value);

                    //hang index
                    UpdateInvisibleData(entry.Value);

                    entry.Value.IsOnGUI = false;
                    hasDeletedGroups = true;
                }
            }

            // One notice covers all hidden groups and appears only when at least one group was
            // hidden; the canvas removals below run after Show returns.
            if (hasDeletedGroups)
                C1MessageBox.Show(MibeVel.Properties.Resources.AlertHideGroups, MibeVel.Properties.Resources.HideGroups, MessageBoxButton.OK,
                 MessageBoxImage.Asterisk);

            // Group canvases are looked up with RoutableType.Invalid; an empty list is still
            // passed when no group of that flow type was hidden.
            GetSourceCanvas(FlowTypes.InputGroup, RoutableType.Invalid).RemoveRange(items);
            GetSourceCanvas(FlowTypes.InOutGroup, RoutableType.Invalid).RemoveRange(items1);
            GetSourceCanvas(FlowTypes.OutputGroup, RoutableType.Invalid).RemoveRange(items2);
        }

        /// <summary>
        /// Moves the group's id from the visible to the invisible resources of its flow type, then
        /// carries its stored position over to the invisible data.
        /// </summary>
        private void UpdateInvisibleData(FlowLazyGroupVM currentGroup)
        {
            _resourceChannel.GetVisibleGroupResources(currentGroup.FlowType).Remove(currentGroup.Id);
            _resourceChannel.GetInvisibleGroupResources(currentGroup.FlowType).Add(currentGroup.Id, currentGroup);

            //update position data
            Point currentPos = _resourceChannel.GetPosition(currentGroup.Id, currentGroup.FlowType);
            // Both coordinates must differ from CHANNEL_DEFAULT_POSITION; a group at, say,
            // (CHANNEL_DEFAULT_POSITION, 40) keeps its visible-model position and gets no
            // invisible position.
            if (currentPos.X != FlowStyle.CHANNEL_DEFAULT_POSITION && currentPos.Y != FlowStyle.CHANNEL_DEFAULT_POSITION)
            {
                //update model visible
                _resourceChannel.RemovePositionFromVisibleModel(currentGroup.Id, currentGroup.FlowType);

                //update invisible resources
                ClearAllOldPositionOverlappedToAddTheNew(currentGroup.Id, currentPos, _flowViewData);
                // Overlapping old positions are cleared first, so the newly recorded invisible
                // position is not left sharing its place with stale entries.
                _resourceChannel.UpdatePositionForInvisibleItem(currentGroup.Id, currentGroup.FlowType, currentPos);
            }
        }

        #region GROUP COMMAND

        /// <summary>
        /// The command is refused in unusual edit modes. Otherwise it needs at least one selected
        /// channel and no selected group or gating group, and every selected channel must share one
        /// routable type that supports groups.
        /// </summary>
        internal bool CanAddGroupCommand()
        {
            if (!IsUnnormalEditMode())
            {
                bool showingGroup = FilterViewHandling._activeFilterHandling.ShowGroups;
                if (_physRoom.ComponentGroups.Count <= 0 || _physRoom.ComponentGroups.Count != 0 && !showingGroup)
                {
                    showingGroup = true;
                }

                if (showingGroup && _selectedChannels.Count > 0
                     && _selectedGroups.Count == 0 && _selectedGatingGroups.Count == 0)
                {
                    //check unsupport part                   
                    RoutableType theMainType = _selectedChannels.First().Value.RoutableType;
                    // The first channel sets the reference type; any channel with an unsupported
                    // type, or a type that differs from the first, makes the command unavailable
                    // at once.
                    foreach (FlowLazyChannelVM item in _selectedChannels.Values)
                    {
                        if (!FlowFactory.Instance.IsGroupSupport(item.RoutableType))
                            return false;

                        if (theMainType != item.RoutableType)
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Available outside unusual edit modes whenever at least one group is selected, whether or
        /// not it has members.
        /// </summary>
        internal bool CanDeleteGroupCommand()
        {
            return !IsUnnormalEditMode() && _selectedGroups.Count > 0;
        }

        /// <summary>
        /// Returns true at the first thing found that has something to delete: a selected channel
        /// that is a member, any selected route group member, or a selected group or gating group
        /// with members. Unusual edit modes always give false.
        /// </summary>
        internal bool CanDeleteMemberCommand()
        {
            if (!IsUnnormalEditMode())
            {
                if (_selectedChannels.Count > 0)
                {
                    foreach (FlowLazyChannelVM item in _selectedChannels.Values)
                    {
                        if (item.IsMember())
                            return true;
                    }
                }

                if (_selectedRouteGroupMembers.Count > 0)
                {
                    return true;
                }

                foreach (FlowLazyGroupVM item in _selectedGroups.Values)
                {
                    if (true == item.HasMember())
                        return true;
                }

                foreach (FlowLazyGroupVM item in _selectedGatingGroups.Values)
                {
                    if (true == item.HasMember())
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Marks the flow view as showing a dialog before asking for the group name. ResetFvAction
        /// at the end runs whether the dialog is accepted or not.
        /// </summary>
        internal void ExecuteAddGroupCommand(MibeVel.Container.CustomCanvas mainCanvas, FlowLazyChannelVM target)
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            FlowRequestStateHandling.Instance.ResetUserAction(true);

            //sort source name data
            List<string> sourceNameData = new List<string>();
            // Names are gathered first and sorted just before they are bound, so the dialog lists
            // the selected sources alphabetically; the dialog also receives every object name
            // known to the kernel.
            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
                sourceNameData.Add(item.Name);
            }

            //mibevel design : source is sorted by name in add dialog
            AddComponentGroupDlg dlg = new AddComponentGroupDlg(_kernel.GetAllObjectNames());
            sourceNameData.Sort();
            dlg.sourceList.ItemsSource = sourceNameData;
            dlg.Owner = Application.Current.MainWindow;
            bool? isCancel = dlg.ShowDialog();
            // Only a true result from ShowDialog creates the group; false or null skips straight
            // to the state reset.
            if (isCancel == true)
            {
                string groupName = dlg.ItemName;
                // The model group takes the routable type of the first selected channel, which
                // matches the others when CanAddGroupCommand allowed the command. It is then read
                // back by name to get its ID, member IDs and physical component.
                _physRoom.AddComponentGroup(groupName, _subroom.ID, (RmrProtocol_V10.ERoutableType)_selectedChannels.Values.First().RoutableType);
                ComponentGroup newGroup = _physRoom.GetComponentGroup(groupName);


                #region CREATE AND COMMAND

                Parent.SetGroupStateOnly(true);

                FlowLazyGroupVM item;
                FlowLazyChannelVM lineItem;
                // Without an explicit target, the first selected channel decides the group's flow
                // type and serves as the reference for its placement.
                if (target == null)
                {
                    lineItem = _selectedChannels.Values.First();
                }
                else
                {
                    lineItem = target;
                }

                Template.ColumnObjectSizeInfo info;
                // An Input channel gives an InputGroup and an Output channel an OutputGroup; any
                // other flow type gives an InOutGroup. The size comes from the template for that
                // group column and the channel's routable type, and the rect starts at the origin
                // until it is positioned below.
                switch (lineItem.FlowType)
                {
                    case FlowTypes.Input:
                        info = Template.Instance.GetObjectSizeInfo(FlowTypes.InputGroup, lineItem.RoutableType);
                        item = new FlowLazyGroupVM(new System.Windows.Rect(0, 0, info.BoundSize.Width,
                                  info.BoundSize.Height), newGroup.Name, newGroup.ID,
                                       (RoutableType)newGroup.RoutableType, this,
                                         FlowTypes.InputGroup, ModelResourceType.Invalid, //grp doesnt have resourceType
                                         newGroup.PhysicalComponentID, newGroup.MemberIDs);
                        break;

                    case FlowTypes.Output:
                        info = Template.Instance.GetObjectSizeInfo(FlowTypes.OutputGroup, lineItem.RoutableType);
                        item = new FlowLazyGroupVM(new System.Windows.Rect(0, 0, info.BoundSize.Width,
                                  info.BoundSize.Height), newGroup.Name, newGroup.ID,
                                       (RoutableType)newGroup.RoutableType, this, FlowTypes.OutputGroup, ModelResourceType.Invalid, //grp doesnt have resourceType
                                         newGroup.PhysicalComponentID, newGroup.MemberIDs);
                        break;

                    default:
                        info = Template.Instance.GetObjectSizeInfo(FlowTypes.InOutGroup, lineItem.RoutableType);
                        item = new FlowLazyGroupVM(new System.Windows.Rect(0, 0, info.BoundSize.Width,
                                  info.BoundSize.Height), newGroup.Name, newGroup.ID,
                                       (RoutableType)newGroup.RoutableType, this,
                                         FlowTypes.InOutGroup, ModelResourceType.Invalid, //grp doesnt have resourceType
                                         newGroup.PhysicalComponentID, newGroup.MemberIDs);
                        break;
                }

                // With the default template, a group whose column is not shown yet is added to its
                // source. The template then gains the column and the model position is stored. If
                // the column already exists, the group is first positioned relative to lineItem
                // and the selected channels.
                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    //write its to Canvas existed
                    if (!ActiveTemplate.IsShowingColumn(item.FlowType, item.RoutableType))
                    {
                        _resourceChannel.AddToSource(item);
                        _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(item.FlowType, item.RoutableType), item);
                        ActiveTemplate.UpdateTemplateAddGroup(item.FlowType, item.RoutableType, true);
                        UpdateModelPositionForItem(item);
                    }
                    else
                    {
                        UpdateGroupPositionWhenAdding(lineItem, item, mainCanvas, _selectedChannels.Values);
                        _resourceChannel.AddToSource(item);
                        _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(item.FlowType, item.RoutableType), item);
                    }
                }
                else
                {
                    // With a custom layout, the old extent is recalculated and the item is
                    // registered in NewAddedObjects for its flow type before
                    // ResetLayoutForNewAddedItem runs.
                    _layoutHandling.RecalulateOldExtentSize();
                    _layoutHandling.NewAddedObjects[item.FlowType].Add(item);

                    _resourceChannel.AddToSource(item);
                    _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(item.FlowType, item.RoutableType), item);
                    ActiveTemplate.UpdateTemplateAddGroup(item.FlowType, item.RoutableType, true);
                    _parent.ResetLayoutForNewAddedItem();
                    UpdateModelPositionForItem(item);
                }

                // Members are added only once the group is on its canvas; the route group members
                // and routes built by AddMemberToGroup refer to that group.
                AddMemberToGroup(_selectedChannels.Values, item, true);

                // The selection is cleared only after AddMemberToGroup has used
                // _selectedChannels.Values.
                UnSelectAllItems();
                UpdateProperties();

                // Only the default template needs a full layout reset here; the custom-layout
                // branch already reset the layout for the new item.
                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    _parent.ResetLayout(false);
                }

                #endregion

                CheckAvailableGroups();

                CheckRouteLayoutInNormalMode(RoutingRequest.OnGrouping);
            }

            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        /// <summary>
        /// Runs only on a Yes confirmation, with Yes as the default button. Invisible data for the
        /// selected groups is removed before the route composite deletes the groups themselves, and
        /// both steps work on the same SelectedGroups.
        /// </summary>
        internal void ExecuteDeleteGroupCommand()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes == C1MessageBox.Show(MibeVel.Properties.Resources.ConfirmDeleteGroup,
                                   MibeVel.Properties.Resources.DeleteGroups,
                                    MessageBoxButton.YesNo,
                                   MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                DeleteGroupFromInvisibleResources(SelectedGroups.Values);
                _routeComposite.DeleteGroups(SelectedGroups.Values);
                CheckAvailableGroups();
                CheckLayoutAfterDelete();
                UpdateProperties();
                ExtendContent();

                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    _parent.ResetLayout(false);
                }

                CheckRouteLayoutInNormalMode(RoutingRequest.OnGrouping);
            }
        }

        /// <summary>
        /// Removes each group from the invisible resources of its flow type and drops any stored
        /// invisible position for it.
        /// </summary>
        private void DeleteGroupFromInvisibleResources(IEnumerable<FlowLazyGroupVM> selectedGroups)
        {
            foreach (FlowLazyGroupVM item in selectedGroups)
            {
                //remove on resource hold
                _resourceChannel.GetInvisibleGroupResources(item.FlowType).Remove(item.Id);

                //remove on flowViewData
                DeletePositionOfInvisibleGroup(item.Id, item.FlowType);
            }
        }

        /// <summary>
        /// Only input, output and in-out groups have stored invisible positions; any other flow
        /// type, such as GatingGroup, leaves the view data unchanged.
        /// </summary>
        private void DeletePositionOfInvisibleGroup(uint groupId, FlowTypes flowTypes)
        {
            switch (flowTypes)
            {
                case FlowTypes.InOutGroup:
                    {
                        _flowViewData.FlowPositionOfInvisibleInOutGroup.Remove(groupId);
                    }
                    break;
                case FlowTypes.InputGroup:
                    {
                        _flowViewData.FlowPositionOfInvisibleInputGroup.Remove(groupId);
                    }
                    break;
                case FlowTypes.OutputGroup:
                    {
                        _flowViewData.FlowPositionOfInvisibleOutputGroup.Remove(groupId);
                    }
                    break;
            }
        }

        /// <summary>
        /// On a Yes confirmation, removes the selected route group members first, then the members
        /// of selected groups and gating groups, then the selected channels from any groups they
        /// belong to. Groups left empty are then hidden.
        /// </summary>
        internal void ExecuteDeleteMemberCommand()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes == C1MessageBox.Show(MibeVel.Properties.Resources.ConfirmDeleteMembers,
                                   MibeVel.Properties.Resources.DeleteMembers,
                                    MessageBoxButton.YesNo,
                                   MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                _routeComposite.DeleteRouteGroupMembers(SelectedRouteGroupMembers);
                _routeComposite.DeleteRouteGroupMembers(SelectedGroups.Values);
                _routeComposite.DeleteRouteGroupMembers(SelectedGatingGroups.Values);
                _routeComposite.DeleteRouteGroupMembers(SelectedChannels.Values);

                //only the visible ones
                HideGroupHasNoMembers();
                CheckAvailableGroups();
                ExtendContent();
                UpdateProperties();

                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    //update layout
                    Rect currentBoundRect = _layoutHandling.GetBoundary();
                    if (currentBoundRect == System.Windows.Rect.Empty)
                        currentBoundRect = new System.Windows.Rect(0, 0, 0, 0);

                    Template.Instance.ForceUpdateStartPosition(currentBoundRect.TopLeft);
                    _parent.ResetLayout(false);
                }

                CheckRouteLayoutInNormalMode(RoutingRequest.OnGrouping);
            }
        }
        #endregion

        /// <summary>
        /// Sorts the selected channels by routable type, checking input first, then output, then
        /// in-out, so each channel lands in one list at most; a channel matching none is left out
        /// of the matrix.
        /// </summary>
        internal void ExecuteShowMiniMatrixCommand()
        {
            List<uint> inChannelIDList = new List<uint>();
            List<uint> outChannelIDList = new List<uint>();
            List<uint> inOutChannelIDList = new List<uint>();

            //Get input and output channel ids
            foreach (FlowLazyChannelVM item in SelectedChannels.Values)
            {
                if (FlowFactory.Instance.IsInputType(item.RoutableType))
                {
                    inChannelIDList.Add(item.Id);
                }

                else if (FlowFactory.Instance.IsOutputType(item.RoutableType))
                {
                    outChannelIDList.Add(item.Id);
                }
                else if (FlowFactory.Instance.IsInOutType(item.RoutableType))
                {
                    inOutChannelIDList.Add(item.Id);
                }
            }

            MiniMatrixDlg miniMatrixDlg = new MiniMatrixDlg();
            miniMatrixDlg.Owner = Application.Current.MainWindow;

            // The runtime flag is passed for two parameters. The action state is set only after
            // InitMiniMatrix and reset after the dialog closes.
            MiniMatrixDlgVM miniMatrixViewModel = new MiniMatrixDlgVM(_kernel, _kernelWrapper, _physRoom, _subroom.ID, _activeConfig.ID, null,
               inChannelIDList, outChannelIDList, inOutChannelIDList, _editMode == EEditMode.Runtime, _editMode == EEditMode.Runtime, false);
            miniMatrixDlg.DataContext = miniMatrixViewModel;

            miniMatrixViewModel.InitMiniMatrix();

            FlowRequestStateHandling.Instance.ResetUserAction(false);
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowMiniMatrix;

            miniMatrixDlg.ShowDialog();

            FlowRequestStateHandling.Instance.ResetFvAction(true);
            FlowRequestStateHandling.Instance.ResetUserAction(true);
        }

        /// <summary>
        /// Wraps the single channel in a list and adds it to each group in turn with the same
        /// isDefault flag.
        /// </summary>
        internal void AddMemberToGroups(FlowLazyChannelVM addingMember, IEnumerable<FlowLazyGroupVM> groups, bool isDefault)
        {
            List<FlowLazyChannelVM> temp = new List<FlowLazyChannelVM>();
            temp.Add(addingMember);

            foreach (FlowLazyGroupVM item in groups)
            {
                AddMemberToGroup(temp, item, isDefault);
            }
        }


        /// <summary>
        /// Does nothing for an empty channel list or in runtime mode. The model returns only the
        /// members it actually added; when that list is empty, no canvas or route is touched.
        /// </summary>
        internal void AddMemberToGroup(IEnumerable<FlowLazyChannelVM> addingMember, FlowLazyGroupVM group, bool isDefault)
        {
            if (addingMember.Count() > 0)
            {
                if (!IsRuntime())
                {
                    List<FlowRouteGroupMemberVM> addedMember = _routeComposite.AddMemberToGroupModel(group, addingMember, isDefault);
                    if (addedMember.Count > 0)
                    {
                        List<IFlowItemVM> addingPoolIds = new List<IFlowItemVM>();
                        // Added members are filtered into addingPoolIds before being placed on the
                        // InternalRouteGroupMember canvas. The route combo is then rebuilt from
                        // all of the group's route members, not just the new ones.
                        _routeComposite.CheckAddingWithFilterInternalRouteGroupMembers(addingPoolIds, addedMember);
                        GetSourceCanvas(FlowTypes.InternalRouteGroupMember, RoutableType.Invalid).AddRange(addingPoolIds);

                        FlowRouteCombo combo = new FlowRouteCombo();
                        _routeComposite.UpdateRouteCombo(group.GetRouteGroupMembers(), combo);
                        _routeComposite.AddExternalRouteToCanvas(combo, false);
                    }
                }
            }
        }


        /// <summary>
        /// Collects the groups, gating groups and channels that could route to desChannel and then
        /// applies the max-type check. After that, the drop is accepted if any of three checks
        /// passes: a loop-free routing of the right type, adding desChannel to a gating group, or
        /// adding it to one of the source groups.
        /// </summary>
        internal bool ValidateMouseCursorRoutingOnChannel(FlowLazyChannelVM desChannel)
        {
            List<FlowLazyGroupVM> fromGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> gatingGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyChannelVM> fromChannels = new List<FlowLazyChannelVM>();

            FilterRoutableGroups(fromGroups, gatingGroups, desChannel);
            FilterRoutableChannels(fromChannels, desChannel);

            if (ValidateMaxTypeForHandler(fromChannels, fromGroups, new List<FlowLazyChannelVM> { desChannel }, new List<FlowLazyGroupVM>(), false))
            {
                if (_routeComposite.ValidateDragDropRoutingType(fromChannels, fromGroups, desChannel,
                    false) && _routeComposite.ValidateRoutingLoop(fromChannels, fromGroups, new List<FlowLazyChannelVM> { desChannel },
                                                                                  new List<FlowLazyGroupVM>()))
                {
                    return true;
                }

                if (_routeComposite.ValidateAddMemberToGatingGroup(desChannel, gatingGroups, false))
                    return true;

                if (_routeComposite.ValidateAddMember(desChannel, fromGroups, false))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// A gating group target accepts only adding all selected channels as members. For other
        /// groups, the selected channels are split into those in a column uniform with the target
        /// group, which may become members, and the rest, which may only be routed.
        /// </summary>
        internal bool ValidateMouseCursorRoutingOnGroup(FlowLazyGroupVM desGroup)
        {
            if (desGroup.FlowType == FlowTypes.GatingGroup)
            {
                if (_routeComposite.ValidateAddMember(_selectedChannels.Values, desGroup, false))
                    return true;                

                return false;
            }

            List<FlowLazyGroupVM> fromGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> gatingGroups = new List<FlowLazyGroupVM>();

            FilterRoutableGroups(fromGroups, gatingGroups, desGroup);

            List<FlowLazyChannelVM> uniformGrpChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> notUniformGrpChannels = new List<FlowLazyChannelVM>();

            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
                if (ActiveTemplate.IsUniformColumn(desGroup.FlowType, desGroup.RoutableType, item.FlowType, item.RoutableType))
                {
                    uniformGrpChannels.Add(item);
                }
                else
                {
                    notUniformGrpChannels.Add(item);
                }
            }

            if (ValidateMaxTypeForHandler(_selectedChannels.Values, fromGroups, new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM> { desGroup }, false))
            {
                // With both kinds present, the uniform channels must be valid members and the
                // others must route to the group without a loop; for example, two uniform channels
                // and one other channel need both checks to pass.
                if (uniformGrpChannels.Count > 0 && notUniformGrpChannels.Count > 0)
                {
                    bool isValid = _routeComposite.ValidateAddMember(uniformGrpChannels, desGroup, false);

                    if (isValid &&
                        _routeComposite.ValidateDragDropRoutingType(notUniformGrpChannels, fromGroups, desGroup, isValid, false) &&
                        _routeComposite.ValidateRoutingLoop(notUniformGrpChannels, fromGroups, new List<FlowLazyChannelVM>(),
                                                                                                   new List<FlowLazyGroupVM> { desGroup }))
                    {
                        return true;
                    }
                }
                else if (uniformGrpChannels.Count > 0)
                {
                    bool isValid = _routeComposite.ValidateAddMember(uniformGrpChannels, desGroup, false);

                    // When groups are also selected, notUniformGrpChannels is empty here, but the
                    // routing and loop checks still run for the selected source groups.
                    if (_selectedGroups.Count > 0)
                    {
                        if (isValid &&
                        _routeComposite.ValidateDragDropRoutingType(notUniformGrpChannels, fromGroups, desGroup, isValid, false) &&
                     _routeComposite.ValidateRoutingLoop(notUniformGrpChannels, fromGroups, new List<FlowLazyChannelVM>(),
                                                                                                new List<FlowLazyGroupVM> { desGroup }))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (isValid)
                            return true;
                    }
                }
                else
                {
                    // No uniform channel, including the case of no selected channel at all, leaves
                    // only the routing type and loop checks.
                    if (_routeComposite.ValidateDragDropRoutingType(notUniformGrpChannels, fromGroups, desGroup, false, false) &&
               _routeComposite.ValidateRoutingLoop(notUniformGrpChannels, fromGroups, new List<FlowLazyChannelVM>(),
                                                                                     new List<FlowLazyGroupVM> { desGroup }))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

    }
}
