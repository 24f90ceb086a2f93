/*
 * Writes edits to attenuation, crosspoint type and mute state from the selected routes into the
 * active configuration through `_activeConfig.UpdateMultipleCrosspoints`. A channel-to-channel
 * route is written directly as one crosspoint. For a group-to-channel, channel-to-group or
 * group-to-group route, `_routeComposite.CalRepresentValue` walks the child routes. It fills a
 * representative value, which is written at group level, and a list of per-child crosspoints,
 * which are written afterwards one by one. ModifyRouteProperties holds back properties-view
 * updates during the batch, then pushes the request and checks the route layout.
 */
using static Common.Utahsystem;
using System;
using System.Collections.Generic;
using MibeVel.ChannelViewModel;
using MibeVel.Enumerations;

namespace MibeVel.Manager
{
	public partial class FlowManager{
        /// <summary>
        /// The three current selection collections are passed on to ModifyRouteProperties.
        /// </summary>
        public void UpdateRouteProperties(String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            _routeComposite.IsSender = true;
            ModifyRouteProperties(SelectedRoutes, SelectedRouteGroupChannels, SelectedRouteGroupGroups, newAttenuation, newCpt, isMute);
        }

        internal void ModifyRouteProperties(IEnumerable<FlowRouteVM> srcRouteCC, IEnumerable<FlowRouteGroupChannelExVM> srcRouteGC, IEnumerable<FlowRouteGroupGroupExVM> srcRouteGG, String newAttenutation, CrosspointType newCpt, bool? isMute)
        {
            // `_isNeedToUpdatePropsView` stays false across all three loops and returns to true
            // just before PushRequestToFV, so the properties view is not refreshed for each
            // crosspoint.
            _isNeedToUpdatePropsView = false;
            ModifyRouteChannelChannels(srcRouteCC, newAttenutation, newCpt, isMute);
            ModifyRouteGroupChannels(srcRouteGC, newAttenutation, newCpt, isMute);
            ModifyRouteGroupGroups(srcRouteGG, newAttenutation, newCpt, isMute);
            _isNeedToUpdatePropsView = true;
            PushRequestToFV();
            CheckRouteLayoutInNormalMode(RoutingRequest.OnRouting);
        }

        private void ModifyRouteChannelChannels(IEnumerable<FlowRouteVM> srcRouteCC, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (var routeCC in srcRouteCC)
            {
                ModifyRouteChannelChannel(routeCC, newAttenuation, newCpt, isMute);
            }
        }

        private void ModifyRouteChannelChannel(FlowRouteVM route, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // Both ends are single channels with group id 0. Each of the three values is resolved
            // by `_routeComposite` from the route's current value and the requested one.
            _activeConfig.UpdateMultipleCrosspoints(new List<uint> { route.InputId }, (RmrProtocol_V10.ERoutableType)route.InputRoutableType, 0,
                                                                new List<uint> { route.OutputId }, (RmrProtocol_V10.ERoutableType)route.OutputRoutableType, 0,
                                                                   _routeComposite.GetToChangedAttenuation(route.Attenuation, newAttenuation),
                                                                   _routeComposite.GetToChangeMuteState(route.IsMute, isMute),
                                                                   _routeComposite.GetToChangeCrosspointType(route.CrosspointType, newCpt));
        }


        /// <summary>
        /// Writes the per-child crosspoints collected by CalRepresentValue, each with its own id
        /// lists and group ids.
        /// </summary>
        private void ModifyRouteChannelChannels(List<CrosspointInfo> crosspointInfoes)
        {
            foreach (var crosspointInfo in crosspointInfoes)
            {
                ModifyRouteChannelChannel(crosspointInfo.InputIds, crosspointInfo.InputRoutableType, crosspointInfo.InputGroupId,
                                          crosspointInfo.OutputIds, crosspointInfo.OutputRoutableType, crosspointInfo.OutputGroupId,
                                          crosspointInfo.Attenuation, crosspointInfo.IsMute, crosspointInfo.CrosspointType);
            }
        }

        private void ModifyRouteChannelChannel(List<uint> inputIds, RoutableType inputRoutableType, uint inputGroupId,
            List<uint> outputIds, RoutableType outputRoutableType, uint outputGroupId, String atten, bool isMute, CrosspointType cpt)
        {
            _activeConfig.UpdateMultipleCrosspoints(inputIds, (RmrProtocol_V10.ERoutableType)inputRoutableType, inputGroupId,
                                                                outputIds, (RmrProtocol_V10.ERoutableType)outputRoutableType, outputGroupId, atten, isMute, cpt);
        }

