/*
 * Turns a drag-and-drop of the selected channels onto a channel or group into group memberships
 * plus cross-point routes sent as one batch. It also builds, rebuilds and deletes reference links
 * between input-referent and output-referent channels, with the command checks and confirmation
 * dialogs around them. The methods share the selection state (_selectedChannels,
 * _selectedGatingGroups), _routeComposite for validation and requests, and _activeConfig and
 * _physRoom for the output reference objects and microphones. Reference changes run in a fixed
 * order: confirm, delete the old links, add the new ones to the reference objects, then create a
 * route for each link found there.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using Common;
using Common.Dialogs;
using static Common.Utahsystem;
using BelveZa.ChannelViewModel;
using BelveZa.Enumerations;
using BelveZa.Manager.Request;
using BelveZa.Manager.Tag;
using BelveZa.Properties;
using BelveZa.PropertyUC.ViewModel;
using Model;
using RoomRWrappers;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// A drop on an annotation does nothing. A drop on a group or channel splits the sources
        /// into membership and routing. Membership requests are made directly, while routes gather
        /// in one BatchCrossPointRequest that is pushed only after ValidateDragDropRoutingType
        /// passes.
        /// </summary>
        internal void ExecuteRoutingAndAddMemberByDragDrop(FlowLazyChannelVM targetItem, bool isDefault)
        {
            if (targetItem is FlowLazyAnnotationVM)
                return;
            // FilterRoutableGroups fills these lists for the target. Only sourceGroups is read
            // later, where each source group is sorted into membership or routing.
            var sourceGroups = new List<FlowLazyGroupVM>();
            var destGroups = new List<FlowLazyGroupVM>();
            FilterRoutableGroups(sourceGroups, destGroups, targetItem);
            //source channels
            var sourceChannels = new List<FlowLazyChannelVM>();
            // The target goes into destGroupVMs when it is a group and into sourceChannels when it
            // is a channel. Both lists, plus a copy of the selection in channels, go to
            // ValidateMaxTypeForHandler. Because channels is a new List, removing entries from it
            // below leaves _selectedChannels unchanged.
            var destGroupVMs = new List<FlowLazyGroupVM>();
            // get all selected channels

            var channels = new List<FlowLazyChannelVM>(_selectedChannels.Values);
            // Becomes true when any selected channel has a RoutableType other than the target's.
            // It is passed on to BuildCreateRoutesRequests and also decides whether same-type
            // InOut channels are dropped from channels.
            bool isRevertDrop = false;
            if (targetItem is FlowLazyGroupVM)
                destGroupVMs.Add(targetItem as FlowLazyGroupVM);
            else
            {
                // For a channel target, the target itself counts as a source channel for the
                // max-type check.
                sourceChannels.Add(targetItem);
                foreach (var item in _selectedChannels.Values)
                {
                    if (item.RoutableType != targetItem.RoutableType)
                    {
                        isRevertDrop = true;
                        break;
                    }
                }
                // remove the same flow type
                foreach (var chan in _selectedChannels.Values)
                {
                    // For a non-InOut target, every selected channel with the target's FlowType is
                    // dropped. For example, an Output target with two Output channels and one
                    // Input selected keeps only the Input. For an InOut target, the target is
                    // taken out of channels, and an InOut channel of the same RoutableType is
                    // dropped only when isRevertDrop is set.
                    if (chan.FlowType == targetItem.FlowType)
                    {
                        if (targetItem.FlowType != FlowTypes.InOut)
                            channels.Remove(chan);
                        else
                        {
                            // for inout, remove target item from source group for adding member case
                            channels.Remove(targetItem);
                            if (chan.RoutableType == targetItem.RoutableType)
                            {
                                if (isRevertDrop)
                                {
                                    channels.Remove(chan);
                                }
                            }
                        }
                    }
                }
            }
            // If this check fails, no membership or route request is made, but the opacity reset
            // at the end still runs.
            if (ValidateMaxTypeForHandler(channels, sourceGroups, sourceChannels, destGroupVMs, true))
            {
                // Shared by both branches below. It is filled only by BuildCreateRoutesRequests
                // and pushed once per drop.
                var batchRequest = new BatchCrossPointRequest();
                // validate if adding member, and create adding member request
                var channelsByRelationship = new GroupChannelRelationShipCombo();
                if (targetItem is FlowLazyGroupVM)
                {
                    // On a gating group, the drop only adds members, using the whole selection
                    // rather than the filtered channels list, and makes no routes. It returns
                    // directly, so the final opacity call is not reached on this path.
                    if (targetItem.FlowType == FlowTypes.GatingGroup)
                    {
                        // check if there is member linked with the selected channel in the gating group
                        if (_routeComposite.ValidateAddMember(_selectedChannels.Values,
                            targetItem as FlowLazyGroupVM, false))
                        {
                            AddMemberToGroup(_selectedChannels.Values, (FlowLazyGroupVM)targetItem, isDefault);
                        }
                        return;
                    }
                    // The target group is both the only membership group and the only routing
                    // destination. Each source channel goes to one of these roles depending on
                    // IsUniformColumn.
                    channelsByRelationship.MemberShipGroup.Add(targetItem as FlowLazyGroupVM);// Group only add to the target
                    channelsByRelationship.RoutingDesGroup.Add(targetItem as FlowLazyGroupVM);
                    channelsByRelationship.TargetFlowType = targetItem.FlowType;
                    // Channel flow type same as Group set as Membership(If not same, set as Source Routing)
                    foreach (var sourceChan in channels)
                    {
                        // A source whose flow and routable types form a uniform column with the
                        // group becomes a member. Any other source is routed into the group.
                        if (ActiveTemplate.IsUniformColumn(targetItem.FlowType, targetItem.RoutableType, sourceChan.FlowType, sourceChan.RoutableType))
                        {
                            channelsByRelationship.MemberShipChannel.Add(sourceChan);
                        }
                        else
                        {
                            channelsByRelationship.RoutingSourceChannel.Add(sourceChan);
                        }
                    }
                    // Source group set as Source Routing
                    foreach (var sourceGroup in sourceGroups)
                    {
                        // Other source groups are routed into the target when their FlowType
                        // differs, or always when the target is an InOutGroup. For example, an
                        // Output group dropped with another Output group is ignored, while an
                        // InOutGroup with another InOutGroup is routed.
                        if (sourceGroup.Id != targetItem.Id)
                        {
                            if (sourceGroup.FlowType != targetItem.FlowType || targetItem.FlowType == FlowTypes.InOutGroup)
                            {
                                channelsByRelationship.RoutingSourceGroup.Add(sourceGroup);
                            }
                        }
                    }
                    // MembershipGroup > 0
                    if (channelsByRelationship.MemberShipGroup.Count > 0 &&
                            channelsByRelationship.MemberShipChannel.Count > 0)
                    {
                        // Members are validated and added before routes are built. MemberShipGroup
                        // holds only the target here, so First() is the target group.
                        if (_routeComposite.ValidateAddMember(
                            channelsByRelationship.MemberShipChannel, channelsByRelationship.MemberShipGroup.First(), false))
                        {
                            AddMemberToGroup(channelsByRelationship.MemberShipChannel,
                                channelsByRelationship.MemberShipGroup.First(), isDefault);
                        }
                    }
                    // Routes need at least one source channel or group. RoutingDesChannel stays
                    // empty in this branch, so BuildCreateRoutesRequests gets only the group
                    // destination.
                    if (channelsByRelationship.RoutingDesGroup.Count > 0 &&
                        (channelsByRelationship.RoutingSourceGroup.Count > 0 ||
                        channelsByRelationship.RoutingSourceChannel.Count > 0))
                    {
                        // validate routing relationship
                        if (_routeComposite.ValidateDragDropRoutingType(channelsByRelationship.RoutingSourceChannel, channelsByRelationship.RoutingSourceGroup, channelsByRelationship.RoutingDesGroup.First(), true))
                        {
                            // The requests are collected into batchRequest and sent as one batch
                            // right after they are built.
                            _routeComposite.BuildCreateRoutesRequests(channelsByRelationship.RoutingSourceChannel,
                                channelsByRelationship.RoutingSourceGroup,
                                channelsByRelationship.RoutingDesChannel,
                                channelsByRelationship.RoutingDesGroup, batchRequest, isDefault,  isRevertDrop, false);
                            // push batch request
                            PushBatchRequests(batchRequest);
                        }
                    }
                }
                else // destChannel
                {
                    // The target channel is the single membership channel and the single routing
                    // destination. Source groups decide by IsUniformColumn whether the target
                    // joins them or receives routes from them.
                    channelsByRelationship.MemberShipChannel.Add(targetItem);
                    channelsByRelationship.RoutingDesChannel.Add(targetItem);
                    channelsByRelationship.TargetFlowType = targetItem.FlowType;
                    // Channel flow type same as Group set as Membership(If not same, set as Source Routing)
                    foreach (var sourceGroup in sourceGroups)
                    {
                        // A uniform source group gets the target channel as a new member. A
                        // non-uniform source group is routed into the target.
                        if (ActiveTemplate.IsUniformColumn(sourceGroup.FlowType, sourceGroup.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                        {
                            channelsByRelationship.MemberShipGroup.Add(sourceGroup);
                        }
                        else
                        {
                            channelsByRelationship.RoutingSourceGroup.Add(sourceGroup);
                        }
                    }
                    // Get also gating groups to avoid dragging channels from the same flow to gating group channels.
                    if (_selectedGatingGroups.Count == 1)
                    {
                        // Gating groups are considered only when exactly one is selected. A
                        // uniform one joins MemberShipGroup, and a non-uniform one is neither
                        // joined nor routed.
                        foreach (var sourceGroup in _selectedGatingGroups.Values)
                        {
                            if (ActiveTemplate.IsUniformColumn(sourceGroup.FlowType, sourceGroup.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                            {
                                channelsByRelationship.MemberShipGroup.Add(sourceGroup);
                            }
                        }
                    }
                    // FlowType "other"(not same as Group) set as Source Routing
                    foreach (var sourceChan in channels)
                    {
                       // In the channel-target branch, every remaining selected channel becomes a
                       // routing source, whatever its column.
                       channelsByRelationship.RoutingSourceChannel.Add(sourceChan);
                    }
                    // MemberShipChannel always holds the target here, so this block is entered on
                    // every channel drop, even when MemberShipGroup is empty.
                    if (channelsByRelationship.MemberShipChannel.Count > 0 &&
                        channelsByRelationship.MemberShipChannel.Count > 0)
                    {
                        // validate membership relationship
                        if (_routeComposite.ValidateAddMember(
                            channelsByRelationship.MemberShipChannel.First(),
                            channelsByRelationship.MemberShipGroup, false))
                        {
                            AddMemberToGroups(channelsByRelationship.MemberShipChannel.First(),
                                channelsByRelationship.MemberShipGroup, isDefault);
                        }
                    }
                    // validate membership, only for gating ctrl group
                    if (channelsByRelationship.MemberShipChannel.Count > 0 &&
                        channelsByRelationship.MemberShipGatingGroup.Count == 1)
                    {
                        if (_routeComposite.ValidateAddMember(
                            channelsByRelationship.MemberShipChannel.First(),
                            channelsByRelationship.MemberShipGatingGroup, false))
                        {
                            AddMemberToGroups(channelsByRelationship.MemberShipChannel.First(),
                                channelsByRelationship.MemberShipGatingGroup, isDefault);
                        }
                    }
                    // RoutingDesChannel holds the target, so whether routes are made depends only
                    // on there being a source channel or group.
                    if (channelsByRelationship.RoutingDesChannel.Count > 0)
                    {
                        if (channelsByRelationship.RoutingSourceChannel.Count > 0 ||
                            channelsByRelationship.RoutingSourceGroup.Count > 0)
                        {
                            // validate routing relationship
                            if (_routeComposite.ValidateDragDropRoutingType(
                                    channelsByRelationship.RoutingSourceChannel,
                                    channelsByRelationship.RoutingSourceGroup,
                                     channelsByRelationship.RoutingDesChannel.First(), true))
                         {
                                // Same request building as for a group target, but RoutingDesGroup
                                // is empty, so the target channel is the destination.
                                _routeComposite.BuildCreateRoutesRequests(channelsByRelationship.RoutingSourceChannel,
                                    channelsByRelationship.RoutingSourceGroup, channelsByRelationship.RoutingDesChannel,
                                    channelsByRelationship.RoutingDesGroup, batchRequest, isDefault, isRevertDrop, false);
                                // push batch request
                                PushBatchRequests(batchRequest);
                            }
                        }
                    }
                }
            }
            // Restores the opacity of objects that are not highlighted once the drop has been
            // handled, including when validation failed.
            ChangeOpacityObjectsNotHighlighted(true);
        }

        // Create a reference route dynamically to the virtual canvas
        internal void CreateReferentRoutes(FlowLazyChannelVM targetItem, Canvas virtualLineCanvas)
        {
            // Working maps. sourceRouteDictionary maps a routable type to (input id → reference
            // object to add the input to). toDelRelationShip maps an input id to the reference
            // object that already holds it. toDelRouteList maps an input id to that object's
            // OutputRefID. endPoint maps an input id to (output id → connector). outputRefNames
            // maps an input id to the reference object's name.
            var inputReferenceChannels = new List<FlowLazyChannelVM>();
            var outputReferenceChannels = new List<FlowLazyChannelVM>();
            var sourceRouteDictionary = new Dictionary<RoutableType, Dictionary<uint, WOutputReferenceProps>>();
            var toDelRelationShip = new Dictionary<uint, WOutputReferenceProps>();
            var toDelRouteList = new Dictionary<uint, uint>();
            var endPoint = new Dictionary<uint, Dictionary<uint, ConnectorType>>();
            var outputRefNames = new Dictionary<uint, string>();
            var curConnectorType = ConnectorType.None;
            int refCount = 0;
            // if the start route is from Mic
            if (MouseHandling.Instance.DraggedConnector != ConnectorType.InputVerticalConnector)
            {
                // When the drag did not start on the input vertical connector, the dragged
                // connector chooses the output reference slot. When it did, the connector it was
                // dropped on is used instead. If neither gives a connector, nothing happens.
                curConnectorType = MouseHandling.Instance.DraggedConnector;
            }
            else
            {
                curConnectorType = MouseHandling.Instance.TargetConnector;
            }
            if (curConnectorType == ConnectorType.None)
                return;
            // An Output target needs a selection made only of Input channels; any other channel
            // aborts silently. The input-referent ones among them become the inputs.
            if (targetItem.FlowType == FlowTypes.Output)
            {
                foreach (FlowLazyChannelVM item in _selectedChannels.Values)
                {
                    if (item.FlowType != FlowTypes.Input)
                        return;
                }
                outputReferenceChannels.Add(targetItem);
                inputReferenceChannels.AddRange(GetInputReferenceList(_selectedChannels.Values));
            }
            else if (targetItem.FlowType == FlowTypes.Input)
            {
                // An Input target needs a selection made only of Output channels. refCount counts
                // the selected channels that show the current connector, so at most one output can
                // be linked.
                foreach (FlowLazyChannelVM item in _selectedChannels.Values)
                {
                    if (_routeComposite.IsShowConnectorType(item, curConnectorType))
                        refCount++;
                    if (item.FlowType != FlowTypes.Output)
                        return;
                }
                inputReferenceChannels.Add(targetItem);
                outputReferenceChannels.AddRange(GetOutputReferenceList(_selectedChannels.Values));
            }
            // More than one selected output with this connector is rejected with an information
            // dialog. FvAction is set to ShowADialog while it is open and reset afterwards. The
            // Output-target path never raises refCount.
            if (refCount > 1)
            {
                MouseCursorHandling.Instance.ResetMouseCuror();
                FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                C1MessageBox.Show(Resources.InformCreateOneRef, Resources.CreateReference,
                    MessageBoxButton.OK);
                FlowRequestStateHandling.Instance.ResetFvAction(true);
                return;
            }
            // Each pair whose output shows the connector is checked, and one refusal in
            // CanAddingMicrophoneRef aborts the whole operation. Nothing has been changed at that
            // point, because deletions and additions happen only after this loop.
            foreach (var inputItem in inputReferenceChannels)
            {
                foreach (var outputItem in outputReferenceChannels)
                {
                    if (_routeComposite.IsShowConnectorType(outputItem, curConnectorType))
                    {
                        List<WOutputReferenceProps> targetOutputRefObjs =
                            new List<WOutputReferenceProps>(_activeConfig.GetOutputRefPropObjsByOutputLocationID(outputItem.LocationID));
                        WOutputReferenceProps targetOutputRefObj =
                            GetOutputRefObj(targetOutputRefObjs, curConnectorType);
                        if (!CanAddingMicrophoneRef(targetOutputRefObj, inputItem, toDelRouteList, toDelRelationShip))
                        {
                            return;
                        }
                        if (!sourceRouteDictionary.ContainsKey(inputItem.RoutableType))
                        {
                            sourceRouteDictionary.Add(inputItem.RoutableType, new Dictionary<uint, WOutputReferenceProps>());
                        }
                        // Dictionary.Add throws on a duplicate key, but each input id arrives here
                        // at most once. An Output target has one output, and an Input target has
                        // one input with at most one output that shows the connector.
                        sourceRouteDictionary[inputItem.RoutableType].Add(inputItem.Id, targetOutputRefObj);
                    }
                }
            }
            // delete ref first
            foreach (var kvp in toDelRelationShip)
            {
                // Old links are removed before new ones are added. That way an input already held
                // by another reference object, or by this same one, is released first and then
                // re-added once.
                kvp.Value.DeleteMicrophoneRef(kvp.Key, true);
            }
            foreach (var kvp in toDelRouteList)
            {
                // Removes the existing route for this input id, keyed by the input alone.
                _routeComposite.DeleteRouteRef(kvp.Key);
            }
            // then add ref
            foreach (var sourceRoute in sourceRouteDictionary)
            {
                foreach (var kvp in sourceRoute.Value)
                {
                    // Adds the input, together with its RoutableType, to the chosen reference
                    // object.
                    kvp.Value.AddMicrophoneRef(kvp.Key, sourceRoute.Key);
                }
            }
            // Endpoints are rebuilt from the reference objects themselves, so only links that the
            // config now reports through ContainsMicRefID get a route. Every route uses
            // curConnectorType, whichever of the output's reference objects matched.
            foreach (var outputItem in outputReferenceChannels)
            {
                foreach (var outputRefObj in _activeConfig.GetOutputRefPropObjsByOutputLocationID(outputItem.LocationID))
                {
                    foreach (var inputItem in inputReferenceChannels)
                    {
                        if (outputRefObj.ContainsMicRefID(inputItem.Id))
                        {
                            // output
                            if (!endPoint.ContainsKey(inputItem.Id))
                            {
                                endPoint.Add(inputItem.Id, new Dictionary<uint, ConnectorType>());
                            }
                            if (!endPoint[inputItem.Id].ContainsKey(outputItem.Id))
                            {
                                endPoint[inputItem.Id].Add(outputItem.Id, curConnectorType);
                            }
                            else
                            {
                                endPoint[inputItem.Id][outputItem.Id] = curConnectorType;
                            }
                            // Records which reference object's name goes with this input when its
                            // route is created below.
                            outputRefNames.Add(inputItem.Id, outputRefObj.Name);
                        }
                    }
                }
            }
            // Creates one route for each input/output pair found above, with the reference name
            // and connector recorded for it.
            foreach (var start in endPoint)
            {
                foreach (var end in start.Value)
                {
                    // add route
                    _routeComposite.CreateRouteRef(start.Key, end.Key, outputRefNames[start.Key], end.Value);
                }
            }
        }

        /// <summary>
        /// An input-referent target needs exactly one output-referent channel in the selection; for
        /// example, two selected outputs give false. An output-referent target needs at least one
        /// input-referent selected channel, or a selected tag whose ChannelParent is
        /// input-referent.
        /// </summary>
        internal bool CanCreateReference(FlowLazyChannelVM targetItem)
        {
            if (FlowFactory.Instance.IsInputReferentType(targetItem.RoutableType))
            {
                int count = 0;
                foreach (var item in _selectedChannels)
                {
                    if (FlowFactory.Instance.IsOutputReferentType(item.Value.RoutableType))
                        count++;
                }
                if (count == 1)
                    return true;
            }
            else if (FlowFactory.Instance.IsOutputReferentType(targetItem.RoutableType))
            {
                foreach (var item in _selectedChannels)
                {
                    if (FlowFactory.Instance.IsInputReferentType(item.Value.RoutableType))
                        return true;
                }
                if (TagManager.Instance.SelectedTags.Any(tag=>FlowFactory.Instance.IsInputReferentType(tag.ChannelParent.RoutableType)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the output channel to link to: the target itself when it is output-referent, or,
        /// for an input-referent target, the last output-referent channel in the selection. It then
        /// clears every reference link and references all microphones to that output.
        /// </summary>
        internal void CreateSyncingReferentRoutesTag(FlowLazyChannelVM targetItem, Canvas virtualLineCanvas)
        {
            FlowLazyChannelVM outputChannel = null;
            if (FlowFactory.Instance.IsInputReferentType(targetItem.RoutableType))
            {
                foreach (var item in _selectedChannels)
                {
                    if (FlowFactory.Instance.IsOutputReferentType(item.Value.RoutableType))
                        outputChannel = item.Value;
                }
            }
            else if (FlowFactory.Instance.IsOutputReferentType(targetItem.RoutableType))
            {
                outputChannel = targetItem;
            }
            if (outputChannel != null)
            {
                DeleteAllReferenceRoute();
                CreateFullReferenceToOutputStandardRef(outputChannel);
            }
        }

        /// <summary>
        /// Finds the reference object by going from the channel's Name to the physical component,
        /// then to its output reference, then to the config object with the same OutputRefID. All
        /// microphones are added to it first, and routes are created afterwards with the default
        /// output connector.
        /// </summary>
        private void CreateFullReferenceToOutputStandardRef(FlowLazyChannelVM outputChannel)
        {
            var refObjs = _activeConfig.GetAllOutputRefPropObjs();
            var microphones = _physRoom.GetLogicalComponents(LogicalComponentType.Microphone);
            var outputPhys = _physRoom.GetPhysicalComponent(outputChannel.Name);
            var outputRef = _physRoom.GetOutputRefByPhysCompID(outputPhys.ID);
            var targetRef = refObjs.Where(item => item.OutputRefID == outputRef.ID).FirstOrDefault();
            List<uint> tmp =new List<uint>();
            foreach (var mic in microphones)
            {
                targetRef.AddMicrophoneRef(mic.ID, RoutableType.Microphone);
                tmp.Add(mic.ID);
            }
            foreach (var id in tmp)
            {
                _routeComposite.CreateRouteRef(id, outputChannel.Id, targetRef.Name, ConnectorType.OutputDefaultVerticalConnector);
            }
        }

        /// <summary>
        /// Removes every logical microphone from every reference object in the config. The
        /// dictionary keeps one entry per microphone, so DeleteRouteRef runs once per microphone: 3
        /// reference objects and 2 microphones give 6 DeleteMicrophoneRef calls and 2
        /// DeleteRouteRef calls.
        /// </summary>
        private void DeleteAllReferenceRoute()
        {
            var toDelFlowingwRefs = new Dictionary<uint, uint>();
            var refObjs = _activeConfig.GetAllOutputRefPropObjs();
            var microphones = _physRoom.GetLogicalComponents(LogicalComponentType.Microphone);
            foreach (var refObj in refObjs)
            {
                foreach (var mic in microphones)
                {
                    refObj.DeleteMicrophoneRef(mic.ID, true);
                    if (!toDelFlowingwRefs.ContainsKey(mic.ID))
                    {
                        toDelFlowingwRefs.Add(mic.ID, refObj.OutputRefID);
                    }
                }
            }
            foreach (var item in toDelFlowingwRefs)
            {
                _routeComposite.DeleteRouteRef(item.Key);
            }
        }

        /// <summary>
        /// Keeps the input-referent channels in their enumeration order.
        /// </summary>
        private List<FlowLazyChannelVM> GetInputReferenceList(IEnumerable<FlowLazyChannelVM> items)
        {
            var result = new List<FlowLazyChannelVM>();
            foreach (var item in items)
            {
                if (FlowFactory.Instance.IsInputReferentType(item.RoutableType))
                    result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Keeps the output-referent channels in their enumeration order.
        /// </summary>
        private List<FlowLazyChannelVM> GetOutputReferenceList(IEnumerable<FlowLazyChannelVM> items)
        {
            var result = new List<FlowLazyChannelVM>();
            foreach (var item in items)
            {
                if (FlowFactory.Instance.IsOutputReferentType(item.RoutableType))
                    result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Returns true without queuing anything when no reference object holds the input.
        /// Otherwise it asks for confirmation for the first object that holds it: one message when
        /// that object is the target, another when it is a different output's. Yes queues that link
        /// for deletion and returns true; No returns false.
        /// </summary>
        internal bool CanAddingMicrophoneRef(WOutputReferenceProps outputRefObj, FlowLazyChannelVM toBeAddedMic, Dictionary<uint, uint> toRemovingFlowReferentRoute, Dictionary<uint, WOutputReferenceProps> toRemoveRefs)
        {
            foreach (var refObj in _activeConfig.GetAllOutputRefPropObjs())
            {
                // compare
                if (refObj.ContainsMicRefID(toBeAddedMic.Id))
                {
                    // Reference objects are matched by OutputRefID, not by reference equality.
                    // Even when the input already belongs to the target object, the link is still
                    // queued for deletion and then re-added by the caller.
                    if (refObj.OutputRefID == outputRefObj.OutputRefID)
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                        // The dialog state is set before the message box and reset on both
                        // answers, so FvAction does not stay at ShowADialog.
                        if (MessageBoxResult.Yes != C1MessageBox.Show( Resources.InformCreateRef + outputRefObj.Name + Resources.and + toBeAddedMic.Name + "\n" + Resources.ConfirmCreateDeleteRef,Resources.CreateReference,
                                                 MessageBoxButton.YesNo))
                        {
                            FlowRequestStateHandling.Instance.ResetFvAction(true);
                            return false;
                        }
                        FlowRequestStateHandling.Instance.ResetFvAction(true);
                    }
                    else
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                        if (MessageBoxResult.Yes != C1MessageBox.Show(Resources.InformCreateRef + refObj.Name + Resources.and + toBeAddedMic.Name  + "\n" + Resources.ConfirmCreateDeleteOneRef + toBeAddedMic.Name + Resources.and + outputRefObj.Name + Resources.QuestionMark,
                            Resources.CreateReference,
                            MessageBoxButton.YesNo))
                        {
                            FlowRequestStateHandling.Instance.ResetFvAction(true);
                            return false;
                        }
                        FlowRequestStateHandling.Instance.ResetFvAction(true);
                    }
                    // Both maps use the input id as the key, matching how the caller deletes first
                    // and re-adds afterwards.
                    toRemoveRefs.Add(toBeAddedMic.Id, refObj);
                    toRemovingFlowReferentRoute.Add(toBeAddedMic.Id, refObj.OutputRefID);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Order -1 (a non-custom connector) picks the first ReferenceBased entry. Order n picks
        /// the n-th Custom entry, counting only Custom entries from 0. For example, with
        /// [ReferenceBased, Custom, Custom] and Custom connector 2, order is 1, so index 2 is
        /// returned.
        /// </summary>
        internal WOutputReferenceProps GetOutputRefObj(List<WOutputReferenceProps> outputRefObjs, ConnectorType connectorType)
        {
            var order = GetConnectorTypeOrder(connectorType);
            int count = 0;
            int refObjIndex = -1;
            for(int i =0;i<outputRefObjs.Count;i++)
            {
                if (order == -1)
                {
                    if (outputRefObjs[i].OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                    {
                        refObjIndex = i;
                        break;
                    }
                }
                else
                {
                    if (outputRefObjs[i].OutputRefType == OutputRefType.OutputRefType_Custom)
                    {
                        if (count == order)
                        {
                            refObjIndex = i;
                            break;
                        }
                        else
                        {
                            count++;
                        }
                    }
                }
            }
            // there should be an exist OutputRef always
            return outputRefObjs[refObjIndex];
        }

        /// <summary>
        /// The inverse of GetConnectorTypeOrder for orders 0 to 3. Any other order maps to None.
        /// </summary>
        internal ConnectorType GetCustomConnectorType(int order)
        {
            switch (order)
            {
                case 0:
                    return ConnectorType.OutputCustomVerticalConnector1;
                case 1:
                    return ConnectorType.OutputCustomVerticalConnector2;
                case 2:
                    return ConnectorType.OutputCustomVerticalConnector3;
                case 3:
                    return ConnectorType.OutputCustomVerticalConnector4;
                default:
                    return ConnectorType.None;
            }
        }

        /// <summary>
        /// Maps the four custom output connectors to the 0-based order used to pick the Custom
        /// reference object. Every other connector, including the default one, gives -1.
        /// </summary>
        internal int GetConnectorTypeOrder(ConnectorType connectorType)
        {
            switch (connectorType)
            {
                case ConnectorType.OutputCustomVerticalConnector1:
                    return 0;
                case ConnectorType.OutputCustomVerticalConnector2:
                    return 1;
                case ConnectorType.OutputCustomVerticalConnector3:
                    return 2;
                case ConnectorType.OutputCustomVerticalConnector4:
                    return 3;
                default:
                    return -1;
            }
        }

        // remove other output ref whether existing or not
        private void RemoveOtherRefLine(uint inputId, uint outputId)
        {
            // For the given input, keeps only the line to outputId. Every other line moves into
            // _referenceCatchingLines and is taken out of the dictionary. An unknown input id does
            // nothing.
            if (_referenceRouteDictionary.ContainsKey(inputId))
            {
                // Iterates over a copy because entries are removed from the live dictionary inside
                // the loop.
                foreach (var item in new Dictionary<uint, Line>(_referenceRouteDictionary[inputId]))
                {
                    if (item.Key != outputId)
                    {
                        _referenceCatchingLines.Add(item.Value);
                        _referenceRouteDictionary[inputId].Remove(item.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with a warning dialog whose default is Yes. On Yes it clears every
        /// microphone from every reference object, not just the selected ones. FvAction is reset
        /// whatever the answer.
        /// </summary>
        internal void ExecuteDeleteRefRouteCommand()
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.Yes ==
                C1MessageBox.Show(Resources.ConfirmDeleteRefRoute, Resources.DeleteRefRoute, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes ))
            {
                DeleteAllReferenceRoute();
            }
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        /// <summary>
        /// Works like ExecuteDeleteRefRouteCommand but also unselects all tags after deleting. If
        /// the user answers No, the tags stay selected.
        /// </summary>
        internal void ExecuteDeleteRefRouteCommandForTag()
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.Yes ==
                C1MessageBox.Show(Resources.ConfirmDeleteRefRoute, Resources.DeleteRefRoute, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes))
            {
                DeleteAllReferenceRoute();
                UnselectAllTags();
            }
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        internal bool CanDeletRefRouteCommand()
        {
            // at least have one route can be deleted
            if (_selectedRouteRefs.Count > 0)
                return true;
            // Otherwise the command is enabled when any selected channel still has an entry in its
            // ReferentRouteCollection.
            foreach (var item in _selectedChannels.Values)
            {
                if (item.ReferentRouteCollection.Count > 0)
                    return true;
            }
            return false;
        }

    }
}
