/*
 * Route editing for the flow view. CalculateSourceDesObjects splits the current selection into
 * source and destination channels and groups. CanCreateRouteCommand runs that split through the
 * route composite's validators, and ExecuteCreateRouteCommand has the composite build a
 * BatchCrossPointRequest from it, while delete and clear-all build their requests only after a
 * confirmation dialog. PushBatchRequests applies every request to the active config in a fixed
 * order by type, expanding each group into its member ids, then pushes to the flow view and checks
 * the route layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BelveZa.ViewModel;
using BelveZa.Enumerations;
using Common.Dialogs;
using BelveZa.ChannelViewModel;
using RoomRWrappers;
using BelveZa.Manager.Request;
using System.Windows.Controls;
using System.Windows.Documents;
using BelveZa.Manager.Route;
using BelveZa.PropertyUC.ViewModel;

namespace BelveZa.Manager
{
    public partial class FlowManager
    {
        #region Public Methods

        /// <summary>
        /// Returns false when the split yields no source or no destination. targetItem only matters
        /// for in/out items and for the group check below.
        /// </summary>
        internal bool CanCreateRouteCommand(FlowLazyChannelVM targetItem)
        {
            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> desChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();
            this.CalculateSourceDesObjects(srcChannels, desChannels, srcGroups, desGroups, targetItem);
            if (srcChannels.Count + srcGroups.Count == 0) return false;
            if (desChannels.Count + desGroups.Count == 0) return false;

            // Dropping onto a group whose members are exactly the selected channels is rejected:
            // when the counts match and every member id is selected, this returns false; a
            // member id not selected lets the check fall through.
            if (targetItem is FlowLazyGroupVM)
            {
                // For example, members {3, 7} with selected channel keys {7, 3} give equal counts
                // and every id is found, so the drop is refused. Selected keys {3, 8} miss 7, so
                // the checks continue.
                List<uint> desGroupMemberIds = (targetItem as FlowLazyGroupVM).MemberIds;
                List<uint> selectChannelIDs = new List<uint>(_selectedChannels.Keys);
                if (desGroupMemberIds.Count == selectChannelIDs.Count)
                {
                    bool isSameMembers = true;
                    foreach (uint id in desGroupMemberIds)
                    {
                        if (selectChannelIDs.Contains(id))
                            continue;
                        else
                        {
                            isSameMembers = false;
                            break;
                        }
                    }
                    if (isSameMembers)
                        return false;
                }
            }
            // Checks run in this order: ValidateMaxTypeForHandler, then
            // ValidateDragDropRoutingType for every destination channel and group, then
            // ValidateRoutingLoop, and finally IsPassedAdditionalConditionForHuddle. The first
            // failing check makes the result false.
            if (ValidateMaxTypeForHandler(srcChannels, srcGroups, desChannels, desGroups, false))
            {
                foreach (FlowLazyChannelVM desChannel in desChannels)
                {
                    if (_routeComposite.ValidateDragDropRoutingType(srcChannels, srcGroups, desChannel, false))
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                foreach (FlowLazyGroupVM desGrp in desGroups)
                {
                    if (_routeComposite.ValidateDragDropRoutingType(srcChannels, srcGroups, desGrp, false, false))
                    {
                        continue;
                    }
                    else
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
            if (!_routeComposite.IsPassedAdditionalConditionForHuddle(srcChannels, desChannels, srcGroups, desGroups))
            {
                return false;
            }
            return true;
        }




        /// <summary>
        /// Recomputes the split from the current selection and repeats only the loop check before
        /// building; the other checks of CanCreateRouteCommand are not repeated here. isDefault is
        /// passed through to BuildCreateRoutesRequests.
        /// </summary>
        internal void ExecuteCreateRouteCommand(FlowLazyChannelVM targetItem, bool isDefault)
        {
            FlowRequestStateHandling.Instance.ResetFvAction(true);
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            List<FlowLazyChannelVM> srcChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyChannelVM> desChannels = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> srcGroups = new List<FlowLazyGroupVM>();
            List<FlowLazyGroupVM> desGroups = new List<FlowLazyGroupVM>();
            this.CalculateSourceDesObjects(srcChannels, desChannels, srcGroups, desGroups, targetItem);
            if (_routeComposite.ValidateRoutingLoop(srcChannels, srcGroups, desChannels, desGroups))
            {
                BatchCrossPointRequest fRequest = new BatchCrossPointRequest();
                _routeComposite.BuildCreateRoutesRequests(srcChannels, srcGroups, desChannels, desGroups, fRequest, isDefault);
                // Nothing is pushed when the loop check fails, so the command then only resets the
                // request state.
                PushBatchRequests(fRequest);
            }
        }




        #endregion

        #region Private Methods

        /// <summary>
        /// Fills the four caller-supplied lists. Groups with members are classified first, then
        /// channels, so in/out channels can take their direction from the groups. Channels already
        /// covered by a group on the opposite side are then dropped, and only after that are the
        /// channel lists filled.
        /// </summary>
        private void CalculateSourceDesObjects(List<FlowLazyChannelVM> srcChannels, List<FlowLazyChannelVM> desChannels,
            List<FlowLazyGroupVM> srcGroups, List<FlowLazyGroupVM> desGroups, FlowLazyChannelVM targetItem)
        {
            List<FlowLazyChannelVM> inouts = new List<FlowLazyChannelVM>();
            List<FlowLazyGroupVM> inouts_groups = new List<FlowLazyGroupVM>();
            Dictionary<uint, FlowLazyChannelVM> srcDict = new Dictionary<uint, FlowLazyChannelVM>();
            Dictionary<uint, FlowLazyChannelVM> desDict = new Dictionary<uint, FlowLazyChannelVM>();
            foreach (FlowLazyGroupVM grp in _selectedGroups.Values)
            {
                // Groups without members are skipped, so they never become a source or destination
                // except as the target below.
                if (grp.HasMember())
                {
                    if (grp.FlowType == FlowTypes.InputGroup)
                    {
                        srcGroups.Add(grp);
                    }
                    else if (grp.FlowType == FlowTypes.OutputGroup)
                    {
                        desGroups.Add(grp);
                    }
                    else
                    {
                        inouts_groups.Add(grp);
                    }
                }
            }
            // In/out groups take the role opposite to what is already chosen: destinations if
            // there is any source, otherwise sources if there is any destination. With only in/out
            // groups, an InOutGroup target becomes the destination and the rest become sources;
            // with any other target they are left out. Both shown callers pass empty lists, so
            // srcChannels and desChannels are still empty here.
            if (inouts_groups.Count > 0)
            {
                if (srcChannels.Count > 0 || srcGroups.Count > 0)
                {
                    desGroups.AddRange(inouts_groups);
                }
                else if (desChannels.Count > 0 || desGroups.Count > 0)
                {
                    srcGroups.AddRange(inouts_groups);
                }
                else if (targetItem.FlowType == FlowTypes.InOutGroup)
                {
                    // The target is added even if it was not among the selected groups; Remove
                    // then finds nothing, and every selected in/out group becomes a source.
                    desGroups.Add(targetItem as FlowLazyGroupVM);
                    inouts_groups.Remove(targetItem as FlowLazyGroupVM);
                    srcGroups.AddRange(inouts_groups);
                }
            }
            foreach (FlowLazyChannelVM ch in _selectedChannels.Values)
            {
                if (ch.FlowType == FlowTypes.Input)
                {
                    srcDict.Add(ch.Id, ch);
                }
                else if (ch.FlowType == FlowTypes.Output)
                {
                    desDict.Add(ch.Id, ch);
                }
                else
                {
                    inouts.Add(ch);
                }
            }
            // The direction of in/out channels is decided after the groups are settled, so groups
            // count too. For example, a selected input group plus an in/out channel makes that
            // channel a destination.
            if (inouts.Count > 0)
            {
                if (srcDict.Count > 0 || srcGroups.Count > 0)
                {
                    foreach (FlowLazyChannelVM ch in inouts)
                    {
                        desDict.Add(ch.Id, ch);
                    }
                }
                else if (desDict.Count > 0 || desGroups.Count > 0)
                {
                    foreach (FlowLazyChannelVM ch in inouts)
                    {
                        srcDict.Add(ch.Id, ch);
                    }
                }
                else if (targetItem.FlowType == FlowTypes.InOut)
                {
                    // Same rule as for groups. The InOut target is the single destination and is
                    // removed from inouts, so it is not also added as a source with the same id.
                    desDict.Add(targetItem.Id, targetItem);
                    inouts.Remove(targetItem);
                    foreach (FlowLazyChannelVM ch in inouts)
                    {
                        srcDict.Add(ch.Id, ch);
                    }

                }
            }
            // Channel ids that are members of a source group are removed from the destinations,
            // and members of a destination group are removed from the sources. Example: source
            // group members {4, 5} and destinations {5, 9} leave only 9 as a destination channel.
            foreach (FlowLazyGroupVM grp in srcGroups)
            {
                foreach (uint id in grp.MemberIds)
                {
                    desDict.Remove(id);
                }
            }
            foreach (FlowLazyGroupVM grp in desGroups)
            {
                foreach (uint id in grp.MemberIds)
                {
                    srcDict.Remove(id);
                }
            }
            // The result lists are filled from the dictionaries only now, after the group-member
            // removal.
            srcChannels.AddRange(srcDict.Values);
            desChannels.AddRange(desDict.Values);
        }

        /// <summary>
        /// FvAction is ShowADialog while the confirmation is open and is reset on both outcomes. On
        /// Yes it is reset before the request is built, and UpdateProperties runs after the push.
        /// </summary>
        internal void ExecuteDeleteRouteCommand()
        {
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.Yes == C1MessageBox.Show(Properties.Resources.ConfirmDeleteRoute, Properties.Resources.UnRoute, MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes))
            {
                FlowRequestStateHandling.Instance.ResetFvAction(true);
                BatchCrossPointRequest fRequest = new BatchCrossPointRequest();
                // The delete request draws on the selected groups, channels, route-group
                // selections and routes together.
                _routeComposite.BuildDeleteRoutesRequest(SelectedGroups.Values, SelectedChannels.Values, SelectedRouteGroupGroups, SelectedRouteGroupChannels, SelectedRoutes, fRequest);
                PushBatchRequests(fRequest);
                UpdateProperties();
            }
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        /// <summary>
        /// Same dialog flow as route deletion but with OK/Cancel buttons; the request is filled by
        /// the composite's BuildDeleteAllRequest.
        /// </summary>
        internal void ExecuteClearAllRoutesCommand()
        {
            FlowRequestStateHandling.Instance.ResetUserAction(true);
            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
            MouseCursorHandling.Instance.ResetMouseCuror();
            if (MessageBoxResult.OK == C1MessageBox.Show(Properties.Resources.ClearFlowViewDlgOKClearAllStr, Properties.Resources.ClearFlowViewDlgClearFlowViewStr, MessageBoxButton.OKCancel))
            {
                FlowRequestStateHandling.Instance.ResetFvAction(true);
                BatchCrossPointRequest fRequest = new BatchCrossPointRequest();
                _routeComposite.BuildDeleteAllRequest(fRequest);
                PushBatchRequests(fRequest);
                UpdateProperties();
            }
            FlowRequestStateHandling.Instance.ResetFvAction(true);
        }

        internal bool CanExecuteClearAllRoutesCommand()
        {
            return _routeComposite.CanExecuteClearAllRoutesCommand();
        }

        /// <summary>
        /// Adds crosspoints for four maps in r: input group to output groups, input group to output
        /// channels, output group to input channels, and input channel to output channels. Groups
        /// are looked up by id and expanded to their MemberIds, while a single channel is wrapped
        /// in a one-element list with group id 0. Example: input group 10 with members {1, 2}
        /// mapped to channel 30 calls AddMultipleCrosspoints with [1, 2] and 10 on the input side
        /// and [30] and 0 on the output side.
        /// </summary>
        private void PushBatchRequestsAdd(CrosspointRequests r)
        {
            FlowLazyGroupVM srcGrp = null;
            FlowLazyGroupVM desGrp = null;
            foreach (uint srcGrpId in r.InputGroup_OutputGroup.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(srcGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint desGrpId in r.InputGroup_OutputGroup[srcGrpId])
                {
                    desGrp = _resourceChannel.GetFlowLazyItem(desGrpId, FlowTypes.None) as FlowLazyGroupVM;
                    // The routable types are cast from r to the protocol enum; crosspoint type and
                    // attenuation are passed as they are.
                    _activeConfig.AddMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, srcGrpId, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, desGrpId, r.CrosspointType, r.Attenuation);
                }
            }
            foreach (uint srcGrpId in r.InputGroup_OutputChannel.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(srcGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint desChannelId in r.InputGroup_OutputChannel[srcGrpId])
                {
                    _activeConfig.AddMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, srcGrpId, new List<uint> { desChannelId }, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0, r.CrosspointType, r.Attenuation);
                }
            }
            foreach (uint desGrpId in r.OutputGroup_InputChannel.Keys)
            {
                desGrp = _resourceChannel.GetFlowLazyItem(desGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint srcChannelId in r.OutputGroup_InputChannel[desGrpId])
                {
                    _activeConfig.AddMultipleCrosspoints(new List<uint> { srcChannelId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, desGrpId, r.CrosspointType, r.Attenuation);
                }
            }
            foreach (uint srcChannelId in r.InputChannel_OutputChannel.Keys)
            {
                // A source channel's whole list of output channels goes into one call, with 0 as
                // the group id on both sides.
                _activeConfig.AddMultipleCrosspoints(new List<uint> { srcChannelId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, r.InputChannel_OutputChannel[srcChannelId], (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0, r.CrosspointType, r.Attenuation);
            }
        }


        /// <summary>
        /// Same four maps and expansion as the add case, but it updates crosspoints with r's
        /// attenuation and crosspoint type. The argument order differs, with a fixed false between
        /// those two values.
        /// </summary>
        private void PushBatchRequestsEdit(CrosspointRequests r)
        {
            FlowLazyGroupVM srcGrp = null;
            FlowLazyGroupVM desGrp = null;
            foreach (uint srcGrpId in r.InputGroup_OutputGroup.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(srcGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint desGrpId in r.InputGroup_OutputGroup[srcGrpId])
                {
                    // Here the destination group is taken from OutputGroups by id rather than
                    // through GetFlowLazyItem.
                    desGrp = _resourceChannel.OutputGroups[desGrpId];
                    _activeConfig.UpdateMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, srcGrpId, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, desGrpId, r.Attenuation, false, r.CrosspointType);
                }
            }
            foreach (uint srcGrpId in r.InputGroup_OutputChannel.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(srcGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint desChannelId in r.InputGroup_OutputChannel[srcGrpId])
                {
                    _activeConfig.UpdateMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, srcGrpId, new List<uint> { desChannelId }, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0, r.Attenuation, false, r.CrosspointType);
                }
            }
            foreach (uint desGrpId in r.OutputGroup_InputChannel.Keys)
            {
                desGrp = _resourceChannel.GetFlowLazyItem(desGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint srcChannelId in r.OutputGroup_InputChannel[desGrpId])
                {
                    _activeConfig.UpdateMultipleCrosspoints(new List<uint> { srcChannelId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, desGrpId, r.Attenuation, false, r.CrosspointType);
                }
            }
            foreach (uint srcChannelId in r.InputChannel_OutputChannel.Keys)
            {
                _activeConfig.UpdateMultipleCrosspoints(new List<uint> { srcChannelId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, r.InputChannel_OutputChannel[srcChannelId], (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0, r.Attenuation, false, r.CrosspointType);
            }
        }

        /// <summary>
        /// Same four maps and expansion as the add case, removing crosspoints; neither type nor
        /// attenuation is passed.
        /// </summary>
        private void PushBatchRequestsDelete(CrosspointRequests r)
        {
            FlowLazyGroupVM srcGrp = null;
            FlowLazyGroupVM desGrp = null;
            foreach (uint srcGrpId in r.InputGroup_OutputGroup.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(srcGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint desGrpId in r.InputGroup_OutputGroup[srcGrpId])
                {
                    desGrp = _resourceChannel.GetFlowLazyItem(desGrpId, FlowTypes.None) as FlowLazyGroupVM;
                    _activeConfig.DeleteMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, srcGrpId, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, desGrpId);
                }
            }
            foreach (uint srcGrpId in r.InputGroup_OutputChannel.Keys)
            {
                srcGrp = _resourceChannel.GetFlowLazyItem(srcGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint desChannelId in r.InputGroup_OutputChannel[srcGrpId])
                {
                    _activeConfig.DeleteMultipleCrosspoints(srcGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, srcGrpId, new List<uint> { desChannelId }, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0);
                }
            }
            foreach (uint desGrpId in r.OutputGroup_InputChannel.Keys)
            {
                desGrp = _resourceChannel.GetFlowLazyItem(desGrpId, FlowTypes.None) as FlowLazyGroupVM;
                foreach (uint srcChannelId in r.OutputGroup_InputChannel[desGrpId])
                {
                    _activeConfig.DeleteMultipleCrosspoints(new List<uint> { srcChannelId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, desGrp.MemberIds, (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, desGrpId);
                }
            }
            foreach (uint srcChannelId in r.InputChannel_OutputChannel.Keys)
            {
                _activeConfig.DeleteMultipleCrosspoints(new List<uint> { srcChannelId }, (RmrProtocol_V10.ERoutableType)r.InputRoutableType, 0, r.InputChannel_OutputChannel[srcChannelId], (RmrProtocol_V10.ERoutableType)r.OutputRoutableType, 0);
            }
        }

        private void PushBatchRequestDeleteAll()
        {
            // Takes no request data; each DeleteAll request in a batch leads to one
            // DeleteAllCrosspoints(true) call.
            _activeConfig.DeleteAllCrosspoints(true);
        }

        /// <summary>
        /// Deletes the crosspoints described by r, then adds them again from the same request, so
        /// they are recreated with r's crosspoint type and attenuation.
        /// </summary>
        private void PushBatchRequestsDeleteThenAdd(CrosspointRequests r)
        {
            this.PushBatchRequestsDelete(r);
            this.PushBatchRequestsAdd(r);
        }

        /// <summary>
        /// Asks the composite to dispose its routing thread, then spins on the calling thread until
        /// the parent's IsRunningRouting turns false; it does not return while that flag stays
        /// true.
        /// </summary>
        private void DisposeRunningThread()
        {
            _routeComposite.DisposeRunningThread();
            while (_parent.IsRunningRouting) ;
        }

        /// <summary>
        /// Marks the composite as sender and holds _isNeedToUpdatePropsView false while requests
        /// are applied. Request types run in the order DeleteThenAdd, Add, Edit, Delete, DeleteAll,
        /// so a DeleteAll in the same batch runs after any adds or edits. Only then is the flag set
        /// true again, PushRequestToFV called and the layout checked with OnRouting.
        /// </summary>
        private void PushBatchRequests(BatchCrossPointRequest fRequest)
        {
            _routeComposite.IsSender = true;
            _isNeedToUpdatePropsView = false;
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.DeleteThenAdd))
            {
                this.PushBatchRequestsDeleteThenAdd(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Add))
            {
                this.PushBatchRequestsAdd(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Edit))
            {
                this.PushBatchRequestsEdit(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Delete))
            {
                this.PushBatchRequestsDelete(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.DeleteAll))
            {
                this.PushBatchRequestDeleteAll();
            }
            _isNeedToUpdatePropsView = true;
            PushRequestToFV();
            CheckRouteLayoutInNormalMode(RoutingRequest.OnRouting);
        }

        #endregion
    }
}
