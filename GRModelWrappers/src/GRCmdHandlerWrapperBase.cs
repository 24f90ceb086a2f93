/*
 * Turns decoded protocol packets into edits of the in-memory audio model. Matrix commands add,
 * update or delete crosspoints in one audio configuration. Filter, meter, presence and set-value
 * commands are written onto that configuration's property objects. The constructor resolves the
 * system room, its subroom and that subroom's first audio configuration once, and every later edit
 * goes through those cached references. Derived handlers pass each incoming packet to
 * IncomingCmdHandler, which decodes it and either handles matrix payloads itself or hands channel
 * payloads to ApplyChannelFilterCmd. Group commands are fanned out to each member of the named
 * component group, and group matrix commands raise GroupCommandProcessedEvt once applied.
 */
using System;
using System.Linq;
using static Common.Utahsystem;
using Common.Basesystem;
using Model;
using GRCommMgr.Helpers;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;

namespace GRModelWrappers
{
    /// <summary>
    /// Class GRCmdHandlerWrapperBase is the base class to extend
    /// </summary>
    public class GRCmdHandlerWrapperBase
    {
        #region "Fields"
        /// <summary>
        /// Kernel supplied by the caller. The constructor reads the system room from it, and the
        /// group paths query it again for component groups and logical components on every command.
        /// </summary>
        protected Kernel _kernel;

        /// <summary>
        /// Identifier passed to the constructor and exposed unchanged through ID; nothing else in
        /// this class reads it.
        /// </summary>
        protected uint _ID;

        protected AudioConfiguration _activeCrosspointAudioConfig;

        /// <summary>
        /// Target of every crosspoint and property edit made in this class. It is set once in the
        /// constructor to the subroom's first audio configuration and is never reassigned here.
        /// </summary>
        protected AudioConfiguration _audioConfig;

        /// <summary>
        /// System room read from the kernel at construction. ApplyChannelFilterCmd and the group
        /// matrix paths fetch the room from the kernel again rather than reading this field.
        /// </summary>
        protected PhysicalRoom _systemRoom;

        /// <summary>
        /// Subroom that supplies _audioConfig; it is not used after the constructor.
        /// </summary>
        protected Subroom _subroom;
        #endregion

        /// <summary>
        /// Delegate GroupCommandProcessed
        /// </summary>
        public delegate void GroupCommandProcessed();
        /// <summary>
        /// Occurs when [group command processed evt].
        /// </summary>
        public event GroupCommandProcessed GroupCommandProcessedEvt;

        /// <summary>
        /// Initializes a new instance of the <see cref="GRCmdHandlerWrapperBase"/> class.
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        /// <param name="id">The id.</param>
        public GRCmdHandlerWrapperBase(Kernel kernel, uint id)
        {
            // The order of these assignments matters: the subroom can only be looked up once the
            // system room is known, and the audio configuration only once the subroom is known.
            _kernel = kernel;
            _ID = id;
            _systemRoom = _kernel.GetSystemRoom();
            _subroom = _systemRoom.GetSubroom(10001); // There is only one subroom at this time and since it has no ID we will just ask for 10001
            // Only the first audio configuration is taken, so in a subroom with several
            // configurations every edit made by this class lands on that one alone.
            _audioConfig = _subroom.GetFirstAudioConfiguration();
        }

        /// <summary>
        /// Gets the kernel.
        /// </summary>
        /// <value>The kernel.</value>
        public Kernel TheKernel
        {
            get { return _kernel; }
        }

