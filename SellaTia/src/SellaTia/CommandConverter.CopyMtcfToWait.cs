/*
 * Converts command objects in two directions. The CopyEPACmdToRoomRCmd overloads each take an EPA
 * command object (eobj) and fill a RmrProtocol_V10 command passed by ref. They signal success
 * through the bool result and, where present, the commandNotSupported out flag. Overloads that
 * need device or channel locations resolve them through E2RCommon with the shared Kernel and the
 * supplied vtable. The matrix and ramp overloads also write resolved group numbering back into
 * eobj before reading it. The GetEPAFor methods run the other way: they cast an IRCommand, build
 * an EPA command through E2RCommon.CopyRoomRCmdToEPACmd, take its payload, and append one packet's
 * bytes to epaPacket, reporting any exception and returning false.
 */
namespace SellaTia
{
    using ZalviVio;
    using Slf;
    using System;
    using System.Collections.Generic;

    internal partial class CommandConverter
    {
        /// <summary>
        /// Maps an MTCF command to a run command: MTCF_PV becomes the command name, the type is
        /// fixed at 1 and the message is copied, so it always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMTCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.MTCF.MTCF_PV;
            robj.CommandType = 1;
            robj.Message = eobj.MTCF.MTCF_MSG;
            return true;
        }

        /// <summary>
        /// Builds a matrix command in one of two forms. An output tuple whose Item2 is 16 produces
        /// an output-reference crosspoint (MatrixCmdType 1). Any other output tuple fills the
        /// ordinary Crosspoint with optional input, optional output, mute and attenuation. Input
        /// and output group names are resolved before either form is built.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMTXCmd eobj, ref RmrProtocol_V10.CMatrixCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // One variable serves both group resolutions; each result is copied into eobj right
            // after its call, so the second call cannot disturb the first value.
            decimal groupEpaNumber = default(decimal);
            bool useGroupRMRInputID = false;
            bool useGroupRMROutputID = false;
            bool useGroupRMRInputIsOutput = false;
            bool useGroupRMROutputIsOutput = false;

            // These stay null unless a group conversion fills them, and they are read only when
            // the matching IsOutput flag came back true.
            RmrProtocol_V10.CLocationID rmrInputID = null;
            RmrProtocol_V10.CLocationID rmrOutputID = null;