        private void ModifyRouteGroupChannels(IEnumerable<FlowRouteGroupChannelExVM> srcRouteGC, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (var routeGC in srcRouteGC)
            {
                // IsChannelToGroup selects the direction, which decides which end carries the
                // group's member ids.
                if (!routeGC.IsChannelToGroup)
                    ModifyRouteGroupToChannel(routeGC, newAttenuation, newCpt, isMute);
                else
                    ModifyRouteChannelToGroup(routeGC, newAttenuation, newCpt, isMute);
            }
        }
        private void ModifyRouteChannelToGroup(FlowRouteGroupChannelExVM route, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // The three locals are seeds passed by ref. CalRepresentValue overwrites them with the
            // representative values and fills `crosspointInfoes` from ChildrenRoutes. The
            // group-level write happens before the per-child writes.
            var att = "";
            var cpt = default(CrosspointType);
            var mute = true;
            var crosspointInfoes = new List<CrosspointInfo>();
            _routeComposite.CalRepresentValue(crosspointInfoes, ref att, ref cpt, ref mute, route.ChildrenRoutes, newAttenuation, newCpt, isMute);
            // Because `mute` is a bool, not a bool?, this call resolves to the overload that
            // writes directly to the configuration, not back to this one.
            ModifyRouteChannelToGroup(route, att, cpt, mute);
            ModifyRouteChannelChannels(crosspointInfoes);
        }


        private void ModifyRouteGroupToChannel(FlowRouteGroupChannelExVM routeGC, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            var att = "";
            var cpt = default(CrosspointType);
            var mute = true;
            var crosspointInfoes = new List<CrosspointInfo>();
            _routeComposite.CalRepresentValue(crosspointInfoes, ref att, ref cpt, ref mute, routeGC.ChildrenRoutes, newAttenuation, newCpt, isMute);
            ModifyRouteGroupToChannel(routeGC, att, cpt, mute);
            ModifyRouteChannelChannels(crosspointInfoes);
        }

        /// <summary>
        /// The channel is the single input, with group id 0. The group's members are the outputs,
        /// tagged with route.GroupId.
        /// </summary>
        private void ModifyRouteChannelToGroup(FlowRouteGroupChannelExVM route, String newAttenuation, CrosspointType newCpt, bool isMute)
        {
            _activeConfig.UpdateMultipleCrosspoints(new List<uint> { route.ChannelTarget.Id }, (RmrProtocol_V10.ERoutableType)route.ChannelTarget.RoutableType, 0,
                                                                   route.Group.MemberIds, (RmrProtocol_V10.ERoutableType)route.Group.RoutableType, route.GroupId,
                                                                    newAttenuation, isMute, newCpt);
        }

        private void ModifyRouteGroupToChannel(FlowRouteGroupChannelExVM routeGC, String newAttenuation, CrosspointType newCpt, bool isMute)
        {
            // The group's members are the inputs, tagged with Group.Id. The channel is the single
            // output, with group id 0.
            _activeConfig.UpdateMultipleCrosspoints(routeGC.Group.MemberIds, (RmrProtocol_V10.ERoutableType)routeGC.Group.RoutableType, routeGC.Group.Id,
                                                      new List<uint> { routeGC.ChannelTargetId }, (RmrProtocol_V10.ERoutableType)routeGC.ChannelTarget.RoutableType, 0,
                                                      newAttenuation, isMute, newCpt);
        }

        private void ModifyRouteGroupGroups(IEnumerable<FlowRouteGroupGroupExVM> srcrouteGG, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            foreach (var routeGG in srcrouteGG)
            {
                ModifyRouteGroupToGroup(routeGG, newAttenuation, newCpt, isMute);
            }
        }

        private void ModifyRouteGroupToGroup(FlowRouteGroupGroupExVM routeGG, String newAttenuation, CrosspointType newCpt, bool? isMute)
        {
            // This follows the same seed, compute and two-step write pattern as the group-channel
            // routes.
            var att = "";
            var cpt = default(CrosspointType);
            var mute = true;
            var crosspointInfoes = new List<CrosspointInfo>();
            _routeComposite.CalRepresentValue(crosspointInfoes, ref att, ref cpt, ref mute, routeGG.ChildrenRoutes, newAttenuation, newCpt, isMute);
            ModifyRouteGroupToGroup(routeGG, att, cpt, mute);
            ModifyRouteChannelChannels(crosspointInfoes);
        }


        private void ModifyRouteGroupToGroup(FlowRouteGroupGroupExVM routeGG, String newAttenuation, CrosspointType newCpt, bool isMute)
        {
            // Both ends are group member lists, each with its own group id.
            _activeConfig.UpdateMultipleCrosspoints(routeGG.InputGroup.MemberIds, (RmrProtocol_V10.ERoutableType)routeGG.InputGroup.RoutableType, routeGG.InputGroup.Id,
                                                    routeGG.OutputGroup.MemberIds, (RmrProtocol_V10.ERoutableType)routeGG.OutputGroup.RoutableType, routeGG.OutputGroup.Id,
                                                       newAttenuation, isMute, newCpt);
        }


	}
}