        /// <summary>
        /// Gets the identifier.
        /// </summary>
        /// <value>The identifier.</value>
        public uint ID
        {
            get { return _ID; }
        }
        /// <summary>
        /// Gets the type of the kernel.
        /// </summary>
        /// <returns>KernelType.</returns>
        public virtual EKernelType GetKernelType()
        {
            // The base handler reports no kernel type; derived handlers override this to report
            // their own.
            return EKernelType.None;
        }
        #region Commands Section
        /// <summary>
        /// Incomings the command handler.
        /// </summary>
        /// <param name="sPacket">The s packet.</param>
        /// <param name="ignoreSuccessStatus">if set to <c>true</c> [ignore success status].</param>
        /// <param name="lastGroupCommand">The last group command executed.</param>
        protected void IncomingCmdHandler(C1Packet.SPacket sPacket, bool ignoreSuccessStatus = false, CMatrixCmd lastGroupCommand = null)
        {
            // The decoder yields a pair. Item1 is the payload type that picks a branch below, and
            // Item2 is the decoded command object that each branch casts to its concrete class.
            var result = Decoders.CommandDecoder(sPacket);

            // A packet the decoder cannot turn into a command is dropped silently: nothing is
            // changed and no event is raised.
            if (result == null)
                return;

            // Payload types not named in any case fall out of the switch and are ignored.
            switch (result.Item1)
            {
                // All channel-level payloads share one route. The enum is narrowed to a byte here,
                // and ApplyChannelFilterCmd switches on the same byte values.
                case Constants.EPayloadType.MeterCmd:
                case Constants.EPayloadType.SetValue:
                case Constants.EPayloadType.ClearFilter:
                case Constants.EPayloadType.CPassFilterCmd:
                case Constants.EPayloadType.CPeqFilterCmd:
                case Constants.EPayloadType.CShelvingFilterCmd:
                case Constants.EPayloadType.CHornFilterCmd:
                case Constants.EPayloadType.CCrossoverFilterCmd:
                case Constants.EPayloadType.CNotchFilterCmd:
                case Constants.EPayloadType.CMuteFilterCmd:
                case Constants.EPayloadType.CPhaseFilterCmd:
                case Constants.EPayloadType.CAudioPresenceCmd:
                    // ignoreSuccessStatus is forwarded as given; some channel payloads honour it
                    // and others always demand reported success.
                    ApplyChannelFilterCmd((byte)result.Item1, result.Item2, ignoreSuccessStatus);
                    break;
                case Constants.EPayloadType.ClearMatrix:
                    // clear the matrix -- delete all crosspoints
                    var cmdClearMatrix = result.Item2 as CClearMatrix;
                    // This branch applies the clear without checking SuccessStatus or
                    // ignoreSuccessStatus; any payload that casts to CClearMatrix removes every
                    // crosspoint from _audioConfig.
                    if (cmdClearMatrix != null)
                        _audioConfig.DeleteAllCrosspoints(false);
                    break;
                case Constants.EPayloadType.MatrixCmd:
                    var matrixCmd = result.Item2 as CMatrixCmd;
                    var crosspoint = matrixCmd.Crosspoint;
                    if (matrixCmd != null)
                    {
                        // A matrix command is applied when the device reported success or the
                        // caller asked to ignore status. A side counts as a single channel only
                        // when its group name equals the empty string exactly; a null name is not
                        // treated as empty here, unlike the IsNullOrEmpty checks used for channel
                        // payloads. If either side names a group, the command is compared with
                        // lastGroupCommand. It is skipped when both group names, the crosspoint
                        // type and the attenuation all match; otherwise it is fanned out to the
                        // group members and GroupCommandProcessedEvt is raised.
                        if (matrixCmd.SuccessStatus || ignoreSuccessStatus)
                        {
                            //verify it it is not a group command
                            if ((matrixCmd.InputGroupName == "") && (matrixCmd.OutputGroupName == ""))
                            {
                                // The decimal constructor builds 1000000 with a scale of 1, giving
                                // 100000.0. This default stands whenever the command does not set
                                // UseAttenuation.
                                decimal attenuation = new decimal(1000000, 0, 0, false, 1);
                                // With UseAttenuation set, the crosspoint's own attenuation
                                // replaces the default. For example, a command carrying 6.5 writes
                                // 6.5 rather than 100000.0.
                                if (matrixCmd.UseAttenuation) attenuation = matrixCmd.Crosspoint.Attenuation;

                                // A crosspoint type of None means the route is being removed
                                // rather than set.
                                if (matrixCmd.Crosspoint.CrosspointType == (byte)CrosspointType.None)
                                {
                                    _audioConfig.DeleteCrosspoint(crosspoint.InputChannelID, (ERoutableType)crosspoint.InputRoutableType,
                                        crosspoint.OutputChannelID, (ERoutableType)crosspoint.OutputRoutableType, true, true);
                                    // After removal, the attenuation is kept as text together with
                                    // a mute flag. The flag is true only when Mute equals 1 and
                                    // false for any other value. The text is taken straight from
                                    // the crosspoint, not from the defaulted value computed above.
                                    _audioConfig.AddSavedAttenuation(crosspoint.InputChannelID, crosspoint.OutputChannelID, crosspoint.Attenuation.ToString(), (crosspoint.Mute == 1) ? true : false);
                                }
                                else
                                {
                                    // An existing crosspoint is updated and a missing one is
                                    // added, so applying the same command twice still leaves a
                                    // single crosspoint. Both calls keep the crosspoint type
                                    // carried by the command.
                                    if (_audioConfig.GetCrosspoint(crosspoint.InputChannelID, (ERoutableType)crosspoint.InputRoutableType,
                                                                       crosspoint.OutputChannelID, (ERoutableType)crosspoint.OutputRoutableType) != null)
                                        //update action
                                        _audioConfig.UpdateCrosspoint(crosspoint.InputChannelID, (ERoutableType)crosspoint.InputRoutableType,
                                            crosspoint.OutputChannelID, (ERoutableType)crosspoint.OutputRoutableType, attenuation, false, (CrosspointType)crosspoint.CrosspointType, true, true);
                                    else
                                        //add new action
                                        _audioConfig.AddCrosspoint(crosspoint.InputChannelID, (ERoutableType)crosspoint.InputRoutableType,
                                            crosspoint.OutputChannelID, (ERoutableType)crosspoint.OutputRoutableType, attenuation, false, (CrosspointType)crosspoint.CrosspointType, true, true);
                                }
                            }
                            else //group command
                                {
                                    //first of all verify that the group command is a different one from the last group command executed
                                    if ((lastGroupCommand != null) && (
                                            (lastGroupCommand.InputGroupName == matrixCmd.InputGroupName) &&
                                            (lastGroupCommand.OutputGroupName == matrixCmd.OutputGroupName) &&
                                            (lastGroupCommand.Crosspoint.CrosspointType == matrixCmd.Crosspoint.CrosspointType) &&
                                            (lastGroupCommand.Crosspoint.Attenuation == matrixCmd.Crosspoint.Attenuation)
                                        ))
                                        break; // don't do anything
                                    //the crosspoint (input or output channel) is actually a group id
                                    if (matrixCmd.InputGroupName == "")
                                    {
                                        // Only the output side is a group here, so the single
                                        // input channel is routed to each output member in turn.
                                        // Every output member is given the routable type of the
                                        // first member, so a group mixing routable types is
                                        // handled as if all members had that first type.
                                        var outputGrpMembers = _kernel.GetSystemRoom().GetComponentGroup(matrixCmd.OutputGroupName).MemberIDs;
                                        // The input's routable type comes from its logical
                                        // component in the room, not from the command's
                                        // InputRoutableType field as in the single-channel path.
                                        var inputRoutableType = _kernel.GetSystemRoom().GetLogicalComponent(crosspoint.InputChannelID).RoutableType;
                                        var outputRoutableType = _kernel.GetSystemRoom().GetLogicalComponent(outputGrpMembers[0]).RoutableType;
                                            //assume all group memembers belongs to the same routable type
                                        //we have a crosspoint for each member of the output group
                                        foreach (var channelOutId in outputGrpMembers)
                                        {
                                            //verify if the crosspoint exists already
                                            decimal attenuation = new decimal(1000000, 0, 0, false, 1);
                                            // The default is rebuilt for each member with the same
                                            // 100000.0 fallback. Members that stay routed are
                                            // always written as CrosspointType.Crosspoint,
                                            // whatever non-None type the command carried: updated
                                            // when the crosspoint exists, added otherwise.
                                            if (matrixCmd.UseAttenuation) attenuation = matrixCmd.Crosspoint.Attenuation;
                                            // A None type removes this member's route and
                                            // continues with the next member, so nothing is added
                                            // or updated for it.
                                            if (matrixCmd.Crosspoint.CrosspointType == (byte)CrosspointType.None)
                                            {
                                                // Group deletions pass false as the fifth argument,
                                                // where the single-channel path passes true, and no
                                                // saved attenuation is recorded.
                                                _audioConfig.DeleteCrosspoint(crosspoint.InputChannelID, inputRoutableType, channelOutId, outputRoutableType, false, true);
                                                continue;
                                            }
                                            //update action
                                            if (_audioConfig.GetCrosspoint(crosspoint.InputChannelID, inputRoutableType, channelOutId, outputRoutableType) != null)
                                                _audioConfig.UpdateCrosspoint(crosspoint.InputChannelID, inputRoutableType, channelOutId, outputRoutableType, attenuation, false, CrosspointType.Crosspoint, false, true);
                                            else
                                                //add new action
                                                _audioConfig.AddCrosspoint(crosspoint.InputChannelID, inputRoutableType, channelOutId, outputRoutableType, attenuation, false, CrosspointType.Crosspoint, false, true);
                                        }
                                    }
                                    else if (matrixCmd.OutputGroupName == "")
                                    {
                                        // Mirror of the output-group branch: each input member is
                                        // routed to the single output channel. The routable type
                                        // of every input member is read from the first member, and
                                        // the output's type from its logical component.
                                        var inputGrpMembers = _kernel.GetSystemRoom().GetComponentGroup(matrixCmd.InputGroupName).MemberIDs;
                                        var outputRoutableType = _kernel.GetSystemRoom().GetLogicalComponent(crosspoint.OutputChannelID).RoutableType;
                                        var inputRoutableType = _kernel.GetSystemRoom().GetLogicalComponent(inputGrpMembers[0]).RoutableType;
                                            //assume all group memembers belongs to the same routable type
                                        //we have a crosspoint for each member of the input group
                                        foreach (var channelInId in inputGrpMembers)
                                        {
                                            //verify if the crosspoint exists already
                                            decimal attenuation = new decimal(1000000, 0, 0, false, 1);
                                            // Same per-member default and UseAttenuation override
                                            // as in the output-group branch.
                                            if (matrixCmd.UseAttenuation) attenuation = matrixCmd.Crosspoint.Attenuation;
                                            // None removes this member's route; the loop still
                                            // visits the remaining members.
                                            if (matrixCmd.Crosspoint.CrosspointType == (byte)CrosspointType.None)
                                            {
                                                // Only the pair made of this input member and the
                                                // fixed output channel is deleted.
                                                _audioConfig.DeleteCrosspoint(channelInId, inputRoutableType, crosspoint.OutputChannelID, outputRoutableType, false, true);
                                                continue;
                                            }
                                            //update action
                                            if (_audioConfig.GetCrosspoint(channelInId, inputRoutableType, crosspoint.OutputChannelID, outputRoutableType) != null)
                                                _audioConfig.UpdateCrosspoint(channelInId, inputRoutableType, crosspoint.OutputChannelID, outputRoutableType, attenuation, false, CrosspointType.Crosspoint, false, true);
                                            else
                                                //add new action
                                                _audioConfig.AddCrosspoint(channelInId, inputRoutableType, crosspoint.OutputChannelID, outputRoutableType, attenuation, false, CrosspointType.Crosspoint, false, true);
                                        }
                                    }
                                    else //this command has both input and output group IDs
                                        {
                                            // Both sides are groups, so the nested loops visit
                                            // every input–output pair. For example, 2 inputs and 3
                                            // outputs touch 6 crosspoints, and all inputs are
                                            // visited for the first output before the loop moves
                                            // to the next output.
                                            var outputGrpMembers = _kernel.GetSystemRoom().GetComponentGroup(matrixCmd.OutputGroupName).MemberIDs;
                                            var outputRoutableType = _kernel.GetSystemRoom().GetLogicalComponent(outputGrpMembers[0]).RoutableType;
                                                //assume all group memembers belongs to the same routable type

                                            foreach (var channelOutId in outputGrpMembers)
                                            {
                                                // The input group and its routable type are looked
                                                // up again on every pass of the outer loop rather
                                                // than once before it.
                                                var inputGrpMembers = _kernel.GetSystemRoom().GetComponentGroup(matrixCmd.InputGroupName).MemberIDs;
                                                var inputRoutableType = _kernel.GetSystemRoom().GetLogicalComponent(inputGrpMembers[0]).RoutableType;
                                                    //assume all group memembers belongs to the same routable type

                                                foreach (var channelInId in inputGrpMembers)
                                                {
                                                    //verify if the crosspoint exists already
                                                    decimal attenuation = new decimal(1000000, 0, 0, false, 1);
                                                    // Same 100000.0 default, replaced by the command's
                                                    // attenuation when UseAttenuation is set.
                                                    if (matrixCmd.UseAttenuation)
                                                        attenuation = matrixCmd.Crosspoint.Attenuation;
                                                    // None deletes the pair and moves to the next input
                                                    // member; other pairs are not affected.
                                                    if (matrixCmd.Crosspoint.CrosspointType == (byte)CrosspointType.None)
                                                    {
                                                        // Each deleted pair uses the routable types taken
                                                        // from the first member of each group.
                                                        _audioConfig.DeleteCrosspoint(channelInId, inputRoutableType, channelOutId, outputRoutableType, false, true);
                                                        continue;
                                                    }
                                                    //update action
                                                    if (_audioConfig.GetCrosspoint(channelInId, inputRoutableType, channelOutId,
                                                                                   outputRoutableType) != null)
                                                        _audioConfig.UpdateCrosspoint(channelInId, inputRoutableType, channelOutId,
                                                                                      outputRoutableType, attenuation, false,
                                                                                      CrosspointType.Crosspoint, false, true);
                                                    else
                                                        //add new action
                                                        _audioConfig.AddCrosspoint(channelInId, inputRoutableType, channelOutId,
                                                                                   outputRoutableType, attenuation, false,
                                                                                   CrosspointType.Crosspoint, false, true);
                                                }
                                            }
                                        }
                                    //since we have done group commands send this command to raise an event that uc is listening
                                    if (GroupCommandProcessedEvt != null)
                                        GroupCommandProcessedEvt();
                                }
                        }
                    }
                    // A matrix command that fails the status check, or a group command matching
                    // lastGroupCommand, reaches this point with the model unchanged.
                    break;
            }
        }

