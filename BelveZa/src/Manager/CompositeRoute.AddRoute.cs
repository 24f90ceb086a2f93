/*
 * Checks whether a drag-and-drop route or a new group member is allowed, and builds or refreshes
 * the aggregate routes that link groups to groups or channels. A drag-drop route is checked in
 * three stages: source groups are expanded into member channels, ValidateBasicRouting checks each
 * source against the destination, and IsPassedAdditionalConditionForHuddle checks the
 * routable-type pairs. Adding a member is rejected in control mode, then sent to the gating-group
 * or normal-group rules according to the group's FlowType. On the building side, each route is
 * attached to existing or new aggregate route objects, and those objects are collected into a
 * FlowRouteCombo as new or edited. Error dialogs all use the same bracketing on the shared
 * MouseCursorHandling and FlowRequestStateHandling singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Dialogs;
using BelveZa.ChannelViewModel;
using HDLModelWrappers;
using System.Windows.Controls;
using System.Windows;
using BelveZa.Enumerations;
using BelveZa.Manager.Request;
using RoomRWrappers;
using static Common.Utahsystem;
using System.Timers;
using System.Windows.Threading;

namespace BelveZa.Manager
{
    public partial class CompositeRoute
    {
        #region Add a new route

        #region Validate Drag
        /// <summary>
        /// Validate drop drag output: the item's drag onto must be others;
        /// </summary>
        /// <param name="sourceChannels"></param>
        /// <param name="sourceGroups"></param>
        /// <param name="desChannel"></param>
        /// <param name="isShowErrMsg"></param>
        internal bool ValidateDragDropRoutingType(IEnumerable<FlowLazyChannelVM> sourceChannels, IEnumerable<FlowLazyGroupVM> sourceGroups, FlowLazyChannelVM desChannel, bool isShowErrMsg)
        {
            // Copies the sources into a new list so that expanding the groups below never changes
            // the caller's sequence.
            List<FlowLazyChannelVM> newSourceChannels = new List<FlowLazyChannelVM>(sourceChannels);
            foreach (FlowLazyGroupVM fGroup in sourceGroups)
            {
                // A group member is added unless it has both the same FlowType and the same
                // RoutableType as the destination. Members that match the destination on both
                // counts are left out of validation. The Contains checks keep a channel that
                // appears in several groups, or is already a source, from being listed twice.
                foreach (FlowRouteGroupMemberVM member in fGroup.RouteMembers.Values)
                {
                    if (member.MemberChannel.FlowType != desChannel.FlowType)
                    {
                        if (!newSourceChannels.Contains(member.MemberChannel))
                        {
                            newSourceChannels.Add(member.MemberChannel);
                        }
                    }
                    else if (member.MemberChannel.FlowType == desChannel.FlowType && member.MemberChannel.RoutableType != desChannel.RoutableType)
                    {
                        if (!newSourceChannels.Contains(member.MemberChannel))
                        {
                            newSourceChannels.Add(member.MemberChannel);
                        }
                    }
                }
            }

            // An empty list returns false with no dialog, even when isShowErrMsg is true. For
            // example, no loose source channels and only groups whose members all match the
            // destination's flow and routable type.
            if (newSourceChannels.Count() > 0)
            {
                // Only ValidateBasicRouting can show a message here; the later type-pair check
                // fails silently.
                if (!ValidateBasicRouting(newSourceChannels, desChannel, isShowErrMsg))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The destination groups are passed as an empty list, so only the pairs whose
            // destination side is the single destination channel can succeed.
            if (!IsPassedAdditionalConditionForHuddle(newSourceChannels, new List<FlowLazyChannelVM>() { desChannel }, sourceGroups, new List<FlowLazyGroupVM>())) 
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects the distinct routable types of each of the four collections and rejects only
        /// when none of the four source/destination combinations holds a legal pair. For example,
        /// source channels {Mic} and destination {MVSpeaker} with no groups gives four failing
        /// pairs, so the result is false. Adding Microphone to the sources gives
        /// Microphone→MVSpeaker, which is legal, so the result is true. An empty collection makes
        /// every pair it takes part in fail.
        /// </summary>
        internal bool IsPassedAdditionalConditionForHuddle(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyChannelVM> desChannels, IEnumerable<FlowLazyGroupVM> srcGroups, IEnumerable<FlowLazyGroupVM> desGroups)
        {
            //get all RoutinbeType from source or destination
            IEnumerable<RoutableType> srcTypes = GetRoutableType(srcChannels);
            IEnumerable<RoutableType> desTypes = GetRoutableType(desChannels);
            IEnumerable<RoutableType> srcGroupTypes = GetRoutableType(srcGroups);
            IEnumerable<RoutableType> desGroupTypes = GetRoutableType(desGroups);

            if (!IsLegalRoutingPair(srcTypes, desTypes)
                && !IsLegalRoutingPair(srcTypes, desGroupTypes)
                && !IsLegalRoutingPair(srcGroupTypes, desTypes)
                && !IsLegalRoutingPair(srcGroupTypes, desGroupTypes))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true on the first legal combination found. If either side is empty, the loops
        /// never run and the result is false.
        /// </summary>
        private bool IsLegalRoutingPair(IEnumerable<RoutableType> inputRoutableTypes, IEnumerable<RoutableType> outputRoutableTypes)
        {
            foreach (RoutableType srcType in inputRoutableTypes)
            {
                foreach (RoutableType desType in outputRoutableTypes)
                {
                    if (IsLegalRoutableTypePair(srcType, desType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only the Mic→MVSpeaker direction is rejected here; MVSpeaker→Mic passes this test.
        /// ValidateBasicRouting rejects both directions between non-InOut channels.
        /// </summary>
        private bool IsLegalRoutableTypePair(RoutableType inputRoutableType, RoutableType outputRoutableType)
        {
            //mic can't route to MV speaker
            if ((inputRoutableType == RoutableType.Mic && outputRoutableType == RoutableType.MVSpeaker))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Returns each routable type once, in the order it is first seen. An empty input gives an
        /// empty list.
        /// </summary>
        private IEnumerable<RoutableType> GetRoutableType(IEnumerable<FlowLazyChannelVM> items)
        {
            List<RoutableType> routabletypes = new List<RoutableType>();
            foreach (FlowLazyChannelVM channel in items)
            {
                if (!routabletypes.Contains(channel.RoutableType))
                {
                    routabletypes.Add(channel.RoutableType);
                }
            }

            return routabletypes;
        }

        /// <summary>
        /// Ignores all four arguments and always returns true.
        /// </summary>
        internal bool ValidateRoutingLoop(IEnumerable<FlowLazyChannelVM> srcChannels, IEnumerable<FlowLazyGroupVM> srcGroups, IEnumerable<FlowLazyChannelVM> desChannels, IEnumerable<FlowLazyGroupVM> desGroups)
        {
            //only for Huddle version
            /* for huddle2014v1.0, there's no routing loop, RO should use more than one mic source channel, and ask mic to mix
             */
            return true;
        }

        #endregion

        #region Validate Adding
        /// <summary>
        /// Exactly one candidate group is required; zero or several return false silently. If that
        /// single item is not a FlowLazyGroupVM, the as-cast yields null, and the overload below
        /// returns false through its null check.
        /// </summary>
        internal bool ValidateAddMemberToGatingGroup(FlowLazyChannelVM channelMember, IEnumerable<FlowLazyChannelVM> gatingGroups, bool isShowErrMsg)
        {
            // If no group or more than one group then invalid
            if (gatingGroups.Count() != 1)
            {
                return false;
            }

            return ValidateAddMember(new List<FlowLazyChannelVM>() { channelMember }, gatingGroups.First() as FlowLazyGroupVM, isShowErrMsg);
        }
 
        /// <summary>
        /// Only the first element of groups is ever validated, because the loop returns on its
        /// first pass. An empty sequence returns false.
        /// </summary>
        internal bool ValidateAddMember(FlowLazyChannelVM channelMember, IEnumerable<FlowLazyChannelVM> groups, bool isShowErrMsg)
        {
            foreach (FlowLazyChannelVM group in groups)
            {
                return ValidateAddMember(new List<FlowLazyChannelVM>() { channelMember }, group as FlowLazyGroupVM, isShowErrMsg);
            }

            return false;
        }

        /// <summary>
        /// Control mode is checked first, so while it is on every add is rejected, even with a null
        /// group and without any dialog.
        /// </summary>
        internal bool ValidateAddMember(IEnumerable<FlowLazyChannelVM> channelMembers, FlowLazyGroupVM group, bool isShowErrMsg)
        {
            if (_flowManager.Parent.IsControlMode)
            {
                return false;
            }

            if (group == null)
            {
                return false;
            }

            // Gating groups use the microphone-only and membership rules; every other group kind
            // uses the same-type rule.
            if (group.FlowType == FlowTypes.GatingGroup)
            {
                return ValidateAddMemberToGatingGroup(channelMembers, group, isShowErrMsg);
            }
            else
            {
                return ValidateAddMemberToNormalGroup(channelMembers, group, isShowErrMsg);
            }
        }
        #endregion

        #region private ValidateMethods
        /// <summary>
        /// Between item-object or group can't be with the same type of between Input-Output.
        /// InOutType can't be in drag and drop item, becase InOutType has no Input-Ourput property.
        /// </summary>
        /// <param name="sourceChannels"></param>
        /// <param name="desChannel"></param>
        /// <param name="isShowErrMsg"></param>
        private bool ValidateBasicRouting(IEnumerable<FlowLazyChannelVM> sourceChannels, FlowLazyChannelVM desChannel, bool isShowErrMsg)
        {
            // Returns false at the first failing source and true only if every source passes. An
            // empty sequence returns true, which ValidateDragDropRoutingType avoids by checking
            // for an empty list first.
            foreach (FlowLazyChannelVM ch in sourceChannels)
            {
                // Source and destination of the same FlowType are allowed only when both are
                // InOut.
                if (ch.FlowType == desChannel.FlowType)
                {
                    if (ch.FlowType == FlowTypes.InOut)
                    {
                        // An InOut channel routed onto itself, matched by equal Id, is rejected.
                        // Two different InOut channels carry on and skip the later checks, because
                        // those apply only to non-InOut pairs.
                        if (ch.Id == desChannel.Id)
                        {
                            return false; // Hide loop already introduced for InOut
                        }
                    }
                    else
                    {
                        // This rejection never shows a dialog, whatever isShowErrMsg says.
                        return false; //restrict src dest for other types                       
                    }
                }

                // The physical-component and Mic/MVSpeaker rules apply only when neither side is
                // InOut.
                if (ch.FlowType != FlowTypes.InOut && desChannel.FlowType != FlowTypes.InOut)
                {
                    // Two channels on the same PhysicalComponentId cannot be routed to each other,
                    // even if they have different channel Ids.
                    if (ch.PhysicalComponentId == desChannel.PhysicalComponentId)
                    {
                        if (isShowErrMsg)
                        {
                            // The cursor is reset and FvAction is set to ShowADialog before the
                            // modal box, then ResetFvAction(true) is called after it closes. Every
                            // dialog in this file follows this bracketing, so a new dialog should
                            // keep it.
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                            C1MessageBox.Show(Properties.Resources.SameChannelError + "\n" + ch.Name + Properties.Resources.and + desChannel.Name + Properties.Resources.areSame, Properties.Resources.Route,
                               System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);
                            FlowRequestStateHandling.Instance.ResetFvAction(true);
                        }
                        return false;
                    }

                    // Check MVMic
                    if ((ch.RoutableType == RoutableType.Mic && desChannel.RoutableType == RoutableType.MVSpeaker) ||
                        (ch.RoutableType == RoutableType.MVSpeaker && desChannel.RoutableType == RoutableType.Mic))
                    {
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                            C1MessageBox.Show(Properties.Resources.NoSupportMicSpearker, Properties.Resources.Route,
                                       System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);                 
                            FlowRequestStateHandling.Instance.ResetFvAction(true);
                        }
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A gating group is valid if consist of channels in the set {mic, audio, FavMusic, music, Control, SurroundMusic} only.
        /// All binary group member would be a RouteGroupChannelVM, which has no common Property
        /// </summary>
        /// <param name="channelMembers"></param>
        /// <param name="group"></param>
        /// <param name="isShowErrMsg"></param>
        private bool ValidateAddMemberToGatingGroup(IEnumerable<FlowLazyChannelVM> channelMembers, FlowLazyGroupVM group, bool isShowErrMsg)
        {
            // An empty member list or a null group returns false without any message.
            if (channelMembers.Count() > 0 && group != null)
            {
                List<uint> availableMicsForGatingGroup = new List<uint>();
                // The available microphone Ids are fetched once, before the loop, and are later
                // compared with each member's Id.
                availableMicsForGatingGroup = _flowManager.ActiveResourceChannel.GetAvailableMicForGatingGroup();
                foreach (FlowLazyChannelVM vm in channelMembers)
                {
                    // Allowed gating-group member types are the gated microphones (Microphone, Standard,
                    // Dialog, BeamForming, Huddle and Basic). Any other type fails at once with a type error.
                    if (vm.RoutableType != RoutableType.Microphone
                        && vm.RoutableType != RoutableType.StandardMicrophone                        
                        && vm.RoutableType != RoutableType.DialogMicrophone
                        && vm.RoutableType != RoutableType.BeamFormingMicrophone
                        && vm.RoutableType != RoutableType.HuddleMicrophone
                        && vm.RoutableType != RoutableType.BasicMicrophone )
                    {
                        // If the member is not of a type allowed in a Gating Group for the zone then invalid
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                            C1MessageBox.Show(Properties.Resources.DifTypeGatingGroupError, Properties.Resources.AddMictoGatingGroup,
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);
                            FlowRequestStateHandling.Instance.ResetFvAction(true);// We should reset fvAction to clear this error message  which may block flowdesigner's other error message.
                        }
                        return false;
                    }
                    else if (!_flowManager.ActiveResourceChannel.IsContainMemberForGatingGroup(vm, group) && !availableMicsForGatingGroup.Contains(vm.Id))//Member is not in other gating group or required zone's confirmgouping mic
                    {
                        // Else if the member is already a member of another gating group in the same zone then invalid
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                            C1MessageBox.Show(vm.Name + Properties.Resources.IsAlreadyInGatingGroup, Properties.Resources.AddMictoGatingGroup,
                               System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);
                            FlowRequestStateHandling.Instance.ResetFvAction(true);// We should reset fvAction to clear this error message  which may block flowdesigner's other error message.
                        }
                        return false;
                    }

                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only if all are channels are of same type could it be a group member
        /// </summary>
        /// <param name="channelMembers"></param>
        /// <param name="group"></param>
        /// <param name="isShowErrMsg"></param>
        private bool ValidateAddMemberToNormalGroup(IEnumerable<FlowLazyChannelVM> channelMembers, FlowLazyGroupVM group, bool isShowErrMsg)
        {
            // An empty member list or a null group returns false silently.
            if (channelMembers.Count() > 0 && group != null)
            {
                foreach (FlowLazyChannelVM member in channelMembers)
                {
                    // Each member must pass two checks in order: its routable type must support
                    // groups, and it must equal the group's routable type. The first failure
                    // returns at once. For example, a group-capable member whose type differs from
                    // the group's fails with the different-type message.
                    if (!FlowFactory.Instance.IsGroupSupport(member.RoutableType))
                    {
                        if (isShowErrMsg)
                        {
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                            C1MessageBox.Show(member.RoutableType.ToString() + Properties.Resources.AddGroupTypeNotSupportErr, Properties.Resources.AddGroupErr,
                               System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);
                            FlowRequestStateHandling.Instance.ResetFvAction(true);// We should reset fvAction to clear this error message  which may block flowdesigner's other error message.
                        }
                        return false;
                    }
                    // All members must share the group's RoutableType, so a normal group never
                    // mixes types.
                    if (member.RoutableType != group.RoutableType)
                    {
                        if (isShowErrMsg)
                        {
                            FlowRequestStateHandling.Instance.FvAction = FVActionState.ShowADialog;
                            C1MessageBox.Show(member.Name.ToString() + ", " + group.Name.ToString() + Properties.Resources.AddGroupTypeDifferentErr, Properties.Resources.AddGroupErr,
                                System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand, System.Windows.MessageBoxResult.OK);
                            MouseCursorHandling.Instance.ResetMouseCuror();
                            FlowRequestStateHandling.Instance.ResetFvAction(true);// We should reset fvAction to clear this error message  which may block flowdesigner's other error message.
                        }
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }        

        #endregion

        #endregion

        #region Routes Support

        /// <summary>
        /// collect all stored routes into a route combo
        /// </summary>
        internal FlowRouteCombo InitRouteExternal()
        {
            // Each call starts a fresh combo, so the result reflects only the routes stored at
            // this moment.
            FlowRouteCombo froutecombo = new FlowRouteCombo();
            // Both levels of _routeChannels are copied before they are enumerated. The calls made
            // inside the loop can then add or remove entries in the live dictionaries without
            // breaking the enumeration.
            foreach (KeyValuePair<uint, Dictionary<uint, FlowRouteVM>> input in new Dictionary<uint, Dictionary<uint, FlowRouteVM>>(_routeChannels))
            {
                foreach (KeyValuePair<uint, FlowRouteVM> output in new Dictionary<uint, FlowRouteVM>(input.Value))
                {
                    UpdateRouteCombo(output.Value, froutecombo);
                }
            }
            return froutecombo;
        }

        #region private route method

        /// <summary>
        /// create or update route groupgroup..and add the results to the route combo
        /// </summary>
        /// <param name="inputGroups"></param>
        /// <param name="outputGroups"></param>
        /// <param name="fRoute"></param>
        /// <param name="frouteCombo"></param>
        private void CreateorUpdateRouteGroupGroup(List<FlowLazyGroupVM> inputGroups, List<FlowLazyGroupVM> outputGroups, FlowRouteVM fRoute, FlowRouteCombo frouteCombo)
        {
            // Newly created aggregates and updated existing ones are kept in separate lists. Both
            // are appended to the combo only after every pair has been processed.
            List<FlowRouteGroupGroupExVM> newrgg = new List<FlowRouteGroupGroupExVM>();
            List<FlowRouteGroupGroupExVM> oldrgg = new List<FlowRouteGroupGroupExVM>();
            foreach (FlowLazyGroupVM inputGroup in inputGroups)
            {
                foreach (FlowLazyGroupVM outputGroup in outputGroups)
                {
                    // Every input group is paired with every output group, so 2 inputs and 3
                    // outputs give 6 lookups.
                    FlowRouteGroupGroupExVM fRouteGroupGroup = GetFlowRouteGroupGroup(inputGroup, outputGroup);

                    if (fRouteGroupGroup == null)//group-gourp relationship did not exsit
                    {
                        FlowRouteGroupGroupExVM newRouteGroupGroup = CreateRouteGroupGroup(inputGroup, outputGroup, fRoute);
                        // CreateRouteGroupGroup returns null when the input and output are the
                        // same group, so no entry is recorded for that pair.
                        if (newRouteGroupGroup != null)
                        {
                            newrgg.Add(newRouteGroupGroup);
                        }

                    }
                    else//update route group-group
                    {
                        // The route is linked both ways, as a child of the aggregate and the
                        // aggregate as its parent, but only if not already linked. This keeps
                        // repeated calls from adding duplicate links.
                        if (!CheckInChildrenRouteofRouteGG(fRoute, fRouteGroupGroup))
                        {
                            fRouteGroupGroup.ChildrenRoutes.Add(fRoute);
                            fRoute.RouteGroupGroupParents.Add(fRouteGroupGroup);
                        }
                        // The aggregate's properties are refreshed and it is reported as edited
                        // even when the route was already linked.
                        fRouteGroupGroup.UpdateRouteGroupAllProperties();
                        oldrgg.Add(fRouteGroupGroup);
                    }
                }// end for outputgroup
            }
            // A pair that was skipped (same group) appears in neither list.
            frouteCombo.NewRouteGroupGroups.AddRange(newrgg);
            frouteCombo.EditedRouteGroupGroups.AddRange(oldrgg);
        }

        /// <summary>
        /// create a route between source group and destination group
        /// </summary>
        /// <param name="inputGroup"></param>
        /// <param name="outputGroup"></param>
        /// <param name="fRoute"></param>
        private FlowRouteGroupGroupExVM CreateRouteGroupGroup(FlowLazyGroupVM inputGroup, FlowLazyGroupVM outputGroup, FlowRouteVM fRoute)
        {
            FlowRouteGroupGroupExVM newRouteGroupGroup = null;
            // A group routed to itself gets no aggregate, and null is returned.
            if (inputGroup.Id != outputGroup.Id)
            {
                // The aggregate's line has two points: the input group's connector requested with
                // false, and the output group's with true.
                List<Point> rggLines = new List<Point>();
                rggLines.Add(GetConnector(inputGroup, false));
                rggLines.Add(GetConnector(outputGroup, true));
                newRouteGroupGroup = new FlowRouteGroupGroupExVM(_flowManager, rggLines, inputGroup, outputGroup);
                // The new aggregate starts with this route as its only child. The back-link is
                // added before the properties are computed.
                newRouteGroupGroup.ChildrenRoutes.Add(fRoute);
                fRoute.RouteGroupGroupParents.Add(newRouteGroupGroup);
                newRouteGroupGroup.UpdateRouteGroupAllProperties();
            }
            return newRouteGroupGroup;
        }

        /// <summary>
        /// create a route between groups and output channel then add all results to the route combo
        /// </summary>
        /// <param name="inputGroups"></param>
        /// <param name="outputItem"></param>
        /// <param name="fRoute"></param>
        /// <param name="frouteCombo"></param>
        private void CreateorUpdateRouteGroupChannel(List<FlowLazyGroupVM> inputGroups, FlowLazyChannelVM outputItem, FlowRouteVM fRoute, FlowRouteCombo frouteCombo)
        {
            // One lookup per input group against the single output channel. New and updated
            // aggregates are collected separately and appended to the combo at the end.
            List<FlowRouteGroupChannelExVM> newrgcList = new List<FlowRouteGroupChannelExVM>();
            List<FlowRouteGroupChannelExVM> editrgcList = new List<FlowRouteGroupChannelExVM>();
            foreach (FlowLazyGroupVM inputGroup in inputGroups)
            {
                FlowRouteGroupChannelExVM fRouteGroupChannel = GetFlowRouteGroupChannel(inputGroup, outputItem);
                FlowRouteGroupChannelExVM newRouteGroupChannel = null;
                if (fRouteGroupChannel == null)//group-channel relationship did not exsit
                {
                    // A null result, when the group and channel share a routable type, is not
                    // recorded.
                    newRouteGroupChannel = CreateRouteGroupChannel(inputGroup, outputItem, fRoute);
                    if (newRouteGroupChannel != null)
                    {
                        newrgcList.Add(newRouteGroupChannel);
                    }

                }
                else//update route group-channel
                {
                    // Same duplicate guard as for group-to-group: link both ways only if the route
                    // is not yet a child.
                    if (!CheckInChildrenRouteofRouteGC(fRoute, fRouteGroupChannel))
                    {
                        fRouteGroupChannel.ChildrenRoutes.Add(fRoute);
                        fRoute.RouteGroupChannelParents.Add(fRouteGroupChannel);
                    }
                    fRouteGroupChannel.UpdateRouteGroupAllProperties();
                    editrgcList.Add(fRouteGroupChannel);
                }
            }//end foreach (FlowLazyGroupVM inputGroup in inputGroups) 
            // These lists are shared with channel-to-group aggregates, which are stored in the
            // same group-channel lists.
            frouteCombo.NewRouteGroupChannels.AddRange(newrgcList);
            frouteCombo.EditedRouteGroupChannels.AddRange(editrgcList);
        }

        private FlowRouteGroupChannelExVM CreateRouteGroupChannel(FlowLazyGroupVM inputItem, FlowLazyChannelVM outputItem, FlowRouteVM fRoute)
        {
            FlowRouteGroupChannelExVM newRouteGroupChannel = null;
   
            // No aggregate is made when the channel and group share a RoutableType, and null is
            // returned.
            if (outputItem.RoutableType != inputItem.RoutableType)
            {
                List<Point> rgLines = new List<Point>();
                rgLines.Add(GetConnector(inputItem, false));
                rgLines.Add(GetConnector(outputItem, true));
                // The group is passed before the channel, with false as the last argument.
                newRouteGroupChannel = new FlowRouteGroupChannelExVM(_flowManager, rgLines, inputItem, outputItem,false);
                newRouteGroupChannel.ChildrenRoutes.Add(fRoute);
                fRoute.RouteGroupChannelParents.Add(newRouteGroupChannel);
                newRouteGroupChannel.UpdateRouteGroupAllProperties();
            }
            return newRouteGroupChannel;
        }

        /// <summary>
        /// create a route between a channel and every group then add the results to the route combo
        /// </summary>
        /// <param name="inputItem"></param>
        /// <param name="outputGroups"></param>
        /// <param name="fRoute"></param>
        /// <param name="frouteCombo"></param>
        private void CreateorUpdateRouteChannelGroup(FlowLazyChannelVM inputItem, List<FlowLazyGroupVM> outputGroups, FlowRouteVM fRoute, FlowRouteCombo frouteCombo)
        {
            // Mirrors the group-to-channel case for a single input channel feeding several output
            // groups, using the same aggregate type and combo lists.
            List<FlowRouteGroupChannelExVM> newrcgList = new List<FlowRouteGroupChannelExVM>();
            List<FlowRouteGroupChannelExVM> editrcgList = new List<FlowRouteGroupChannelExVM>();
            foreach (FlowLazyGroupVM outputGroup in outputGroups)
            {
                FlowRouteGroupChannelExVM fRouteChannelGroup = GetFlowRouteChannelGroup(inputItem, outputGroup);
                FlowRouteGroupChannelExVM newRouteChannelGroup = null;
                if (fRouteChannelGroup == null)//group-channel relationship did not exsit
                {
                    newRouteChannelGroup = CreateRouteChannelGroup(inputItem, outputGroup, fRoute);
                    if (newRouteChannelGroup != null)
                    {
                        newrcgList.Add(newRouteChannelGroup);
                    }

                }
                else//update route group-channel
                {
                    // Uses the same child check and the same RouteGroupChannelParents list as
                    // group-to-channel aggregates, because both directions share
                    // FlowRouteGroupChannelExVM.
                    if (!CheckInChildrenRouteofRouteGC(fRoute, fRouteChannelGroup))
                    {
                        fRouteChannelGroup.ChildrenRoutes.Add(fRoute);
                        fRoute.RouteGroupChannelParents.Add(fRouteChannelGroup);
                    }
                    fRouteChannelGroup.UpdateRouteGroupAllProperties();
                    editrcgList.Add(fRouteChannelGroup);
                }
            }//end   foreach (FlowLazyGroupVM outputGroup in outputGroups)
            // Channel-to-group results go into the same NewRouteGroupChannels and
            // EditedRouteGroupChannels lists as group-to-channel results.
            frouteCombo.NewRouteGroupChannels.AddRange(newrcgList);
            frouteCombo.EditedRouteGroupChannels.AddRange(editrcgList);
        }

        private FlowRouteGroupChannelExVM CreateRouteChannelGroup(FlowLazyChannelVM inputItem, FlowLazyGroupVM outputItem, FlowRouteVM fRoute)
        {
            FlowRouteGroupChannelExVM newRouteChannelGroup = null;

            // No aggregate is made when the channel and group share a RoutableType, and null is
            // returned.
            if (outputItem.RoutableType != inputItem.RoutableType)
            {
                List<Point> rgLines = new List<Point>();
                rgLines.Add(GetConnector(inputItem, false));
                rgLines.Add(GetConnector(outputItem, true));
                // The group is passed first even though it is the destination here. The channel is
                // passed second, and the last argument is true. That trailing flag is the only
                // difference from how CreateRouteGroupChannel constructs its object.
                newRouteChannelGroup = new FlowRouteGroupChannelExVM(_flowManager, rgLines, outputItem, inputItem, true);
                newRouteChannelGroup.ChildrenRoutes.Add(fRoute);
                fRoute.RouteGroupChannelParents.Add(newRouteChannelGroup);
                newRouteChannelGroup.UpdateRouteGroupAllProperties();
            }
            return newRouteChannelGroup;
        }

        /// <summary>
        /// Gathers the route's aggregate parents through the CheckAdding helpers, then highlights
        /// each gathered aggregate together with the items at both of its ends. Only parents those
        /// helpers place in the lists get highlighted.
        /// </summary>
        private void CheckExternalRoutesHighlighting(FlowRouteVM fRoute)
        {
            //after re-route,check if father flow highlight
            List<IFlowItemVM> highlightrgcList = new List<IFlowItemVM>();
            List<IFlowItemVM> highlightrggList = new List<IFlowItemVM>();
            foreach (FlowRouteGroupChannelExVM rgc in fRoute.RouteGroupChannelParents)
            {
                CheckAddingWithFilterExternalRouteGroupChannel(highlightrgcList, rgc);
            }
            foreach (FlowRouteGroupGroupExVM rgg in fRoute.RouteGroupGroupParents)
            {
                CheckAddingWithFilterExternalRouteGroupGroup(highlightrggList, rgg);
            }

            // For a group-to-group aggregate, the aggregate, its input group and its output group
            // are highlighted.
            foreach (IFlowHighlightable flowitem in highlightrggList)
            {
                _flowManager.HighlightItem(flowitem);
                _flowManager.HighlightItem((flowitem as FlowRouteGroupGroupExVM).InputGroup);
                _flowManager.HighlightItem((flowitem as FlowRouteGroupGroupExVM).OutputGroup);
            }

            // For a group-channel aggregate, the aggregate, its group and its channel target are
            // highlighted.
            foreach (IFlowHighlightable flowitem in highlightrgcList)
            {
                _flowManager.HighlightItem(flowitem);
                _flowManager.HighlightItem((flowitem as FlowRouteGroupChannelExVM).Group);
                _flowManager.HighlightItem((flowitem as FlowRouteGroupChannelExVM).ChannelTarget);
            }
        }

        /// <summary>
        /// Recomputes all properties of every group-group and group-channel aggregate the route
        /// belongs to. It does not touch any FlowRouteCombo.
        /// </summary>
        private void UpdateRouteCombo(FlowRouteVM fRoute)
        {
            foreach (FlowRouteGroupGroupExVM fRouteGroupGroup in fRoute.RouteGroupGroupParents)
            {
                fRouteGroupGroup.UpdateRouteGroupAllProperties();
            }
            foreach (FlowRouteGroupChannelExVM fRouteGroupChannel in fRoute.RouteGroupChannelParents)
            {
                fRouteGroupChannel.UpdateRouteGroupAllProperties();
            }
        }

        #endregion
        #endregion
    }
}