            // With no input group name, the MTX_EPTI and MTX_EPNI already present in eobj are used
            // unchanged; otherwise the resolved numbering overwrites them so the tuple lookup
            // below sees it.
            if (eobj.MTX.MTX_IG != string.Empty)
            {                
                eobj.MTX.MTX_EPTI = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_IG, ref groupEpaNumber, out useGroupRMRInputID, ref useGroupRMRInputIsOutput, ref rmrInputID);
                eobj.MTX.MTX_EPNI = groupEpaNumber;
            }

            // Same as the input side, but the results overwrite MTX_EPTO and MTX_EPNO.
            if (eobj.MTX.MTX_OG != string.Empty)
            {
                eobj.MTX.MTX_EPTO = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_OG, ref groupEpaNumber, out useGroupRMROutputID, ref useGroupRMROutputIsOutput, ref rmrOutputID);
                eobj.MTX.MTX_EPNO = groupEpaNumber;
            }

            // Both tuples are read from eobj after any group write-back, so a group name always
            // takes precedence over numbering supplied directly.
            var inputTuple = E2RCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI);
            var outputTuple = E2RCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO);

            // Item2 of the output tuple selects the form; the value 16 routes to the
            // output-reference branch and every other value to the plain crosspoint.
            if (outputTuple.Item2 == 16)
            {
                robj.MatrixCmdType = 1;
                robj.OutputRefCpt.OutputRefCrosspointType = 2;

                // When the output group already resolved to a RoomR location, that location is
                // used directly; otherwise it is looked up from the tuple with the table-number
                // flag false.
                if (!useGroupRMROutputIsOutput)
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, 
                        outputTuple.Item1, outputTuple.Item2, outputTuple.Item3);
                }
                else
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = rmrOutputID;
                }

                // The routable type is computed first because the channel lookup on the next line
                // takes it as an argument; the input group flags are not consulted in this branch.
                robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(inputTuple.Item2), false);
                robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(inputTuple.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(inputTuple.Item3), Kernel, vtable);
                // MTX_CPE goes through a byte to a bool, so a CPE of "0" clears Route and any
                // other number sets it.
                robj.OutputRefCpt.Route = MyConvert.ToBoolean(MyConvert.ToByte(eobj.MTX.MTX_CPE));
            }
            else
            {
                // Input is optional
                if (inputTuple.Item2 != 0 && inputTuple.Item3 != 0)
                {
                    // Input fields are set only when both Item2 and Item3 are non-zero; a zero in
                    // either leaves the Crosspoint input at whatever robj already held. The false
                    // argument marks this as the input side, while the output side passes true.
                    robj.Crosspoint.InputRoutableType = E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(inputTuple.Item2), false);
                    // Is the input a group name from preset load?
                    if (useGroupRMRInputIsOutput)
                    {
                        // A group resolved during preset load supplies the channel's ModelID from
                        // the Kernel's local object. When no local object exists, the numbering
                        // lookup is used instead. An object that is not an IRChannel would throw
                        // InvalidCastException at the cast.
                        var obj = Kernel.GetLocalObject(rmrInputID);
                        if (null != obj)
                        {
                            robj.Crosspoint.InputChannelID = ((RmrProtocol_V10.IRChannel)obj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(inputTuple.Item1,
                            robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(inputTuple.Item3), Kernel, vtable);
                        }

                    }
                    else
                    {
                        robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(inputTuple.Item1,
                        robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(inputTuple.Item3), Kernel, vtable);
                    }
                }

                // Output required?
                if (outputTuple.Item2 != 0 && outputTuple.Item3 != 0)
                {
                    // The output side mirrors the input: it is filled only when both Item2 and
                    // Item3 are non-zero, and it passes true to mark an output routable type.
                    robj.Crosspoint.OutputRoutableType = E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(outputTuple.Item2), true);
                    // Is the output a group name from preset load?
                    if (useGroupRMROutputIsOutput)
                    {
                        // Same fallback as the input: take the ModelID from the local object when
                        // present, and resolve from numbering when it is absent.
                        var obj = Kernel.GetLocalObject(rmrOutputID);
                        if (null != obj)
                        {
                            robj.Crosspoint.OutputChannelID = ((RmrProtocol_V10.IRChannel)obj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(outputTuple.Item1,
                            robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(outputTuple.Item3), Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(outputTuple.Item1,
                        robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(outputTuple.Item3), Kernel, vtable);
                    }
                }

                // CPE as a mute, 0 is a mute, 1 is full volume.
                robj.UseMute = (eobj.MTX.MTX_CPE == ".") ? false : true;
                // Mute is the inverse of CPE: a CPE of "0" gives Mute 1, and "1" or any other
                // number gives Mute 0.
                robj.Crosspoint.Mute = (byte) ((MyConvert.ToByte(eobj.MTX.MTX_CPE) == 0) ? 1 : 0);
                // CPAT is parsed to a UInt16 and mapped through GetCrosspointType.
                robj.Crosspoint.CrosspointType = GetCrosspointType(MyConvert.ToUInt16(eobj.MTX.MTX_CPAT));

                // A CPAV of "." turns attenuation off and leaves Crosspoint.Attenuation untouched.
                // Otherwise only the value is set, and UseAttenuation keeps whatever robj already
                // held.
                if (eobj.MTX.MTX_CPAV == ".")
                {
                    robj.UseAttenuation = false;
                }
                else
                {
                    robj.Crosspoint.Attenuation = MyConvert.ToDecimal(eobj.MTX.MTX_CPAV);
                }
            }

            // Group names are copied only when the conversion reported useGroupRMRInputID or
            // useGroupRMROutputID; otherwise robj keeps its existing names. This happens in both
            // the output-reference and crosspoint forms.
            robj.Message = eobj.MTX.MTX_MSG;
            if (useGroupRMRInputID)
            {
                robj.InputGroupName = eobj.MTX.MTX_IG;
            }

            if (useGroupRMROutputID)
            {
                robj.OutputGroupName = eobj.MTX.MTX_OG;
            }

            return true;
        }

        /// <summary>
        /// Maps PLN to a stack-changed event, choosing event 4 or 3 by whether PLN_PV holds text,
        /// and resolves the location from the device named PLN_BXN.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CPLNCmd eobj, ref RmrProtocol_V10.CStackChanged robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.PLN.PLN_PV;
            if (string.IsNullOrWhiteSpace(eobj.PLN.PLN_PV))
            { // the parameter PV was not set, so this command is to refresh the stack
                robj.StackChangedEvent = 4;
            }
            else
            { // the parameter PV was set, which means this command is to request to remove a
              // station/device from the room     
                robj.StackChangedEvent = 3;
                // PLN_PV is read as comma-separated fields, and only the second field is used. For
                // example, "x,y" maps "y" to a device type; a single field leaves DeviceType
                // unchanged.
                string[] values = eobj.PLN.PLN_PV.Split(',');

                if (values.Length >= 2)
                    robj.DeviceType = E2RCommon.GetRoomRObjectEnumFromEPA(values[1]);
            }

            // The device for PLN_BXN has to exist, because its LocationID is read without a null
            // check.
            var dev = E2RCommon.GetDeviceFromEPA(vtable, Kernel, eobj.PLN.PLN_BXN);
            robj.LocationID = dev.LocationID;
            return true;
        }

        /// <summary>
        /// Builds a ramp for either a group name or an explicit location. A group that resolves
        /// straight to a RoomR location uses that location. Other cases derive it from numbering.
        /// The group name is kept only when the conversion reports useTableNumber.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CRAMPCmd eobj, ref RmrProtocol_V10.CRamp robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool useTableNumber = false;
            bool useGroupRMRId = false;
            RmrProtocol_V10.CLocationID rmrLocationID = null;

            // Since && binds tighter than ||, this runs when RAMP_GN is non-empty or when both
            // RAMP_EPT and RAMP_EPN are zero.
            if (eobj.RAMP.RAMP_GN != string.Empty || (eobj.RAMP.RAMP_EPT == 0) && (eobj.RAMP.RAMP_EPN == 0))
            {
                decimal epaNumber = default(decimal);
                // The resolved type and number are written back into eobj; useTableNumber comes
                // out as an out value, while useGroupRMRId and rmrLocationID come back by ref.
                eobj.RAMP.RAMP_EPT = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.RAMP.RAMP_GN, ref epaNumber, out useTableNumber, ref useGroupRMRId, ref rmrLocationID);
                eobj.RAMP.RAMP_EPN = epaNumber;

                // A type of 0 after resolution means the group name was not found, and this is
                // reported at LogLevel.Always.
                if (eobj.RAMP.RAMP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.RAMP.RAMP_GN), LogLevel.Always);
                }
            }

            // When the group resolved directly to a RoomR location it is used as-is. Otherwise the
            // location is derived from the numbering, honouring useTableNumber; a null tuple
            // leaves LocationID unassigned here.
            if (!useGroupRMRId)
            {
                var d = E2RCommon.GetEPDataFromSystemNumbering(eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN);
                if (null != d)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, useTableNumber, d.Item1, d.Item2, d.Item3);
                }
            }
            else
            {
                robj.LocationID = rmrLocationID;
            }
            robj.GroupName = eobj.RAMP.RAMP_GN;

            // The conversion fails only when there is neither a location nor a group name; a group
            // name alone is enough to continue.
            if ((robj.LocationID == null) && (robj.GroupName == string.Empty))
            {
                return false;
            }

            if (robj.LocationID == null)
            { // If this is a ramp group name, then we need to set the locationID to non null to keep going
                robj.LocationID = new RmrProtocol_V10.CLocationID();
            }
            // RAMP_PVG is parsed to a decimal target gain, while RAMP_PVR is copied across without
            // conversion.
            robj.TargetGain = MyConvert.ToDecimal(eobj.RAMP.RAMP_PVG);
            robj.RampRate = eobj.RAMP.RAMP_PVR;

            if (!useTableNumber)
            { // If we are altering this based on EPI/EPO, then clear the group name
                robj.GroupName = string.Empty;
            }
            return true;
        }

        /// <summary>
        /// Copies the box name and message of a reset; always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CRESETCmd eobj, ref RmrProtocol_V10.CSystemReset robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.RESET.RESET_BXN;
            robj.Message = eobj.RESET.RESET_MSG;
            return true;
        }

        /// <summary>
        /// TOV values of 1 or less give Enable 0 and anything above gives 1, so 2 enables scanning.
        /// A location that cannot be resolved fails the conversion.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CRFSCANCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = (eobj.RFSCAN.RFSCAN_TOV <= 1) ? (byte)0 : (byte)1;
            robj.Message = eobj.RFSCAN.RFSCAN_MSG;

            var inputTuple = E2RCommon.GetEPDataFromSystemNumbering(eobj.RFSCAN.RFSCAN_EPT, eobj.RFSCAN.RFSCAN_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, inputTuple.Item1, inputTuple.Item2, inputTuple.Item3);
            if (robj.LocationID == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses the same Enable rule as RFSCAN, but a null LocationID does not fail this
        /// conversion.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CRFSCANLEVELCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = (eobj.RFSCANLEVEL.RFSCANLEVEL_TOV <= 1) ? (byte)0 : (byte)1;
            robj.Message = eobj.RFSCANLEVEL.RFSCANLEVEL_MSG;

            var inputTuple = E2RCommon.GetEPDataFromSystemNumbering(eobj.RFSCANLEVEL.RFSCANLEVEL_EPT, eobj.RFSCANLEVEL.RFSCANLEVEL_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, inputTuple.Item1, inputTuple.Item2, inputTuple.Item3);

            // PV is split on commas and spaces. At most SignalStrength.Length tokens are used, so
            // extra tokens are ignored and missing ones leave earlier entries unchanged.
            var signals = eobj.RFSCANLEVEL.RFSCANLEVEL_PV.Split(new char[] { ',', ' ' });
            var length = Math.Min(signals.Length, robj.SignalStrength.Length);
            for (var i = 0; i < length; i++)
            {
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CRFSCANLEVELCmd eobj, ref CRFScanCmd robj)", $"Trying to convert level #{i}, {signals[i]}", LogLevel.Debug);
                // Each token is parsed as base 16 and then narrowed to a byte; for example,
                // "1A,FF" gives 26 and 255.
                robj.SignalStrength[i] = MyConvert.ToByte(MyConvert.ToUInt32(signals[i], 16));
            }


            return true;
        }

        /// <summary>
        /// Maps a ROOM command to a divider change, either as a GPIO override or as a divider state
        /// depending on ROOM_OPT.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CROOMCmd eobj, ref RmrProtocol_V10.CDividerStateChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            // ROOM_OPT 1 is a GPIO override, taken from V1 through a byte to a bool. An empty V1
            // leaves the override unchanged. Every other option copies V1 as the divider state
            // string.
            if (eobj.ROOM.ROOM_OPT == 1)
            {
                // GPIO Override
                if (string.Empty != eobj.ROOM.ROOM_V1)
                {
                    robj.DividerGpioOverride = MyConvert.ToBoolean(MyConvert.ToByte(eobj.ROOM.ROOM_V1));
                }
            }
            else
            {
                // Divider State
                robj.DividerState = eobj.ROOM.ROOM_V1;
            }

            return true;
        }

        /// <summary>
        /// Handles partition presets by ROOM_OPT. Options 3 to 6, 8 and 10 are flagged unsupported
        /// and return false. Options 7 and 9 fill partition fields. Any other option returns true
        /// with only Message and RoomID set.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CROOMCmd eobj, ref RmrProtocol_V10.CPartitionPresetChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            switch (MyConvert.ToUInt16(eobj.ROOM.ROOM_OPT))
            {
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                case 10:
                    commandNotSupported = true;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", E2RCommon.MyFormat("Room option {0} not supported.", eobj.ROOM.ROOM_OPT), LogLevel.Debug);
                    return false;
                case 7:
                    // Option 7 takes the preset name from V2 and the active flag from V3.
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V2;
                    // An empty active field defaults to 1. Otherwise byte.TryParse sets 0 on
                    // failure, so "abc" or "300" yield 0 and "1" yields 1.
                    if (string.Empty == eobj.ROOM.ROOM_V3)
                    {
                        robj.PartitionActive = 1;
                    }
                    else
                    {
                        byte temp;
                        byte.TryParse(eobj.ROOM.ROOM_V3, out temp);
                        robj.PartitionActive = temp;
                    }
                    break;
                case 9:
                    // Option 9 uses the same layout shifted by one field: the preset name comes
                    // from V3 and the active flag from V4.
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V3;
                    if (string.Empty == eobj.ROOM.ROOM_V4)
                    {
                        robj.PartitionActive = 1;
                    }
                    else
                    {
                        byte temp;
                        byte.TryParse(eobj.ROOM.ROOM_V4, out temp);
                        robj.PartitionActive = temp;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// Marks the commit as type 1 and takes the location of the first device in
        /// Kernel.TimpDevicePropObjs whose Name equals SFBUPDATE_BXN. With no match, LocationID is
        /// left unchanged, and the result is still true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CSFBUPDATECmd eobj, ref RmrProtocol_V10.CCommitChangesCmd robj, RmrProtocol_V10.CVTable vtable)
        {
            robj.CommitChangeType = 1;
            robj.Message = eobj.SFBUPDATE.SFBUPDATE_MSG;

            foreach (var dev in Kernel.TimpDevicePropObjs)
            {
                if (dev.Name == eobj.SFBUPDATE.SFBUPDATE_BXN)
                {
                    robj.LocationID = dev.LocationID;
                    break;
                }
            }

            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSHUTDOWNCmd eobj, ref RmrProtocol_V10.CSystemShutdown robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SHUTDOWN.SHUTDOWN_MSG;
            return true;
        }

        /// <summary>
        /// Sets a stack property value. The location must resolve and the property must be
        /// implemented. Then PV has to convert to a byte array for the property type.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CSTACKCmd eobj, ref RmrProtocol_V10.CSetValue robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.ID = 0;
            robj.LocationID = GetLocationIDForStack(eobj.STACK.STACK_BN, eobj.STACK.STACK_PN);
            if (null == robj.LocationID)
            {
                return false;
            }
            robj.Message = eobj.STACK.STACK_MSG;
            bool stackImplemented;
            // The property type is derived from the property id, so it is set before the
            // implemented check and before the value conversion that depends on it.
            robj.PropertyID = (uint)E2RCommon.GetRoomrPropertyIdFromEPA(96, eobj.STACK.STACK_BN, eobj.STACK.STACK_PN, out stackImplemented);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            if (!stackImplemented)
            {
                commandNotSupported = true;
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CSTACKCmd)", $"Not implementing STACK {eobj.STACK.STACK_BN} {eobj.STACK.STACK_PN} on purpose", LogLevel.Debug);
                return false;
            }
            // ValueArrayLength and ValueArray are assigned together only after a successful
            // conversion; any exception returns false and leaves both unchanged.
            try
            {
                byte[] arr = E2RCommon.GetValueArrayFromString(eobj.STACK.STACK_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)arr.Length;
                robj.ValueArray = arr;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CSYSTEMCHECKCmd eobj, ref RmrProtocol_V10.CSystemChecks robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG;
            return true;
        }

        /// <summary>
        /// Attaches the Kernel's local object for the resolved location to a SystemChecks command.
        /// The first IDNode's ObjectID decides which single-element array receives it.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CSYSTEMCHECKSTATSCmd eobj, ref RmrProtocol_V10.CSystemChecks robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var d = E2RCommon.GetEPDataFromSystemNumbering(eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPT, eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPN);
            var locationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, d.Item1, d.Item2, d.Item3);
            if (locationID == null)
            {
                return false;
            }
            object obj = Kernel.GetLocalObject(locationID);
            // ObjectID 1045 fills BasicMicrophone, 1004 fills Microphone, 1124 fills
            // StandardMicrophone and 1006 fills TelcoReceive. Any other id leaves every array
            // unset but still succeeds. A local object of a different type would throw at the
            // cast.
            if (1045 == locationID.IDNode[0].ObjectID)
            {
                robj.BasicMicrophone = new RmrProtocol_V10.CBasicMicrophone[1];
                robj.BasicMicrophone[0] = (RmrProtocol_V10.CBasicMicrophone)obj;
            }
            else if (1004 == locationID.IDNode[0].ObjectID)
            {
                robj.Microphone = new RmrProtocol_V10.CMicrophone[1];
                robj.Microphone[0] = (RmrProtocol_V10.CMicrophone)obj;
            }
            else if (1124 == locationID.IDNode[0].ObjectID)
            {
                robj.StandardMicrophone = new RmrProtocol_V10.CStandardMicrophone[1];
                robj.StandardMicrophone[0] = (RmrProtocol_V10.CStandardMicrophone)obj;
            }
            else if (1006 == locationID.IDNode[0].ObjectID)
            {
                robj.TelcoReceive = new RmrProtocol_V10.CTelcoReceive[1];
                robj.TelcoReceive[0] = (RmrProtocol_V10.CTelcoReceive)obj;
            }

            robj.Message = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_MSG;
            robj.Result = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_SV;
            return true;
        }

        /// <summary>
        /// The firmware type is parsed from UPLOAD_FT as a UInt16, and the file name is UPLOAD_PV
        /// unchanged.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.UPLOAD.UPLOAD_PV;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.UPLOAD.UPLOAD_FT);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            // The file name is built from the pattern "[{0}]{1}" with the box name and PV.
            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            return true;
        }

        /// <summary>
        /// Message is assigned twice, so its final value is UPLOAD_MSG; PV only reaches Name
        /// through the bracketed pattern.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.UPLOAD.UPLOAD_PV;
            robj.Name = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CGetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            return true;
        }

        /// <summary>
        /// Builds the same bracketed file name as the other upload overloads, takes the file type
        /// as a byte and sets ToDevice to false.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CUPLOADCmd eobj, ref RmrProtocol_V10.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.FileType = MyConvert.ToByte(eobj.UPLOAD.UPLOAD_FT);
            robj.ToDevice = false;
            return true;
        }

        /// <summary>
        /// When no device matches VERSION_BXN, robj is left untouched and the method still returns
        /// true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CVERSIONCmd eobj, ref RmrProtocol_V10.CVersionCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var dev = E2RCommon.GetDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
            if (dev != null)
            {
                robj.DeviceID = (uint)dev.DID;
                robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                robj.VersionString = eobj.VERSION.VERSION_PV;
                robj.Message = eobj.VERSION.VERSION_MSG;
            }
            return true;
        }

        /// <summary>
        /// Mirrors the SFBUPDATE overload with CommitChangeType 0. GetEPAForCommitChangesCmd maps
        /// type 0 back to a VOIPUPDATE command and type 1 back to SFBUPDATE.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CVOIPUPDATECmd eobj, ref RmrProtocol_V10.CCommitChangesCmd robj, RmrProtocol_V10.CVTable vtable)
        {
            robj.CommitChangeType = 0;
            robj.Message = eobj.VOIPUPDATE.VOIPUPDATE_MSG;

            foreach (var dev in Kernel.TimpDevicePropObjs)
            {
                if (dev.Name == eobj.VOIPUPDATE.VOIPUPDATE_BXN)
                {
                    robj.LocationID = dev.LocationID;
                    break;
                }
            }

            return true;
        }

        /// <summary>
        /// WAIT_DLY is parsed to a UInt16 delay.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CWAITCmd eobj, ref RmrProtocol_V10.CMacroDelay robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.DelayTime = MyConvert.ToUInt16(eobj.WAIT.WAIT_DLY);
            robj.Message = eobj.WAIT.WAIT_MSG;
            return true;
        }

        /// <summary>
        /// Each GetEPAFor method follows one pattern. It casts irobj with as, so a different
        /// command type gives a null eobj. It then fills the EPA command, serialises its payload
        /// and appends one packet. Any exception, including a null list, is reported and turned
        /// into a false result. This one uses command type 35 and passes "*" to the copy.
        /// </summary>
        private bool GetEPAForAudioPresence(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var returnValue = true;
            try
            {
                string payload = string.Empty;
                var eobj = irobj as RmrProtocol_V10.CAudioPresenceCmd;
                var robj = new CMETERPRESENTCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref robj, "*");
                robj.GetEPACommandPayload(ref payload);
                var pack = new CommPacketStructure(E2RCommon, Kernel) { CommandType = 35, PacketType = 1, PayloadData = payload, Status = 1 };
                epaPacket.Add(pack.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", e.Message, LogLevel.Always);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Clear filter and crossover filter both produce a CFILTERCmd sent as command type 5.
        /// </summary>
        private bool GetEPAForClearFilter(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var returnValue = true;
            try
            {
                string payload = string.Empty;
                var eobj = irobj as RmrProtocol_V10.CClearFilter;
                var robj = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref robj, Kernel);
                robj.GetEPACommandPayload(ref payload);
                var pack = new CommPacketStructure(E2RCommon, Kernel) { CommandType = 5, PacketType = 1, PayloadData = payload, Status = 1 };
                epaPacket.Add(pack.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearFilter", e.Message, LogLevel.Always);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// A matrix clear is sent as a CCLRMATRIXCmd with command type 8.
        /// </summary>
        private bool GetEPAForClearMatrix(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var returnValue = true;
            try
            {
                string payload = string.Empty;
                var eobj = irobj as RmrProtocol_V10.CClearMatrix;
                var robj = new CCLRMATRIXCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref robj);
                robj.GetEPACommandPayload(ref payload);
                var pack = new CommPacketStructure(E2RCommon, Kernel) { CommandType = 8, PacketType = 1, PayloadData = payload, Status = 1 };
                epaPacket.Add(pack.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearMatrix", e.Message, LogLevel.Always);
                returnValue = false;
            }
            return returnValue;
        }

        private bool GetEPAForCommitChangesCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var returnValue = true;
            try
            {
                string payload = string.Empty;
                var eobj = irobj as RmrProtocol_V10.CCommitChangesCmd;
                uint commandType = 0;
                // CommitChangeType 0 becomes VOIPUPDATE with command type 39, and 1 becomes
                // SFBUPDATE with 62. Any other value leaves an empty payload and command type 0,
                // and that packet is still appended.
                switch (eobj.CommitChangeType)
                {
                    case 0:
                        var robjEPA = new CVOIPUPDATECmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref robjEPA, Kernel);
                        robjEPA.GetEPACommandPayload(ref payload);
                        commandType = 39;
                        break;

                    case 1:
                        var r = new CSFBUPDATECmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref r, Kernel);
                        r.GetEPACommandPayload(ref payload);
                        commandType = 62;
                        break;
                }
                var pack = new CommPacketStructure(E2RCommon, Kernel) { CommandType = commandType, PacketType = 1, PayloadData = payload, Status = 1 };
                epaPacket.Add(pack.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", e.Message, LogLevel.Always);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Connect becomes a CAUTHCmd with command type 43, and is the only one here sent with
        /// PacketType 3 rather than 1.
        /// </summary>
        private bool GetEPAForConnect(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var returnValue = true;
            try
            {
                string payload = string.Empty;
                var eobj = irobj as RmrProtocol_V10.CConnect;
                var robj = new CAUTHCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref robj);
                robj.GetEPACommandPayload(ref payload);
                var pack = new CommPacketStructure(E2RCommon, Kernel) { CommandType = 43, PacketType = 3, PayloadData = payload, Status = 1 };
                epaPacket.Add(pack.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", e.Message, LogLevel.Always);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Follows the clear-filter conversion but starts from a CCrossoverFilterCmd.
        /// </summary>
        private bool GetEPAForCrossoverFilterCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            var returnValue = true;
            try
            {
                string payload = string.Empty;
                var eobj = irobj as RmrProtocol_V10.CCrossoverFilterCmd;
                var robj = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(eobj, ref robj, Kernel);
                robj.GetEPACommandPayload(ref payload);
                var pack = new CommPacketStructure(E2RCommon, Kernel) { CommandType = 5, PacketType = 1, PayloadData = payload, Status = 1 };
                epaPacket.Add(pack.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCrossoverFilterCmd", e.Message, LogLevel.Always);
                returnValue = false;
            }
            return returnValue;
        }
    }
}
