/*
 * Decides and carries out what happens when selected channels and groups are dropped on a channel
 * or group in the flow view, and applies routing changes reported from outside. For a drop, each
 * selected item is sorted by ActiveTemplate.IsUniformColumn: items in the target's column are
 * handled as group membership, and items in other columns as routing. Membership is applied first,
 * then route requests are built into one batch and pushed. ValidateMouseCursorRoutingOnGroup runs
 * the same split and checks without dialogs and only returns a verdict. The selection dictionaries
 * (_selectedChannels, _selectedGroups, _selectedGatingGroups) are shared state read by the drop
 * and validation methods, and HaveToSendSubscribeCommand is cleared while AddRoute rebuilds a
 * notified route.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using DanteController.Model.Enumeration;
using DanteControllerFlow.Enumerations;
using DanteController.Storage;
using DanteController.Common.Utilities;
using Common.Dialogs;
using DanteControllerFlow.ChannelViewModel;
using Slf;
using DanteControllerFlow.ViewModel;
using static Common.Utahsystem;
using DanteControllerFlow.PropertyUC.ViewModel;
using BelveZa.Manager;
namespace DanteControllerFlow.Manager
{
    /// <summary>
    /// Flow manager
    /// </summary>
    public partial class FlowManager
    {
        /// <summary>
        /// Returns whether dropping the current selection on desGroup would succeed, calling each
        /// validator with its message flag off so no dialog appears. Selected channels in
        /// desGroup's column count as member candidates, and the rest plus the filtered selected
        /// groups count as routing sources. The drop passes when the type-mix check holds and every
        /// applicable membership, routing-type and routing-loop check succeeds.
        /// </summary>
        internal bool ValidateMouseCursorRoutingOnGroup(FlowLazyGroupVM desGroup)
        {
            // A gating group only takes members, so the verdict is just whether every selected
            // channel may be added to it.
            if(desGroup.FlowType == FlowTypes.GatingGroup)
            {
                if(_routeComposite.ValidateAddMember(_selectedChannels.Values, desGroup, false))
                {
                    return true;
                } else
                {
                    return false;
                }
            }
            // For a group target FilterRoutableGroups fills only the first list; listGatingGroup1
            // stays empty.
            var listInputGroup = new List<FlowLazyGroupVM>();
            var listGatingGroup1 = new List<FlowLazyGroupVM>();
                                             
            this.FilterRoutableGroups(listInputGroup, listGatingGroup1, desGroup);
            var listChannels = new List<FlowLazyChannelVM>();
            var listGroups = new List<FlowLazyChannelVM>();

            // Channels sharing desGroup's column become member candidates; all others are routing
            // sources, collected in listGroups despite its name.
            foreach (var item in _selectedChannels.Values)
            {
                if(ActiveTemplate.IsUniformColumn(desGroup.FlowType, desGroup.RoutableType, item.FlowType, item.RoutableType))
                {
                    listChannels.Add(item);
                } else
                {
                    listGroups.Add(item);
                }
                
            }

            // Checks the mix of selected channels, routable groups and the target itself; three
            // distinct kinds among Input, Output and InOut fail here.
            if(ValidateMaxTypeForHandler(_selectedChannels.Values, listInputGroup, new List<FlowLazyChannelVM>(),  new List<FlowLazyGroupVM>() { desGroup}, false))
            {
                // Mixed drop: the member candidates must be addable to desGroup, and the remaining
                // channels must also pass the routing-type and loop checks against it.
                if (listChannels.Count > 0 && listGroups.Count > 0)
                {
                    var canAddMemBerByDragDrop = _routeComposite.ValidateAddMember(listChannels, desGroup, false);
                    if (canAddMemBerByDragDrop && _routeComposite.ValidateDragDropRoutingType(listGroups, listInputGroup, desGroup, canAddMemBerByDragDrop, false))
                    {
                        if (_routeComposite.ValidateRoutingLoop(listGroups, listInputGroup, new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM>() { desGroup }))
                        {
                            return true;
                        } else
                        {
                            return false;
                        }
                    }
                } else if (listChannels.Count > 0)
                {
                    // Only member candidates. When groups are also selected, the routing checks
                    // still run, with listGroups empty and listInputGroup as the sources;
                    // otherwise the membership check alone decides.
                    var canAddMemBerByDragDrop = _routeComposite.ValidateAddMember(listChannels, desGroup, false);
                    if(_selectedGroups.Count > 0)
                    {
                        if (canAddMemBerByDragDrop && _routeComposite.ValidateDragDropRoutingType(listGroups, listInputGroup, desGroup, canAddMemBerByDragDrop, false))
                        {
                            if (_routeComposite.ValidateRoutingLoop(listGroups, listInputGroup, new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM>() { desGroup }))
                            {
                                return true;
                            } else
                            {
                                return false;
                            }
                        }
                    } else
                    {
                        if(canAddMemBerByDragDrop)
                        {
                            return true;
                        }
                    }
                    
                } else
                {
                    // No selected channel shares desGroup's column, so only routing is checked,
                    // passing false as the membership result.
                    if (_routeComposite.ValidateDragDropRoutingType(listGroups, listInputGroup, desGroup, false, false))
                    {
                        if (_routeComposite.ValidateRoutingLoop(listGroups, listInputGroup, new List<FlowLazyChannelVM>(), new List<FlowLazyGroupVM>() { desGroup}))
                        {
                            return true;
                        } else
                        {
                            return false;
                        }
                    }
                }
                // Reached when a validation inside one of the branches fails without reaching its
                // own return.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Validate max of type channels on handler of Input, Output, InOut . {Input} , {Output} , {InOut} or {Input, Output} , {Input, Output, InOut}
        /// </summary>
        /// <param name="sourceChannels"></param>
        /// <param name="sourceGroups"></param>
        /// <param name="desChannels"></param>
        /// <param name="desGroups"></param>
        /// <returns></returns>
        private bool ValidateMaxTypeForHandler(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups, IEnumerable<FlowLazyChannelVM> desChannels, IEnumerable<FlowLazyGroupVM> desGroups, bool isShowErrMsg = true)
        {
            // A call where all four collections are empty fails rather than passes.
            if (sourceChannels.Count() > 0 || sourceGroups.Count() > 0 || desChannels.Count() > 0 || desGroups.Count() > 0)
            {
                // Collects distinct directions. Channels add their own FlowType; Input, Output and
                // InOut groups add the matching channel type, and any other group type adds
                // nothing. Example: an Input channel and an OutputGroup dropped on an InOutGroup
                // give {Input, Output, InOut}, count 3, so the check fails.
                var countType = new HashSet<FlowTypes>();
                foreach (var channel in sourceChannels)
                {
                    countType.Add(channel.FlowType);
                }
                foreach (var group in sourceGroups)
                {
                    if (group.FlowType == FlowTypes.InputGroup)
                    {
                        countType.Add(FlowTypes.Input);
                    }
                    else if (group.FlowType == FlowTypes.OutputGroup)
                    {
                        countType.Add(FlowTypes.Output);
                    }
                    else if (group.FlowType == FlowTypes.InOutGroup)
                    {
                        countType.Add(FlowTypes.InOut);
                    }
                }

                foreach (var channel in desChannels)
                {
                    countType.Add(channel.FlowType);
                }
                foreach (var group in desGroups)
                {
                    if (group.FlowType == FlowTypes.InputGroup)
                    {
                        countType.Add(FlowTypes.Input);
                    }
                    else if (group.FlowType == FlowTypes.OutputGroup)
                    {
                        countType.Add(FlowTypes.Output);
                    }
                    else if (group.FlowType == FlowTypes.InOutGroup)
                    {
                        countType.Add(FlowTypes.InOut);
                    }
                }
                // Exactly three distinct types is the rejected case; one or two types pass.
                if (countType.Count == 3)
                {
                    // The dialog, and the cursor reset before it, happen only when isShowErrMsg is
                    // true. ValidateMouseCursorRoutingOnGroup passes false and the drop handler
                    // passes true.
                    if (isShowErrMsg)
                    {
                        MouseCursorHandling.Instance.ResetMouseCuror();
                        C1MessageBox.Show(WindowUtils.GetDanteWindow(), Properties.Resources.TwoTypeChannelError, Properties.Resources.Route,
                                                            MessageBoxButton.OK, MessageBoxImage.Hand, MessageBoxResult.OK);
                    }
                    return false;
                }
            }else 
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the selected channels that could route to a channel target: any non-InOut channel
        /// whose type differs from the target's, and any InOut channel other than the target
        /// itself, matched by Id. A group target adds nothing.
        /// </summary>
        private void FilterRoutableChannels(List<FlowLazyChannelVM> canRoutingChannels, FlowLazyChannelVM targetItem)
        {
            if (!(targetItem is FlowLazyGroupVM))
            {
                foreach (var channel in _selectedChannels.Values)
                {
                    if(channel.FlowType != FlowTypes.InOut && channel.FlowType != targetItem.FlowType)
                    {
                        canRoutingChannels.Add(channel);
                    } else if (channel.FlowType == FlowTypes.InOut && channel.Id != targetItem.Id)
                    {
                        canRoutingChannels.Add(channel);
                    }
                }
            }
        }

        /// <summary>
        /// Appends to srcGroups, without clearing it, the selected groups that can take part in a
        /// drop on targetItem. For a group target, only groups with members are kept: a non-InOut
        /// group whose type differs from the target's, or an InOut group whose routable type
        /// differs. srcGatingGroups is filled only for a channel target.
        /// </summary>
        private void FilterRoutableGroups(List<FlowLazyGroupVM> srcGroups, List<FlowLazyGroupVM> srcGatingGroups, FlowLazyChannelVM targetItem)
        {
            if(targetItem is FlowLazyGroupVM)
            {
                foreach (var grp in _selectedGroups.Values)
                {
                    if (grp.HasMember())
                    {
                        if (grp.FlowType != FlowTypes.InOutGroup && grp.FlowType != targetItem.FlowType)
                        {
                            srcGroups.Add(grp as FlowLazyGroupVM);
                        }
                        else if (grp.FlowType == FlowTypes.InOutGroup
                                  && (grp as FlowLazyGroupVM).RoutableType != targetItem.RoutableType)
                        {

                            srcGroups.Add(grp as FlowLazyGroupVM);
                        }
                    }
                }

            } else
            {
                // A group in the target channel's column is kept even without members. Other
                // groups need members and must also meet one condition: they differ in direction
                // from the target, or they are InOut with another routable type, or the target is
                // InOut.
                foreach (var group in _selectedGroups.Values)
                {
                    if (ActiveTemplate.IsUniformColumn(group.FlowType, group.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                    {
                        srcGroups.Add(group);
                    }
                    else if (group.HasMember())
                    {
                        // Example: a populated InputGroup is kept for an Output target but skipped
                        // for an Input target, since neither later condition holds.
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
                // Gating groups are kept only when they sit in the target channel's column.
                foreach (var group in _selectedGatingGroups.Values)
                {
                    if (ActiveTemplate.IsUniformColumn(group.FlowType, group.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                    {
                        srcGatingGroups.Add(group as FlowLazyGroupVM);
                    }
                }
            }
            
           
        }

        /// <summary>
        /// Add Route
        /// </summary>
        public void AddRoute(string InputDevice, int InputChannelId,
                                    string OutputDevice, string OutputChannelIdent)
        {
            try
            {
                // Subscribe commands are held back while the notified route is rebuilt. The flag
                // is set back to true when the rebuild ends, whether or not an exception occurs.
                HaveToSendSubscribeCommand = false;
                // Looks up the input channel by device and numeric id; if none exists, nothing
                // happens beyond toggling the flag.
                FlowLazyChannelVM input = this.ActiveResourceChannel.GetFlowLazyChannel(InputDevice,
                                InputChannelId, FlowTypes.Input);
                if (input != null)
                {
                    IFlowItemVM output = null;
                    try
                    {
                        // The output is first looked up by OutputChannelIdent as text, so a
                        // numeric-looking name still matches as a name first. The numeric id is
                        // tried only if that fails and the text parses as an integer. A throwing
                        // lookup leaves output null instead of aborting.
                        int outputChannelId = 0;
                        output = ActiveResourceChannel.GetFlowLazyChannel(OutputDevice,
                                OutputChannelIdent, FlowTypes.Output);

                        if (output == null && Int32.TryParse(OutputChannelIdent, out outputChannelId))
                        {
                            output = ActiveResourceChannel.GetFlowLazyChannel(OutputDevice, outputChannelId, FlowTypes.Output);
                        }
                    }
                    catch (Exception)
                    {
                        output = null;
                    }

                    // Called with only the input in the channel list and every other list empty,
                    // before the route is created.
                    ExecuteDeleteRouteCommandBeforeAddRoute(new List<FlowLazyGroupVM>(), new List<FlowLazyChannelVM>() { input }, new List<FlowRouteGroupGroupExVM>(),
                                                new List<FlowRouteGroupChannelExVM>(), new List<FlowRouteVM>());

                    // output may be null here when neither lookup found a channel.
                    ExecuteCreateRouteOnNotification(input, output as FlowLazyChannelVM, true);
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the finally block still restores the flag.
                logger.Error(ex.Message);
            }
            finally
            {
                HaveToSendSubscribeCommand = true;
            }
        }

        /// <summary>
        /// Handle when routing changed notify
        /// </summary>
        /// <param name="InputDevice"></param>
        /// <param name="InputChannelId"></param>
        /// <param name="OutputDevice"></param>
        /// <param name="OutputChannelName"></param>
        public void HandleRoutingChangedNotify(string InputDevice, int InputChannelId,
                                    string OutputDevice, string OutputChannelName, ConnectToStatusEnum status = ConnectToStatusEnum.ConnectedOperating)
        {
            try
            {
                FlowLazyChannelVM input = ActiveResourceChannel.GetFlowLazyChannel(InputDevice,
                                InputChannelId, FlowTypes.Input);
                // When both arguments equal the sentinel text, the input's routes are removed and
                // nothing is added; a missing input is then ignored.
                if (OutputDevice == "delete_route_if_exist" && OutputChannelName == "delete_route_if_exist")
                {
                    if (input != null)
                    {
                        ExecuteDeleteRouteCommandBeforeAddRoute(input);
                    }
                    return;
                }

                // TryParse leaves 0 when the name is not numeric.
                int outputChannelId = 0;
                Int32.TryParse(OutputChannelName, out outputChannelId);
                // AddRoute runs in three cases: the input has no route yet; its first route's
                // output differs in device name or displayed name; or that output's ChannelId
                // equals the parsed number. If no input channel was found, this access throws and
                // the catch logs the message.
                if (input.RightRouteCollection.Count == 0
                    || input.RightRouteCollection[0].OutputChannel.TreeModel.DeviceName != OutputDevice
                    || input.RightRouteCollection[0].OutputChannel.TreeModel.NameShowOnTree != OutputChannelName
                    || input.RightRouteCollection[0].OutputChannel.TreeModel.ChannelId == outputChannelId)
                {
                    AddRoute(InputDevice, InputChannelId, OutputDevice, OutputChannelName);
                }

                // Runs whether or not AddRoute was called.
                this.WaitForRoutingResolvedFromChannel(input, false);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns false when routes should not be created: two or more selected channels of the
        /// Belvirix routable type, or a locked device on the target or on any selected channel. The
        /// first case shows no message.
        /// </summary>
        private bool CheckAbilityToCreateRoutes(FlowLazyChannelVM targetItem, bool showMessage = true)
        {
            // Example: selected channels of routable types Belvirix, Belvirix and another form a
            // Belvirix group of two, so the method returns false. One Belvirix channel plus one
            // other passes this step.
            if (_selectedChannels.Count > 1
                && _selectedChannels.Values
                .GroupBy(j => j.RoutableType)
                .Where(g => g.Count() > 1)
                .Select(y => y.Key).ToList()
                .Exists(e => e == RoutableType.Belvirix))
            {
                return false;
            }
            // Repository.Storage is indexed by device name. The target's device is checked first,
            // then each selected channel's device, stopping at the first locked one.
            if(Repository.Storage[targetItem.TreeModel.DeviceName].DeviceInfo.DeviceLock == LockStateEnum.Locked)
            {
                if (showMessage)
                {
                    C1MessageBox.Show(WindowUtils.GetDanteWindow(), Properties.Resources.DeviceIsLocked
                        , Properties.Resources.Routing, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.Yes);
                }
                return false;
            }

            foreach(var channel in _selectedChannels.Values)
            {
                if ( Repository.Storage[channel.TreeModel.DeviceName].DeviceInfo.DeviceLock == LockStateEnum.Locked)
                {
                    if (showMessage)
                    {
                        C1MessageBox.Show(WindowUtils.GetDanteWindow(), Properties.Resources.DeviceIsLocked
                            , Properties.Resources.Routing, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.Yes);
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Excute Add Route By Drag Drop
        /// </summary>
        /// <param name="targetItem"></param>
        internal void ExecuteRoutingAndAddMemberByDragDrop(FlowLazyChannelVM targetItem, bool isDefault)
        {
            // The selection and lock checks run only while HaveToSendSubscribeCommand is true;
            // during AddRoute's rebuild the flag is false and they are skipped.
            if(this.HaveToSendSubscribeCommand && !CheckAbilityToCreateRoutes(targetItem, true))
            {
                return;
            }
            // Before routing, a null or Output target triggers the parameterless delete. An Input
            // target whose RightRouteCollection is not empty has those routes deleted.
            if (targetItem == null || targetItem.FlowType == FlowTypes.Output)
            {
                ExecuteDeleteRouteCommandBeforeAddRoute();
            } else if(targetItem.FlowType == FlowTypes.Input && targetItem.RightRouteCollection.Count > 0)
            {
                ExecuteDeleteRouteCommandBeforeAddRoute(targetItem);
            }
            // An annotation target stops after this deletion step; nothing is routed or added.
            if (targetItem is FlowLazyAnnotationVM)
            {
                return;
            }
            var listInputGroup = new List<FlowLazyGroupVM>();
            var listGatingGroup = new List<FlowLazyGroupVM>();
            this.FilterRoutableGroups(listInputGroup, listGatingGroup, targetItem);
            var listChannels = new List<FlowLazyChannelVM>();
            var listGroups = new List<FlowLazyGroupVM>();

            // Starts as every selected channel; channels that cannot route to the target are
            // removed below.
            var listRoutingSourceChannel = new List<FlowLazyChannelVM>(_selectedChannels.Values);
            var haveDifferentRoutableType = false;
            // Only one of listChannels and listGroups receives the target, and the two together
            // describe the destination to ValidateMaxTypeForHandler.
            if (targetItem is FlowLazyGroupVM)
            {
                listGroups.Add(targetItem as FlowLazyGroupVM);
            }
            else
            {

                listChannels.Add(targetItem);

                // foreach channel is different type with tarefget, [InOut Difference with Dante] always difference with any chanell 
                foreach (var chl in _selectedChannels.Values)
                {
                    if (chl.RoutableType != targetItem.RoutableType)
                    {
                        haveDifferentRoutableType = true;
                        break;
                    }
                }

                // Same-direction channels are dropped as sources. For an InOut target, the target
                // itself is always dropped. Other InOut channels of its routable type are dropped
                // only when some selected channel has a different routable type. Example: an InOut
                // target of type A, with X (InOut, A) and Y (InOut, B) selected, leaves only Y; if
                // X is the only other channel, X stays.
                foreach (var item in _selectedChannels.Values)
                {

                    if (item.FlowType == targetItem.FlowType)
                    {
                        if(targetItem.FlowType != FlowTypes.InOut)
                        {
                            listRoutingSourceChannel.Remove(item);
                        } else
                        {
                            listRoutingSourceChannel.Remove(targetItem);
                            
                            if(item.RoutableType == targetItem.RoutableType)
                            {
                                if(haveDifferentRoutableType)
                                {
                                    listRoutingSourceChannel.Remove(item);
                                }   
                            }
                        }
                        
                    }
                }
            }

            // On failure the type-mix error dialog is shown and nothing else happens.
            if(ValidateMaxTypeForHandler(listRoutingSourceChannel, listInputGroup, listChannels, listGroups, isShowErrMsg: true))
            {
                // checker sorts items into membership and routing roles, and route requests are
                // gathered into one batch pushed once per drop.
                var batchRequests = new BatchCrossPointRequest();
                var checker = new GroupChannelRelationShipCombo();
                if (targetItem is FlowLazyGroupVM)
                {
                    // A gating group target only receives all selected channels as members, with
                    // no routing; the method ends here.
                    if (targetItem.FlowType == FlowTypes.GatingGroup)
                    {
                        if (_routeComposite.ValidateAddMember(_selectedChannels.Values, targetItem as FlowLazyGroupVM, false))
                        {
                            AddMemberToGroup(_selectedChannels.Values, targetItem as FlowLazyGroupVM, isDefault: isDefault);
                        }
                        return;
                    }
                    checker.MemberShipGroup.Add((targetItem as FlowLazyGroupVM));
                    checker.RoutingDesGroup.Add((targetItem as FlowLazyGroupVM));
                    checker.TargetFlowType = targetItem.FlowType;
                    // Channels in the target group's column become members, and the rest route
                    // into it. Every selected channel is used here, not the filtered source list.
                    foreach (var channel in _selectedChannels.Values)
                    {
                        if(ActiveTemplate.IsUniformColumn(targetItem.FlowType, targetItem.RoutableType, channel.FlowType, channel.RoutableType))
                        {
                            checker.MemberShipChannel.Add(channel);
                        } else
                        {
                            checker.RoutingSourceChannel.Add(channel);
                        }
                    }
                    // Filtered groups other than the target route into it when their type differs,
                    // or always when the target is an InOut group.
                    foreach (var group in listInputGroup)
                    {
                        if (group.Id != targetItem.Id)
                        {
                            if (group.FlowType != targetItem.FlowType || targetItem.FlowType == FlowTypes.InOutGroup)
                            {
                                checker.RoutingSourceGroup.Add(group);
                            }
                        }
                    }
                    //Manager AddMember and Routing
                    if (checker.MemberShipGroup.Count > 0
                        && checker.MemberShipChannel.Count > 0
                        && _routeComposite.ValidateAddMember(checker.MemberShipChannel, checker.MemberShipGroup.First(), false))
                    {
                        AddMemberToGroup(checker.MemberShipChannel, checker.MemberShipGroup.First() as FlowLazyGroupVM, isDefault: isDefault);
                    }

                    // Membership has already been applied. Routing needs at least one source and
                    // must pass ValidateDragDropRoutingType; BuildCreateRoutesRequests then fills
                    // the batch and PushBatchRequests sends it.
                    if (checker.RoutingDesGroup.Count > 0
                        && (checker.RoutingSourceGroup.Count > 0 || checker.RoutingSourceChannel.Count > 0)
                        && _routeComposite.ValidateDragDropRoutingType(checker.RoutingSourceChannel, checker.RoutingSourceGroup, checker.RoutingDesGroup.First()
                                , true))
                    {
                        _routeComposite.BuildCreateRoutesRequests(checker.RoutingSourceChannel, checker.RoutingSourceGroup, checker.RoutingDesChannel, checker.RoutingDesGroup, batchRequests, isDefault: isDefault);
                        this.PushBatchRequests(batchRequests);
                    }
                }
                else
                {
                    // For a channel target, the target itself is both the channel added to groups
                    // and the routing destination.
                    checker.MemberShipChannel.Add(targetItem);
                    checker.RoutingDesChannel.Add(targetItem);
                    checker.TargetFlowType = targetItem.FlowType;
                    // Selected groups in the target's column will take the target as a member, and
                    // the others route into it. These come from the full group selection, not from
                    // the filtered list.
                    foreach (var group in _selectedGroups.Values)
                    {
                        if (ActiveTemplate.IsUniformColumn(group.FlowType, group.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                        {
                            checker.MemberShipGroup.Add(group as FlowLazyGroupVM);
                        }
                        else
                        {
                            checker.RoutingSourceGroup.Add(group as FlowLazyGroupVM);
                        }

                    }
                    // just worcking when only 1 gating group was dragged, including This the targetItem
                    if(_selectedGatingGroups.Count == 1)
                    {
                        // With exactly one selected gating group, it joins the membership groups
                        // if it shares the target's column; with two or more, none are used.
                        foreach(var gating in _selectedGatingGroups.Values)
                        {
                            if (ActiveTemplate.IsUniformColumn(gating.FlowType, gating.RoutableType, targetItem.FlowType, targetItem.RoutableType))
                            {
                                checker.MemberShipGroup.Add((gating as FlowLazyGroupVM));
                            }
                        }
                    }

                    // Sources are the channels left after the same-direction filtering above.
                    foreach (var channel in listRoutingSourceChannel)
                    {
                        checker.RoutingSourceChannel.Add(channel);
                    }

                    //Manager AddMember and Routing
                    if (checker.MemberShipChannel.Count > 0 && checker.MemberShipChannel.Count > 0
                        && _routeComposite.ValidateAddMember(checker.MemberShipChannel.First(), checker.MemberShipGroup, false))
                    {
                        // The target joins every membership group in one call, after
                        // ValidateAddMember accepts the whole set.
                        AddMemberToGroups(checker.MemberShipChannel.First(), checker.MemberShipGroup, isDefault);
                    }

                    // add member and gating
                    if (checker.MemberShipChannel.Count > 0 && checker.MemberShipGatingGroup.Count == 1 
                                                            && _routeComposite.ValidateAddMember(checker.MemberShipChannel.First(), checker.MemberShipGatingGroup, false))
                    {
                        AddMemberToGroups(checker.MemberShipChannel.First(), checker.MemberShipGatingGroup, isDefault);
                    }


                    // Routes are built only when at least one source channel or group exists and
                    // ValidateDragDropRoutingType accepts them for the target; RoutingDesGroup
                    // stays empty in this branch.
                    if (checker.RoutingDesChannel.Count > 0)
                    {
                        if (checker.RoutingSourceChannel.Count > 0 || checker.RoutingSourceGroup.Count > 0)
                        {
                            if (_routeComposite.ValidateDragDropRoutingType(checker.RoutingSourceChannel, checker.RoutingSourceGroup, checker.RoutingDesChannel.First(), true))
                            {
                                _routeComposite.BuildCreateRoutesRequests(checker.RoutingSourceChannel, checker.RoutingSourceGroup, checker.RoutingDesChannel, checker.RoutingDesGroup, batchRequests, isDefault: isDefault);
                                this.PushBatchRequests(batchRequests);
                            }

                        }
                    }

                           
                }
            }
        }
    }
}