        /// <summary>
        /// Applies the channel filter command.
        /// </summary>
        /// <param name="payloadType">Type of the payload.</param>
        /// <param name="commandObject">The command object.</param>
        /// <param name="ignoreSuccessStatus">if set to <c>true</c> [ignore success status].</param>
        private void ApplyChannelFilterCmd(byte payloadType, object commandObject, bool ignoreSuccessStatus)
        {
            // The room resolves group names into member IDs and member IDs into routable objects.
            // Each case below casts the command, checks its status, and then writes either to the
            // single property object at the command's LocationID, or, when a group name is set, to
            // the property object of each member that has one.
            var systemRoom = _kernel.GetSystemRoom();

            switch (payloadType)
            {
                case (byte)Constants.EPayloadType.MeterCmd:
                    // A failed cast leaves cmd null, and the check below then skips the payload.
                    var cmd = commandObject as CMeterCmd;

                    // Meter readings are applied only on reported success; ignoreSuccessStatus has
                    // no effect here.
                    if (cmd != null && cmd.SuccessStatus)
                    {
                        // Each reading is routed by its own LocationID, so one command can update
                        // meters on several channels.
                        foreach (var meter in cmd.Meter)
                        {
                            var prop = _audioConfig.GetPropertyObject(meter.LocationID);
                            // Readings for locations with no property object are skipped without
                            // stopping the loop.
                            if (prop != null) prop.SetMeter(meter);
                        }
                    }
                    break;

                case (byte)Constants.EPayloadType.CAudioPresenceCmd:
                    var apCmd = commandObject as CAudioPresenceCmd;

                    // Audio presence follows the meter rule: success is always required, and
                    // locations with no property object are skipped.
                    if (apCmd != null && apCmd.SuccessStatus)
                    {
                        foreach (var audPres in apCmd.AudioPresence)
                        {
                            var prop = _audioConfig.GetPropertyObject(audPres.LocationID);
                            if (prop != null) prop.SetAudioPresence(audPres);
                        }
                    }
                    break;

                case (byte)Constants.EPayloadType.SetValue:
                    var setValue = commandObject as CSetValue;

                    // Set-value commands are applied on success, or regardless of status when the
                    // caller sets ignoreSuccessStatus.
                    if (setValue != null && (setValue.SuccessStatus || ignoreSuccessStatus))
                    {
                        // A null or empty group name targets the one location in the command;
                        // otherwise the value goes to every group member.
                        if (String.IsNullOrEmpty(setValue.GroupName))
                        {
                            var prop = _audioConfig.GetPropertyObject(setValue.LocationID);
                            // When no property object exists for the location, this leaves the
                            // switch and nothing is written.
                            if (prop == null)
                                break;
                            // Sending is switched off while the incoming value is written. It is
                            // then set back to true, not to whatever it was before.
                            prop.AllowSendingCommands = false;
                            // The raw bytes are converted to a value according to the command's
                            // property type ID before being stored.
                            prop.SetValue(setValue.LocationID, setValue.PropertyID,
                                            C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));
                            prop.AllowSendingCommands = true;
                        }
                        else
                        {
                            // Each member ID is resolved to its routable object and then to its
                            // property object. Members without a property object are skipped, and
                            // the loop carries on.
                            var grpMembers = systemRoom.GetComponentGroup(setValue.GroupName).MemberIDs;
                            foreach (var memberId in grpMembers)
                            {
                                var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                                if (prop != null)
                                {
                                    prop.AllowSendingCommands = false;
                                    // SetChannelId copies the member's second location node into
                                    // the command's LocationID, so the same value lands on each
                                    // member's channel.
                                    prop.SetValue(SetChannelId(setValue.LocationID, prop.LocationID), setValue.PropertyID, C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));
                                    prop.AllowSendingCommands = true;
                                }
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.ClearFilter:
                    var cmdFilter = commandObject as CClearFilter;

                    // Clearing a filter needs reported success even when ignoreSuccessStatus is
                    // true.
                    if (cmdFilter == null || !cmdFilter.SuccessStatus)
                        break;
                    if (String.IsNullOrEmpty(cmdFilter.GroupName))
                    {
                        var prop = _audioConfig.GetPropertyObject(cmdFilter.LocationID);
                        if (prop == null)
                            break;
                        prop.AllowSendingCommands = false;
                        // Clearing writes 0 to the parameter property only; frequency, gain and
                        // enable keep their current values.
                        prop.SetValue(cmdFilter.LocationID, (uint)DSPPropertyID.enParameter, 0);
                        prop.AllowSendingCommands = true;
                    }
                    else
                    {
                        // The group form clears the parameter on every member that has a property
                        // object, retargeting the location ID per member.
                        var grpMembers = systemRoom.GetComponentGroup(cmdFilter.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                prop.SetValue(SetChannelId(cmdFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter, 0);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.CPassFilterCmd:
                    var cmdPassFilter = commandObject as CPassFilterCmd;
                    // This and the remaining filter types are applied on success, or regardless of
                    // status when the caller sets ignoreSuccessStatus.
                    if (cmdPassFilter == null || (!cmdPassFilter.SuccessStatus && !ignoreSuccessStatus))
                        break;
                    if (String.IsNullOrEmpty(cmdPassFilter.GroupName))
                    {
                        var propPass = _audioConfig.GetPropertyObject(cmdPassFilter.LocationID);
                        if (propPass == null)
                            break;
                        propPass.AllowSendingCommands = false;
                        // The filter kind comes from the command's Type. Frequency and enable
                        // follow, in that order.
                        propPass.SetValue(cmdPassFilter.LocationID, (uint)DSPPropertyID.enParameter, cmdPassFilter.Type);
                        propPass.SetValue(cmdPassFilter.LocationID, (uint)DSPPropertyID.enFreq, cmdPassFilter.Frequency);
                        propPass.SetValue(cmdPassFilter.LocationID, (uint)DSPPropertyID.enEnable, cmdPassFilter.Enable);
                        propPass.AllowSendingCommands = true;
                    }
                    
                    else
                    {
                        var grpMembers = systemRoom.GetComponentGroup(cmdPassFilter.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                // SetChannelId is evaluated again before each SetValue with the
                                // same arguments, so all three properties target this member's
                                // channel.
                                prop.SetValue(SetChannelId(cmdPassFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter, cmdPassFilter.Type);
                                prop.SetValue(SetChannelId(cmdPassFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enFreq, cmdPassFilter.Frequency);
                                prop.SetValue(SetChannelId(cmdPassFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enEnable, cmdPassFilter.Enable);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.CPeqFilterCmd:
                    var cmdPeqFilter = commandObject as CPeqFilterCmd;
                    if (cmdPeqFilter == null || (!cmdPeqFilter.SuccessStatus && !ignoreSuccessStatus))
                        break;
                    // An empty or null group name selects the single-location path, as for the
                    // other filter types.
                    if (String.IsNullOrEmpty(cmdPeqFilter.GroupName))
                    {
                        var propPeq = _audioConfig.GetPropertyObject(cmdPeqFilter.LocationID);
                        if (propPeq == null)
                            break;
                        propPeq.AllowSendingCommands = false;
                        // A parametric EQ always writes the fixed DSP_PARAM_PARAMEQ kind rather
                        // than a kind from the command. Frequency, gain, Q taken from Bandwidth,
                        // and enable then follow.
                        propPeq.SetValue(cmdPeqFilter.LocationID, (uint)DSPPropertyID.enParameter, (byte)(ResourceType.dsParamEnum.DSP_PARAM_PARAMEQ));
                        propPeq.SetValue(cmdPeqFilter.LocationID, (uint)DSPPropertyID.enFreq, cmdPeqFilter.Frequency);
                        propPeq.SetValue(cmdPeqFilter.LocationID, (uint)DSPPropertyID.enGain, cmdPeqFilter.FilterGain);
                        propPeq.SetValue(cmdPeqFilter.LocationID, (uint)DSPPropertyID.enQ, cmdPeqFilter.Bandwidth);
                        propPeq.SetValue(cmdPeqFilter.LocationID, (uint)DSPPropertyID.enEnable, cmdPeqFilter.Enable);
                        propPeq.AllowSendingCommands = true;
                    }
                    //equalization
                    else
                    {
                        var grpMembers = systemRoom.GetComponentGroup(cmdPeqFilter.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                // Each member receives the same five properties, in the same order
                                // as the single-location path.
                                prop.SetValue(SetChannelId(cmdPeqFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter,
                                              (byte)(ResourceType.dsParamEnum.DSP_PARAM_PARAMEQ));
                                prop.SetValue(SetChannelId(cmdPeqFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enFreq,
                                              cmdPeqFilter.Frequency);
                                prop.SetValue(SetChannelId(cmdPeqFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enGain,
                                              cmdPeqFilter.FilterGain);
                                prop.SetValue(SetChannelId(cmdPeqFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enQ,
                                              cmdPeqFilter.Bandwidth);
                                prop.SetValue(SetChannelId(cmdPeqFilter.LocationID, prop.LocationID), (uint)DSPPropertyID.enEnable,
                                              cmdPeqFilter.Enable);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.CShelvingFilterCmd:
                    var cmdShelving = commandObject as CShelvingFilterCmd;
                    if (cmdShelving == null || (!cmdShelving.SuccessStatus && !ignoreSuccessStatus))
                        break;
                    if (String.IsNullOrEmpty(cmdShelving.GroupName))
                    {
                        var propShelving = _audioConfig.GetPropertyObject(cmdShelving.LocationID);
                        if (propShelving == null)
                            break;
                        propShelving.AllowSendingCommands = false;
                        // Shelving filters take their kind from the command's Type and write gain
                        // alongside frequency and enable.
                        propShelving.SetValue(cmdShelving.LocationID, (uint)DSPPropertyID.enParameter, cmdShelving.Type);
                        propShelving.SetValue(cmdShelving.LocationID, (uint)DSPPropertyID.enFreq, cmdShelving.Frequency);
                        propShelving.SetValue(cmdShelving.LocationID, (uint)DSPPropertyID.enGain, cmdShelving.FilterGain);
                        propShelving.SetValue(cmdShelving.LocationID, (uint)DSPPropertyID.enEnable, cmdShelving.Enable);
                        propShelving.AllowSendingCommands = true;
                    }
                    else
                    {
                        var grpMembers = systemRoom.GetComponentGroup(cmdShelving.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                // Same four properties per member, each call retargeting the
                                // location to this member's channel.
                                prop.SetValue(SetChannelId(cmdShelving.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter, cmdShelving.Type);
                                prop.SetValue(SetChannelId(cmdShelving.LocationID, prop.LocationID), (uint)DSPPropertyID.enFreq, cmdShelving.Frequency);
                                prop.SetValue(SetChannelId(cmdShelving.LocationID, prop.LocationID), (uint)DSPPropertyID.enGain, cmdShelving.FilterGain);
                                prop.SetValue(SetChannelId(cmdShelving.LocationID, prop.LocationID), (uint)DSPPropertyID.enEnable, cmdShelving.Enable);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.CCrossoverFilterCmd:
                    var cmdCrossover = commandObject as CCrossoverFilterCmd;
                    if (cmdCrossover == null || (!cmdCrossover.SuccessStatus && !ignoreSuccessStatus))
                        break;
                    if (String.IsNullOrEmpty(cmdCrossover.GroupName))
                    {
                        var propCrossover = _audioConfig.GetPropertyObject(cmdCrossover.LocationID);
                        if (propCrossover == null)
                            break;
                        propCrossover.AllowSendingCommands = false;
                        // A crossover writes five properties: the kind from Type, frequency,
                        // slope, filter subtype and enable.
                        propCrossover.SetValue(cmdCrossover.LocationID, (uint)DSPPropertyID.enParameter, cmdCrossover.Type);
                        propCrossover.SetValue(cmdCrossover.LocationID, (uint)DSPPropertyID.enFreq, cmdCrossover.Frequency);
                        propCrossover.SetValue(cmdCrossover.LocationID, (uint)DSPPropertyID.enSlope, cmdCrossover.Slope);
                        propCrossover.SetValue(cmdCrossover.LocationID, (uint)DSPPropertyID.enFilterSubtype, cmdCrossover.FilterSubType);
                        propCrossover.SetValue(cmdCrossover.LocationID, (uint)DSPPropertyID.enEnable, cmdCrossover.Enable);
                        propCrossover.AllowSendingCommands = true;
                    }
                    else
                    {
                        var grpMembers = systemRoom.GetComponentGroup(cmdCrossover.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                // Group members receive the same five crossover properties, each
                                // retargeted through SetChannelId.
                                prop.SetValue(SetChannelId(cmdCrossover.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter, cmdCrossover.Type);
                                prop.SetValue(SetChannelId(cmdCrossover.LocationID, prop.LocationID), (uint)DSPPropertyID.enFreq, cmdCrossover.Frequency);
                                prop.SetValue(SetChannelId(cmdCrossover.LocationID, prop.LocationID), (uint)DSPPropertyID.enSlope, cmdCrossover.Slope);
                                prop.SetValue(SetChannelId(cmdCrossover.LocationID, prop.LocationID), (uint)DSPPropertyID.enFilterSubtype, cmdCrossover.FilterSubType);
                                prop.SetValue(SetChannelId(cmdCrossover.LocationID, prop.LocationID), (uint)DSPPropertyID.enEnable, cmdCrossover.Enable);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.CHornFilterCmd:
                    var cmdHorn = commandObject as CHornFilterCmd;
                    if (cmdHorn == null || (!cmdHorn.SuccessStatus && !ignoreSuccessStatus))
                        break;
                    if (String.IsNullOrEmpty(cmdHorn.GroupName))
                    {
                        var propHorn = _audioConfig.GetPropertyObject(cmdHorn.LocationID);
                        if (propHorn == null)
                            break;
                        propHorn.AllowSendingCommands = false;
                        // Horn filters write the fixed DSP_PARAM_HORN kind with frequency and
                        // enable only; no gain or Q is set.
                        propHorn.SetValue(cmdHorn.LocationID, (uint)DSPPropertyID.enParameter, (byte)(ResourceType.dsParamEnum.DSP_PARAM_HORN));
                        propHorn.SetValue(cmdHorn.LocationID, (uint)DSPPropertyID.enFreq, cmdHorn.Frequency);
                        propHorn.SetValue(cmdHorn.LocationID, (uint)DSPPropertyID.enEnable, cmdHorn.Enable);
                        propHorn.AllowSendingCommands = true;
                    }
                    else
                    {
                        var grpMembers = systemRoom.GetComponentGroup(cmdHorn.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                // Each group member gets the same fixed horn kind, frequency and
                                // enable.
                                prop.SetValue(SetChannelId(cmdHorn.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter, (byte)(ResourceType.dsParamEnum.DSP_PARAM_HORN));
                                prop.SetValue(SetChannelId(cmdHorn.LocationID, prop.LocationID), (uint)DSPPropertyID.enFreq, cmdHorn.Frequency);
                                prop.SetValue(SetChannelId(cmdHorn.LocationID, prop.LocationID), (uint)DSPPropertyID.enEnable, cmdHorn.Enable);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte)Constants.EPayloadType.CNotchFilterCmd:
                    var cmdNotch = commandObject as CNotchFilterCmd;
                    if (cmdNotch == null || (!cmdNotch.SuccessStatus && !ignoreSuccessStatus))
                        break;
                    if (String.IsNullOrEmpty(cmdNotch.GroupName))
                    {
                        var propNotch = _audioConfig.GetPropertyObject(cmdNotch.LocationID);
                        if (propNotch == null)
                            break;
                        propNotch.AllowSendingCommands = false;
                        // Notch filters write the fixed DSP_PARAM_DNS kind, frequency, Q taken
                        // from Bandwidth, and enable.
                        propNotch.SetValue(cmdNotch.LocationID, (uint)DSPPropertyID.enParameter, (byte)(ResourceType.dsParamEnum.DSP_PARAM_DNS));
                        propNotch.SetValue(cmdNotch.LocationID, (uint)DSPPropertyID.enFreq, cmdNotch.Frequency);
                        propNotch.SetValue(cmdNotch.LocationID, (uint)DSPPropertyID.enQ, cmdNotch.Bandwidth);
                        propNotch.SetValue(cmdNotch.LocationID, (uint)DSPPropertyID.enEnable, cmdNotch.Enable);
                        propNotch.AllowSendingCommands = true;
                    }
                    else
                    {
                        var grpMembers = systemRoom.GetComponentGroup(cmdNotch.GroupName).MemberIDs;
                        foreach (var memberId in grpMembers)
                        {
                            var prop = _audioConfig.GetPropertyObject(systemRoom.GetIRoutableObject(memberId));
                            if (prop != null)
                            {
                                prop.AllowSendingCommands = false;
                                // Each group member receives the same four notch properties in the
                                // same order.
                                prop.SetValue(SetChannelId(cmdNotch.LocationID, prop.LocationID), (uint)DSPPropertyID.enParameter, (byte)(ResourceType.dsParamEnum.DSP_PARAM_DNS));
                                prop.SetValue(SetChannelId(cmdNotch.LocationID, prop.LocationID), (uint)DSPPropertyID.enFreq, cmdNotch.Frequency);
                                prop.SetValue(SetChannelId(cmdNotch.LocationID, prop.LocationID), (uint)DSPPropertyID.enQ, cmdNotch.Bandwidth);
                                prop.SetValue(SetChannelId(cmdNotch.LocationID, prop.LocationID), (uint)DSPPropertyID.enEnable, cmdNotch.Enable);
                                prop.AllowSendingCommands = true;
                            }
                        }
                    }
                    break;
                case (byte) Constants.EPayloadType.CMuteFilterCmd:
                    break;
                case (byte) Constants.EPayloadType.CPhaseFilterCmd:
                    break;

            }
        }

        /// <summary>
        /// Sets the channel id.
        /// </summary>
        /// <param name="setValueLocationId">The set value location id.</param>
        /// <param name="channelLocationId">The channel location id.</param>
        private static CLocationID SetChannelId(CLocationID setValueLocationId, CLocationID channelLocationId)
        {
            // Both IDs must be non-null and report a Count of at least two. Otherwise the first ID
            // is returned without change, which leaves the command's own location in use.
            if (setValueLocationId != null && (channelLocationId != null && setValueLocationId.Count >= 2 &&
                                               channelLocationId.Count >= 2))
            {
                // Only the second node's ObjectID and Type are copied; the first node and any
                // later nodes of the command's ID stay as they were. For example, command nodes
                // [A, B] and member nodes [C, D] give [A, D].
                setValueLocationId.IDNode[1].ObjectID = channelLocationId.IDNode[1].ObjectID;
                setValueLocationId.IDNode[1].Type = channelLocationId.IDNode[1].Type;
            }
            // Returns the first argument, after the node update when the checks passed.
            return setValueLocationId;
        }
        #endregion

    }
}
