/*
 * Fills a route property panel from the current route selection, and runs a combined delete over
 * everything selected. The selection is read from three lists: plain routes, route group channels
 * and route group groups. Each Init step reads those lists and writes into the panel's
 * _flowRoutesProps fields or its indeterminate flags. Mute and attenuation follow one pattern:
 * each kind is first checked for internal agreement, propsMode records the highest kind that
 * agrees, and a final switch compares that kind with the lower ones. The crosspoint type shown
 * depends on the enable flags set just before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WVM = DanteControllerFlow.ViewModel;
using DanteControllerFlow.ChannelViewModel;
using PropertyChannels.ViewModel;
using static Common.Utahsystem;
using System.Collections.ObjectModel;
using DanteControllerFlow.Enumerations;
using RoutesCrosspointType = PropertyChannels.ViewModel.CrosspointType;

namespace DanteControllerFlow.Manager
{
    public partial class FlowManager
    {
        #region Route        ***********************************************
        /// <summary>
        /// Route deletion is checked on its own; note, member, group and reference-route deletion
        /// run only when not at runtime, each after its own check.
        /// </summary>
        public void DeleteAllSelectedItem()
        {
            // Each Can check here is evaluated only after the deletions above it have run, so it
            // sees the state they leave behind rather than the state on entry.
            if (_routeComposite.IsValidateDeleteRoute())
            {
                ExecuteDeleteRouteCommand();
            }
            if (!IsRuntime())
            {
                // ExecuteDeleteAnnotationCommand shows a modal Yes/No confirmation, so the
                // combined delete can pause here. Answering No only skips the note deletion; the
                // member, group and reference-route steps below still run.
                if (CanDeleteAnnotationCommand())
                {
                    ExecuteDeleteAnnotationCommand();
                }
                if (CanDeleteMemberCommand())
                {
                    ExecuteDeleteMemberCommand();
                }
                if (CanDeleteGroupCommand())
                {
                    ExecuteDeleteGroupCommand();
                }
                if (CanDeletRefRouteCommand())
                {
                    ExecuteDeleteRefRouteCommand();
                }
            }
        }
        /// <summary>
        /// Order matters: InitCrosspointGroupbox sets the Enable flags that InitCurrentCptype reads
        /// when picking the shown crosspoint type.
        /// </summary>
        public void InitFlowRoutesProps(FlowRoutesPropsVM flowRoutes)
        {
            // Attenuation is set first. It only reads the selection and writes the gain fields, so
            // its place in the order does not affect the other steps.
            InitCurrentAttenuation(flowRoutes);
            InitCrosspointGroupbox(flowRoutes);
            // In the single-route case this adds names to the SourceChannels and DesChannels
            // collections already on flowRoutes without clearing them first.
            InitListViewItem(flowRoutes);
            InitCurrentCptype(flowRoutes);
            // Mute goes last and depends on no other step; it only reads the selection and writes
            // IsMute or MuteIndeterminate.
            InitCurrentMute(flowRoutes);
        }
        /// <summary>
        /// Sets the panel mute from routes, route group channels and route group groups; the
        /// highest kind selected wins, but only if it agrees with the lower ones.
        /// </summary>
        private void InitCurrentMute(FlowRoutesPropsVM flowRoutes)
        {
            // 0 means no kind agrees, 1 means plain routes, 2 means route group channels and 3
            // means route group groups. Later blocks overwrite earlier ones, so the highest kind
            // that agrees within itself sets the mode.
            int propsMode = 0;
            // False doubles as the value for a kind that is not selected, so the cross-kind checks
            // in the switch cannot tell an unselected kind from a selected, unmuted one.
            bool muteOfFlowRoute = false;
            bool muteOfRouteGroupChannel = false;
            bool muteOfRouteGroupGroup = false;

            if (SelectedRoutes.Count > 0)
            {
                bool indeterminate = false;
                // The first route is the reference value. The loop does not stop at the first
                // mismatch; it only decides whether any selected route differs from that
                // reference.
                muteOfFlowRoute = SelectedRoutes[0].IsMute;
                foreach (FlowRouteVM route in SelectedRoutes)
                {
                    if (route.IsMute != muteOfFlowRoute)
                    {
                        indeterminate = true;
                    }
                }
                if (!indeterminate)
                {
                    propsMode = 1;
                }
                else
                {
                    // The flag is only ever set to true, never back to false. If a higher kind
                    // disagrees internally, propsMode keeps the lower value, so a lower kind can
                    // still write IsMute while the panel also shows indeterminate.
                    flowRoutes.MuteIndeterminate = indeterminate;
                }
            }
            if (SelectedRouteGroupChannels.Count > 0)
            {
                // A single flag covers every child route of every selected group channel. One
                // differing child anywhere makes the whole kind indeterminate.
                bool indeterminate = false;
                // Assumes each selected route group has at least one child route; an empty
                // ChildrenRoutes throws here.
                muteOfRouteGroupChannel = SelectedRouteGroupChannels[0].ChildrenRoutes[0].IsMute;
                foreach (FlowRouteGroupChannelExVM routeGroupChannel in SelectedRouteGroupChannels)
                {
                    foreach (FlowRouteVM route in routeGroupChannel.ChildrenRoutes)
                    {
                        if (route.IsMute != muteOfRouteGroupChannel)
                        {
                            indeterminate = true;
                        }
                    }
                }
                if (!indeterminate)
                {
                    propsMode = 2;
                }
                else
                {
                    flowRoutes.MuteIndeterminate = indeterminate;
                }
            }
            if (SelectedRouteGroupGroups.Count > 0)
            {
                bool indeterminate = false;
                // Same rule as for group channels: the reference is the first child of the first
                // selected group group, and the code assumes that child exists.
                muteOfRouteGroupGroup = SelectedRouteGroupGroups[0].ChildrenRoutes[0].IsMute;
                foreach (FlowRouteGroupGroupExVM routeGroupGroup in SelectedRouteGroupGroups)
                {
                    foreach (FlowRouteVM route in routeGroupGroup.ChildrenRoutes)
                    {
                        if (route.IsMute != muteOfRouteGroupGroup)
                        {
                            indeterminate = true;
                        }
                    }
                }
                if (!indeterminate)
                {
                    propsMode = 3;
                }
                else
                {
                    flowRoutes.MuteIndeterminate = indeterminate;
                }
            }
            // Only one case runs. Mode 0, where no kind agrees within itself, writes nothing, and
            // only the indeterminate flags set above remain.
            switch (propsMode)
            {
                case 1:
                    flowRoutes._flowRoutesProps.IsMute = muteOfFlowRoute;
                    break;
                case 2:
                    // An unselected kind passes the check.
                    // Example: no routes plus group channels all muted shows muted; routes unmuted
                    // with group channels muted is indeterminate.
                    if (SelectedRoutes.Count == 0 || muteOfFlowRoute == muteOfRouteGroupChannel)
                    {
                        flowRoutes._flowRoutesProps.IsMute = muteOfRouteGroupChannel;
                    }
                    else
                    {
                        flowRoutes.MuteIndeterminate = true;
                    }
                    break;
                case 3:
                    // The first clause accepts the case where routes and group channels both read
                    // false, whether they are unselected or unmuted. Example: only group groups
                    // selected, all muted, gives false and false, so the panel shows muted.
                    // Otherwise all three values must be equal.
                    if ((!muteOfFlowRoute && !muteOfRouteGroupChannel) || ((muteOfFlowRoute == muteOfRouteGroupChannel) && (muteOfRouteGroupChannel == muteOfRouteGroupGroup)))
                    {
                        flowRoutes._flowRoutesProps.IsMute = muteOfRouteGroupGroup;
                    }
                    else
                    {
                        flowRoutes.MuteIndeterminate = true;
                    }
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Same scheme as the mute, for gain: 99 is the starting value and is read as "kind not
        /// selected" in the cross-kind checks.
        /// </summary>
        private void InitCurrentAttenuation(FlowRoutesPropsVM flowRoutes)
        {
            // Starting all three values at 99 lets the switch below test whether a kind took part
            // in the selection.
            decimal attOfFlowRoute = 99;
            decimal attOfRouteGroupChannel = 99;
            decimal attOfRouteGroupGroup = 99;
            int propsMode = 0;
            //Init for attenuation
            if (SelectedRoutes.Count > 0)
            {
                bool indeterminate = false;
                // Convert.ToDecimal makes the comparison numeric, and every later comparison uses
                // the decimal value, not the stored form.
                attOfFlowRoute = Convert.ToDecimal(SelectedRoutes[0].Attenuation);
                foreach (FlowRouteVM route in SelectedRoutes)
                {
                    if (Convert.ToDecimal(route.Attenuation) != attOfFlowRoute)
                    {
                        indeterminate = true;
                    }
                }
                if (!indeterminate)
                {
                    propsMode = 1;
                }
                else
                {
                    // As with mute, this flag is only set to true. A lower kind's agreed value can
                    // still be written by the switch while gain shows indeterminate.
                    flowRoutes.GainIndeterminate = indeterminate;
                }
            }
            if (SelectedRouteGroupChannels.Count > 0)
            {
                bool indeterminate = false;
                // The reference is the first child route of the first selected group channel; an
                // empty ChildrenRoutes throws here.
                attOfRouteGroupChannel = Convert.ToDecimal(SelectedRouteGroupChannels[0].ChildrenRoutes[0].Attenuation);
                foreach (FlowRouteGroupChannelExVM routeGroupChannel in SelectedRouteGroupChannels)
                {
                    foreach (FlowRouteVM route in routeGroupChannel.ChildrenRoutes)
                    {
                        if (Convert.ToDecimal(route.Attenuation) != attOfRouteGroupChannel)
                        {
                            indeterminate = true;
                        }
                    }
                }
                if (!indeterminate)
                {
                    propsMode = 2;
                }
                else
                {
                    flowRoutes.GainIndeterminate = indeterminate;
                }
            }
            if (SelectedRouteGroupGroups.Count > 0)
            {
                bool indeterminate = false;
                // Reads the first child route of the first selected group group, under the same
                // non-empty assumption as above.
                attOfRouteGroupGroup = Convert.ToDecimal(SelectedRouteGroupGroups[0].ChildrenRoutes[0].Attenuation);
                foreach (FlowRouteGroupGroupExVM routeGroupGroup in SelectedRouteGroupGroups)
                {
                    foreach (FlowRouteVM route in routeGroupGroup.ChildrenRoutes)
                    {
                        if (Convert.ToDecimal(route.Attenuation) != attOfRouteGroupGroup)
                        {
                            indeterminate = true;
                        }
                    }
                }
                if (!indeterminate)
                {
                    propsMode = 3;
                }
                else
                {
                    flowRoutes.GainIndeterminate = indeterminate;
                }
            }
            switch (propsMode)
            {
                case 1:
                    flowRoutes._flowRoutesProps.NewAttenuation = attOfFlowRoute;
                    break;
                case 2:
                    // Because 99 means "not selected", real routes with an attenuation of exactly
                    // 99 are treated the same way in this check.
                    if (attOfFlowRoute == 99 || attOfFlowRoute == attOfRouteGroupChannel)
                    {
                        flowRoutes._flowRoutesProps.NewAttenuation = attOfRouteGroupChannel;
                    }
                    else
                    {
                        flowRoutes.GainIndeterminate = true;
                    }
                    break;
                case 3:
                    // Example: routes and group channels not selected (both 99) and group groups
                    // all at -10 gives -10. With routes, channels and groups all at -6 the second
                    // clause holds and -6 is shown.
                    if ((attOfFlowRoute == 99 && attOfRouteGroupChannel == 99) || ((attOfFlowRoute == attOfRouteGroupChannel) && (attOfRouteGroupChannel == attOfRouteGroupGroup)))
                    {
                        flowRoutes._flowRoutesProps.NewAttenuation = attOfRouteGroupGroup;
                    }
                    else
                    {
                        flowRoutes.GainIndeterminate = true;
                    }
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Enables only the crosspoint types allowed for every input routable type in the
        /// selection; any selected group route at -21.000 disables all four and returns early.
        /// </summary>
        private void InitCrosspointGroupbox(FlowRoutesPropsVM flowRoutes)
        {
            List<FlowRouteVM> flowRouteVMs = SelectedRoutes;
            List<FlowRouteGroupChannelExVM> flowRouteGroupChannelVMs = SelectedRouteGroupChannels;
            List<FlowRouteGroupGroupExVM> flowRouteGroupGroupVMs = SelectedRouteGroupGroups;
            // Every flag starts enabled and is turned off only when the available list lacks that
            // type, or when the list is null or empty.
            bool canGated = true, canNonGated = true, canAEC = true, canCrosspoint = true;
            // Holds each distinct input routable type once. Its contents, not how many routes
            // share a type, decide what GetAvailableCrosspointType is asked for.
            List<RoutableType> lsType = new List<RoutableType>();
            List<CrosspointType> lsCpType = new List<CrosspointType>();

            foreach (FlowRouteVM route in flowRouteVMs)
            {
                // Plain routes add their own InputRoutableType. Group-group routes add their input
                // group's type, and group-channel routes add whichever side is not the group.
                if (!lsType.Contains(route.InputRoutableType))
                    lsType.Add(route.InputRoutableType);
            }
            foreach (FlowRouteGroupGroupExVM gGroup in flowRouteGroupGroupVMs)
            {
                if (!lsType.Contains(gGroup.InputGroup.RoutableType))
                    lsType.Add(gGroup.InputGroup.RoutableType);
                // Compared as text against the decimal's ToString, so the match depends on the
                // route storing the same format and culture, such as "-21.000".
                if (gGroup.Attenuation == (-21.000m).ToString())
                {
                    // All four flags are written directly before returning. The shared assignment
                    // at the end is skipped, so this early result is final.
                    flowRoutes._flowRoutesProps.EnableGated = false;
                    flowRoutes._flowRoutesProps.EnableNonGated = false;
                    flowRoutes._flowRoutesProps.EnablePreAEC = false;
                    flowRoutes._flowRoutesProps.EnableCrosspoint = false;
                    return;
                }
            }
            foreach (FlowRouteGroupChannelExVM oGroup in flowRouteGroupChannelVMs)
            {
                // For an input group the group's routable type is used; otherwise the group is on
                // the output side and the channel target's type is taken.
                if (oGroup.Group.FlowType == FlowTypes.InputGroup)
                {
                    // An output-side group takes the other branch and adds its channel target's
                    // routable type instead.
                    if (!lsType.Contains(oGroup.Group.RoutableType))
                        lsType.Add(oGroup.Group.RoutableType);
                }
                else
                {
                    if (!lsType.Contains(oGroup.ChannelTarget.RoutableType))
                        lsType.Add(oGroup.ChannelTarget.RoutableType);
                }
                if (oGroup.Attenuation == (-21.000m).ToString())
                {
                    flowRoutes._flowRoutesProps.EnableGated = false;
                    flowRoutes._flowRoutesProps.EnableNonGated = false;
                    flowRoutes._flowRoutesProps.EnablePreAEC = false;
                    flowRoutes._flowRoutesProps.EnableCrosspoint = false;
                    return;
                }
            }
            // The whole distinct type list goes in one call. Each of the four flags is then
            // derived from whether its type appears in the returned list.
            lsCpType = CompositeRoute.GetAvailableCrosspointType(lsType);
            // A null or empty result disables every crosspoint type.
            if (lsCpType == null || lsCpType.Count == 0)
            {
                canGated = false;
                canNonGated = false;
                canAEC = false;
                canCrosspoint = false;
            }
            else
            {
                if (!lsCpType.Contains(CrosspointType.Gated))
                    canGated = false;
                if (!lsCpType.Contains(CrosspointType.NonGated))
                    canNonGated = false;
                if (!lsCpType.Contains(CrosspointType.PreAEC))
                    canAEC = false;
                if (!lsCpType.Contains(CrosspointType.Crosspoint))
                    canCrosspoint = false;
            }

            // The flags are assigned together at the end. InitCurrentCptype, which runs after
            // this, reads them to decide whether a shared type may be shown.
            flowRoutes._flowRoutesProps.EnableGated = canGated;
            flowRoutes._flowRoutesProps.EnableNonGated = canNonGated;
            flowRoutes._flowRoutesProps.EnablePreAEC = canAEC;
            flowRoutes._flowRoutesProps.EnableCrosspoint = canCrosspoint;
        }

        /// <summary>
        /// Shows source and destination names only when exactly one route of any kind is selected;
        /// otherwise the list is turned off and emptied.
        /// </summary>
        private void InitListViewItem(FlowRoutesPropsVM flowRoutes)
        {
            List<FlowRouteVM> flowRouteVMs = SelectedRoutes;
            List<FlowRouteGroupChannelExVM> flowRouteGroupChannelVMs = SelectedRouteGroupChannels;
            List<FlowRouteGroupGroupExVM> flowRouteGroupGroupVMs = SelectedRouteGroupGroups;
            FlowAbstractRouteVM route = null;
            #region SourceChannels
            // The total across all three kinds must be exactly 1. For example, one route plus one
            // group channel gives 2, so the list is disabled.
            if (flowRouteGroupChannelVMs.Count + flowRouteGroupGroupVMs.Count + flowRouteVMs.Count == 1)
            {
                // A plain route takes priority, then a group channel, then a group group. Only one
                // of these can be non-empty when the total is 1.
                if (flowRouteVMs.Count == 1)
                {
                    route = flowRouteVMs.First();
                }
                else
                {
                    if (flowRouteGroupChannelVMs.Count == 1)
                    {
                        route = flowRouteGroupChannelVMs.First();
                    }
                    else
                    {
                        route = flowRouteGroupGroupVMs.First();
                    }
                }
                // IsEnableList is not set here, so it keeps whatever value the panel already had.
                flowRoutes.SourceChannels.Add(route.InputChannel.Name);
                flowRoutes.DesChannels.Add(route.OutputChannel.Name);
            }
            else
            {
                // New empty collections replace the old ones instead of clearing them, so anything
                // still holding the old collections keeps their contents.
                flowRoutes.IsEnableList = false;
                flowRoutes.SourceChannels = new ObservableCollection<string>();
                flowRoutes.DesChannels = new ObservableCollection<string>();
            }
            #endregion
        }

        /// <summary>
        /// Shows a crosspoint type only when all selected routes share one and that type is
        /// enabled; mixed types mark it indeterminate, and nothing selected leaves None.
        /// </summary>
        private void InitCurrentCptype(FlowRoutesPropsVM flowRoutes)
        {
            List<FlowRouteVM> flowRouteVMs = SelectedRoutes;
            List<FlowRouteGroupChannelExVM> flowRouteGroupChannelVMs = SelectedRouteGroupChannels;
            List<FlowRouteGroupGroupExVM> flowRouteGroupGroupVMs = SelectedRouteGroupGroups;
            List<CrosspointType> crosspointTypes = new List<CrosspointType>();
            // None is set first so that any later path that picks no type, including an empty
            // selection, leaves None in place.
            flowRoutes._flowRoutesProps.EnumProperty = RoutesCrosspointType.None;
            // Types are collected from all three kinds into one distinct list. A route and a group
            // sharing a type count as one.
            foreach (FlowRouteVM route in flowRouteVMs)
            {
                if (!crosspointTypes.Contains(route.CrosspointType))
                    crosspointTypes.Add(route.CrosspointType);
            }
            foreach (FlowRouteGroupChannelExVM route in flowRouteGroupChannelVMs)
            {
                if (!crosspointTypes.Contains(route.CrosspointType))
                    crosspointTypes.Add(route.CrosspointType);
            }
            foreach (FlowRouteGroupGroupExVM route in flowRouteGroupGroupVMs)
            {
                if (!crosspointTypes.Contains(route.CrosspointType))
                    crosspointTypes.Add(route.CrosspointType);
            }
            // A single shared type is shown only if its enable flag is set. Example: all selected
            // routes are Gated but EnableGated is false, so the property stays None without being
            // marked indeterminate.
            if (crosspointTypes.Count == 1)
            {
                switch (crosspointTypes[0])
                {
                    case CrosspointType.Crosspoint:
                        if (flowRoutes._flowRoutesProps.EnableCrosspoint)
                            flowRoutes._flowRoutesProps.EnumProperty = RoutesCrosspointType.Crosspoint;
                        break;
                    case CrosspointType.Gated:
                        if (flowRoutes._flowRoutesProps.EnableGated)
                            flowRoutes._flowRoutesProps.EnumProperty = RoutesCrosspointType.Gated;
                        break;
                    case CrosspointType.NonGated:
                        if (flowRoutes._flowRoutesProps.EnableNonGated)
                            flowRoutes._flowRoutesProps.EnumProperty = RoutesCrosspointType.NonGated;
                        break;
                    case CrosspointType.PreAEC:
                        if (flowRoutes._flowRoutesProps.EnablePreAEC)
                            flowRoutes._flowRoutesProps.EnumProperty = RoutesCrosspointType.PreAEC;
                        break;
                }
            }
            else if (crosspointTypes.Count > 1)
            {
                // CPIndeterminate is only ever set to true here. An empty selection collects zero
                // types, leaving None with the flag untouched.
                flowRoutes.CPIndeterminate = true;
            }
        }      
        #endregion
    }
}
