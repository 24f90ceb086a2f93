/*
 * Handles the flow view's route commands: it decides whether reference routes and crosspoint
 * routes may be created or deleted, asks the user to confirm, and turns the current selection into
 * configuration changes. The create and delete commands split the selected channels and groups
 * into sources and destinations with CalculateSourceDesObjects, validate them through
 * _routeComposite, and collect crosspoint changes in a BatchCrossPointRequest that is handed to
 * PushBatchRequests. Reference-route deletion finds the matching WOutputReferenceProps in
 * _activeConfig and also removes the route from _routeComposite. Every command that shows a
 * message box first resets the mouse cursor, sets FvAction to ShowADialog while the box is open,
 * and resets FvAction afterwards. The two PushBatchRequests helpers expand group-level crosspoint
 * maps into member id lists for _activeConfig.
 */
using System;
using System.Collections.Generic;
using System.Windows.Shapes;
using System.Windows;
using MibeVel.Enumerations;
using MibeVel.ChannelViewModel;
using MibeVel.Manager.Tag;

using RoomRWrappers;
using static Common.Utahsystem;

using MibeVel.Properties;
using Common.Dialogs;
using Model;
using MibeVel.Manager.Request;

namespace MibeVel.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Returns the items whose RoutableType FlowFactory reports as an input referent type, in
        /// their original order; an empty sequence gives an empty list.
        /// </summary>
        private List<FlowLazyChannelVM> GetInputReferenceList(IEnumerable<FlowLazyChannelVM> items)
        {
            List<FlowLazyChannelVM> referencedList = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM lazyVM in items)
            {
                if (FlowFactory.Instance.IsInputReferentType(lazyVM.RoutableType))
                {
                    referencedList.Add(lazyVM);
                }
            }

            return referencedList;
        }

        /// <summary>
        /// Mirror of GetInputReferenceList that keeps only items whose RoutableType is an output
        /// referent type.
        /// </summary>
        private List<FlowLazyChannelVM> GetOutputReferenceList(IEnumerable<FlowLazyChannelVM> items)
        {
            List<FlowLazyChannelVM> referencedList = new List<FlowLazyChannelVM>();
            foreach (FlowLazyChannelVM lazyVM in items)
            {
                if (FlowFactory.Instance.IsOutputReferentType(lazyVM.RoutableType))
                {
                    referencedList.Add(lazyVM);
                }
            }

            return referencedList;
        }

        /// <summary>
        /// Checks whether the microphone is already referenced by some output reference and, if it
        /// is, asks the user to confirm moving it. Returns true when no reference holds the mic (no
        /// dialog is shown) or when the user answers Yes. Returns false on No, and in that case
        /// neither dictionary is changed.
        /// </summary>
        internal bool CanAddingMicrophoneRef(WOutputReferenceProps outputRefObj, FlowLazyChannelVM toBeAddedMic, Dictionary<uint, uint> toRemovingFlowReferentRoute, Dictionary<uint, WOutputReferenceProps> toRemoveRefs)
        {
            // Only the first output reference that contains the mic is handled, because the loop
            // breaks after recording it.
            foreach (WOutputReferenceProps mRefObj in _activeConfig.GetAllOutputRefPropObjs())
            {
                if (mRefObj.ContainsMicRefID(toBeAddedMic.Id))
                {
                    // There are two dialog texts: one for when the mic is already in the same
                    // output reference being edited, and one naming both the old reference and the
                    // new one.
                    if (mRefObj.OutputRefID == outputRefObj.OutputRefID)
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                        if (MessageBoxResult.Yes != C1MessageBox.Show(Resources.InformCreateRef + outputRefObj.Name + Resources.and + toBeAddedMic.Name + "\n" + Resources.ConfirmCreateDeleteRef, Resources.CreateReference, MessageBoxButton.YesNo))
                        {
                            // FvAction is reset on the No path too, so the dialog state never
                            // outlives the message box.
                            FlowRequestStateHandling.Instance.ResetFvAction();
                            return false;
                        }

                        FlowRequestStateHandling.Instance.ResetFvAction();
                    }
                    else
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                        if (MessageBoxResult.Yes != C1MessageBox.Show(Resources.InformCreateRef + mRefObj.Name + Resources.and + toBeAddedMic.Name + "\n" + Resources.ConfirmCreateDeleteOneRef + toBeAddedMic.Name + Resources.and + outputRefObj.Name + Resources.QuestionMark, Resources.CreateReference, MessageBoxButton.YesNo))
                        {
                            FlowRequestStateHandling.Instance.ResetFvAction();
                            return false;
                        }
                        FlowRequestStateHandling.Instance.ResetFvAction();
                    }

                    // On Yes, the mic id is recorded twice for later removal: once against the old
                    // reference object and once against its OutputRefID. Dictionary.Add throws on
                    // a duplicate key, so the caller must pass dictionaries that do not already
                    // hold this mic id.
                    toRemoveRefs.Add(toBeAddedMic.Id, mRefObj);
                    toRemovingFlowReferentRoute.Add(toBeAddedMic.Id, mRefObj.OutputRefID);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the output reference that matches a connector. For a custom vertical connector it
        /// returns the n-th Custom entry, counting only Custom entries. Example:
        /// OutputCustomVerticalConnector3 gives order 2, so the third Custom entry in the list is
        /// returned. Any other connector returns the first ReferenceBased (standard) entry.
        /// </summary>
        internal WOutputReferenceProps GetOutputRefObj(List<WOutputReferenceProps> outputRefObjs, ConnectorType connectorType)
        {
            // An order of -1 means the connector is not a custom vertical connector (see
            // GetConnectorTypeOrder), and that selects the first ReferenceBased entry.
            int order = GetConnectorTypeOrder(connectorType);
            // Counts the Custom entries already passed. With order -1 this counter can never
            // match, so Custom entries are only counted and skipped. Trace for order 1 and types
            // [ReferenceBased, Custom, Custom]: index 0 is skipped, index 1 sees count 0 and
            // increments it, and index 2 sees count 1, which matches, so index 2 is returned.
            int sameSideCnt = 0;
            int outputRefObjIndex = -1;
            for (int i = 0; i < outputRefObjs.Count; i++)
            {
                // When order is 0 or higher, ReferenceBased entries fall through both branches and
                // are ignored.
                if (order == -1 && outputRefObjs[i].OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                {
                    outputRefObjIndex = i;
                    break;
                }
                else if (outputRefObjs[i].OutputRefType == OutputRefType.OutputRefType_Custom)
                {
                    if (sameSideCnt == order)
                    {
                        outputRefObjIndex = i;
                        break;
                    }

                    sameSideCnt++;
                }
            }

            return outputRefObjs[outputRefObjIndex];
        }

        /// <summary>
        /// Inverse of GetConnectorTypeOrder for orders 0 to 3, which map to custom vertical
        /// connectors 1 to 4. Any other order maps to ConnectorType.None.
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
        /// Gives the zero-based position of a custom vertical connector. Every other connector type
        /// gives -1, which GetOutputRefObj treats as a request for the standard ReferenceBased
        /// entry.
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

        /// <summary>
        /// For the given input, keeps only the reference line to outputId in
        /// _referenceRouteDictionary. Every other line is moved into _referenceCatchingLines and
        /// removed from the inner dictionary. Nothing happens if the input has no entry.
        /// </summary>
        private void RemoveOtherRefLine(uint inputId, uint outputId)
        {            
            if (_referenceRouteDictionary.ContainsKey(inputId))
            {
                // Iterates over a copy of the inner dictionary because entries are removed inside
                // the loop, and removing from the dictionary being enumerated would throw
                // InvalidOperationException.
                foreach (KeyValuePair<uint, Line> keyValue in new Dictionary<uint, Line>(_referenceRouteDictionary[inputId]))
                {
                    if (keyValue.Key != outputId)
                    {
                        _referenceCatchingLines.Add(keyValue.Value);
                        _referenceRouteDictionary[inputId].Remove(keyValue.Key);
                    }
                }
            }   
        }

        /// <summary>
        /// After a Yes, deletes both the explicitly selected reference routes and every referent
        /// route attached to the selected channels.
        /// </summary>
        internal void ExecuteDeleteRefRouteCommand() 
        {
            FlowRequestStateHandling.Instance.FvAction =  FVActionState.ShowADialog;
            // The user action is reset before the dialog opens, while FvAction is reset after it
            // closes, whatever the answer.
            FlowRequestStateHandling.Instance.ResetUserAction();
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.ConfirmDeleteRefRoute, Resources.DeleteRefRoute, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                DeleteRefRoutes(_selectedRouteRefs);
                DeleteRefRoutes(_selectedChannels.Values);
            }

            FlowRequestStateHandling.Instance.ResetFvAction();
        }

        /// <summary>
        /// Tag-based variant of the delete command: only tags on an InputVerticalConnector
        /// contribute their FlowReferentRoute, and all tags are unselected only when the user
        /// answers Yes.
        /// </summary>
        internal void ExecuteDeleteRefRouteCommandForTag()
        {
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            FlowRequestStateHandling.Instance.ResetUserAction();
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.ConfirmDeleteRefRoute, Resources.DeleteRefRoute, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                List<FlowReferentRouteVM> refRoutes = new List<FlowReferentRouteVM>();
                foreach (FlowTagVM tag in TagManager.Instance.SelectedTags)
                {
                    if (tag.ConnectorType == ConnectorType.InputVerticalConnector)
                    {
                        refRoutes.Add(tag.FlowReferentRoute);
                    }
                }

                DeleteRefRoutes(refRoutes);
                UnselectAllTags();
            }

            FlowRequestStateHandling.Instance.ResetFvAction();
        }

        /// <summary>
        /// Enables reference-route deletion when at least one reference route is selected directly,
        /// or when any selected channel owns at least one referent route. With an empty selection
        /// it returns false.
        /// </summary>
        internal bool CanDeletRefRouteCommand()
        {
            if (_selectedRouteRefs.Count > 0)
            {
                return true;
            }

            foreach (FlowLazyChannelVM channelItem in _selectedChannels.Values)
            {
                if (channelItem.ReferentRouteCollection.Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Collects the referent routes of every channel into a fresh list before deleting
        /// anything, so the channels' own ReferentRouteCollection objects are not being enumerated
        /// while routes are removed.
        /// </summary>
        internal void DeleteRefRoutes(IEnumerable<FlowLazyChannelVM> selectedChannels)
        {
            List<FlowAbstractRouteVM> deletedRefList = new List<FlowAbstractRouteVM>();

            foreach (FlowLazyChannelVM item in selectedChannels)
            {
                deletedRefList.AddRange(item.ReferentRouteCollection);
            }

            DeleteRefRoutes(deletedRefList);
        }

        /// <summary>
        /// Casts each route to FlowReferentRouteVM and deletes it in list order.
        /// </summary>
        private void DeleteRefRoutes(IEnumerable<FlowAbstractRouteVM> deletedRefList)
        {
            foreach (FlowAbstractRouteVM route in deletedRefList)
            {
                DeleteRefRoute(route as FlowReferentRouteVM);
            }
        }

        /// <summary>
        /// Iterates over a snapshot list, so the loop is not affected if deleting a route changes
        /// the collection passed in.
        /// </summary>
        private void DeleteRefRoutes(IEnumerable<FlowReferentRouteVM> deletedRefList)
        {
            foreach (FlowReferentRouteVM route in new List<FlowReferentRouteVM>(deletedRefList))
            {
                DeleteRefRoute(route);
            }
        }

        /// <summary>
        /// Searches only the output references at the route's OutputLocationID. The first one that
        /// contains the route's input mic loses that mic reference, and the route is removed from
        /// _routeComposite. The early return means at most one reference is changed for each route,
        /// and if none matches, nothing is deleted.
        /// </summary>
        private void DeleteRefRoute(FlowReferentRouteVM deletedRef)
        {
            foreach (WOutputReferenceProps outputRef in _activeConfig.GetOutputRefPropObjsByOutputLocationID(deletedRef.OutputLocationID))
            {
                if (outputRef.ContainsMicRefID(deletedRef.InputId))
                {
                    outputRef.DeleteMicrophoneRef(deletedRef.InputId, true);
                    _routeComposite.DeleteRouteRef(deletedRef.InputId);

                    return;
                }
            }
        }

        /// <summary>
        /// Decides whether a route may be created toward targetItem from the current selection. The
        /// checks run in order and the first failure returns false: there must be at least one
        /// source and one destination, a group target must not consist exactly of the selected
        /// channels, and the composite's max-type, per-destination routing-type, routing-loop and
        /// CT beamforming checks must all pass.
        /// </summary>
        internal bool CanCreateRouteCommand(FlowLazyChannelVM targetItem)
        {
            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> desChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();

            // Fills the four lists from the current selection, using targetItem to settle the
            // direction of in/out items.
            CalculateSourceDesObjects(srcChannels, desChannels, srcGroups, desGroups, targetItem);

            if (srcChannels.Count + srcGroups.Count == 0)
            {
                return false;
            }
            if (desChannels.Count + desGroups.Count == 0)
            {
                return false;
            }

            // When the target is a group whose members are exactly the selected channels, the
            // route is rejected. A selection of a different size is not rejected by this check.
            if (targetItem is FlowLazyGroupVM)
            {
                // Membership is compared with Contains, so order does not matter. For example,
                // group members {1,2,3} and selected channels {3,1,2} are rejected, while a
                // selection of {1,2} passes this check.
                List<uint> groupMemberIds = (targetItem as FlowLazyGroupVM).MemberIds;
                List<uint> selectedChannelMemberIds = new List<uint>(_selectedChannels.Keys);
                if (groupMemberIds.Count == selectedChannelMemberIds.Count)
                {
                    bool isSameMembers = true;
                    foreach (uint id in groupMemberIds)
                    {
                        if (!selectedChannelMemberIds.Contains(id))
                        {
                            isSameMembers = false;
                            break;
                        }
                    }
                    if (isSameMembers)
                    {
                        return false;
                    }
                }
            }

            if (ValidateMaxTypeForHandler(srcChannels, srcGroups, desChannels, desGroups, false))
            {
                // Each destination channel and each destination group is validated on its own
                // against the full set of sources, and a single failing destination blocks the
                // whole command.
                foreach (FlowLazyChannelVM desItem in desChannels)
                {
                    if (!_routeComposite.ValidateDragDropRoutingType(srcChannels, srcGroups, desItem, false))
                    {
                        return false;
                    }
                }
                foreach (FlowLazyGroupVM desItem in desGroups)
                {
                    if (!_routeComposite.ValidateDragDropRoutingType(srcChannels, srcGroups, desItem, false))
                    {
                        return false;
                    }
                }

                if (!_routeComposite.ValidateRoutingLoop(srcChannels, srcGroups, desChannels, desGroups))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // Groups are appended to the channel lists (FlowLazyGroupVM is usable as a
            // FlowLazyChannelVM), so the beamforming condition sees sources and destinations as
            // two flat lists.
            List<FlowLazyChannelVM> totalSrcChannels = new List<FlowLazyChannelVM>(srcChannels);
            totalSrcChannels.AddRange(srcGroups);
            List<FlowLazyChannelVM> totalDesChannels = new List<FlowLazyChannelVM>(desChannels);
            totalDesChannels.AddRange(desGroups);
            if (!_routeComposite.IsPassingAdditionalConditionForCTBeamforming(totalSrcChannels, totalDesChannels))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Recomputes the same source and destination split as CanCreateRouteCommand. Here only the
        /// routing-loop check is repeated; if it passes, all create requests are collected in one
        /// batch and pushed together. isDefault is passed through to the request builder unchanged.
        /// </summary>
        internal void ExecuteCreateRouteCommand(FlowLazyChannelVM targetItem, bool isDefault)
        {
            FlowRequestStateHandling.Instance.ResetFvAction();
            FlowRequestStateHandling.Instance.ResetUserAction();

            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> desChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();

            CalculateSourceDesObjects(srcChannels, desChannels, srcGroups, desGroups, targetItem);

            if (_routeComposite.ValidateRoutingLoop(srcChannels, srcGroups, desChannels, desGroups))
            {
                BatchCrossPointRequest batchXptReq = new BatchCrossPointRequest();
                _routeComposite.BuildCreateRoutesRequests(
                    srcChannels,
                    srcGroups,
                    desChannels,
                    desGroups,
                    batchXptReq,
                    isDefault
                );

                PushBatchRequests(batchXptReq);
            }            
        }

        /// <summary>
        /// Splits the current selection into sources and destinations. Input groups and channels
        /// become sources, output groups and channels become destinations, and in/out items take
        /// whichever side is still needed. Finally, channels already covered as members of a group
        /// on the opposite side are dropped. The four output lists are appended to, not cleared.
        /// </summary>
        private void CalculateSourceDesObjects(List<FlowLazyChannelVM> srcChannels, List<FlowLazyChannelVM> desChannels, List<FlowLazyGroupVM> srcGroups, List<FlowLazyGroupVM> desGroups, FlowLazyChannelVM targetItem)
        {
            List<FlowLazyChannelVM> inoutChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> inoutGroups = new List<FlowLazyGroupVM>();

            Dictionary<uint, FlowLazyChannelVM> totalSrcChannels = new Dictionary<uint, FlowLazyChannelVM>();
            Dictionary<uint, FlowLazyChannelVM> totalDesChannels = new Dictionary<uint, FlowLazyChannelVM>();
            // Groups without members are skipped entirely, so an empty group is never a source or
            // destination.
            foreach (FlowLazyGroupVM vm in _selectedGroups.Values)
            {
                if (vm.HasMember())
                {
                    if (vm.FlowType == FlowTypes.InputGroup)
                    {
                        srcGroups.Add(vm);
                    }
                    else if (vm.FlowType == FlowTypes.OutputGroup)
                    {
                        desGroups.Add(vm);
                    }
                    else
                    {
                        inoutGroups.Add(vm);
                    }
                }
            }

            if (inoutGroups.Count > 0)
            {
                // When called with new lists, srcChannels and desChannels are still empty at this
                // point, so the choice effectively depends on the input and output groups found
                // above.
                if (srcChannels.Count > 0 || srcGroups.Count > 0)
                {
                    desGroups.AddRange(inoutGroups);
                }
                else if (desChannels.Count > 0 || desGroups.Count > 0)
                {
                    srcGroups.AddRange(inoutGroups);
                }
                else
                {
                    // When only in/out groups are selected, the target group becomes the
                    // destination and the rest become sources. If the target is not an in/out
                    // group, the in/out groups are placed on neither side.
                    if (targetItem.FlowType == FlowTypes.InOutGroup)
                    {
                        desGroups.Add(targetItem as FlowLazyGroupVM);
                        inoutGroups.Remove(targetItem as FlowLazyGroupVM);
                        srcGroups.AddRange(inoutGroups);                        
                    }
                }
            }

            // Channels are keyed by Id. Dictionary.Add throws on a duplicate Id, so each selected
            // channel id must be unique across the selection.
            foreach (FlowLazyChannelVM vm in _selectedChannels.Values)
            {
                if (vm.FlowType == FlowTypes.Input)
                {
                    totalSrcChannels.Add(vm.Id, vm);
                }
                else if (vm.FlowType == FlowTypes.Output)
                {
                    totalDesChannels.Add(vm.Id, vm);
                }
                else
                {
                    inoutChannels.Add(vm);
                }
            }

            if (inoutChannels.Count > 0)
            {
                // In/out channels become destinations if any source (channel or group) exists,
                // otherwise sources if any destination exists. Note that the group lists already
                // hold the in/out groups placed above.
                if (totalSrcChannels.Count > 0 || srcGroups.Count > 0)
                {
                    foreach (FlowLazyChannelVM vm in inoutChannels)
                    {
                        totalDesChannels.Add(vm.Id, vm);
                    }
                }
                else if (totalDesChannels.Count > 0 || desGroups.Count > 0)
                {
                    foreach (FlowLazyChannelVM vm in inoutChannels)
                    {
                        totalSrcChannels.Add(vm.Id, vm);
                    }
                }
                else
                {
                    // Example: the selection holds in/out channels A, B and C, and the target is
                    // B. B goes to the destinations, and A and C go to the sources. If the target
                    // is not an in/out channel, the in/out channels are placed on neither side.
                    if (targetItem.FlowType == FlowTypes.InOut)
                    {
                        totalDesChannels.Add(targetItem.Id, targetItem);
                        inoutChannels.Remove(targetItem);
                        foreach (FlowLazyChannelVM vm in inoutChannels)
                        {
                            totalSrcChannels.Add(vm.Id, vm);
                        }
                    }
                }
            }

            // Example: a source group with members {5,6} plus a selected output channel 5 leaves
            // channel 5 out of the destinations, because the group already reaches it.
            // Destination-group members are removed from the sources in the same way.
            foreach (FlowLazyGroupVM srcItem in srcGroups)
            {
                foreach (uint crosspointItemId in srcItem.MemberIds)
                {
                    totalDesChannels.Remove(crosspointItemId);
                }
            }
            foreach (FlowLazyGroupVM desItem in desGroups)
            {
                foreach (uint crosspointItemId in desItem.MemberIds)
                {
                    totalSrcChannels.Remove(crosspointItemId);
                }
            }
            
            srcChannels.AddRange(totalSrcChannels.Values);
            desChannels.AddRange(totalDesChannels.Values);
        }

        /// <summary>
        /// After a Yes, builds one batch that deletes the selected groups, channels, route groups
        /// and routes, pushes it, and then refreshes properties. FvAction is reset both before the
        /// batch is built and after the dialog, so it is cleared on either answer.
        /// </summary>
        internal void ExecuteDeleteRouteCommand()
        {
            FlowRequestStateHandling.Instance.ResetUserAction();
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.Yes == C1MessageBox.Show(Resources.ConfirmDeleteRoute, Resources.UnRoute, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                FlowRequestStateHandling.Instance.ResetFvAction();
                BatchCrossPointRequest batchXptReq = new BatchCrossPointRequest();

                _routeComposite.BuildDeleteRoutesRequest(
                        SelectedGroups.Values,
                        SelectedChannels.Values,
                        SelectedRouteGroupGroups,
                        SelectedRouteGroupChannels,
                        SelectedRoutes,
                        batchXptReq
                    );

                PushBatchRequests(batchXptReq);
                UpdateProperties();
            }

            FlowRequestStateHandling.Instance.ResetFvAction();
        }

        /// <summary>
        /// Same flow as ExecuteDeleteRouteCommand, but it asks with an OK/Cancel box, so only OK
        /// proceeds, and the batch is built by BuildDeleteAllRequest without regard to the
        /// selection.
        /// </summary>
        internal void ExecuteClearAllRoutesCommand()
        {
            FlowRequestStateHandling.Instance.ResetUserAction();
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            MouseCursorHandling.Instance.ResetMouseCuror();

            if (MessageBoxResult.OK == C1MessageBox.Show(Resources.ClearFlowViewDlgOKClearAllStr, Resources.ClearFlowViewDlgClearFlowViewStr, MessageBoxButton.OKCancel))
            {
                FlowRequestStateHandling.Instance.ResetFvAction();
                BatchCrossPointRequest batchXptReq = new BatchCrossPointRequest();

                _routeComposite.BuildDeleteAllRequest(batchXptReq);

                PushBatchRequests(batchXptReq);
                UpdateProperties();
            }

            FlowRequestStateHandling.Instance.ResetFvAction();
        }

        /// <summary>
        /// Delegates entirely to the route composite.
        /// </summary>
        internal bool CanExecuteClearAllRoutesCommand()
        {
            return _routeComposite.CanExecuteClearAllRoutesCommand();
        }

        /// <summary>
        /// Turns each of the four maps in the request into AddMultipleCrosspoints calls. A group
        /// side is expanded to its MemberIds with the group's id, and a single-channel side is
        /// passed as a one-element list with 0 as its group id. All calls share the request's
        /// routable types, crosspoint type and attenuation.
        /// </summary>
        private void PushBatchRequestsAdd(CrosspointRequests r)
        {
            FlowLazyGroupVM inGroup = null;
            FlowLazyGroupVM outGroup = null;

            foreach (uint inGroupId in r.InputGroup_OutputGroup.Keys)
            {
                // Groups are fetched with FlowTypes.None and cast to FlowLazyGroupVM, so the ids
                // in these keys must belong to groups.
                inGroup = _resourceChannel.GetFlowLazyItem(inGroupId, FlowTypes.None) as FlowLazyGroupVM;

                // One call per input-group and output-group pair. For example, an input group with
                // 3 members routed to an output group with 2 members passes both member lists in a
                // single call, together with both group ids.
                foreach (uint outGroupId in r.InputGroup_OutputGroup[inGroupId])
                {
                    outGroup = _resourceChannel.GetFlowLazyItem(outGroupId, FlowTypes.None) as FlowLazyGroupVM;

                    _activeConfig.AddMultipleCrosspoints(
                          inGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, inGroupId,
                          outGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, outGroupId,
                          r.CrosspointType, r.Attenuation);
                }
            }

            foreach (uint inGroupId in r.InputGroup_OutputChannel.Keys)
            {
                inGroup = _resourceChannel.GetFlowLazyItem(inGroupId, FlowTypes.None) as FlowLazyGroupVM;

                foreach (uint outChanId in r.InputGroup_OutputChannel[inGroupId])
                {
                    _activeConfig.AddMultipleCrosspoints(
                          inGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, inGroupId,
                          new List<uint> { outChanId }, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0,
                          r.CrosspointType, r.Attenuation);
                }
            }

            foreach (uint outGroupId in r.OutputGroup_InputChannel.Keys)
            {
                outGroup = _resourceChannel.GetFlowLazyItem(outGroupId, FlowTypes.None) as FlowLazyGroupVM;

                foreach (uint inChanId in r.OutputGroup_InputChannel[outGroupId])
                {
                    _activeConfig.AddMultipleCrosspoints(
                        new List<uint> { inChanId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0,
                        outGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, outGroupId,
                        r.CrosspointType, r.Attenuation);
                }
            }

            // Channel-to-channel entries take one call per input channel, with the whole list of
            // its output channels as the output side.
            foreach (uint inChanId in r.InputChannel_OutputChannel.Keys)
            {
                _activeConfig.AddMultipleCrosspoints(
                    new List<uint> { inChanId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0,
                    r.InputChannel_OutputChannel[inChanId], (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0,
                    r.CrosspointType, r.Attenuation);
            }
        }

        /// <summary>
        /// Same expansion as PushBatchRequestsAdd, but it calls UpdateMultipleCrosspoints with
        /// false for its extra flag, and the crosspoint type comes after the attenuation.
        /// </summary>
        private void PushBatchRequestsEdit(CrosspointRequests r)
        {
            FlowLazyGroupVM inGroup = null;
            FlowLazyGroupVM outGroup = null;

            foreach (uint inGroupId in r.InputGroup_OutputGroup.Keys)
            {
                inGroup = _resourceChannel.GetFlowLazyItem(inGroupId, FlowTypes.None) as FlowLazyGroupVM;
                
                foreach (uint outGroupId in r.InputGroup_OutputGroup[inGroupId])
                {
                    // In this loop, the output group is read from _resourceChannel.OutputGroups by
                    // id rather than through GetFlowLazyItem.
                    outGroup = _resourceChannel.OutputGroups[outGroupId];

                    _activeConfig.UpdateMultipleCrosspoints(
                         inGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, inGroupId,
                         outGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, outGroupId,
                         r.Attenuation, false, r.CrosspointType);
                }
            }

            foreach (uint inGroupId in r.InputGroup_OutputChannel.Keys)
            {
                inGroup = _resourceChannel.GetFlowLazyItem(inGroupId, FlowTypes.None) as FlowLazyGroupVM;

                foreach (uint outChanId in r.InputGroup_OutputChannel[inGroupId])
                {
                    _activeConfig.UpdateMultipleCrosspoints(
                        inGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, inGroupId,
                        new List<uint> { outChanId }, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0,
                        r.Attenuation, false, r.CrosspointType
                    );
                }
            }

            foreach (uint outGroupId in r.OutputGroup_InputChannel.Keys)
            {
                outGroup = _resourceChannel.GetFlowLazyItem(outGroupId, FlowTypes.None) as FlowLazyGroupVM;

                foreach (uint inChanId in r.OutputGroup_InputChannel[outGroupId])
                {
                    _activeConfig.UpdateMultipleCrosspoints(
                        new List<uint> { inChanId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0,
                        outGroup.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, outGroupId,
                        r.Attenuation, false, r.CrosspointType
                    );
                }
            }

            // As in the add path, each input channel sends its full list of output channels in one
            // update call, with 0 as the group id on both sides.
            foreach (uint inChanId in r.InputChannel_OutputChannel.Keys)
            {
                _activeConfig.UpdateMultipleCrosspoints(
                    new List<uint> { inChanId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0,
                    r.InputChannel_OutputChannel[inChanId], (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0,
                    r.Attenuation, false, r.CrosspointType
                );
            }
        }
    }
}
