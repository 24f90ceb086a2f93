/*
 * Handles drag-and-drop on the flow view: it works out which selected channels and groups take
 * part, then either adds them as members of a group, creates routes between them, or attaches
 * microphone references to outputs. ExecuteRoutingAndAddMemberByDragDrop filters the selection,
 * checks the mix of flow types with ValidateMaxTypeForHandler, and splits participants into
 * membership and routing sets before handing them to the route composite. The two
 * CreateReferentRoutes methods share one staged sequence: they collect every change first, abort
 * if any pair is refused, then apply deletions, additions and new reference routes in a fixed
 * order. All of them read the shared selection dictionaries and the mouse and drag singletons set
 * up before the drop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Common;
using Common.Dialogs;
using static Common.Utahsystem;
using RoomRWrappers;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;
using MibeVel.Manager.Request;
using MibeVel.Manager.Tag;
using MibeVel.PropertyUC.ViewModel;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Returns false when all four inputs are empty, or when the combined sources and
        /// destinations cover three distinct flow types. Before the types are compared, an Input,
        /// Output or InOut group counts as its channel type. Any other group type adds nothing.
        /// Example: an Input channel dragged with an InOut group onto an Output channel collects
        /// {Input, InOut, Output} and is refused. Input and Output alone give two types and pass.
        /// </summary>
        private bool ValidateMaxTypeForHandler(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups,
                                               IEnumerable<FlowLazyChannelVM> desChannels, IEnumerable<FlowLazyGroupVM> desGroups, bool isShowErrMsg)
        {
            // Count() enumerates each sequence. A drop with nothing on either side is refused
            // without a message.
            if ((sourceChannels.Count() > 0) || (sourceGroups.Count() > 0) || (desChannels.Count() > 0) || (desGroups.Count() > 0))
            {
                var chanObjs = new HashSet<FlowTypes>();
                foreach (var channel in sourceChannels)
                {
                    chanObjs.Add(channel.FlowType);
                }

                foreach (var group in sourceGroups)
                {
                    if (group.FlowType == FlowTypes.InputGroup)
                    {
                        chanObjs.Add(FlowTypes.Input);
                    }
                    else if (group.FlowType == FlowTypes.OutputGroup)
                    {
                        chanObjs.Add(FlowTypes.Output);
                    }
                    else if (group.FlowType == FlowTypes.InOutGroup)
                    {
                        chanObjs.Add(FlowTypes.InOut);
                    }
                }


                foreach (var channel in desChannels)
                {
                    chanObjs.Add(channel.FlowType);
                }

                foreach (var group in desGroups)
                {
                    if (group.FlowType == FlowTypes.InputGroup)
                    {
                        chanObjs.Add(FlowTypes.Input);
                    }
                    else if (group.FlowType == FlowTypes.OutputGroup)
                    {
                        chanObjs.Add(FlowTypes.Output);
                    }
                    else if (group.FlowType == FlowTypes.InOutGroup)
                    {
                        chanObjs.Add(FlowTypes.InOut);
                    }
                }

                // The set only ever holds distinct values, so three means a third kind was mixed
                // in. Fewer types are allowed.
                if (chanObjs.Count == 3)
                {
                    if (isShowErrMsg)
                    {
                        // The cursor is reset and the action state is set to ShowADialog before
                        // the modal box, then reset afterwards, so the view does not treat the
                        // dialog time as part of the drag.
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                        C1MessageBox.Show(Properties.Resources.TwoTypeChannelError, Properties.Resources.Route, MessageBoxButton.OK,
                                            MessageBoxImage.Hand, MessageBoxResult.OK);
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
        /// Appends the channels that may route to a channel target. A group target adds nothing.
        /// Sources are the parent channels of the selected tags during a tag drag, otherwise the
        /// selected channels. A non-InOut channel is kept only when its flow type differs from the
        /// target's, so Input to Output passes and Input to Input does not. An InOut channel is
        /// kept unless it is the target itself. In a tag drag, several tags on one channel add that
        /// channel once per tag.
        /// </summary>
        private void FilterRoutableChannels(List<FlowLazyChannelVM> canRoutingChannels, FlowLazyChannelVM targetItem)
        {
            if (!(targetItem is FlowLazyGroupVM))
            {
                if (FlowDragConditionHandling.Instance.CurrentDragType == FlowViewDragType.RefTag)
                {
                    foreach (var tag in TagManager.Instance.SelectedTags)
                    {
                        var channel = tag.ChannelParent;
                        if (channel.FlowType != FlowTypes.InOut)
                        {
                            if (channel.FlowType != targetItem.FlowType)
                            {
                                canRoutingChannels.Add(channel);
                            }
                        }
                        else
                        {
                            if (channel.Id != targetItem.Id)
                            {
                                canRoutingChannels.Add(channel);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var channel in _selectedChannels.Values)
                    {
                        if (channel.FlowType != FlowTypes.InOut)
                        {
                            if (channel.FlowType != targetItem.FlowType)
                            {
                                canRoutingChannels.Add(channel);
                            }
                        }
                        else
                        {
                            if (channel.Id != targetItem.Id)
                            {
                                canRoutingChannels.Add(channel);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends the selected groups that may take part in a drop. For a group target, only
        /// groups with members are considered. A non-InOut group must differ in flow type from the
        /// target, and an InOut group must differ in routable type. For a channel target, a group
        /// in a uniform column with the target is always kept, because it can take the target as a
        /// member. Other groups need members and a crossing flow or routable type. Gating groups
        /// are collected only for channel targets, and only when they share the column.
        /// </summary>
        private void FilterRoutableGroups(List<FlowLazyGroupVM> srcGroups, List<FlowLazyGroupVM> srcGatingGroups, FlowLazyChannelVM targetItem)
        {
            if (targetItem is FlowLazyGroupVM)
            {
                foreach (var group in _selectedGroups.Values)
                {
                    if (group.HasMember())
                    {
                        if (group.FlowType != FlowTypes.InOutGroup)
                        {
                            if (group.FlowType != targetItem.FlowType)
                            {
                                srcGroups.Add(group);
                            }
                        }
                        else
                        {
                            if (group.RoutableType != targetItem.RoutableType)
                            {
                                srcGroups.Add(group);
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (var group in _selectedGroups.Values)
                {
                    // A uniform-column match is added even when the group is empty, because
                    // ExecuteRoutingAndAddMemberByDragDrop later adds the target channel to it as
                    // a member rather than routing from it.
                    if (ActiveTemplate.IsUniformColumn(group.FlowType, group.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                    {
                        srcGroups.Add(group);
                    }
                    else
                    {                        
                        {
                            if (group.HasMember())
                            {
                                if (group.FlowType == FlowTypes.InputGroup && targetItem.FlowType != FlowTypes.Input)
                                {
                                    srcGroups.Add(group);
                                }
                                else if (group.FlowType == FlowTypes.OutputGroup && targetItem.FlowType != FlowTypes.Output)
                                {
                                    srcGroups.Add(group);
                                }
                                else if (group.FlowType == FlowTypes.InOutGroup && group.RoutableType != targetItem.RoutableType)
                                {
                                    srcGroups.Add(group);
                                }
                                else if (targetItem.FlowType == FlowTypes.InOut)
                                {
                                    srcGroups.Add(group);
                                }
                            }
                        }
                    }
                }

                foreach (var group in _selectedGatingGroups.Values)
                {
                    if (ActiveTemplate.IsUniformColumn(group.FlowType, group.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                    {
                        srcGatingGroups.Add(group);
                    }
                }
            }
        }

        /// <summary>
        /// The main drop handler. An annotation target is ignored. It gathers source groups and
        /// channels, removes the destination from the sources, and refuses mixes that span three
        /// flow types. It then either adds members to a gating group or builds a
        /// GroupChannelRelationShipCombo. In the combo, same-column items become memberships and
        /// the rest become routing sources. Member additions and route requests each pass their own
        /// composite validation first. Opacity is restored at the end except on the annotation and
        /// gating-group returns.
        /// </summary>
        internal void ExecuteRoutingAndAddMemberByDragDrop(FlowLazyChannelVM targetItem, bool isDefault)
        {
            if (targetItem is FlowLazyAnnotationVM) return;

            var srcGroups = new List<FlowLazyGroupVM>();
            var srcGatingGroups = new List<FlowLazyGroupVM>();
            FilterRoutableGroups(srcGroups, srcGatingGroups, targetItem);

            var desChannels = new List<FlowLazyChannelVM>();
            var desGroups = new List<FlowLazyGroupVM>();
            // Copied into a new list so that removals below do not change the shared
            // _selectedChannels dictionary.
            var srcChannels = new List<FlowLazyChannelVM>(_selectedChannels.Values);

            bool isExistOtherRoutableType = false;

            //Seclect Destination
            if (targetItem is FlowLazyGroupVM)
            {
                desGroups.Add(targetItem as FlowLazyGroupVM);
            }
            else
            {
                desChannels.Add(targetItem);

                // True as soon as any selected channel has a routable type other than the
                // target's. It decides below whether same-typed InOut selections stay as sources.
                foreach (var sel in _selectedChannels.Values)
                {
                    if (sel.RoutableType != targetItem.RoutableType)
                    {
                        isExistOtherRoutableType = true;
                        break;
                    }
                }

                //Remove all destination from source
                foreach (var sel in _selectedChannels.Values)
                {
                    if (sel.FlowType == targetItem.FlowType)
                    {
                        if (targetItem.FlowType != FlowTypes.InOut)
                        {
                            srcChannels.Remove(sel);
                        }
                        else
                        {
                            srcChannels.Remove(targetItem);
                            if (sel.RoutableType == targetItem.RoutableType)
                            {
                                if (isExistOtherRoutableType)
                                {

                                    srcChannels.Remove(sel);
                                }

                            }
                        }
                    }
                }
            }

            // Passing true means a refusal shows the error dialog here. In that case no membership
            // or routing is attempted, but opacity is still reset below.
            if (ValidateMaxTypeForHandler(srcChannels, srcGroups, desChannels, desGroups, true))
            {
                BatchCrossPointRequest batchCrossPointReq = new BatchCrossPointRequest();

                var groupChannelRelationShip = new GroupChannelRelationShipCombo();

                if (targetItem is FlowLazyGroupVM)
                {
                    // Dropping on a gating group only adds the whole channel selection as members,
                    // with no routing. The early return skips the opacity reset at the end.
                    if (targetItem.FlowType == FlowTypes.GatingGroup)
                    {
                        if (_routeComposite.ValidateAddMember(_selectedChannels.Values, targetItem as FlowLazyGroupVM, false))
                        {
                            AddMemberToGroup(_selectedChannels.Values, targetItem as FlowLazyGroupVM, isDefault);
                        }

                        return;
                    }
                    else //only has the destination groups now
                    {
                        // The target group is both the membership group and the routing
                        // destination. Which role applies is decided per source below.
                        groupChannelRelationShip.MemberShipGroup.Add(targetItem as FlowLazyGroupVM);
                        groupChannelRelationShip.RoutingDesGroup.Add(targetItem as FlowLazyGroupVM);

                        //not check if targetItem is InOutGroup
                        groupChannelRelationShip.TargetFlowType = targetItem.FlowType;
                    }
                }
                else //only has destination channel
                {
                    // The target channel is both the only membership channel and the routing
                    // destination. Source groups decide below whether it joins them or is routed
                    // to them.
                    groupChannelRelationShip.MemberShipChannel.Add(targetItem);
                    groupChannelRelationShip.RoutingDesChannel.Add(targetItem);

                    //not check if targetItem is InOut
                    groupChannelRelationShip.TargetFlowType = targetItem.FlowType;
                }

                if (targetItem is FlowLazyGroupVM)
                {
                    foreach (var source in srcChannels)
                    {
                        // A source in the same column as the target group is added to it as a
                        // member. Any other source is routed into it.
                        if (ActiveTemplate.IsUniformColumn(targetItem.FlowType, targetItem.RoutableType, source.FlowType, source.RoutableType))
                        {
                            groupChannelRelationShip.MemberShipChannel.Add(source);
                        }
                        else
                        {
                            groupChannelRelationShip.RoutingSourceChannel.Add(source);
                        }
                    }

                    foreach (var group in srcGroups)
                    {
                        // The target is skipped so that a group is never routed to itself. A group
                        // of the same flow type is skipped too, unless the target is an
                        // InOutGroup, where same-typed groups can still route.
                        if (group.Id != targetItem.Id)
                        {
                            if (group.FlowType != targetItem.FlowType || targetItem.FlowType == FlowTypes.InOutGroup)
                            {
                                groupChannelRelationShip.RoutingSourceGroup.Add(group);
                            }
                        }
                    }

                    // MemberShipGroup holds only the target here, so First() is the drop target.
                    if ((groupChannelRelationShip.MemberShipGroup.Count > 0) && (groupChannelRelationShip.MemberShipChannel.Count > 0))
                    {
                        if (_routeComposite.ValidateAddMember(groupChannelRelationShip.MemberShipChannel, groupChannelRelationShip.MemberShipGroup.First(), false))
                        {
                            AddMemberToGroup(groupChannelRelationShip.MemberShipChannel, groupChannelRelationShip.MemberShipGroup.First(), isDefault);
                        }
                    }

                    // Validation runs before any request is built. BuildCreateRoutesRequests fills
                    // the batch, and PushBatchRequests sends it only when validation passed.
                    if (groupChannelRelationShip.RoutingDesGroup.Count > 0)
                    {
                        if ((groupChannelRelationShip.RoutingSourceGroup.Count > 0) || (groupChannelRelationShip.RoutingSourceChannel.Count > 0))
                        {
                            if (_routeComposite.ValidateDragDropRoutingType(groupChannelRelationShip.RoutingSourceChannel, groupChannelRelationShip.RoutingSourceGroup, groupChannelRelationShip.RoutingDesGroup.First(), true))
                            {
                                //Add/Update Route
                                _routeComposite.BuildCreateRoutesRequests(groupChannelRelationShip.RoutingSourceChannel, groupChannelRelationShip.RoutingSourceGroup, groupChannelRelationShip.RoutingDesChannel, groupChannelRelationShip.RoutingDesGroup, batchCrossPointReq, isDefault, false, false);
                                PushBatchRequests(batchCrossPointReq);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var group in srcGroups)
                    {
                        // A same-column group takes the target channel as a member. Any other
                        // group routes into the target.
                        if (ActiveTemplate.IsUniformColumn(group.FlowType, group.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                        {
                            groupChannelRelationShip.MemberShipGroup.Add(group);
                        }
                        else
                        {
                            groupChannelRelationShip.RoutingSourceGroup.Add(group);
                        }
                    }

                    //add gating group as member-ship group
                    if (_selectedGatingGroups.Count == 1)
                    {
                        foreach (var gatingGroup in _selectedGatingGroups.Values)
                        {
                            if (ActiveTemplate.IsUniformColumn(gatingGroup.FlowType, gatingGroup.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                            {
                                groupChannelRelationShip.MemberShipGroup.Add(gatingGroup);
                            }
                        }
                    }

                    foreach (var source in srcChannels)
                    {
                        groupChannelRelationShip.RoutingSourceChannel.Add(source);
                    }

                    // MemberShipChannel holds just the target channel in this branch, so First()
                    // is the target being added to every collected membership group.
                    if ((groupChannelRelationShip.MemberShipChannel.Count > 0) && (groupChannelRelationShip.MemberShipChannel.Count > 0))
                    {
                        if (_routeComposite.ValidateAddMember(groupChannelRelationShip.MemberShipChannel.First(), groupChannelRelationShip.MemberShipGroup, false))
                        {
                            AddMemberToGroups(groupChannelRelationShip.MemberShipChannel.First(), groupChannelRelationShip.MemberShipGroup, isDefault);
                        }
                    }

                    //add member to gating group
                    if ((groupChannelRelationShip.MemberShipChannel.Count > 0) && (groupChannelRelationShip.MemberShipGatingGroup.Count == 1))
                    {
                        if (_routeComposite.ValidateAddMember(groupChannelRelationShip.MemberShipChannel.First(), groupChannelRelationShip.MemberShipGatingGroup, false))
                        {
                            AddMemberToGroups(groupChannelRelationShip.MemberShipChannel.First(), groupChannelRelationShip.MemberShipGatingGroup, isDefault);
                        }
                    }

                    // RoutingDesChannel holds the target channel, which is passed as the single
                    // destination to route validation.
                    if (groupChannelRelationShip.RoutingDesChannel.Count > 0)
                    {
                        if ((groupChannelRelationShip.RoutingSourceChannel.Count > 0) || (groupChannelRelationShip.RoutingSourceGroup.Count > 0))
                        {
                            if (_routeComposite.ValidateDragDropRoutingType(groupChannelRelationShip.RoutingSourceChannel, groupChannelRelationShip.RoutingSourceGroup, groupChannelRelationShip.RoutingDesChannel.First(), true))
                            {
                                //Add/Update Route
                                _routeComposite.BuildCreateRoutesRequests(groupChannelRelationShip.RoutingSourceChannel, groupChannelRelationShip.RoutingSourceGroup, groupChannelRelationShip.RoutingDesChannel, groupChannelRelationShip.RoutingDesGroup, batchCrossPointReq, isDefault, false, false);
                                PushBatchRequests(batchCrossPointReq);
                            }
                        }
                    }
                }
            }
            // Restores the dimmed opacity of items that were not highlighted during the drag. This
            // runs whether or not anything was routed.
            ChangeOpacityObjectsNotHighlighted(true);
        }

        /// <summary>
        /// Creates microphone references by dragging connectors between inputs and outputs. An
        /// Output target requires every selected channel to be an Input. An Input target requires
        /// every selected channel to be an Output, and at most one of them may show the dragged
        /// connector. Changes are staged in dictionaries first. If CanAddingMicrophoneRef refuses
        /// any pair, the method returns before anything is changed. Then old references are
        /// deleted, new ones added, and reference routes created for each input and output pair
        /// whose properties now contain the input.
        /// </summary>
        internal void CreateReferentRoutes(FlowLazyChannelVM targetItem, Canvas virtualLineCanvas)
        {
            var inputRefLst = new List<FlowLazyChannelVM>();
            var outputRefLst = new List<FlowLazyChannelVM>();

            // Keyed by routable type, then by input Id, so each input holds one reference property
            // object per routable type.
            var needChangeMics = new Dictionary<RoutableType, Dictionary<uint, WOutputReferenceProps>>();
            var micsToDeleteRef = new Dictionary<uint, WOutputReferenceProps>();
            // Filled by CanAddingMicrophoneRef with route keys to delete. Only the keys are used
            // below.
            var ruoteIDToDelete = new Dictionary<uint, uint>();

            var refTopair = new Dictionary<uint, Dictionary<uint, Enumerations.ConnectorType>>();
            var inputRefName = new Dictionary<uint, string>();

            Enumerations.ConnectorType connector = Enumerations.ConnectorType.None;
            int count = 0;
            // When the drag started from an InputVerticalConnector, the connector on the drop
            // target is used instead of the dragged one. A drop with no connector on either end
            // does nothing.
            if (MouseHandling.Instance.DraggedConnector != Enumerations.ConnectorType.InputVerticalConnector)
            {
                connector = MouseHandling.Instance.DraggedConnector;
            }
            else
            {
                connector = MouseHandling.Instance.TargetConnector;
            }

            if (connector == Enumerations.ConnectorType.None) return;

            //assigm ref
            if (targetItem.FlowType == FlowTypes.Output)
            {
                foreach (var selectedInput in _selectedChannels.Values)
                {
                    // A single non-Input selection cancels the whole operation silently, with no
                    // dialog.
                    if (selectedInput.FlowType != FlowTypes.Input) return;
                }

                outputRefLst.Add(targetItem);
                inputRefLst.AddRange(GetInputReferenceList(_selectedChannels.Values));
            }
            //assign ref
            else if (targetItem.FlowType == FlowTypes.Input)
            {
                foreach (var selectedMic in _selectedChannels.Values)
                {
                    // The count is raised before the Output type check for the same channel. An
                    // earlier non-Output item still returns before the count is used.
                    if (_routeComposite.IsShowConnectorType(selectedMic, connector))
                    {
                        count++;
                    }
                    if (selectedMic.FlowType != FlowTypes.Output) return;
                }

                inputRefLst.Add(targetItem);
                outputRefLst.AddRange(GetOutputReferenceList(_selectedChannels.Values));
            }

            // More than one selected output showing the dragged connector is ambiguous, so the
            // user is told only one reference can be made and nothing changes.
            if (count > 1)
            {
                MouseCursorHandling.Instance.ResetMouseCuror();
                FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                C1MessageBox.Show(Properties.Resources.InformCreateOneRef, Properties.Resources.CreateReference, MessageBoxButton.OK);
                FlowRequestStateHandling.Instance.ResetFvAction(true);
                return;
            }

            foreach (var input in inputRefLst)
            {
                foreach (var output in outputRefLst)
                {
                    // Outputs that do not show the dragged connector are skipped. Their reference
                    // properties are neither checked nor changed.
                    if (!_routeComposite.IsShowConnectorType(output, connector)) continue;
                    // The properties are looked up by the output's LocationID, not its Id.
                    // GetOutputRefObj then picks the entry that matches the connector.
                    var outputProps = new List<WOutputReferenceProps>(_activeConfig.GetOutputRefPropObjsByOutputLocationID(output.LocationID));

                    var micProp = GetOutputRefObj(outputProps, connector);

                    // A refusal aborts the method before the apply loops below, so one bad pair
                    // leaves every existing reference untouched.
                    if (!CanAddingMicrophoneRef(micProp, input, ruoteIDToDelete, micsToDeleteRef)) return;

                    if (!needChangeMics.ContainsKey(input.RoutableType))
                    {
                        needChangeMics.Add(input.RoutableType,
                                           new Dictionary<uint, WOutputReferenceProps>());
                    }

                    needChangeMics[input.RoutableType].Add(input.Id, micProp);
                }
            }

            // Deletions run before additions, so an input moved to a new reference is first freed
            // from its old one.
            foreach (var removeMic in micsToDeleteRef)
            {
                removeMic.Value.DeleteMicrophoneRef(removeMic.Key, true);
            }

            foreach (var delRoute in ruoteIDToDelete)
            {
                _routeComposite.DeleteRouteRef(delRoute.Key);
            }

            foreach (var kvInput in needChangeMics)
            {
                foreach (var kvMic in kvInput.Value)
                {
                    kvMic.Value.AddMicrophoneRef(kvMic.Key, kvInput.Key);
                }
            }

            // Properties are read again after the additions, so only pairs whose reference now
            // contains the input get a route. Example: input 7 added to output 3's property gives
            // refTopair[7][3] set to the connector, and the route is named after that property.
            foreach (var outputref in outputRefLst)
            {
                var outputprops = _activeConfig.GetOutputRefPropObjsByOutputLocationID(outputref.LocationID);

                foreach (var micRef in outputprops)
                {
                    foreach (var input in inputRefLst)
                    {
                        if (micRef.ContainsMicRefID(input.Id))
                        {
                            if (!refTopair.ContainsKey(input.Id))
                            {
                                refTopair.Add(input.Id, new Dictionary<uint, Enumerations.ConnectorType>());
                            }

                            if (!refTopair[input.Id].ContainsKey(outputref.Id))
                            {
                                refTopair[input.Id].Add(outputref.Id, connector);
                            }
                            else
                            {
                                refTopair[input.Id][outputref.Id] = connector;
                            }

                            // Keyed by input Id. The name recorded is that of the property found
                            // to contain the input, and it is used as the route name below.
                            inputRefName.Add(input.Id, micRef.Name);
                        }
                    }
                }
            }

            foreach (var kvPair in refTopair)
            {
                foreach (var output in kvPair.Value)
                {
                    _routeComposite.CreateRouteRef(kvPair.Key, output.Key, inputRefName[kvPair.Key], output.Value);
                }
            }
        }
        /// <summary>
        /// Performs the same staged reference creation as CreateReferentRoutes, but the other side
        /// comes from the parent channels of the selected tags. Channels are de-duplicated by Name,
        /// so the first channel seen under each name is kept. Unlike the selection-based version,
        /// it does not check the flow types of the tag channels. For an Input target it counts only
        /// how many show the connector.
        /// </summary>
        internal void CreateReferentRoutesTag(FlowLazyChannelVM targetItem, Canvas virtualLineCanvas)
        {
            var usingChannels = new Dictionary<String, FlowLazyChannelVM>();
            foreach (FlowTagVM tag in TagManager.Instance.SelectedTags)
            {
                var channel = tag.ChannelParent;
                if (!usingChannels.ContainsKey(channel.Name))
                {
                    usingChannels.Add(channel.Name, channel);
                }
            }

            var inputRefLst = new List<FlowLazyChannelVM>();
            var outputRefLst = new List<FlowLazyChannelVM>();

            var needChangeMics = new Dictionary<RoutableType, Dictionary<uint, WOutputReferenceProps>>();
            var micsToDeleteRef = new Dictionary<uint, WOutputReferenceProps>();
            var ruoteIDToDelete = new Dictionary<uint, uint>();

            var refTopair = new Dictionary<uint, Dictionary<uint, Enumerations.ConnectorType>>();
            var inputRefName = new Dictionary<uint, string>();

            Enumerations.ConnectorType connector = Enumerations.ConnectorType.None;
            int count = 0;
            // As in CreateReferentRoutes, the target's connector replaces a dragged
            // InputVerticalConnector, and no connector at all ends the drop.
            if (MouseHandling.Instance.DraggedConnector != Enumerations.ConnectorType.InputVerticalConnector)
            {
                connector = MouseHandling.Instance.DraggedConnector;
            }
            else
            {
                connector = MouseHandling.Instance.TargetConnector;
            }

            if (connector == Enumerations.ConnectorType.None) return;

            //assigm ref
            if (targetItem.FlowType == FlowTypes.Output)
            {
                // For an Output target, the tag channels are turned into input references without
                // any check on their flow types.
                outputRefLst.Add(targetItem);
                inputRefLst.AddRange(GetInputReferenceList(usingChannels.Values));
            }
            //assign ref
            else if (targetItem.FlowType == FlowTypes.Input)
            {
                // Every tag channel showing the connector is counted. More than one cancels the
                // drop with the dialog below.
                foreach (var sel in usingChannels.Values)
                {
                    if (_routeComposite.IsShowConnectorType(sel, connector))
                    {
                        count++;
                    }
                }
                inputRefLst.Add(targetItem);
                outputRefLst.AddRange(GetOutputReferenceList(usingChannels.Values));
            }

            if (count > 1)
            {
                MouseCursorHandling.Instance.ResetMouseCuror();
                FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                C1MessageBox.Show(Properties.Resources.InformCreateOneRef, Properties.Resources.CreateReference, MessageBoxButton.OK);
                FlowRequestStateHandling.Instance.ResetFvAction(true);
                return;
            }

            foreach (var input in inputRefLst)
            {
                foreach (var output in outputRefLst)
                {
                    if (!_routeComposite.IsShowConnectorType(output, connector)) continue;
                    var outputProps = new List<WOutputReferenceProps>(_activeConfig.GetOutputRefPropObjsByOutputLocationID(output.LocationID));

                    var micProp = GetOutputRefObj(outputProps, connector);

                    // As in CreateReferentRoutes, a single refused pair returns before any stored
                    // reference or route is changed.
                    if (!CanAddingMicrophoneRef(micProp, input, ruoteIDToDelete, micsToDeleteRef)) return;

                    if (!needChangeMics.ContainsKey(input.RoutableType))
                    {
                        needChangeMics.Add(input.RoutableType,
                                           new Dictionary<uint, WOutputReferenceProps>());
                    }

                    needChangeMics[input.RoutableType].Add(input.Id, micProp);
                }
            }

            // The apply order matters here too: old microphone references, then old reference
            // routes, then the new references.
            foreach (var removeMic in micsToDeleteRef)
            {
                removeMic.Value.DeleteMicrophoneRef(removeMic.Key, true);
            }

            foreach (var delRoute in ruoteIDToDelete)
            {
                _routeComposite.DeleteRouteRef(delRoute.Key);
            }

            foreach (var kvInput in needChangeMics)
            {
                foreach (var kvMic in kvInput.Value)
                {
                    kvMic.Value.AddMicrophoneRef(kvMic.Key, kvInput.Key);
                }
            }

            // Reference routes are derived from the updated properties. Each input and output pair
            // found gets the dragged connector and the name of the containing property.
            foreach (var outputref in outputRefLst)
            {
                var outputprops = _activeConfig.GetOutputRefPropObjsByOutputLocationID(outputref.LocationID);

                foreach (var micRef in outputprops)
                {
                    foreach (var input in inputRefLst)
                    {
                        if (micRef.ContainsMicRefID(input.Id))
                        {
                            if (!refTopair.ContainsKey(input.Id))
                            {
                                refTopair.Add(input.Id, new Dictionary<uint, Enumerations.ConnectorType>());
                            }

                            if (!refTopair[input.Id].ContainsKey(outputref.Id))
                            {
                                refTopair[input.Id].Add(outputref.Id, connector);
                            }
                            else
                            {
                                refTopair[input.Id][outputref.Id] = connector;
                            }

                            inputRefName.Add(input.Id, micRef.Name);
                        }
                    }
                }
            }

            foreach (var kvPair in refTopair)
            {
                foreach (var output in kvPair.Value)
                {
                    _routeComposite.CreateRouteRef(kvPair.Key, output.Key, inputRefName[kvPair.Key], output.Value);
                }
            }
        }
    }
}
