using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Utahsystem;
using MibeVel.ChannelViewModel;

namespace MibeVel.Manager
{
    public partial class CompositeRoute
    {
        #region Internal Methods
        #region Validate
        #region Basic Validate

        #endregion Basic Validate

        #region Drag drop validate

        
        #endregion Drag drop validate
        #endregion Validate

        #region BatchRequest Group Group
        private void BuildRequestsGroupGroup(IEnumerable<FlowLazyGroupVM> srcGroups, IEnumerable<FlowLazyGroupVM> desGroups, BatchCrossPointRequest fRequests)
        {
            foreach (FlowLazyGroupVM src in srcGroups)
            {
                foreach (FlowLazyGroupVM des in desGroups)
                {
                    CreateRouteRequestGroupGroupWithDetected(src, des, _newAttenuation, _newCrosspointType, fRequests, false);
                }
            }
        }

        /// <summary>
        /// Sorts out the direction: the first argument passed on is always the input side. An InOut
        /// source becomes the output only when the destination is an InputGroup. Any other
        /// FlowType, such as GatingGroup, produces no request.
        /// </summary>
        private void CreateRouteRequestGroupGroupWithDetected(FlowLazyGroupVM srcGroup, FlowLazyGroupVM desGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted = false)
        {           
            if (srcGroup.FlowType == Enumerations.FlowTypes.InputGroup)
            {
                CreateRouteRequestGroupToGroup(srcGroup, desGroup, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcGroup.FlowType == Enumerations.FlowTypes.OutputGroup)
            {
                CreateRouteRequestGroupToGroup(desGroup, srcGroup, attenuation, crosspointType, fRequests, isMuted);
            }
            else if (srcGroup.FlowType == Enumerations.FlowTypes.InOutGroup)
            {
                if (desGroup.FlowType == Enumerations.FlowTypes.InputGroup)
                {
                    CreateRouteRequestGroupToGroup(desGroup, srcGroup, attenuation, crosspointType, fRequests, isMuted);
                }
                else
                {
                    CreateRouteRequestGroupToGroup(srcGroup, desGroup, attenuation, crosspointType, fRequests, isMuted);
                }
            }
        }

        /// <summary>
        /// If a group-group route already exists, DeleteThenAdd replaces it rather than adding a
        /// second one. The crosspoint type is adjusted for this pair before the request is queued.
        /// </summary>
        private void CreateRouteRequestGroupToGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup, string attenuation, CrosspointType crosspointType, BatchCrossPointRequest fRequests, bool isMuted)
        {
            crosspointType = GetSuitableCrosspointType(inputGroup, outputGroup, crosspointType);
            var routeType = GetExRouteGroupGroup(inputGroup, outputGroup);
            if (routeType == null)
            {
                fRequests.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.Add,
                    inputGroup.RoutableType, outputGroup.RoutableType, inputGroup.Id, outputGroup.Id,
                    crosspointType, attenuation, isMuted);
            }
            else
            {
                fRequests.PutRequestInputGroupToOutputGroup(BatchCrossPointRequest.RequestType.DeleteThenAdd,
                    inputGroup.RoutableType, outputGroup.RoutableType, inputGroup.Id, outputGroup.Id, crosspointType,
                    attenuation, isMuted);
            }

        }

        #endregion BatchRequest Group Group

        #endregion Internal Methods
    }
}
