/*
 * Turns the current selection and drag gesture into reference routes and ordinary routes on the
 * flow canvas, and deletes both kinds. For references, CreateReferentRoutes pairs input and output
 * channels, picks the output reference object that matches the connector, asks the user before
 * moving a microphone out of another reference, then edits the active configuration and mirrors
 * each change through _routeComposite. Route creation sorts selected groups and channels into
 * sources and destinations, validates them, and sends the result as one BatchCrossPointRequest
 * through PushBatchRequests; route deletion builds and pushes a batch the same way. The selection
 * dictionaries, _activeConfig and _routeComposite are state shared by these commands.
 */
using System.Diagnostics.CodeAnalysis;
using Common.Dialogs;
using static Common.Utahsystem;
using DanteController.Business;
using DanteController.Common.Utilities;
using DanteController.Model;
using DanteController.Storage;
using DanteControllerFlow.ChannelViewModel;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.ViewModel;
using RoomRWrappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using BelveZa.Manager;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        #region Create referent routes

        /// <summary>
        /// Builds reference routes between the drop target and the selected channels in four
        /// phases: collect and confirm every pairing, remove displaced microphone references, add
        /// the new ones, then rescan the configuration to draw a route for each input now held by a
        /// reference. Any early return happens before the first change, so a refused prompt or a
        /// mixed selection leaves the configuration untouched.
        /// </summary>
        internal void CreateReferentRoutes(FlowLazyChannelVM targetItem, Canvas virtualLineCanvas)
        {
            List<FlowLazyChannelVM> lstInputs = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> lstOutputs = new List<FlowLazyChannelVM>();
            // Pending additions, grouped by the input's RoutableType and then keyed by input id,
            // with the output reference object that will receive the microphone.
            Dictionary<RoutableType, Dictionary<uint, WOutputReferenceProps>> toCreatingRefObjs = new Dictionary<RoutableType, Dictionary<uint, WOutputReferenceProps>>();
            // Filled by CanAddingMicrophoneRef: input id mapped to the reference object it must
            // leave, and input id mapped to that object's OutputRefID.
            Dictionary<uint, WOutputReferenceProps> removingRefObjs = new Dictionary<uint, WOutputReferenceProps>();
            Dictionary<uint, uint> removingFlowReferentRoute = new Dictionary<uint, uint>();
            Dictionary<uint, Dictionary<uint, ConnectorType>> addingFlowReferentRoute = new Dictionary<uint, Dictionary<uint, ConnectorType>>();
            Dictionary<uint, string> addingFlowReferentRouteName = new Dictionary<uint, string>();
            ConnectorType connectorType = ConnectorType.None;
            int channelCount = 0;
            // The dragged connector names the reference, unless the drag began on the input
            // vertical connector; then the connector under the drop point is used instead.
            if (MouseHandling.Instance.DraggedConnector != ConnectorType.InputVerticalConnector)
            {
                connectorType = MouseHandling.Instance.DraggedConnector;
            }
            else
            {
                connectorType = MouseHandling.Instance.TargetConnector;
            }

            if (connectorType == ConnectorType.None)
                return;

            // Dropping on an output requires every selected channel to be an input; a single
            // non-input cancels the whole command. Only inputs whose RoutableType passes
            // IsInputReferentType take part.
            if (targetItem.FlowType == FlowTypes.Output)
            {
                foreach (var selectedLazy in _selectedChannels.Values)
                {
                    if (selectedLazy.FlowType != FlowTypes.Input)
                        return;
                }
                lstOutputs.Add(targetItem);
                lstInputs.AddRange(GetInputReferenceList(_selectedChannels.Values));
            }
            else if (targetItem.FlowType == FlowTypes.Input)
            {
                // Dropping on an input requires every selected channel to be an output.
                // channelCount counts the selected outputs that show the chosen connector.
                foreach (var selectedLazy in _selectedChannels.Values)
                {
                    if (_routeComposite.IsShowConnectorType(selectedLazy, connectorType))
                        channelCount++;
                    if (selectedLazy.FlowType != FlowTypes.Output)
                        return;
                }
                lstInputs.Add(targetItem);
                lstOutputs.AddRange(GetOutputReferenceList(_selectedChannels.Values));
            }
            // Only one output may show the connector when dropping on an input. This also keeps
            // each input paired with at most one output below, so the Add on the per-type
            // dictionary never sees the same input id twice.
            if (channelCount > 1)
            {
                MouseCursorHandling.Instance.ResetMouseCuror();
                C1MessageBox.Show(WindowUtils.GetDanteWindow(), DanteControllerFlow.Properties.Resources.InformCreateOneRef, DanteControllerFlow.Properties.Resources.CreateReference, MessageBoxButton.OK);
                return;
            }

            foreach (FlowLazyChannelVM selectedInput in lstInputs)
            {
                foreach (FlowLazyChannelVM selectedOutput in lstOutputs)
                {
                    // Outputs without the chosen connector are skipped, so they get no reference.
                    if (!_routeComposite.IsShowConnectorType(selectedOutput, connectorType)) continue;
                    List<WOutputReferenceProps> wOutputReferenceProps = _activeConfig.GetOutputRefPropObjsByOutputLocationID(selectedOutput.LocationID).Cast<WOutputReferenceProps>().ToList();
                    // Maps the connector to one reference object of this output's location, for
                    // example the third custom reference for OutputCustomVerticalConnector3.
                    WOutputReferenceProps outputReferenceProp = GetOutputRefObj(wOutputReferenceProps, connectorType);
                    // May show a Yes/No prompt. Answering No stops the command before any removal
                    // or addition is applied.
                    if (!CanAddingMicrophoneRef(outputReferenceProp, selectedInput, removingFlowReferentRoute, removingRefObjs))
                        return;
                    if (!toCreatingRefObjs.ContainsKey(selectedInput.RoutableType))
                        toCreatingRefObjs.Add(selectedInput.RoutableType, new Dictionary<uint, WOutputReferenceProps>());
                    toCreatingRefObjs[selectedInput.RoutableType].Add(selectedInput.Id, outputReferenceProp);
                }
            }
            //Remove Ref
            foreach (KeyValuePair<uint, WOutputReferenceProps> pair in removingRefObjs)
            {
                // Removals run before additions, so a microphone that is moving leaves its old
                // reference before it joins the new one, including when both are the same object.
                pair.Value.DeleteMicrophoneRef(pair.Key);
            }
            // Drops the old canvas route for each displaced input; the key is the input id.
            foreach (KeyValuePair<uint, uint> pair in removingFlowReferentRoute)
            {
                _routeComposite.DeleteRouteRef(pair.Key);
            }

            foreach (KeyValuePair<RoutableType, Dictionary<uint, WOutputReferenceProps>> pair in toCreatingRefObjs)
            {
                foreach (KeyValuePair<uint, WOutputReferenceProps> keyValuePair in pair.Value)
                {
                    // Adds the microphone to the chosen reference object, passing the input's
                    // RoutableType.
                    keyValuePair.Value.AddMicrophoneRef(keyValuePair.Key, pair.Key);
                }
            }

            // Create ref if not exist
            foreach (FlowLazyChannelVM selectedOutput in lstOutputs)
            {
                // Reads the configuration again after the additions, so routes are drawn only for
                // inputs that a reference at this output location now actually contains.
                List<WOutputReferenceProps> wOutputReferenceProps = _activeConfig.GetOutputRefPropObjsByOutputLocationID(selectedOutput.LocationID).Cast<WOutputReferenceProps>().ToList();
                foreach (WOutputReferenceProps outputReferenceProp in wOutputReferenceProps)
                {
                    foreach (FlowLazyChannelVM selectedInput in lstInputs)
                    {
                        if (outputReferenceProp.ContainsMicRefID(selectedInput.Id))
                        {
                            if (!addingFlowReferentRoute.ContainsKey(selectedInput.Id))
                                addingFlowReferentRoute.Add(selectedInput.Id, new Dictionary<uint, ConnectorType>());

                            // A repeated input/output pair overwrites its connector type rather
                            // than adding a second entry.
                            if (!addingFlowReferentRoute[selectedInput.Id].ContainsKey(selectedOutput.Id))
                                addingFlowReferentRoute[selectedInput.Id].Add(selectedOutput.Id, connectorType);
                            else
                                addingFlowReferentRoute[selectedInput.Id][selectedOutput.Id] = connectorType;
                            // The route label is the name of the reference object holding the
                            // input, keyed by input id alone.
                            addingFlowReferentRouteName.Add(selectedInput.Id, outputReferenceProp.Name);
                        }
                    }
                }
            }

            foreach (KeyValuePair<uint, Dictionary<uint, ConnectorType>> pair in addingFlowReferentRoute)
            {
                foreach (KeyValuePair<uint, ConnectorType> keyValuePair in pair.Value)
                {
                    // Creates one canvas reference route per recorded input/output pair, using the
                    // stored connector type and reference name.
                    _routeComposite.CreateRouteRef(pair.Key, keyValuePair.Key, addingFlowReferentRouteName[pair.Key], keyValuePair.Value);
                }
            }
        }

        /// <summary>
        /// Keeps, in the given order, only the channels whose RoutableType the FlowFactory
        /// singleton treats as an input reference type; an empty input gives an empty list.
        /// </summary>
        private List<FlowLazyChannelVM> GetInputReferenceList(IEnumerable<FlowLazyChannelVM> items)
        {
            var list = new List<FlowLazyChannelVM>();
            foreach (var item in items)
            {
                if (FlowFactory.Instance.IsInputReferentType(item.RoutableType))
                {
                    list.Add(item);
                }
            }
            return list;
        }
        /// <summary>
        /// Output counterpart of GetInputReferenceList, filtering with IsOutputReferentType.
        /// </summary>
        private List<FlowLazyChannelVM> GetOutputReferenceList(IEnumerable<FlowLazyChannelVM> items)
        {
            var list = new List<FlowLazyChannelVM>();
            foreach (var item in items)
            {
                if (FlowFactory.Instance.IsOutputReferentType(item.RoutableType))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Checks whether a microphone may join outputRefObj by looking for the first reference
        /// object in the whole configuration that already holds it. If none holds it, returns true
        /// and records nothing. Otherwise the user is asked: one message when it is the same
        /// reference object, another naming both objects when it is a different one. No returns
        /// false; Yes records the removal in both dictionaries under the microphone's id and
        /// returns true.
        /// </summary>
        internal bool CanAddingMicrophoneRef(WOutputReferenceProps outputRefObj, FlowLazyChannelVM toBeAddedMic, Dictionary<uint, uint> toRemovingFlowReferentRoute, Dictionary<uint, WOutputReferenceProps> toRemoveRefs)
        {
            foreach (WOutputReferenceProps refObj in _activeConfig.GetAllOutputRefPropObjs())
            {
                if (refObj.ContainsMicRefID(toBeAddedMic.Id))
                {
                    if (refObj.OutputRefID == outputRefObj.OutputRefID)
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        if (MessageBoxResult.No == C1MessageBox.Show(WindowUtils.GetDanteWindow(),
                            DanteControllerFlow.Properties.Resources.InformCreateRef + outputRefObj.Name
                            + DanteControllerFlow.Properties.Resources.and + toBeAddedMic.Name + "\n"
                            + DanteControllerFlow.Properties.Resources.ConfirmCreateDeleteRef,
                            DanteControllerFlow.Properties.Resources.CreateReference, MessageBoxButton.YesNo))
                            return false;
                    }
                    else
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        if (MessageBoxResult.No == C1MessageBox.Show(WindowUtils.GetDanteWindow(),
                            DanteControllerFlow.Properties.Resources.InformCreateRef + refObj.Name
                            + DanteControllerFlow.Properties.Resources.and + toBeAddedMic.Name + "\n"
                            + DanteControllerFlow.Properties.Resources.ConfirmCreateDeleteOneRef
                            + toBeAddedMic.Name + DanteControllerFlow.Properties.Resources.and
                            + outputRefObj.Name + DanteControllerFlow.Properties.Resources.QuestionMark,
                            DanteControllerFlow.Properties.Resources.CreateReference, MessageBoxButton.YesNo))
                            return false;
                    }
                    toRemoveRefs.Add(toBeAddedMic.Id, refObj);
                    toRemovingFlowReferentRoute.Add(toBeAddedMic.Id, refObj.OutputRefID);
                    // Only the first reference object holding the microphone is considered and
                    // recorded.
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Picks a reference object by connector type. A non-custom connector (order -1) selects
        /// the first ReferenceBased object. A custom connector selects the n-th Custom object,
        /// counting only Custom entries: for OutputCustomVerticalConnector3 (order 2) and types
        /// [Custom, ReferenceBased, Custom, Custom], the counter reaches 2 at position 3, which is
        /// returned.
        /// </summary>
        internal WOutputReferenceProps GetOutputRefObj(List<WOutputReferenceProps> outputRefObjs, ConnectorType connectorType)
        {
            int referenceIndex = GetConnectorTypeOrder(connectorType);
            int customerReferenceIndex = 0;
            int index = -1;
            for (int i = 0; i < outputRefObjs.Count; i++)
            {
                // check for final output
                if (referenceIndex == -1 && outputRefObjs[i].OutputRefType == OutputRefType.OutputRefType_ReferenceBased)
                {
                    index = i;
                    break;
                }
                // check for custom
                if (outputRefObjs[i].OutputRefType == OutputRefType.OutputRefType_Custom)
                {
                    if (customerReferenceIndex == referenceIndex)
                    {
                        index = i;
                        break;
                    }
                    customerReferenceIndex++;
                }
            }
            // The list must contain a match; otherwise index stays -1 and the list indexer throws
            // ArgumentOutOfRangeException.
            return outputRefObjs[index];
        }
        /// <summary>
        /// Inverse of GetConnectorTypeOrder: orders 0 to 3 map to the four custom output
        /// connectors, and any other order gives ConnectorType.None.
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

            }
            return ConnectorType.None;
        }
        /// <summary>
        /// Zero-based position of a custom output connector. Every other connector type returns -1,
        /// which GetOutputRefObj reads as a request for the reference-based object.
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
        /// Keeps only the line for outputId among the reference lines of inputId; the others move
        /// into _referenceCatchingLines. The inner dictionary is iterated through a copy, so
        /// removing entries during the loop is allowed. An unknown inputId does nothing.
        /// </summary>
        private void RemoveOtherRefLine(uint inputId, uint outputId)
        {
            if (_referenceRouteDictionary.ContainsKey(inputId))
            {
                foreach (var refLine in new Dictionary<uint, Line>(_referenceRouteDictionary[inputId]))
                {
                    if (refLine.Key != outputId)
                    {
                        _referenceCatchingLines.Add(refLine.Value);
                        _referenceRouteDictionary[inputId].Remove(refLine.Key);
                    }
                }
            }
        }
        #endregion

        #region DeleteRefRoute
        /// <summary>
        /// After a Yes (also the default button), deletes the selected reference routes first and
        /// then every reference route attached to a selected channel.
        /// </summary>
        internal void ExecuteDeleteRefRouteCommand()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.Yes == C1MessageBox.Show(WindowUtils.GetDanteWindow(), DanteControllerFlow.Properties.Resources.ConfirmDeleteRefRoute,
                DanteControllerFlow.Properties.Resources.DeleteRefRoute, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Yes))
            {
                this.DeleteRefRoutes(_selectedRouteRefs);
                this.DeleteRefRoutes(_selectedChannels.Values);
            }
        }

        /// <summary>
        /// Enables deletion when any reference route is selected or any selected channel has at
        /// least one reference route.
        /// </summary>
        internal bool CanDeletRefRouteCommand()
        {
            if (_selectedRouteRefs.Count > 0)
                return true;
            foreach (var item in _selectedChannels.Values)
            {
                // In list reference points
                if (item.ReferentRouteCollection.Count > 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Gathers every reference route of the given channels into one list first, so the
        /// deletions run over that separate list instead of over each channel's
        /// ReferentRouteCollection.
        /// </summary>
        internal void DeleteRefRoutes(IEnumerable<FlowLazyChannelVM> selectedChannels)
        {
            List<FlowAbstractRouteVM> deleteRefList = new List<FlowAbstractRouteVM>();
            foreach (var item in selectedChannels)
            {
                // In list reference points
                deleteRefList.AddRange(item.ReferentRouteCollection);
            }
            this.DeleteRefRoutes(deleteRefList);
        }

        /// <summary>
        /// Each item is cast with "as"; an item that is not a FlowReferentRouteVM becomes null, and
        /// DeleteRefRoute then fails on its first member access, so only reference routes may be
        /// passed.
        /// </summary>
        private void DeleteRefRoutes(IEnumerable<FlowAbstractRouteVM> deletedRefList)
        {
            foreach (var item in deletedRefList)
            {
                DeleteRefRoute(item as FlowReferentRouteVM);
            }
        }

        private void DeleteRefRoutes(IEnumerable<FlowReferentRouteVM> deletedRefList)
        {
            // Iterates a copy, so the given sequence may change while routes are being deleted.
            foreach (var item in new List<FlowReferentRouteVM>(deletedRefList))
            {
                DeleteRefRoute(item);
            }
        }

        /// <summary>
        /// Removes the input from the first reference object at the route's output location that
        /// contains it, then removes its canvas route keyed by input id. Later matching objects are
        /// left alone; if none matches, nothing changes.
        /// </summary>
        private void DeleteRefRoute(FlowReferentRouteVM deletedRef)
        {
            foreach (WOutputReferenceProps referenceProps in _activeConfig.GetOutputRefPropObjsByOutputLocationID(deletedRef.OutputLocationID))
            {
                if (referenceProps.ContainsMicRefID(deletedRef.InputId))
                {
                    referenceProps.DeleteMicrophoneRef(deletedRef.InputId);
                    _routeComposite.DeleteRouteRef(deletedRef.InputId);
                    return;
                }
            }
        }
        #endregion

        #region CreateRoute
        /// <summary>
        /// Checks run in order: target ability, sorting, at least one source and one destination,
        /// maximum type counts, routing type against each destination channel and group, and
        /// finally loops. The first failing check returns false.
        /// </summary>
        internal bool CanCreateRouteCommand(FlowLazyChannelVM targetItem)
        {
            // A null target skips this check; CalculateSourceDesObjects then leaves in/out items
            // unplaced when only in/out items are selected.
            if (targetItem != null && !CheckAbilityToCreateRoutes(targetItem))
                return false;

            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> desChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();

            // Sort by source and destination items
            CalculateSourceDesObjects(srcChannels, desChannels, srcGroups, desGroups, targetItem);

            if (srcChannels.Count + srcGroups.Count < 1 || desChannels.Count + desGroups.Count < 1)
                return false;

            // Check Max type
            if (ValidateMaxTypeForHandler(srcChannels, srcGroups, desChannels, desGroups))
            {
                foreach (var des in desChannels)
                {
                    if (!_routeComposite.ValidateDragDropRoutingType(srcChannels, srcGroups, des))
                        return false;
                }
                foreach (var des in desGroups)
                {
                    if (!_routeComposite.ValidateDragDropRoutingType(srcChannels, srcGroups, des))
                        return false;
                }

                if (!_routeComposite.ValidateRoutingLoop(srcChannels, srcGroups, desChannels, desGroups))
                    return false;
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Sorts the selection again rather than reusing the result of CanCreateRouteCommand, and
        /// repeats only the loop check before building one batch for all source/destination pairs.
        /// isDefault is passed through to the batch builder.
        /// </summary>
        internal void ExecuteCreateRouteCommand(FlowLazyChannelVM targetItem, bool isDefault)
        {
            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> desChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();

            // Sort by source and destination items
            CalculateSourceDesObjects(srcChannels, desChannels, srcGroups, desGroups, targetItem);

            if (_routeComposite.ValidateRoutingLoop(srcChannels, srcGroups, desChannels, desGroups))
            {
                BatchCrossPointRequest batch = new BatchCrossPointRequest();
                _routeComposite.BuildCreateRoutesRequests(srcChannels, srcGroups, desChannels, desGroups, batch, isDefault);
                PushBatchRequests(batch);
            }
        }
        #endregion

        /// <summary>
        /// Fills the four lists that the caller passes in, which the callers here create empty.
        /// Groups are placed first: empty groups are skipped, input groups become sources and
        /// output groups destinations. InOut groups follow the side that already has members. With
        /// no input or output groups, an InOutGroup target becomes the destination and the other
        /// InOut groups the sources; if none of these apply, InOut groups are left out.
        /// </summary>
        private void CalculateSourceDesObjects(List<FlowLazyChannelVM> srcChannels, List<FlowLazyChannelVM> desChannels, List<FlowLazyGroupVM> srcGroups, List<FlowLazyGroupVM> desGroups, FlowLazyChannelVM targetItem)
        {
            List<FlowLazyChannelVM> inOutChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> inOutGroups = new List<FlowLazyGroupVM>();
            foreach (FlowLazyGroupVM groupVM in _selectedGroups.Values)
            {
                if (!(groupVM.HasMember()))
                    continue;
                if (groupVM.FlowType == FlowTypes.InputGroup)
                    srcGroups.Add(groupVM);
                else if (groupVM.FlowType == FlowTypes.OutputGroup)
                    desGroups.Add(groupVM);
                else
                    inOutGroups.Add(groupVM);
            }
            if (inOutGroups.Count > 0)
            {
                if (srcChannels.Count > 0 || srcGroups.Count > 0)
                    desGroups.AddRange(inOutGroups);
                else if (desChannels.Count > 0 || desGroups.Count > 0)
                    srcGroups.AddRange(inOutGroups);
                else if (targetItem != null && targetItem.FlowType == FlowTypes.InOutGroup)
                {
                    desGroups.Add(targetItem as FlowLazyGroupVM);
                    inOutGroups.Remove(targetItem as FlowLazyGroupVM);
                    // If the target was not among the selected groups, Remove changes nothing and
                    // every selected InOut group becomes a source.
                    srcGroups.AddRange(inOutGroups); // Process selected items on Panel
                }
            }

            // Channels go through the same rules, and group placement counts too: one Input group
            // with two selected InOut channels makes both channels destinations.
            foreach (var item in _selectedChannels.Values)
            {
                if (item.FlowType == FlowTypes.Input)
                    srcChannels.Add(item);
                else if (item.FlowType == FlowTypes.Output)
                    desChannels.Add(item);
                else
                    inOutChannels.Add(item);
            }
            if (inOutChannels.Count > 0)
            {
                if (srcChannels.Count > 0 || srcGroups.Count > 0)
                    desChannels.AddRange(inOutChannels);
                else if (desChannels.Count > 0 || desGroups.Count > 0)
                    srcChannels.AddRange(inOutChannels);
                else if (targetItem != null && targetItem.FlowType == FlowTypes.InOut)
                {
                    desChannels.Add(targetItem);
                    inOutChannels.Remove(targetItem);
                    srcChannels.AddRange(inOutChannels); // Process selected items on Panel
                }
            }
        }

        /// <summary>
        /// Builds and pushes a single input-to-output route with no groups; if either channel is
        /// null, nothing is sent.
        /// </summary>
        private void ExecuteCreateRouteOnNotification(FlowLazyChannelVM inChannel, FlowLazyChannelVM outChannel, bool isDefault = true)
        {
            if(inChannel != null && outChannel != null)
            {
                BatchCrossPointRequest batch = new BatchCrossPointRequest();
                _routeComposite.BuildCreateRoutesRequests(new List<FlowLazyChannelVM> { inChannel }, new List<FlowLazyGroupVM>(), new List<FlowLazyChannelVM> { outChannel }, new List<FlowLazyGroupVM>(), batch, isDefault);
                PushBatchRequests(batch);
            }
        }

        #region DeleteRoute
        /// <summary>
        /// Unsubscribes the selected routes through _routeComposite before the delete batch is
        /// built and pushed, then refreshes properties.
        /// </summary>
        internal void ExecuteDeleteRouteCommand()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            _routeComposite.Dante_UnsubscribeRoute(SelectedGroups.Values, SelectedChannels.Values, SelectedRouteGroupGroups, SelectedRouteGroupChannels, SelectedRoutes);
            BatchCrossPointRequest batch = new BatchCrossPointRequest();
            _routeComposite.BuildDeleteRoutesRequest(SelectedGroups.Values, SelectedChannels.Values, SelectedRouteGroupGroups, SelectedRouteGroupChannels, SelectedRoutes, batch);
            // execute remove route
            PushBatchRequests(batch);
            UpdateProperties();
        }

        /// <summary>
        /// Same as ExecuteDeleteRouteCommand but for the given items and without the unsubscribe
        /// step.
        /// </summary>
        private void ExecuteDeleteRouteCommandBeforeAddRoute(IEnumerable<FlowLazyGroupVM> groups, IEnumerable<FlowLazyChannelVM> channels, List<FlowRouteGroupGroupExVM> routeGroupGroups, List<FlowRouteGroupChannelExVM> routeGroupChannels, List<FlowRouteVM> routeChannels)
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            BatchCrossPointRequest batch = new BatchCrossPointRequest();
            _routeComposite.BuildDeleteRoutesRequest(groups, channels, routeGroupGroups, routeGroupChannels, routeChannels, batch);
            // execute remove route
            PushBatchRequests(batch);
            UpdateProperties();
        }

        /// <summary>
        /// Deletes the routes of the whole current selection without unsubscribing them first.
        /// </summary>
        internal void ExecuteDeleteRouteCommandBeforeAddRoute()
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            BatchCrossPointRequest batch = new BatchCrossPointRequest();
            _routeComposite.BuildDeleteRoutesRequest(SelectedGroups.Values, SelectedChannels.Values, SelectedRouteGroupGroups, SelectedRouteGroupChannels, SelectedRoutes, batch);
            // execute remove route
            PushBatchRequests(batch);
            UpdateProperties();
        }

        /// <summary>
        /// Swaps the selected channels for only targetItem; the one-entry dictionary exists to
        /// supply its Values as the channel sequence, and the key 0 has no other use. Selected
        /// groups and selected routes are still included.
        /// </summary>
        internal void ExecuteDeleteRouteCommandBeforeAddRoute(FlowLazyChannelVM targetItem)
        {
            MouseCursorHandling.Instance.ResetMouseCuror();
            BatchCrossPointRequest batch = new BatchCrossPointRequest();
            Dictionary<uint, FlowLazyChannelVM> targetList = new Dictionary<uint, FlowLazyChannelVM>();
            targetList.Add(0, targetItem);
            _routeComposite.BuildDeleteRoutesRequest(SelectedGroups.Values, targetList.Values, SelectedRouteGroupGroups, SelectedRouteGroupChannels, SelectedRoutes, batch);
            // execute remove route
            PushBatchRequests(batch);
            UpdateProperties();
        }
        #endregion
    }
}
