/*
 * Translates commands in both directions between RoomR IRCommand objects and EPA byte packets.
 * ConvertToEPA switches on the RoomR payload type and hands the command to a matching GetEPAFor
 * method, which fills the packet list and reports success. ConvertFromEpa first parses the raw
 * bytes into a CommPacketStructure, then switches on its command type and hands it to a matching
 * GetSPacketFor method, which builds the RoomR command. Kernel, the vtable passed in and E2RCommon
 * are the shared context: several inbound types are converted only when Kernel is set, and
 * E2RCommon receives reports about payload types that are not converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CyviVia
{
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;

    using Slf;
    using RmrProtocol_V10;
    using ZenteZo;
    using static RmrProtocol_V10.Constants;
    using static ZenteZo.Constants;

    using EPayloadType = RmrProtocol_V10.Constants.EPayloadType;
    using EpaPayloadType = ZenteZo.Constants.EPayloadType;
    using EDataType = RmrProtocol_V10.Constants.EDataType;

    internal partial class CommandConverter
    {
        #region Member variables

        /// <summary>
        /// Holds onto the latest gating group membership packet
        /// </summary>
        private CGatingGroupMembership _MembershipCommand;

        #endregion Member variables

        #region Properties

        /// <summary>
        /// RoomR kernel
        /// </summary>
        public CKernel Kernel { get; set; }

        /// <summary>
        /// RoomR group types
        /// </summary>
        public Dictionary<string, EDataType> GroupTypes { get; set; }

        /// <summary>
        /// Common object for reporting implementation details
        /// </summary>
        internal EPPT2RoomRCommon E2RCommon { get; private set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// constructor for command converter
        /// </summary>
        /// <param name="common"></param>
        public CommandConverter(EPPT2RoomRCommon common)
        {
            // Keeps the shared common object for the lifetime of the converter; both conversion
            // directions report unconverted payload types through it, and every inbound conversion
            // passes it to the CommPacketStructure it builds.
            this.E2RCommon = common;
        }
        #endregion Constructors

        /// <summary>
        /// Takes an IRCommand object and converts it to an EPA packet.
        /// </summary>
        /// <param name="irobj">Input irCommand.</param>
        /// <param name="epaPacket">The output EPA packets.</param>
        /// <param name="vtable">The vTable.</param>
        /// <param name="fromMacro">false if comming from command processor, true if it is comming from macro processor</param>
        /// <returns>Whether the conversion was successful.</returns>
        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable, bool fromMacro = false)
        {
            // Assigned in every case of the switch below, including the default, so it always
            // holds the outcome of exactly one branch when it is returned.
            bool ret;
            // The list is created before dispatch, so a caller gets a non-null empty list even
            // when conversion fails or the chosen branch adds nothing; helpers receive it by ref
            // and can add to it or replace it.
            epaPacket = new List<byte[]>();

            // irobj must not be null because its PayloadType is read here. Each case forwards to
            // one helper, whose bool becomes the result; only MeterCmd, MatrixCmd and Identify
            // also receive the vtable, and only SetValue receives fromMacro.
            switch (irobj.PayloadType)
            {
                case EPayloadType.Discovery:
                    ret = GetEPAForDiscovery(irobj, ref epaPacket);
                    break;

                // A discovery response produces no packet yet reports success, so the caller gets
                // true together with an empty list and has nothing to send.
                case EPayloadType.Discovery_Response:
                    // Success here means "nothing to do" rather than "packet built"; callers that
                    // check the list count rather than the bool will see no output.
                    ret = true;

                    break;

                case EPayloadType.Connect:
                    ret = GetEPAForConnect(irobj, ref epaPacket);
                    break;

                case EPayloadType.FirmwareUpdate:
                    ret = GetEPAForFirmwareUpdate(irobj, ref epaPacket);
                    break;

                case EPayloadType.FirmwareUpgradeStatus:
                    ret = GetEPAForFirmwareUpgradeStatus(irobj, ref epaPacket);
                    break;

                case EPayloadType.SystemReset:
                    ret = GetEPAForSystemReset(irobj, ref epaPacket);
                    break;

                case EPayloadType.MeterCmd:
                    // Meter commands need the vtable passed through, unlike most other outbound
                    // types.
                    ret = GetEPAForMeterCmd(irobj, ref epaPacket, vtable);
                    break;

                case EPayloadType.GetValue:
                    ret = GetEPAForGetValue(irobj, ref epaPacket);
                    break;

                case EPayloadType.SetValue:
                    // fromMacro is forwarded only on this path, so SetValue is the one conversion
                    // that can behave differently for macro-driven commands versus
                    // command-processor commands.
                    ret = GetEPAForSetValue(irobj, ref epaPacket, fromMacro);
                    break;

                case EPayloadType.GetLog:
                    ret = GetEPAForGetLog(irobj, ref epaPacket);
                    break;

                case EPayloadType.GetSystemFile:
                    ret = GetEPAForGetSystemFileCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.SetSystemFile:
                    ret = GetEPAForSetSystemFile(irobj, ref epaPacket);
                    break;

                case EPayloadType.GetTimedEvents:
                    // Timed-events requests are refused on purpose: the refusal is reported at
                    // Info level rather than Fatal, which separates it from truly unknown types
                    // handled by the default case.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    // When control returns from the report, the caller receives false with an
                    // empty packet list.
                    ret = false;
                    break;

                case EPayloadType.SystemShutdown:
                    ret = GetEPAForSystemShutdown(irobj, ref epaPacket);
                    break;

                case EPayloadType.SystemDefault:
                    ret = GetEPAForSystemDefault(irobj, ref epaPacket);
                    break;

                case EPayloadType.MatrixCmd:
                    // Matrix commands also need the vtable, like MeterCmd and Identify.
                    ret = GetEPAForMatrixCmd(irobj, ref epaPacket, vtable);
                    break;

                case EPayloadType.VersionCmd:
                    ret = GetEPAForVersionCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.MacroDelay:
                    ret = GetEPAForMacroDelay(irobj, ref epaPacket);
                    break;

                case EPayloadType.GetLiveValues:
                    ret = GetEPAForGetLiveValues(irobj, ref epaPacket);
                    break;

                case EPayloadType.ToggleValue:
                    // Toggle requests receive the same deliberate Info-level refusal and false
                    // result as GetTimedEvents.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.RunCommand:
                    ret = GetEPAForRunCommand(irobj, ref epaPacket);
                    break;

                case EPayloadType.DanteGlobalPortCmd:
                    ret = GetEPAForDanteGlobalPortCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.DeleteFiles:
                    ret = GetEPAForDeleteFiles(irobj, ref epaPacket);
                    break;

                case EPayloadType.ClearMatrix:
                    ret = GetEPAForClearMatrix(irobj, ref epaPacket);
                    break;

                case EPayloadType.TransferFile:
                    ret = GetEPAForTransferFile(irobj, ref epaPacket);
                    break;

                case EPayloadType.Heartbeat:
                    ret = GetEPAForHeartBeat(irobj, ref epaPacket);
                    break;

                case EPayloadType.FirmwareVersion:
                    // Firmware-version requests are refused the same deliberate way, leaving the
                    // list empty.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.PassFilterCmd:
                    ret = GetEPAForPassFilterCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.ShelvingFilterCmd:
                    ret = GetEPAForShelvingFilterCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.PeqFilterCmd:
                    ret = GetEPAForPeqFilterCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.HornFilterCmd:
                    ret = GetEPAForHornFilterCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.CrossoverFilterCmd:
                    ret = GetEPAForCrossoverFilterCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.NotchFilterCmd:
                    ret = GetEPAForNotchFilterCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.ClearFilter:
                    ret = GetEPAForClearFilter(irobj, ref epaPacket);
                    break;

                case EPayloadType.StackDateTime:
                    ret = GetEPAForStackDateTime(irobj, ref epaPacket);
                    break;

                case EPayloadType.AudioPresence:
                    ret = GetEPAForAudioPresence(irobj, ref epaPacket);
                    break;

                case EPayloadType.GatePresence:
                    ret = GetEPAForGatePresence(irobj, ref epaPacket);
                    break;

                case EPayloadType.Identify:
                    // Identify is the third outbound type that needs the vtable.
                    ret = GetEPAForIdentify(irobj, ref epaPacket, vtable);
                    break;

                case EPayloadType.SystemChecks:
                    ret = GetEPAForSystemChecks(irobj, ref epaPacket);
                    break;

                case EPayloadType.Errors:
                    // Error payloads are refused deliberately at Info level with a false result.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.DividerStateChange:
                    ret = GetEPAForDividerStateChange(irobj, ref epaPacket);
                    break;

                case EPayloadType.PartitionPresetChange:
                    ret = GetEPAForPartitionPresetChange(irobj, ref epaPacket);
                    break;

                case EPayloadType.DividerControl:
                    // Divider control is refused deliberately at Info level; DividerStateChange
                    // and PartitionPresetChange above are converted.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.FeedbackControl:
                    ret = GetEPAForFeedbackControl(irobj, ref epaPacket);
                    break;

                case EPayloadType.IPAddressChanged:
                    ret = GetEPAForIPAddressChanged(irobj, ref epaPacket);
                    break;

                case EPayloadType.SetRelativeValue:
                    ret = GetEPAForSetRelativeValue(irobj, ref epaPacket);
                    break;

                case EPayloadType.Ramp:
                    ret = GetEPAForRamp(irobj, ref epaPacket);
                    break;

                case EPayloadType.RFScanCmd:
                    ret = GetEPAForRFScanCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.RFScanLevelData:
                    // RF scan level data is refused deliberately; the RFScanCmd case above is
                    // converted.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.CommitChangesCmd:
                    ret = GetEPAForCommitChangesCmd(irobj, ref epaPacket);
                    break;

                case EPayloadType.ReconcileChanges:
                    // ReconcileChanges is refused deliberately, while CommitChangesCmd above is
                    // converted.
                    E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.LogData:
                    // Log data is refused deliberately at Info level, returning false with no
                    // packets.
                    E2RCommon.ThrowNotImplementedException(
                       "ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Info);
                    ret = false;
                    break;

                case EPayloadType.GatingGroupMembership:
                    // Gating group membership goes to its own helper; the inbound direction
                    // handles this type in two separate cases further down.
                    ret = GetEPAForGatingGroupMembership(irobj, ref epaPacket);
                    break;

                // This type returns false without any report, unlike the other refused types, so
                // nothing is logged when it is skipped.
                case EPayloadType.GatingGroupControlStatusChange:
                    // The list stays empty and the caller only sees the false result.
                    ret = false;
                    break;

                case EPayloadType.CommitProjectFile:
                    ret = GetEPAForCommitProjectFile(irobj, ref epaPacket);
                    break;

                default:
                    // Any payload type without a case lands here and is reported at Fatal level,
                    // so a new RoomR payload type added without a matching case shows up as a
                    // fatal report rather than a silent failure.
                    this.E2RCommon.ThrowNotImplementedException(
                        "ConvertToEPA",
                        EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()),
                        LogLevel.Fatal);

                    // Unknown types yield false with an empty list, the same outward result as the
                    // deliberate refusals; only the log level tells them apart.
                    ret = false;
                    break;
            }

            // The bool from the chosen branch is passed back unchanged; the packets themselves
            // reach the caller through the out list.
            return ret;
        }

        /// <summary>
        /// Passed a byte array, convert to RoomR command
        /// </summary>
        /// <param name="vtable">vTable</param>
        /// <param name="epaPacket">EPA command</param>
        /// <param name="irobj">out RoomR command</param>
        /// <param name="commandNotSupported">true if the epaPacket is not supported</param>
        /// <returns>true if successful conversion, otherwise false</returns>
        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            // Outputs are set before parsing so that every return path has them assigned; a packet
            // that fails to parse comes back as false with commandNotSupported still false.
            commandNotSupported = false;
            // irobj stays null for every branch that does not build a command, including the
            // deliberate skips that still report success.
            irobj = null;

            // structure the packet for easy processing.
            CommPacketStructure ps = new CommPacketStructure(this.E2RCommon, this.Kernel);

            // The parse result gates everything else: if the bytes cannot be structured, no case
            // runs and false is returned with irobj null and commandNotSupported false, letting
            // callers tell a malformed packet from an unsupported one.
            bool result = ps.SetDataFromStream(epaPacket);

            if (result)
            {
                // parse as required
                switch ((EpaPayloadType)ps.CommandType)
                {
                    // Nothing is converted for this type and no flag is set, so the method returns
                    // true from the parse with irobj null and commandNotSupported false.
                    case EpaPayloadType.GGCFCmd:
                        // Can't convert this
                        break;

                    case EpaPayloadType.EPCmd:
                        // The payload is parsed into a CEPCmd so GetCommandType can inspect it and
                        // choose which EP sub-conversion applies.
                        CEPCmd cmd = new CEPCmd();
                        cmd.SetEPACommandPayload(ps.PayloadData);

                        // With a Kernel, the command sub-type picks one of four helpers; any other
                        // sub-type leaves result true from the parse and irobj null, because this
                        // inner switch has no default.
                        if (this.Kernel != null)
                        {
                            // GetCommandType receives the vtable as well as the parsed command, so
                            // the same EP packet can classify differently depending on the vtable
                            // supplied.
                            switch (GetCommandType(cmd, vtable))
                            {
                                case ECommandType.SetValue:
                                    result = this.GetSPacketForEPCmd(ps, out irobj, vtable, out commandNotSupported);
                                    break;

                                case ECommandType.Reference:
                                    result = this.GetSPacketForReference(ps, out irobj, vtable, out commandNotSupported);
                                    break;

                                case ECommandType.Locate:
                                    result = this.GetSPacketForIdentify(ps, out irobj, vtable, out commandNotSupported);
                                    break;

                                case ECommandType.GatingGroupMembership:
                                    // Gating group membership can arrive in an EP command as well
                                    // as in the GGMUCmd case below, and each route has its own
                                    // helper.
                                    result = GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(ps, out irobj, vtable, out commandNotSupported);
                                    break;
                            }
                        }
                        else if (vtable != null)
                        {
                            // Without a Kernel, only Locate commands can still be resolved, by
                            // searching the vtable directly for a device or plink whose name or
                            // serial number equals EP_GN.
                            if (GetCommandType(cmd, vtable) == ECommandType.Locate)
                            {
                                // Stays null until a match is found; null after the search means
                                // EP_GN named no device or plink in the vtable.
                                CIdentify myIdentifyCmd = null;
                                // The search does not stop at the first hit: every device and
                                // every plink is checked and each match overwrites the previous
                                // one, so the last match in vtable order wins.
                                foreach (CVTableDevice device in vtable.VTableDevice)
                                {
                                    // A name match keeps EP_GN as the device name and takes the
                                    // serial number from the vtable device; an empty EP_PV gives
                                    // Enable 0, otherwise the text goes through MyConvert.ToByte.
                                    if (device.Name == cmd.EP.EP_GN)
                                    {
                                        myIdentifyCmd = new CIdentify
                                        {
                                            DeviceName = cmd.EP.EP_GN,
                                            Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                            Query = false,
                                            SerialNumber = device.SerialNumber,
                                            SuccessStatus = true,
                                            Message = cmd.EP.EP_MSG
                                        };
                                    }
                                    else if (device.SerialNumber == cmd.EP.EP_GN)
                                    {
                                        // A serial-number match swaps the roles: the name comes
                                        // from the vtable device and EP_GN becomes the serial
                                        // number, with Enable derived from EP_PV the same way.
                                        myIdentifyCmd = new CIdentify
                                        {
                                            DeviceName = device.Name,
                                            Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                            SerialNumber = cmd.EP.EP_GN,
                                            Query = false,
                                            SuccessStatus = true,
                                            Message = cmd.EP.EP_MSG
                                        };
                                    }

                                    // Plinks under each device are searched even when the device
                                    // itself matched, so a plink matching EP_GN replaces a device
                                    // match found in the same iteration.
                                    foreach (CVTablePlink myPlink in device.VTablePlink)
                                    {
                                        if (myPlink.Name == cmd.EP.EP_GN)
                                        {
                                            // A plink name match mirrors the device case: EP_GN is
                                            // the name and the plink supplies the serial number.
                                            myIdentifyCmd = new CIdentify
                                            {
                                                DeviceName = cmd.EP.EP_GN,
                                                Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                                Query = false,
                                                SerialNumber = myPlink.SerialNumber,
                                                SuccessStatus = true,
                                                Message = cmd.EP.EP_MSG
                                            };
                                        }
                                        else if (myPlink.SerialNumber == cmd.EP.EP_GN)
                                        {
                                            // A plink serial match takes the name from the plink
                                            // and uses EP_GN as the serial number.
                                            myIdentifyCmd = new CIdentify
                                            {
                                                DeviceName = myPlink.Name,
                                                Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                                SerialNumber = cmd.EP.EP_GN,
                                                Query = false,
                                                SuccessStatus = true,
                                                Message = cmd.EP.EP_MSG
                                            };
                                        }
                                    }
                                }

                                // No match in the whole vtable: the break leaves the case with
                                // result false, irobj null and commandNotSupported still false, so
                                // the caller sees a failure rather than an unsupported command.
                                if (myIdentifyCmd == null)
                                {
                                    result = false;
                                    break;
                                }

                                // On a match the identify command is returned and result keeps the
                                // true it got from the parse.
                                irobj = myIdentifyCmd;
                                break;
                            }

                            // Reached only for non-Locate EP commands when Kernel is null, because
                            // the Locate branch always breaks out before this line.
                            result = false;
                            commandNotSupported = true;
                            // Reported at Info level, marking an expected limitation of running
                            // without a Kernel rather than a fault.
                            this.E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel is null and the command is not a locate", LogLevel.Info);
                        }
                        else
                        {
                            // With neither Kernel nor vtable nothing can be resolved; the report
                            // includes the translated packet text so the dropped command can be
                            // identified in logs.
                            result = false;
                            commandNotSupported = true;
                            this.E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel and VTable are null. " + ps.OutputTranslatedString(true, false), LogLevel.Info);
                        }

                        break;

                    case EpaPayloadType.EPRCmd:
                        // EPR commands need the Kernel; without it result is false and
                        // commandNotSupported stays false, the same pattern used by many
                        // Kernel-dependent cases below.
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForEPRCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.EPCFCmd:
                        // Config commands like this one are converted without a Kernel check and
                        // without the vtable.
                        result = this.GetSPacketForEPCFCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.RAMPCmd:
                        // Ramp commands receive the vtable but are converted whether or not a
                        // Kernel is set.
                        result = GetSPacketForRAMPCmd(ps, out irobj, vtable, out commandNotSupported);
                        break;

                    case EpaPayloadType.FILTERCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForFILTERCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.MTXCmd:
                        if (this.Kernel != null)
                        {
                            result = GetSPacketForMTXCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.MTCFCmd:
                        // Matrix config commands need neither Kernel nor vtable, unlike MTXCmd
                        // just above.
                        result = GetSPacketForMTCFCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.CLRMATRIXCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForCLRMATRIXCmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.EBUSSATUCmd:
                        result = GetSPacketForEBUSSATUCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.MCCFCmd:
                        result = GetSPacketForMCCFCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.WAITCmd:
                        result = this.GetSPacketForWAITCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.BOXCmd:
                        result = this.GetSPacketForBOXCmd(ps, out irobj, vtable, out commandNotSupported);
                        break;

                    case EpaPayloadType.BXCFCmd:
                        result = GetSPacketForBXCFCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.UPLOADCmd:
                        result = this.GetSPacketForUPLOADCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.DNLOADCmd:
                        result = this.GetSPacketForDNLOADCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.LOADSTATCmd:
                        result = this.GetSPacketForLOADSTATCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.VERSIONCmd:
                        result = this.GetSPacketForVERSIONCmd(ps, out irobj, vtable, out commandNotSupported);
                        break;

                    case EpaPayloadType.DELFILECmd:
                        result = this.GetSPacketForDELFILECmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.RESETCmd:
                        result = this.GetSPacketForRESETCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.FACTORYDEFAULTCmd:
                        result = this.GetSPacketForFACTORYDEFAULTCMDCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.DEFAULTCMDCmd:
                        // This helper receives no packet structure, so the result depends only on
                        // the command type, not on any payload content.
                        result = this.GetSPacketForDEFAULTCmd(out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.SHUTDOWNCmd:
                        result = this.GetSPacketForSHUTDOWNCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.MFGCmd:
                        // Like the default command above, this conversion does not read the packet
                        // contents.
                        result = this.GetSPacketForMFGCmd(out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.STACKCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForSTACKCmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.HEARTBEATCmd:
                        result = this.GetSPacketForHEARTBEATCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.GPCmd:
                        result = GetSPacketForGPCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.GPIOATUCmd:
                        result = GetSPacketForGPIOATUCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.GPIOATU_INCmd:
                    // fall through to GPIOATU_OUT
                    case EpaPayloadType.GPIOATU_OUTCmd:
                        // Both GPIO input and output notifications are skipped on purpose: they
                        // are marked unsupported but result keeps true from the parse and irobj
                        // stays null.
                        commandNotSupported = true;
                        // Reported at Info level, so these deliberate skips do not look like
                        // errors in the log.
                        this.E2RCommon.ThrowNotImplementedException(
                            "ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((EpaPayloadType)ps.CommandType).ToString()), LogLevel.Info);
                        break;

                    case EpaPayloadType.TIMEDEVENTSCmd:
                        // Setting true here matches the value result already holds after a
                        // successful parse; the caller gets success, null irobj and the
                        // unsupported flag.
                        result = true;
                        commandNotSupported = true;
                        this.E2RCommon.ThrowNotImplementedException(
                            "ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((EpaPayloadType)ps.CommandType).ToString()), LogLevel.Info);
                        break;

                    case EpaPayloadType.METERCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForMETERCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.LEVELCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForLEVELCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.METERTABLECmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForMETERTABLECmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.LEVELTABLECmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForLEVELTABLECmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.METERPRESENTCmd:
                        if (this.Kernel != null)
                        {
                            result = GetSPacketForMETERPRESENTCmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.LEVELPRESENTCmd:
                        if (this.Kernel != null)
                        {
                            result = GetSPacketForLEVELPRESENTCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.GATECmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForGATECmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.GATEREPORTCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForGATEREPORTCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.VOIPUPDATECmd:
                        if (this.Kernel != null)
                        {
                            result = GetSPacketForVOIPUPDATECmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.SYSTEMCHECKCmd:
                        result = this.GetSPacketForSYSTEMCHECKCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.SYSTEMCHECKSTATSCmd:
                        result = this.GetSPacketForSYSTEMCHECKSTATSCmd(ps, out irobj, vtable, out commandNotSupported);
                        break;

                    case EpaPayloadType.DISCCmd:
                        result = this.GetSPacketForDISCCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.AUTHCmd:
                        result = this.GetSPacketForAUTHCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.GGMUCmd:
                        // GGMU packets go to a helper that takes no vtable, unlike the EP-command
                        // route to gating group membership above.
                        result = this.GetSPacketForGATINGGROUPMEMBERUPDATECmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.ROOMCmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForROOMCmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.GGMICCmd:
                        if (this.Kernel != null)
                        {
                            result = GetSPacketForGGMICCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.PLNCmd:
                        // Plink port notifications are converted without a Kernel check but with
                        // the vtable.
                        result = this.GetSPacketForPlinkPortNOTIFICATION(ps, out irobj, vtable, out commandNotSupported);
                        break;

                    case EpaPayloadType.ROOMATUCmd:
                    case EpaPayloadType.EPOCmd:
                    case EpaPayloadType.NAME_UPDATECmd:
                    case EpaPayloadType.NAME_CREATECmd:
                    case EpaPayloadType.MEMBER_UPDATECmd:
                    case EpaPayloadType.TIMEDEVENTSCHECKCmd:
                    case EpaPayloadType.SWDCmd:
                        // These types are deliberately skipped: flagged unsupported, reported at
                        // Info level, and result left true with irobj null.
                        commandNotSupported = true;
                        this.E2RCommon.ThrowNotImplementedException(
                            "ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((EpaPayloadType)ps.CommandType).ToString()), LogLevel.Info);
                        break;

                    case EpaPayloadType.EPCFNOTCmd:
                    case EpaPayloadType.MTCFNOTCmd:
                    case EpaPayloadType.GGCFNOTCmd:
                    case EpaPayloadType.GPIONOTCmd:
                        // Notification types are skipped the same way: unsupported flag set,
                        // result left true from the parse.
                        commandNotSupported = true;
                        this.E2RCommon.ThrowNotImplementedException(
                            "ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((EpaPayloadType)ps.CommandType).ToString()), LogLevel.Info);
                        break;

                    case EpaPayloadType.CLOCKCmd:
                        result = this.GetSPacketForCLOCKCmd(ps, out irobj, out commandNotSupported);
                        break;

                    case EpaPayloadType.SFBUPDATECmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForSFBUPDATECmd(ps, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.FBECmd:
                        if (this.Kernel != null)
                        {
                            result = this.GetSPacketForFBECmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.RFSCANCmd:
                        if (this.Kernel != null)
                        {
                            // The full translated packet is logged at debug level before
                            // conversion, giving a trace of each RF scan packet received.
                            Slf.LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, ps.OutputTranslatedString(true, true)));
                            result = this.GetSPacketForRFSCANCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.RFSCANLEVELCmd:
                        if (this.Kernel != null)
                        {
                            // The level packet is logged the same way before conversion, under the
                            // same RFScanCmd label as the case above.
                            Slf.LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, ps.OutputTranslatedString(true, true)));
                            result = this.GetSPacketForRFSCANLEVELCmd(ps, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            result = false;
                        }

                        break;

                    case EpaPayloadType.ENGCmd:
                    case EpaPayloadType.EPSYNCCmd:
                    case EpaPayloadType.RAMPSYNCCmd:
                    case EpaPayloadType.VOIPTACCmd:
                    case EpaPayloadType.SFBTASCmd:
                    case EpaPayloadType.VOIPCERTCmd:
                    case EpaPayloadType.LOGCmd:
                        // Another group of deliberate skips with the same outcome: true result,
                        // null irobj, unsupported flag set.
                        commandNotSupported = true;
                        this.E2RCommon.ThrowNotImplementedException(
                            "ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((EpaPayloadType)ps.CommandType).ToString()), LogLevel.Info);
                        break;

                    default:
                        // Unknown command types are flagged unsupported and reported at Fatal
                        // level; unlike the deliberate skips they also turn the result false.
                        commandNotSupported = true;
                        this.E2RCommon.ThrowNotImplementedException(
                            "ConvertFromEPA",
                            EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", ((EpaPayloadType)ps.CommandType).ToString()),
                            LogLevel.Fatal);
                        // So an unknown type returns false with the flag true, while a deliberate
                        // skip returns true with the flag true, and a parse failure returns false
                        // with the flag false.
                        result = false;
                        break;
                }
            }

            // Callers need both the bool and commandNotSupported to interpret the outcome, since
            // irobj can be null even when the result is true.
            return result;
        }

        /// <summary>
        /// Copies an EPA command to a roomr command
        /// </summary>
        /// <param name="eobj">EPA command </param>
        /// <param name="robj">RoomR command</param>
        /// <param name="commandNotSupported">out comandNotSupported flag</param>
        /// <returns>true if successful, otherwise false</returns>
        private bool CopyEPACmdToRoomRCmd(CAUTHCmd eobj, ref CConnect robj, out bool commandNotSupported)
        {
            // robj is passed by ref and both it and its Connection are dereferenced, so the caller
            // must supply a constructed CConnect with a Connection in place.
            commandNotSupported = false;
            // The AUTH message text is copied over as is, before the credentials are split out.
            robj.Message = eobj.AUTH.AUTH_MSG;
            // The value is split on both spaces and commas, so "admin,secret" and "admin secret"
            // both give two tokens, while "admin, secret" gives "admin", "" and "secret".
            string[] parms = eobj.AUTH.AUTH_PV.Split(new[] { ' ', ',' });

            // Split returns at least one element, so an empty AUTH_PV yields a single empty token
            // and UsrName is set to an empty string.
            if (parms[0] != null)
            {
                robj.Connection.UsrName = parms[0];
            }

            // Password is set only when a second token exists; further tokens are ignored, and
            // with the "admin, secret" example the password becomes the empty middle token.
            if (parms.Length >= 2)
            {
                robj.Connection.Password = parms[1];
            }

            // The copy reports success in every case, whatever the credential text contained.
            return true;
        }
    }
}
