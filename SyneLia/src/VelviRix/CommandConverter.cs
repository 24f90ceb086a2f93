/*
 * Translates commands in both directions between the RoomR command objects and raw EPA packets.
 * Outbound, ConvertToEPA switches on an IRCommand's payload type and hands it to a per-type
 * builder that fills a byte array. Inbound, ConvertFromEpa parses the bytes into a
 * CommPacketStructure, switches on its command type and hands the parsed packet to a per-type
 * builder that produces an IRCommand. Both directions return success as a bool and pass command
 * types they do not translate to E2RCommon.ThrowNotImplementedException with a log level. Much of
 * the inbound side needs Kernel to be set; with Kernel null, EP commands are limited to locates
 * resolved against the vtable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;

namespace VelviRix
{
    partial class CommandConverter
    {
        /// <summary>
        /// Shared helper supplied through the constructor and never replaced afterwards, since the
        /// setter is private. It is handed to every CommPacketStructure built here and receives
        /// every unsupported-command report.
        /// </summary>
        internal EPPT2RoomRCommon E2RCommon { get; private set; }
        /// <summary>
        /// Controls how much of the inbound side works. While it is null, ConvertFromEpa returns
        /// false for every type guarded by a Kernel check, and EP commands are only resolved as
        /// locates against the vtable.
        /// </summary>
        public RmrProtocol_V10.CKernel Kernel { get; set; }
        public Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes { get; set; }

        RmrProtocol_V10.CGatingGroupMembership _MembershipCommand;

        /// <summary>
        /// Only E2RCommon is set here. Kernel stays null until a caller assigns it, so inbound
        /// conversion runs in its limited mode until then.
        /// </summary>
        public CommandConverter(EPPT2RoomRCommon common)
        {
            E2RCommon = common;
        }

        /// <summary>
        /// epaPacket is set to null first, so every path that returns without building a packet
        /// (unsupported, intentionally skipped or unknown types) leaves the caller with null. The
        /// return value is the builder's own result. vtable is passed on only to the meter, matrix
        /// and identify builders, and fromMacro only to the SetValue builder.
        /// </summary>
        public bool ConvertToEPA(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket, RmrProtocol_V10.CVTable vtable, bool fromMacro = false)
        {
            epaPacket = null;

            // Each payload type maps to exactly one builder. The few types that are recognised but
            // deliberately left unconverted return false instead of building anything.
            switch (irobj.PayloadType)
            {
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_DISC_CMD:
                    return GetEPAForDiscovery(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_TERM_CMD:
                    // The disconnect builder does not receive irobj, so its packet depends only on
                    // the payload type.
                    return GetEPAForDisconnect(out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_INIT_CMD:
                    return GetEPAForConnect(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_UPD_CMD:
                    return GetEPAForFirmwareUpdate(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_UPD_STAT_CMD:
                    return GetEPAForFirmwareUpgradeStatus(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_RST_CMD:
                    return GetEPAForSystemReset(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_METER_CMD:
                    return GetEPAForMeterCmd(irobj, out epaPacket, vtable);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GV_CMD:
                    return GetEPAForGetValue(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SV_CMD:
                    return GetEPAForSetValue(irobj, out epaPacket, fromMacro);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GS_CMD:
                    return GetEPAForGetLog(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GSYF_CMD:
                    return GetEPAForGetSystemFileCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SYF_CMD:
                    return GetEPAForSetSystemFile(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SYF_STATUS_CMD:
                    // Types that are deliberately not converted are reported at DEBUG level and
                    // return false with a null packet. The default branch reports unknown types at
                    // ERROR level instead, so the log level tells an intentional skip apart from
                    // an unexpected type.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SHUTDOWN_CMD:
                    return GetEPAForSystemShutdown(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_DEFAULT_CMD:
                    return GetEPAForSystemDefault(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_MTX_CMD:
                    return GetEPAForMatrixCmd(irobj, out epaPacket, vtable);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_VERSION_CMD:
                    return GetEPAForVersionCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_MACRO_DELAY:
                    return GetEPAForMacroDelay(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GET_LIVE_VALUES_CMD:
                    return GetEPAForGetLiveValues(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.Syslog_CMD:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_RUN_CMD:
                    return GetEPAForRunCommand(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_DANTE_GLOBAL_PORT_CMD:
                    return GetEPAForDanteGlobalPortCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_DELETE_SYS_FILE:
                    return GetEPAForDeleteFiles(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_MATRIX_CLEAR_CMD:
                    return GetEPAForClearMatrix(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_TRANSFER_FILE_CMD:
                    return GetEPAForTransferFile(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_HeartBeat:
                    return GetEPAForHeartBeat(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_UPD_DEV_BANK_CMD:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_PASS_CMD:
                    return GetEPAForPassFilterCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SHELVING_CMD:
                    return GetEPAForShelvingFilterCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_PEQ_CMD:
                    return GetEPAForPeqFilterCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_HORN_CMD:
                    return GetEPAForHornFilterCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_CROSSOVER_CMD:
                    return GetEPAForCrossoverFilterCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_NOTCH_FILTER:
                    return GetEPAForNotchFilterCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_CLEAR_FILTER:
                    return GetEPAForClearFilter(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_STACK_DATE_TIME:
                    return GetEPAForStackDateTime(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_AUDIO_PRESENCE_CMD:
                    return GetEPAForAudioPresence(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GATE_PRESENCE_CMD:
                    return GetEPAForGatePresence(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_IDENTIFY_CMD:
                    return GetEPAForIdentify(irobj, out epaPacket, vtable);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SYSTEM_CHECK_CMD:
                    return GetEPAForSystemChecks(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_MATRIX_NAMES_CMD:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_DEVICE_DIVIDER_CMD:
                    return GetEPAForDividerStateChange(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_CONICS_AVAILABLE_CMD:
                    return GetEPAForPartitionPresetChange(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_SCENE_CMD:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_FEEDBACK_CONTROL:
                    return GetEPAForFeedbackControl(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_REQ_NEW_IP:
                    return GetEPAForIPAddressChanged(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_REL_VALUE:
                    return GetEPAForSetRelativeValue(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_RAMP:
                    return GetEPAForRamp(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_RF_SCAN_CMD:
                    return GetEPAForRFScanCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_COPY_NETWORK_CONFIG:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_COMMIT_CHANGES_CMD:
                    return GetEPAForCommitChangesCmd(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_REINDEX_CMD:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_AUTO_SENSING_SYSTEM_CHECK_CMD:
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), Slf.LogLevel.DEBUG);
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GATING_GROUP_MEMBERSHIP_CMD:
                    // Only this case produces output for a membership change. The SAVE type that
                    // follows it returns false with a null packet.
                    return GetEPAForGatingGroupMembership(irobj, out epaPacket);
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_GATING_GROUP_MEMBERSHIP_SAVE_CMD:
                    //Do nothing, this command is sent right after the membership command and we already handled it.
                    return false;
                case RmrProtocol_V10.Constants.EPayloadType.EPPR_COMMIT_PROJECT_FILE_CMD:
                    return GetEPAForCommitProjectFile(irobj, out epaPacket);
                default:
                    // Any payload type without a case ends up here. It is reported at ERROR level
                    // and gives false with a null packet.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()), Slf.LogLevel.ERROR);
                    return false;
            }
        }

        /// <summary>
        /// Both outs are initialised first, so a failed parse returns false with irobj null and
        /// commandNotSupported false. commandNotSupported is set to true only for types that are
        /// recognised but not translated, unknown types, and EP commands that cannot be handled
        /// without a Kernel. It lets a caller tell "deliberately dropped" apart from "conversion
        /// failed". Types guarded by a Kernel check return false with commandNotSupported still
        /// false when Kernel is null.
        /// </summary>
        public bool ConvertFromEpa(RmrProtocol_V10.CVTable vtable, byte[] epaPacket, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            // If SetDataFromStream fails, retVal is false, the switch is skipped and the method
            // returns false. retVal keeps the parse result for every case that breaks without
            // reassigning it.
            CommPacketStructure spacket = new CommPacketStructure(E2RCommon, Kernel);
            bool retVal = spacket.SetDataFromStream(epaPacket);
            if (retVal)
            {
                // The numeric CommandType is cast to the SyneLia enum. Each case does one of three
                // things: delegate unconditionally, delegate only when Kernel is set (otherwise
                // retVal becomes false), or mark the command as not supported and log it.
                switch ((SyneLia.Constants.EPayloadType)spacket.CommandType)
                {
                    // No builder is called here, so the method returns the parse result, true,
                    // with irobj still null. Callers must cope with a successful result that
                    // carries no command.
                    case SyneLia.Constants.EPayloadType.GGCFCmd:
                        break;
                    case SyneLia.Constants.EPayloadType.EPCmd:
                        // The EP payload is decoded into a CEPCmd only so that GetCommandType can
                        // classify it against the vtable. The builders below are given the
                        // original spacket, not eobj.
                        SyneLia.CEPCmd eobj = new SyneLia.CEPCmd();
                        eobj.SetEPACommandPayload(spacket.PayloadData);
                        if (Kernel != null) //For the EPCmds are either SetValues, References, or Gating Group Membership
                        {
                            // The results of these four builders are returned directly, bypassing
                            // retVal. Any other classification leaves the inner switch and reaches
                            // the final return of this case, which yields true with irobj null.
                            switch (GetCommandType(eobj, vtable))
                            {
                                case ECommandType.SetValue:
                                    return GetSPacketForEPCmd(spacket, out irobj, vtable, out commandNotSupported);
                                case ECommandType.Reference:
                                    return GetSPacketForReference(spacket, out irobj, vtable, out commandNotSupported);
                                case ECommandType.Locate:
                                    return GetSPacketForIdentify(spacket, out irobj, vtable, out commandNotSupported);
                                case ECommandType.GatingGroupMembership:
                                    return GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(spacket, out irobj, vtable, out commandNotSupported);
                                default:
                                    break;
                            }
                        }
                        else if (vtable != null)//We are in setup mode so only locates are valid so we can send them back in response to identify.
                        {
                            if (GetCommandType(eobj, vtable) == ECommandType.Locate)
                            {
                                // The loops do not stop at a match, so a later match replaces an
                                // earlier one. For example, if device A's name and device B's
                                // serial number both equal EP_GN, the CIdentify built from B is
                                // kept.
                                RmrProtocol_V10.CIdentify irident = null;
                                foreach (RmrProtocol_V10.CVTableDevice dev in vtable.VTableDevice)
                                {
                                    if (dev.Name == eobj.EP.EP_GN)
                                    {
                                        // This is a name match, so DeviceName comes from the
                                        // packet and SerialNumber from the table. The
                                        // serial-number branch below does the reverse. An empty
                                        // EP_PV gives Enable 0; any other value is converted to a
                                        // byte. Query is false and SuccessStatus is true in every
                                        // branch.
                                        irident = new RmrProtocol_V10.CIdentify() { DeviceName = eobj.EP.EP_GN, Enable = eobj.EP.EP_PV == String.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV), Query = false, SerialNumber = dev.SerialNumber, SuccessStatus = true, Message = eobj.EP.EP_MSG };
                                    }
                                    else if (dev.SerialNumber == eobj.EP.EP_GN)
                                    {
                                        irident = new RmrProtocol_V10.CIdentify() { DeviceName = dev.Name, Enable = eobj.EP.EP_PV == String.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV), SerialNumber = eobj.EP.EP_GN, Query = false, SuccessStatus = true, Message = eobj.EP.EP_MSG };
                                    }
                                    //Check plinks
                                    foreach (RmrProtocol_V10.CVTablePlink plink in dev.VTablePlink)
                                    {
                                        if (plink.Name == eobj.EP.EP_GN)
                                        {
                                            irident = new RmrProtocol_V10.CIdentify() { DeviceName = eobj.EP.EP_GN, Enable = eobj.EP.EP_PV == String.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV), Query = false, SerialNumber = plink.SerialNumber, SuccessStatus = true, Message = eobj.EP.EP_MSG };
                                        }
                                        else if (plink.SerialNumber == eobj.EP.EP_GN)
                                        {
                                            irident = new RmrProtocol_V10.CIdentify() { DeviceName = plink.Name, Enable = eobj.EP.EP_PV == String.Empty ? (byte)0 : MyConvert.ToByte(eobj.EP.EP_PV), SerialNumber = eobj.EP.EP_GN, Query = false, SuccessStatus = true, Message = eobj.EP.EP_MSG };
                                        }
                                    }
                                }
                                // If nothing in the vtable matched, the method returns false with
                                // irobj null and commandNotSupported still false, so the caller
                                // sees a failure rather than an intentional skip.
                                if (irident != null)
                                {
                                    irobj = irident;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                commandNotSupported = true;
                                // MethodBase.GetCurrentMethod().Name gives "ConvertFromEpa" at run
                                // time, which differs in case from the "ConvertFromEPA" literal
                                // used by the other reports here.
                                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel is null and the command is not a locate", Slf.LogLevel.DEBUG);
                                return false;
                            }
                        }
                        else
                        {
                            commandNotSupported = true;
                            // The translated packet text is added to the message so the dropped
                            // command can be identified from the log.
                            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel and VTable are null. " + spacket.OutputTranslatedString(true, false), Slf.LogLevel.DEBUG);
                            return false;
                        }
                        // Reaching this point means the parse succeeded, so this returns true.
                        // irobj is set only on the setup-mode locate path; otherwise it stays
                        // null.
                        return retVal;
                    //EPR
                    case SyneLia.Constants.EPayloadType.EPRCmd:
                        // Like every Kernel-guarded case below, a missing Kernel gives false
                        // without setting commandNotSupported, unlike the setup-mode EP path.
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForEPRCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //EPCF
                    case SyneLia.Constants.EPayloadType.EPCFCmd:
                        // EPCF conversion has no Kernel check and no vtable argument, so it works
                        // in setup mode as well.
                        retVal = GetSPacketForEPCFCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //RAMP
                    case SyneLia.Constants.EPayloadType.RAMPCmd:
                        retVal = GetSPacketForRAMPCmd(spacket, out irobj, vtable, out commandNotSupported);
                        break;
                    //FILTER
                    case SyneLia.Constants.EPayloadType.FILTERCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForFILTERCmd(spacket, out irobj, vtable, out commandNotSupported);;
                        }
                        else
                            retVal = false;
                        break;
                    //MTX
                    case SyneLia.Constants.EPayloadType.MTXCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMTXCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.MTCFCmd:
                        retVal = GetSPacketForMTCFCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //MTXCLRMATRIXRXCmd:
                    case SyneLia.Constants.EPayloadType.CLRMATRIXCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForCLRMATRIXCmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.EBUSSATUCmd:
                        retVal = GetSPacketForEBUSSATUCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //MCCF:
                    case SyneLia.Constants.EPayloadType.MCCFCmd:
                        retVal = GetSPacketForMCCFCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.WAITCmd:
                        retVal = GetSPacketForWAITCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //BOX:
                    case SyneLia.Constants.EPayloadType.BOXCmd:
                        retVal = GetSPacketForBOXCmd(spacket, out irobj, vtable, out commandNotSupported);
                        break;
                    //BXCF
                    case SyneLia.Constants.EPayloadType.BXCFCmd:
                        retVal = GetSPacketForBXCFCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //UPLOAD
                    case SyneLia.Constants.EPayloadType.UPLOADCmd:
                        retVal = GetSPacketForUPLOADCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.DNLOADCmd:
                        retVal = GetSPacketForDNLOADCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.LOADSTATCmd:
                        retVal = GetSPacketForLOADSTATCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.VERSIONCmd:
                        retVal = GetSPacketForVERSIONCmd(spacket, out irobj, vtable, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.DELFILECmd:
                        retVal = GetSPacketForDELFILECmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.RESETCmd:
                        retVal = GetSPacketForRESETCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.FACTORYDEFAULTCmd:
                        retVal = GetSPacketForFACTORYDEFAULTCMDCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.DEFAULTCMDCmd:
                        // The DEFAULT builder receives neither the packet nor the vtable, so its
                        // command depends only on the type.
                        retVal = GetSPacketForDEFAULTCmd(out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.SHUTDOWNCmd:
                        retVal = GetSPacketForSHUTDOWNCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.MFGCmd:
                        // The MFG builder is likewise called without the packet.
                        retVal = GetSPacketForMFGCmd(out irobj, out commandNotSupported);
                        break;
                    //DATE:
                    case SyneLia.Constants.EPayloadType.STACKCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForSTACKCmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //HEARTBEAT:
                    case SyneLia.Constants.EPayloadType.HEARTBEATCmd:
                        retVal = GetSPacketForHEARTBEATCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //GP:
                    case SyneLia.Constants.EPayloadType.GPCmd:
                        retVal = GetSPacketForGPCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //GPIOATU
                    case SyneLia.Constants.EPayloadType.GPIOATUCmd:
                        retVal = GetSPacketForGPIOATUCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //GPIOATU_IN
                    //GPIOATU_OUT
                    case SyneLia.Constants.EPayloadType.GPIOATU_INCmd:
                    case SyneLia.Constants.EPayloadType.GPIOATU_OUTCmd:
                        // In this group and the other "on purpose" groups below,
                        // commandNotSupported becomes true but retVal keeps the successful parse
                        // result. The method therefore returns true with irobj null, and callers
                        // need commandNotSupported to recognise the drop.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.DEBUG);
                        break;
                    case SyneLia.Constants.EPayloadType.TIMEDEVENTSCmd:
                        //Handled by TWS, apparently, so we'll ignore unless single unit HECL is made to handle this
                        retVal = true;
                        // retVal is already true after a successful parse, so the assignment above
                        // only restates it. Together with commandNotSupported, the caller sees a
                        // successful but unconverted command.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.DEBUG);
                        break;
                    //METER:
                    case SyneLia.Constants.EPayloadType.METERCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMETERCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //LEVEL
                    case SyneLia.Constants.EPayloadType.LEVELCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForLEVELCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //MT:
                    case SyneLia.Constants.EPayloadType.METERTABLECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMETERTABLECmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //LT:
                    case SyneLia.Constants.EPayloadType.LEVELTABLECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForLEVELTABLECmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //MP:
                    case SyneLia.Constants.EPayloadType.METERPRESENTCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMETERPRESENTCmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //LP:
                    case SyneLia.Constants.EPayloadType.LEVELPRESENTCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForLEVELPRESENTCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //GATE:
                    case SyneLia.Constants.EPayloadType.GATECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForGATECmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //GATEREPORT:
                    case SyneLia.Constants.EPayloadType.GATEREPORTCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForGATEREPORTCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    //VOIPUPDATE:
                    case SyneLia.Constants.EPayloadType.VOIPUPDATECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForVOIPUPDATECmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.SYSTEMCHECKCmd:
                        retVal = GetSPacketForSYSTEMCHECKCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.SYSTEMCHECKSTATSCmd:
                        retVal = GetSPacketForSYSTEMCHECKSTATSCmd(spacket, out irobj, vtable, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.DISCCmd:
                        retVal = GetSPacketForDISCCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    //AUTH:
                    case SyneLia.Constants.EPayloadType.AUTHCmd:
                        retVal = GetSPacketForAUTHCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.GGMUCmd:
                        retVal = GetSPacketForGATINGGROUPMEMBERUPDATECmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.ROOMATUCmd:
                    case SyneLia.Constants.EPayloadType.NAME_UPDATECmd:
                    case SyneLia.Constants.EPayloadType.NAME_CREATECmd:
                    case SyneLia.Constants.EPayloadType.MEMBER_UPDATECmd:
                    case SyneLia.Constants.EPayloadType.SWDCmd:
                        // These room, name, member and SWD types are recognised but not
                        // translated. They follow the same true-with-null-irobj pattern, reported
                        // at DEBUG level.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.DEBUG);
                        break;
                    case SyneLia.Constants.EPayloadType.ROOMCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForROOMCmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.GGMICCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForGGMICCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.PLNCmd:
                        // The plink port notification is converted without a Kernel check, using
                        // only the vtable for lookups.
                        retVal = GetSPacketForPlinkPortNOTIFICATION(spacket, out irobj, vtable, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.EPOCmd:
                    case SyneLia.Constants.EPayloadType.TIMEDEVENTSCHECKCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.DEBUG);
                        break;
                    case SyneLia.Constants.EPayloadType.FBECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForFBECmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.EPCFNOTCmd://Notifications
                    case SyneLia.Constants.EPayloadType.MTCFNOTCmd:
                    case SyneLia.Constants.EPayloadType.GGCFNOTCmd:
                    case SyneLia.Constants.EPayloadType.GPIONOTCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.DEBUG);
                        break;
                    case SyneLia.Constants.EPayloadType.CLOCKCmd:
                        retVal = GetSPacketForCLOCKCmd(spacket, out irobj, out commandNotSupported);
                        break;
                    case SyneLia.Constants.EPayloadType.SFBUPDATECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForSFBUPDATECmd(spacket, out irobj, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.RFSCANCmd:
                        if (Kernel != null)
                        {
                            // The full translated packet is logged at debug level before
                            // conversion. Both RF scan types log under the same "RFScanCmd" label,
                            // so the translated text is what tells them apart in the log.
                            Slf.LoggerService.GetLogger().Debug(String.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, spacket.OutputTranslatedString(true, true)));
                            retVal = GetSPacketForRFSCANCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.RFSCANLEVELCmd:
                        if (Kernel != null)
                        {
                            Slf.LoggerService.GetLogger().Debug(String.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, spacket.OutputTranslatedString(true, true)));
                            retVal = GetSPacketForRFSCANLEVELCmd(spacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                            retVal = false;
                        break;
                    case SyneLia.Constants.EPayloadType.ENGCmd://These are never sent from EPA or they are combined with other commands.
                    case SyneLia.Constants.EPayloadType.EPSYNCCmd:
                    case SyneLia.Constants.EPayloadType.RAMPSYNCCmd:
                    case SyneLia.Constants.EPayloadType.VOIPTACCmd:
                    case SyneLia.Constants.EPayloadType.SFBTASCmd:
                    case SyneLia.Constants.EPayloadType.VOIPCERTCmd:
                    case SyneLia.Constants.EPayloadType.LOGCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("Not converting RoomR command {0} on purpose", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.DEBUG);
                        break;
                    // Unlike the deliberate skips above, an unknown type sets retVal to false and
                    // is reported at ERROR level. The caller then gets false together with
                    // commandNotSupported true.
                    default:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented.", ((SyneLia.Constants.EPayloadType)spacket.CommandType).ToString()), Slf.LogLevel.ERROR);
                        retVal = false;
                        break;
                }        
            }
            // This holds the parse result, the builder result, or false from a Kernel guard or the
            // default case.
            return retVal;
        }

        /// <summary>
        /// Fills a CConnect from an AUTH command. Message is copied as is, and AUTH_PV is split on
        /// spaces and commas into user name and password. robj.Connection must already exist,
        /// because only its members are assigned. The method always returns true with
        /// commandNotSupported false.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(SyneLia.CAUTHCmd eobj, ref RmrProtocol_V10.CConnect robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.AUTH.AUTH_MSG;
            // Split keeps empty entries, so consecutive separators matter. "admin,secret" gives
            // UsrName "admin" and Password "secret". "admin, secret" gives ["admin", "",
            // "secret"], so Password becomes "". Pieces after the second are ignored, and an empty
            // AUTH_PV sets UsrName to "".
            string[] results = eobj.AUTH.AUTH_PV.Split(' ', ',');
            if (results[0] != null)
            {
                robj.Connection.UsrName = results[0];
            }
            // With only one piece, for example "admin", Password is left at whatever value
            // robj.Connection already held.
            if (results.Length >= 2)
            {
                robj.Connection.Password = results[1];
            }

            return true;
        }
    }
}
