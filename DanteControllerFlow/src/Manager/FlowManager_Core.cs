/*
 * Applies a BatchCrossPointRequest to the route composite. PushBatchRequests takes the request
 * groups in a fixed order: DeleteThenAdd, Add, Edit, Delete. Each CrosspointRequests holds four
 * maps from an input id to its output ids: group to group, group to channel, group to input
 * channel, and channel to channel. Group ids are resolved through _resourceChannel to their member
 * id lists. A lone channel id is wrapped in a one-element list, and 0 is passed in that side's
 * group slot. The routable types, crosspoint type and attenuation come from the request and are
 * the same for every entry in it.
 */
using DanteControllerFlow.ChannelViewModel;
using System.Collections.Generic;
using System.Windows;
using WVM = DanteControllerFlow.ViewModel;
using System.Windows.Controls;
using static Common.Utahsystem;
using DanteControllerFlow.ViewModel;
using DanteController.Common.Utilities;
using DanteControllerFlow.Enumerations;
using BelveZa.ObjectModel;
using BelveZa.Manager;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        /// <summary>
        /// Example: input group 5 with members {1,2} mapped to output channel 9 gives
        /// AddMultipleCrosspoints([1,2], …, 5, [9], …, 0, type, attenuation).
        /// </summary>
        private void PushBatchRequestsAdd(CrosspointRequests r)
        {
            FlowLazyGroupVM inputGroup = null;
            FlowLazyGroupVM outputGroup = null;
            foreach (uint igId in r.InputGroup_OutputGroup.Keys)
            {
                // igId must resolve to a FlowLazyGroupVM. Otherwise the as-cast yields null and
                // reading MemberIds throws.
                inputGroup = _resourceChannel.GetFlowLazyItem(igId) as FlowLazyGroupVM;
                foreach (uint ogId in r.InputGroup_OutputGroup[igId])
                {
                    outputGroup = _resourceChannel.GetFlowLazyItem(ogId) as FlowLazyGroupVM;
                    _routeComposite.AddMultipleCrosspoints(inputGroup.MemberIds, r.InputRoutableType, igId, outputGroup.MemberIds, r.OutputRoutableType, ogId, r.CrosspointType, r.Attenuation);   
                }
            }
            foreach (uint igId in r.InputGroup_OutputChannel.Keys)
            {
                inputGroup = _resourceChannel.GetFlowLazyItem(igId) as FlowLazyGroupVM;
                foreach (uint ocId in r.InputGroup_OutputChannel[igId])
                {
                    // The output side is a single channel, so its id is wrapped in a list and its
                    // group slot is 0.
                    _routeComposite.AddMultipleCrosspoints(inputGroup.MemberIds, r.InputRoutableType, igId, new List<uint>() { ocId }, r.OutputRoutableType, 0, r.CrosspointType, r.Attenuation);
                }
            }
            foreach (uint ogId in r.OutputGroup_InputChannel.Keys)
            {
                // This map is keyed by output group, so the input channel is the single-element
                // side.
                outputGroup = _resourceChannel.GetFlowLazyItem(ogId) as FlowLazyGroupVM;
                foreach (uint icId in r.OutputGroup_InputChannel[ogId])
                {
                    _routeComposite.AddMultipleCrosspoints(new List<uint>() { icId }, r.InputRoutableType, 0, outputGroup.MemberIds, r.OutputRoutableType, ogId, r.CrosspointType, r.Attenuation);
                }
            }
            foreach (uint icId in r.InputChannel_OutputChannel.Keys)
            {
                // The whole output list for this input channel is passed at once, so there is one
                // call per input channel instead of one per output.
                _routeComposite.AddMultipleCrosspoints(new List<uint>() { icId }, r.InputRoutableType, 0, r.InputChannel_OutputChannel[icId], r.OutputRoutableType, 0, r.CrosspointType, r.Attenuation);
            }
        }
        private void PushBatchRequestsEdit(CrosspointRequests r)
        {
            FlowLazyGroupVM inputGroup = null;
            FlowLazyGroupVM outputGroup = null;
            foreach (uint igId in r.InputGroup_OutputGroup.Keys)
            {
                inputGroup = _resourceChannel.GetFlowLazyItem(igId) as FlowLazyGroupVM;
                foreach (uint ogId in r.InputGroup_OutputGroup[igId])
                {
                    // Here output groups are looked up through the OutputGroups indexer, which
                    // throws for an id it does not contain. The other loops use GetFlowLazyItem.
                    outputGroup = _resourceChannel.OutputGroups[ogId];
                    // Attenuation and crosspoint type are passed in a different position than in
                    // the Add calls, with a false flag between them.
                    _routeComposite.UpdateMultipleCrosspoints(inputGroup.MemberIds, r.InputRoutableType, igId, outputGroup.MemberIds, r.OutputRoutableType, ogId, r.Attenuation, false, r.CrosspointType);
                }
            }
            foreach (uint igId in r.InputGroup_OutputChannel.Keys)
            {
                inputGroup = _resourceChannel.GetFlowLazyItem(igId) as FlowLazyGroupVM;
                foreach (uint ocId in r.InputGroup_OutputChannel[igId])
                {
                    _routeComposite.UpdateMultipleCrosspoints(inputGroup.MemberIds, r.InputRoutableType, igId, new List<uint>() { ocId }, r.OutputRoutableType, 0, r.Attenuation, false, r.CrosspointType);
                }
            }
            foreach (uint ogId in r.OutputGroup_InputChannel.Keys)
            {
                outputGroup = _resourceChannel.GetFlowLazyItem(ogId) as FlowLazyGroupVM;
                foreach (uint icId in r.OutputGroup_InputChannel[ogId])
                {
                    _routeComposite.UpdateMultipleCrosspoints(new List<uint>() { icId }, r.InputRoutableType, 0, outputGroup.MemberIds, r.OutputRoutableType, ogId, r.Attenuation, false, r.CrosspointType);
                }
            }
            foreach (uint icId in r.InputChannel_OutputChannel.Keys)
            {
                _routeComposite.UpdateMultipleCrosspoints(new List<uint>() { icId }, r.InputRoutableType, 0, r.InputChannel_OutputChannel[icId], r.OutputRoutableType, 0, r.Attenuation, false, r.CrosspointType);
            }
        }
        private void PushBatchRequestsDelete(CrosspointRequests r)
        {
            FlowLazyGroupVM inputGroup = null;
            FlowLazyGroupVM outputGroup = null;
            foreach (uint igId in r.InputGroup_OutputGroup.Keys)
            {
                inputGroup = _resourceChannel.GetFlowLazyItem(igId) as FlowLazyGroupVM;
                foreach (uint ogId in r.InputGroup_OutputGroup[igId])
                {
                    outputGroup = _resourceChannel.GetFlowLazyItem(ogId) as FlowLazyGroupVM;
                    // Deletion needs only the endpoints and routable types; no crosspoint type or
                    // attenuation is passed.
                    _routeComposite.DeleteMultipleCrosspoints(inputGroup.MemberIds, r.InputRoutableType, igId, outputGroup.MemberIds, r.OutputRoutableType, ogId);
                }
            }
            foreach (uint igId in r.InputGroup_OutputChannel.Keys)
            {
                inputGroup = _resourceChannel.GetFlowLazyItem(igId) as FlowLazyGroupVM;
                foreach (uint ocId in r.InputGroup_OutputChannel[igId])
                {
                    _routeComposite.DeleteMultipleCrosspoints(inputGroup.MemberIds, r.InputRoutableType, igId, new List<uint>() { ocId }, r.OutputRoutableType, 0);
                }
            }
            foreach (uint ogId in r.OutputGroup_InputChannel.Keys)
            {
                outputGroup = _resourceChannel.GetFlowLazyItem(ogId) as FlowLazyGroupVM;
                foreach (uint icId in r.OutputGroup_InputChannel[ogId])
                {
                    _routeComposite.DeleteMultipleCrosspoints(new List<uint>() { icId }, r.InputRoutableType, 0, outputGroup.MemberIds, r.OutputRoutableType, ogId);
                }
            }
            foreach (uint icId in r.InputChannel_OutputChannel.Keys)
            {
                _routeComposite.DeleteMultipleCrosspoints(new List<uint>() { icId }, r.InputRoutableType, 0, r.InputChannel_OutputChannel[icId], r.OutputRoutableType, 0);
            }
        }
        /// <summary>
        /// Delete runs first, so the same request's crosspoints are removed and then added again
        /// with its type and attenuation.
        /// </summary>
        private void PushBatchRequestsDeleteThenAdd(CrosspointRequests r)
        {
            PushBatchRequestsDelete(r);
            PushBatchRequestsAdd(r);
        }

        /// <summary>
        /// Each request type is processed completely before the next, so DeleteThenAdd entries are
        /// applied before plain Add, Edit and Delete entries.
        /// </summary>
        private void PushBatchRequests(BatchCrossPointRequest fRequest)
        {
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.DeleteThenAdd))
            {
                PushBatchRequestsDeleteThenAdd(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Add))
            {
                PushBatchRequestsAdd(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Edit))
            {
                PushBatchRequestsEdit(r);
            }
            foreach (CrosspointRequests r in fRequest.GetRequests(BatchCrossPointRequest.RequestType.Delete))
            {
                PushBatchRequestsDelete(r);
            }
        }
    }
}
