/*
 * Handles groups in the flow view. It creates a component group from the selected channels through
 * a dialog, deletes groups or members after a confirmation, adds channels to groups, and decides
 * whether a drag may be dropped on a channel or group. Group creation registers the group in the
 * physical room model, builds a view model sized by the template, places it by one of three layout
 * paths, then attaches the selected channels as members. The drop checks sort the current
 * selection into routable groups, gating groups and routable channels, reject a mix of three flow
 * types, then try routing, gating-group and membership checks. Showing a dialog is bracketed by
 * setting and resetting the shared FlowRequestStateHandling action state.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using BelveZa.Enumerations;
using BelveZa.ChannelViewModel;
using BelveZa.Container;
using static Common.Utahsystem;
using BelveZa.ViewModel;

using BelveZa.Properties;
using BelveZa.Dialog.View;
using BelveZa.Manager.Request;

using Model;
using Common.Dialogs;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        #region Methods

        /// <summary>
        /// The Add Group DisplayCommand Method
        /// </summary>
        internal void ExecuteAddGroupCommand(CustomCanvas mainCanvas, FlowLazyChannelVM target)
        {
            // show a dialog is called
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            FlowRequestStateHandling.Instance.ResetUserAction(true);

            
            // display a AddComponentGroupDlg dialog
            List<string> members = new List<string>();
            // The name of every selected channel is collected; the list is sorted after the dialog
            // is built and before it becomes the dialog's source list.
            foreach (FlowLazyChannelVM item in _selectedChannels.Values)
            {
               members.Add(item.Name);
            }

            // The dialog is constructed with every object name known to _kernel.
            BelveZa.Dialog.View.AddComponentGroupDlg dlg = new BelveZa.Dialog.View.AddComponentGroupDlg(_kernel.GetAllObjectNames());
            members.Sort();
            dlg.sourceList.ItemsSource = members;

            // Setting the main window as owner keeps the modal dialog above it.
            dlg.Owner = Application.Current.MainWindow;
               
            // ShowDialog returns a nullable bool, so both false and null count as cancel; then
            // nothing is created and only the action state is reset below.
            if (true == dlg.ShowDialog())
            {
                
                string componentGroupName = dlg.ItemName;

                // The group's routable type comes from the first selected channel, so at least one
                // channel must be selected; First() throws InvalidOperationException on an empty
                // collection.
                _physRoom.AddComponentGroup(componentGroupName, _subroom.ID, (RmrProtocol_V10.ERoutableType)_selectedChannels.Values.First().RoutableType);

                // The group is read back by name so the view model gets the model's ID, physical
                // component ID and member IDs.
                ComponentGroup groupData = _physRoom.GetComponentGroup(componentGroupName);
                _parent.SetGroupStateOnly(true);
                FlowLazyGroupVM shadowGroup;

                // The group is modelled on the target channel if one was given, otherwise on the
                // first selected channel; its flow type picks the group column.
                FlowLazyChannelVM createGroupFrom;
                if (target == null)
                {
                    createGroupFrom = _selectedChannels.Values.First();
                }
                else
                {
                    createGroupFrom = target;
                }
                Template.ColumnObjectSizeInfo size;
                // Input maps to InputGroup and Output to OutputGroup; any other flow type falls
                // through to InOutGroup.
                if (createGroupFrom.FlowType == FlowTypes.Input)
                {
                    size = Template.Instance.GetObjectSizeInfo(FlowTypes.InputGroup , createGroupFrom.RoutableType);

                    // The bounds start at 0,0 with the template's size for that column; the real
                    // position is set by the layout steps below.
                    shadowGroup = new FlowLazyGroupVM(new Rect(0, 0, size.BoundSize.Width, size.BoundSize.Height),
                        groupData.Name, groupData.ID, (RoutableType)groupData.RoutableType, this, FlowTypes.InputGroup, ModelResourceType.Invalid, groupData.PhysicalComponentID, groupData.MemberIDs);
                }
                else if (createGroupFrom.FlowType == FlowTypes.Output)
                {
                    size = Template.Instance.GetObjectSizeInfo(FlowTypes.OutputGroup , createGroupFrom.RoutableType);

                    shadowGroup = new FlowLazyGroupVM(new Rect(0, 0, size.BoundSize.Width, size.BoundSize.Height),
                        groupData.Name, groupData.ID, (RoutableType)groupData.RoutableType, this, FlowTypes.OutputGroup, ModelResourceType.Invalid, groupData.PhysicalComponentID, groupData.MemberIDs);
                }
                else
                {
                    size = Template.Instance.GetObjectSizeInfo(FlowTypes.InOutGroup, createGroupFrom.RoutableType);

                    shadowGroup = new FlowLazyGroupVM(new Rect(0, 0, size.BoundSize.Width, size.BoundSize.Height),
                        groupData.Name, groupData.ID, (RoutableType)groupData.RoutableType, this, FlowTypes.InOutGroup, ModelResourceType.Invalid, groupData.PhysicalComponentID, groupData.MemberIDs);
                }

                // There are three placement paths. With the default template and no group column
                // shown yet, the column is added and the whole layout reset. With the default
                // template and the column already shown, the group is placed next to its source
                // channels without a reset. With any other template, the group is registered as
                // newly added and the layout is reset for new items.
                if (_flowViewData.IsUsedDefaultTemplate)
                {
                    // fill the layout if the column has been showed.
                    // just update the position of objects and extent size of the canvas
                    if (!Template.Instance.IsShowingColumn(shadowGroup.FlowType, shadowGroup.RoutableType))
                    {

                        // The group is added to the source and filtered onto its canvas before the
                        // template is told the column now has a group, so the following layout
                        // reset includes it.
                        _resourceChannel.AddToSource(shadowGroup);
                        _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(shadowGroup.FlowType, shadowGroup.RoutableType), shadowGroup);
                        Template.Instance.UpdateTemplateAddGroup(shadowGroup.FlowType, shadowGroup.RoutableType, true);
                        
                        // to decrease width of source and destination column if have just added the group which has widest name
                        _parent.ResetLayout(false);
                        // Called after the reset so the position stored for the group matches the
                        // recomputed layout.
                        UpdateModelPositionForItem(shadowGroup);
                    }
                    else
                    {
                        // The position is worked out from createGroupFrom and the selected
                        // channels before the group joins the source collection.
                        UpdateGroupPositionWhenAdding(createGroupFrom, shadowGroup, mainCanvas, _selectedChannels.Values);
                        
                        // Only update extent size, do not reset layout
                        _resourceChannel.AddToSource(shadowGroup);
                        _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(shadowGroup.FlowType, shadowGroup.RoutableType), shadowGroup);
                   
                    }
                }
                else
                {

                    //Calculate the remain width of each source and dest column.
                    //Because the SetupForNewAddItem() method has implement the WillResetAbsolutePosition flag
                    //After invoke the reset layout, the new set ups of class LayoutHandling will be reinitialize.
                    //To calculate the extent size correctly, we need to reclaculate the old layout's size before
                    //reseting new layout.
                    _layoutHandling.RecalulateOldExtentSize();
                    
                    // NewAddedObjects is keyed by flow type; the group must be registered here
                    // before ResetLayoutForNewAddedItem so that reset places it.
                    _layoutHandling.NewAddedObjects[shadowGroup.FlowType].Add(shadowGroup);

                    _resourceChannel.AddToSource(shadowGroup);
                    _resourceChannel.CheckAddingCanvasWithFilterGroup(GetSourceCanvas(shadowGroup.FlowType, shadowGroup.RoutableType), shadowGroup);
                    Template.Instance.UpdateTemplateAddGroup(shadowGroup.FlowType, shadowGroup.RoutableType, true);
                    _parent.ResetLayoutForNewAddedItem();

                    UpdateModelPositionForItem(shadowGroup);
                }
                
                // Members are attached only after the group is placed, with isDefault set to true.
                AddMemberToGroup(_selectedChannels.Values, shadowGroup, true);

            
                // Clears the selection, refreshes properties and available groups, then re-lays
                // out routes for a grouping request.
                UnSelectAllItems();
                UpdateProperties();
                CheckAvailableGroups();
                CheckRouteLayoutInNormalMode(RoutingRequest.OnGrouping);
            }

            // Runs whether or not the dialog was confirmed, ending the dialog state set at the
            // start.
            FlowRequestStateHandling.Instance.ResetFvAction(true);

        }

        /// <summary>
        /// The Delete Group DisplayCommand Method
        /// </summary>
        internal void ExecuteDeleteGroupCommand()
        {
            // The cursor is reset before the confirmation box opens; Yes is the default button.
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.ConfirmDeleteGroup,
                Resources.DeleteGroups, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                // Every selected group is deleted in one call, then the available groups, the
                // layout, the properties, the content extent and the route layout are refreshed in
                // turn.
                _routeComposite.DeleteGroups(SelectedGroups.Values);
                CheckAvailableGroups();
                CheckLayoutAfterDelete();
                UpdateProperties();
                ExtendContent();
                CheckRouteLayoutInNormalMode(RoutingRequest.OnGrouping);
            }

        }

        /// <summary>
        /// The Delete Member DisplayCommand Method
        /// </summary>
        internal void ExecuteDeleteMemberCommand()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.ConfirmDeleteMembers,
                Resources.DeleteMembers, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                // Four calls remove the selected route group members, groups, gating groups and
                // channels; unlike group deletion, only the properties are refreshed afterwards.
                _routeComposite.DeleteRouteGroupMembers(this.SelectedRouteGroupMembers);
                _routeComposite.DeleteRouteGroupMembers(_selectedGroups.Values);
                _routeComposite.DeleteRouteGroupMembers(_selectedGatingGroups.Values);
                _routeComposite.DeleteRouteGroupMembers(_selectedChannels.Values);

                UpdateProperties();
            }

        }

        /// <summary>
        /// The Add Member To Groups Method
        /// </summary>
        /// <param name="addingMember"> The adding member Parameter</param>
        internal void AddMemberToGroups(FlowLazyChannelVM addingMember, IEnumerable<FlowLazyGroupVM> groups, bool isDefault)
        {

            // Each group gets its own call with a one-item list, so the runtime check and the
            // route update run once per group.
            foreach (FlowLazyGroupVM groupItem in groups)
            {
                AddMemberToGroup(new List<FlowLazyChannelVM>() { addingMember }, groupItem, isDefault);
            }

        }

        /// <summary>
        /// The Add Member To Group Method
        /// Invoke in these actions: Added member from DragDrop
        ///                          Resized a group
        /// </summary>
        /// <param name="addingMember"> The adding member Parameter</param>
        internal void AddMemberToGroup(IEnumerable<FlowLazyChannelVM> addingMember, FlowLazyGroupVM group, bool isDefault)
        {
            // Nothing happens for an empty member sequence or while IsRuntime() is true; Count()
            // enumerates the whole sequence.
            if (addingMember.Count() > 0 && !IsRuntime())
            {
                // add routable members to the group, the group now has already possesed an member
                 List<FlowRouteGroupMemberVM> routeGroupMembers = _routeComposite.AddMemberToGroupModel(group, addingMember, isDefault);
                // Canvas work happens only when the model returns new route group members.
                if (routeGroupMembers.Count > 0)
                {
                    List<IFlowItemVM> lisAdding = new List<IFlowItemVM>();
                    // Fills lisAdding from the new members, and lisAdding is then added to the
                    // canvas of internal route group members.
                    _routeComposite.CheckAddingWithFilterInternalRouteGroupMembers(lisAdding, routeGroupMembers);
                    GetSourceCanvas(FlowTypes.InternalRouteGroupMember, RoutableType.NONE).AddRange(lisAdding);
                    FlowRouteCombo routeCombo = new FlowRouteCombo();
                    // The route combo is built from all of the group's route group members, not
                    // only the new ones, and its external routes are added to the canvas.
                    _routeComposite.UpdateRouteCombo(group.GetRouteGroupMembers(), routeCombo);
                    _routeComposite.AddExternalRouteToCanvas(routeCombo, false);
                 }
            }

        }

        /// <summary>
        /// Validate The DisplayCommand Method
        /// </summary>
        internal bool ValidateMouseCursorRoutingOnChannel(FlowLazyChannelVM desChannel)
        {
           
            // Returns true if, after the flow-type check, any one of three checks passes: routing
            // to the channel, adding to a gating group, or adding as a member of routable groups.
            List<FlowLazyGroupVM> routableGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> gatingGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyChannelVM> routing = new List<FlowLazyChannelVM>();
            
            FilterRoutableGroups(routableGroups, gatingGroups, desChannel);
            FilterRoutableChannels(routing, desChannel);

            // desChannel counts as a destination in the type check; if it fails, none of the later
            // checks run. No message is shown because this runs while hovering.
            if (ValidateMaxTypeForHandler(routing, routableGroups, new List<FlowLazyChannelVM> { desChannel }, new List<FlowLazyGroupVM>(), false))
            {
                // Routing needs both a valid routing type and no routing loop.
                if (_routeComposite.ValidateDragDropRoutingType(routing, routableGroups, desChannel, false))
                {
                    if (_routeComposite.ValidateRoutingLoop(routing, routableGroups,
                        new List<FlowLazyChannelVM> { desChannel }, new List<FlowLazyGroupVM>()))
                    {
                        return true;
                    }
                }

                // A drop can still be valid as a gating-group member even when routing is
                // rejected.
                if (_routeComposite.ValidateAddMemberToGatingGroup(desChannel, gatingGroups, false))
                {
                    return true;
                }

                if (_routeComposite.ValidateAddMember(desChannel, routableGroups, false))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Validate The DisplayCommand Method
        /// </summary>
        internal bool ValidateMouseCursorRoutingOnGroup(FlowLazyGroupVM desGroup)
        {
            // if target is gating group, we have to check in there .
            if (desGroup.FlowType == FlowTypes.GatingGroup)
            {
                // For a gating-group target only the selected channels are checked, and the
                // membership result is returned directly.
                if (_routeComposite.ValidateAddMember(_selectedChannels.Values, desGroup, false))
                {
                    return true;
                }

                return false;
            }
            
            List<FlowLazyGroupVM> routableGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> gatingGroups = new List<FlowLazyGroupVM>();
            FilterRoutableGroups(routableGroups, gatingGroups, desGroup);

            List<FlowLazyChannelVM> routableChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> unroutableChannels = new List<FlowLazyChannelVM>();
            // Channels in the same template column as desGroup are candidates to join it as
            // members; the rest are candidates to be routed to it.
            foreach (FlowLazyChannelVM channel in _selectedChannels.Values)
            {
                if (ActiveTemplate.IsUniformColumn(desGroup.FlowType, desGroup.RoutableType, channel.FlowType, channel.RoutableType))
                {
                    routableChannels.Add(channel);
                }
                else
                {
                    unroutableChannels.Add(channel);
                }
            }

            // The type check uses every selected channel, with desGroup as the only destination.
            if (ValidateMaxTypeForHandler(_selectedChannels.Values, routableGroups, new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM> { desGroup }, false))
            {
                // With both kinds of channel present, the same-column channels must be addable as
                // members and the others must pass the routing-type and loop checks.
                if (routableChannels.Count > 0 && unroutableChannels.Count > 0)
                {
                    bool isRoutable = _routeComposite.ValidateAddMember(routableChannels, desGroup, false);
                    if (isRoutable && _routeComposite.ValidateDragDropRoutingType(unroutableChannels, routableGroups, desGroup, isRoutable, false))
                    {
                        if (_routeComposite.ValidateRoutingLoop(unroutableChannels, routableGroups,
                            new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM> { desGroup }))
                        {
                            return true;
                        }
                    }
                    
                }
                else if (routableChannels.Count > 0)
                {
                    bool isRoutable = _routeComposite.ValidateAddMember(routableChannels, desGroup, false);

                    // When groups are also selected, the routing checks run on the selected groups
                    // (unroutableChannels is empty here); otherwise membership alone decides.
                    if (_selectedGroups.Count > 0)
                    {
                        if (isRoutable &&
                        _routeComposite.ValidateDragDropRoutingType(unroutableChannels, routableGroups, desGroup, isRoutable, false))
                        {// if we add normal channels and groups into 1 group, (this group contains group - group did not contain member)
                            if (_routeComposite.ValidateRoutingLoop(unroutableChannels, routableGroups,
                                new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM> { desGroup }))
                            {
                                return true;
                            }
                        }
                    }
                    else if (isRoutable)
                    {
                        return true;
                    }
                }
                else
                {
                    // With no same-column channels, the drop can only be a route, so isRoutable is
                    // passed as false.
                    if (_routeComposite.ValidateDragDropRoutingType(unroutableChannels, routableGroups, desGroup, false, false))
                    {
                        if (_routeComposite.ValidateRoutingLoop(unroutableChannels, routableGroups,
                            new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM> { desGroup }))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Collects the distinct flow types of all sources and destinations, mapping a group's flow
        /// type to its channel type; other group flow types add nothing. It returns false when all
        /// four sequences are empty or when exactly three types are found. Example: an Input
        /// channel dropped on an Output channel gives {Input, Output}, which passes; adding an
        /// InOutGroup source gives {Input, Output, InOut}, which fails.
        /// </summary>
        private bool ValidateMaxTypeForHandler(IEnumerable<FlowLazyChannelVM> sourceChannels,
                                               IEnumerable<FlowLazyGroupVM> sourceGroups,
                                               IEnumerable<FlowLazyChannelVM> desChannels,
                                               IEnumerable<FlowLazyGroupVM> desGroups,
                                               bool isShowErrMsg)
        {
            if (sourceChannels.Count() > 0 || sourceGroups.Count() > 0 || desChannels.Count() > 0 || desGroups.Count() > 0)
            {
                HashSet<FlowTypes> types = new HashSet<FlowTypes>();

                foreach (FlowLazyChannelVM item in sourceChannels)
                {
                    types.Add(item.FlowType);
                }

                foreach (FlowLazyGroupVM item in sourceGroups)
                {
                    if (item.FlowType == FlowTypes.InputGroup)
                    {
                        types.Add(FlowTypes.Input);
                    }
                    else if (item.FlowType == FlowTypes.OutputGroup)
                    {
                        types.Add(FlowTypes.Output);
                    }
                    else if (item.FlowType == FlowTypes.InOutGroup)
                    {
                        types.Add(FlowTypes.InOut);
                    }
                }

                foreach (FlowLazyChannelVM item in desChannels)
                {
                    types.Add(item.FlowType);
                }

                foreach (FlowLazyGroupVM item in desGroups)
                {
                    if (item.FlowType == FlowTypes.InputGroup)
                    {
                        types.Add(FlowTypes.Input);
                    }
                    else if (item.FlowType == FlowTypes.OutputGroup)
                    {
                        types.Add(FlowTypes.Output);
                    }
                    else if (item.FlowType == FlowTypes.InOutGroup)
                    {
                        types.Add(FlowTypes.InOut);
                    }
                }

                if (types.Count == 3)
                {
                    // The error box appears only when asked for, and is bracketed by the same
                    // action-state set and reset used for dialogs.
                    if (isShowErrMsg)
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();

                        FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                        C1MessageBox.Show(Resources.TwoTypeChannelError,
                            Resources.Route, MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);

                        FlowRequestStateHandling.Instance.ResetFvAction(true);
                    }
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing for a group target. When a reference tag is dragged, the tags' parent
        /// channels are checked; otherwise the selected channels. A non-InOut channel is kept only
        /// if its flow type differs from the target's, so an Input dropped on an Input is skipped.
        /// An InOut channel is kept unless it is the target itself, by Id.
        /// </summary>
        private void FilterRoutableChannels(List<FlowLazyChannelVM> canRoutingChannels, FlowLazyChannelVM targetItem)
        {
            if(!(targetItem is FlowLazyGroupVM))
            {
                if (FlowDragConditionHandling.Instance.CurrentDragType == FlowViewDragType.RefTag)
                {
                    foreach (FlowTagVM tag in BelveZa.Manager.Tag.TagManager.Instance.SelectedTags)
                    {
                        FlowLazyChannelVM channel = tag.ChannelParent as FlowLazyChannelVM;

                        if (channel.FlowType != FlowTypes.InOut && channel.FlowType != targetItem.FlowType)
                        {
                            canRoutingChannels.Add(channel);
                        }
                        else if (channel.FlowType == FlowTypes.InOut && channel.Id != targetItem.Id)
                        {
                            canRoutingChannels.Add(channel);
                        }

                    }
                }
                else
                {
                    foreach (FlowLazyChannelVM item in _selectedChannels.Values)
                    {
                        if (item.FlowType != FlowTypes.InOut && item.FlowType != targetItem.FlowType)
                        {
                            canRoutingChannels.Add(item);
                        }
                        else if (item.FlowType == FlowTypes.InOut && item.Id != targetItem.Id)
                        {
                            canRoutingChannels.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For a group target, only selected groups that have members are kept: a non-InOut group
        /// whose flow type differs from the target's, or an InOut group whose routable type
        /// differs. Gating groups are collected only when the target is a channel.
        /// </summary>
        private void FilterRoutableGroups(List<FlowLazyGroupVM> srcGroups, List<FlowLazyGroupVM> srcGatingGroups, FlowLazyChannelVM targetItem)
        {
            if (targetItem is FlowLazyGroupVM)
            {
                foreach (FlowLazyGroupVM item in _selectedGroups.Values)
                {
                    if (item.HasMember())
                    {
                        if (item.FlowType != FlowTypes.InOutGroup && item.FlowType != targetItem.FlowType)
                        {
                            srcGroups.Add(item);
                        }
                        else if (item.FlowType == FlowTypes.InOutGroup && item.RoutableType != targetItem.RoutableType)
                        {
                            srcGroups.Add(item);
                        }
                    }
                }
            }
            else
            {
                foreach (FlowLazyGroupVM item in _selectedGroups.Values)
                {
                    // A group in the same template column as the target channel is kept even when
                    // it has no members.
                    if (ActiveTemplate.IsUniformColumn(item.FlowType, item.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                    {
                        srcGroups.Add(item);
                    }
                    else
                    {
                        // Outside the target's column, a group needs members and must pass one of
                        // the compatibility rules below.
                        if (item.HasMember())
                        {
                            if (item.FlowType == FlowTypes.InputGroup && targetItem.FlowType != FlowTypes.Input)
                            // if drag input, it should not be compatible with input group
                            {
                                srcGroups.Add(item);
                            }
                            else if (item.FlowType == FlowTypes.OutputGroup && targetItem.FlowType != FlowTypes.Output)
                            // if drag output, it should not be compatible with output group
                            {
                                srcGroups.Add(item);
                            }
                            else if (item.FlowType == FlowTypes.InOutGroup && item.RoutableType != targetItem.RoutableType)
                            // an inout group is compatible only with another routable type
                            {
                                srcGroups.Add(item);
                            }
                            else if (targetItem.FlowType == FlowTypes.InOut)
                            // if drag inout, it will be compatilble with anything type, exclude gating group
                            {
                                srcGroups.Add(item);
                            }
                        }
                    }
                }

                // Selected gating groups are kept only when they share the target channel's
                // template column.
                foreach (FlowLazyGroupVM item in _selectedGatingGroups.Values)
                {
                    if (ActiveTemplate.IsUniformColumn(item.FlowType, item.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                    {
                        srcGatingGroups.Add(item);
                    }
                }
            }
        }

        #endregion
    }
}
