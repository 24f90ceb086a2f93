/*
 * Translates commands in both directions between RoomR command objects (IRCommand, typed by the
 * RmrProtocol_V10 payload enum) and EPA byte packets. ConvertToEPA switches on the command's
 * payload type and hands it to a per-type GetEPAFor… builder, which adds encoded byte arrays to a
 * list the caller receives. ConvertFromEpa first parses the raw bytes into a CommPacketStructure,
 * then switches on its command code, a ZalviVio enum, to a GetSPacketFor… reader that creates the
 * IRCommand. Both directions use E2RCommon for formatting and for reporting types they do not
 * convert. Many incoming types also need Kernel, which must be set before ConvertFromEpa is
 * called, and the vtable is passed on only to the handlers that take one.
 */
using ZalviVio;
using System.Collections.Generic;

using Constants = RmrProtocol_V10.Constants;
using RmrProtocol_V10;
using Slf;

namespace SellaTia
{
    partial class CommandConverter
    {
        /// <summary>
        /// gets the common object
        /// </summary>
        internal EPPT2RoomRCommon E2RCommon { get; }

        /// <summary>
        /// Settable after construction and may be null. ConvertFromEpa returns false for every
        /// command type that it guards with a null check on Kernel, such as EP, FILTER, MTX, METER
        /// and ROOM, so it must be set before those packets arrive. It is also handed to each new
        /// CommPacketStructure.
        /// </summary>
        public CKernel Kernel { get; set; }

        /// <summary>
        /// Settable map from a string key to an RmrProtocol_V10 data type. No initializer or
        /// constructor assignment gives it a value here, so it stays null until a caller sets it.
        /// </summary>
        public Dictionary<string, Constants.EDataType> GroupTypes { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_Common"></param>
        public CommandConverter(EPPT2RoomRCommon _Common)
        {
            // E2RCommon has no setter, so the object stored here is used for every conversion this
            // instance performs, in both directions.
            E2RCommon = _Common;
        }



        /// <summary>
        /// Converts CIRCommand to a string of bytes to be sent over ethernet
        /// </summary>
        /// <param name="irobj"></param>
        /// <param name="epaPacket"></param>
        /// <returns></returns>
        public bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, RmrProtocol_V10.CVTable vtable)
        {
            // Left unassigned on purpose. Every case below, the default included, sets it, so the
            // compiler proves it holds a value at the return.
            bool retVal;
            // Created before the switch so the caller always receives a non-null list, even for
            // types that are skipped or unknown. Each builder takes it by ref and appends the
            // packets it produces, so one command can become several byte arrays.
            epaPacket = new List<byte[]>();

            // Only the payload type decides which builder runs. Each builder's boolean result is
            // returned unchanged as this method's result.
            switch (irobj.PayloadType)
            {
                case Constants.EPayloadType.Discovery:
                    retVal = GetEPAForDiscovery(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.Disconnect:
                    retVal = GetEPAForDisconnect(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.Connect:
                    retVal = GetEPAForConnect(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.FirmwareUpload:
                    retVal = GetEPAForFirmwareUpdate(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.FirmwareStatus:
                    retVal = GetEPAForFirmwareUpgradeStatus(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.SystemReset:
                    retVal = GetEPAForSystemReset(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.Meter:
                    // Meter is one of the two outgoing types whose builder also receives the
                    // translation table; MatrixCmd is the other.
                    retVal = GetEPAForMeterCmd(irobj, ref epaPacket, vtable);
                    break;

                case Constants.EPayloadType.GetValue:
                    retVal = GetEPAForGetValue(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.SetValue:
                    retVal = GetEPAForSetValue(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.GetLog:
                    retVal = GetEPAForGetLog(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.GetSystemFile:
                    retVal = GetEPAForGetSystemFileCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.SetSystemFile:
                    retVal = GetEPAForSetSystemFile(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.KeyValue:
                    // KeyValue is deliberately not converted. The type is passed to
                    // ThrowNotImplementedException at Debug level, and the method returns false
                    // with an empty packet list.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Debug);
                    retVal = false;
                    break;

                case Constants.EPayloadType.SystemShutdown:
                    retVal = GetEPAForSystemShutdown(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.SystemDefault:
                    retVal = GetEPAForSystemDefault(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.MatrixCmd:
                    retVal = GetEPAForMatrixCmd(irobj, ref epaPacket, vtable);
                    break;

                case Constants.EPayloadType.VersionCmd:
                    retVal = GetEPAForVersionCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.MacroDelay:
                    retVal = GetEPAForMacroDelay(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.GetLiveValues:
                    retVal = GetEPAForGetLiveValues(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.GetLogFromPage:
                    // GetLogFromPage gets the same deliberate skip as KeyValue: Debug level,
                    // false, empty list.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Debug);
                    retVal = false;
                    break;

                case Constants.EPayloadType.RunCommand:
                    retVal = GetEPAForRunCommand(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.DanteGlobalPortCmd:
                    retVal = GetEPAForDanteGlobalPortCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.DeleteFiles:
                    retVal = GetEPAForDeleteFiles(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.ClearMatrix:
                    retVal = GetEPAForClearMatrix(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.TransferFile:
                    retVal = GetEPAForTransferFile(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.HeartBeat:
                    retVal = GetEPAForHeartBeat(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.TestGate:
                    // TestGate is skipped deliberately as well, with the same Debug-level report
                    // and false result.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Debug);
                    retVal = false;
                    break;

                case Constants.EPayloadType.PassFilterCmd:
                    retVal = GetEPAForPassFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.ShelvingFilterCmd:
                    retVal = GetEPAForShelvingFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.PeqFilterCmd:
                    retVal = GetEPAForPeqFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.HornFilterCmd:
                    retVal = GetEPAForHornFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.CrossoverFilterCmd:
                    retVal = GetEPAForCrossoverFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.NotchFilterCmd:
                    retVal = GetEPAForNotchFilterCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.ClearFilter:
                    retVal = GetEPAForClearFilter(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.StackDateTimeCmd:
                    retVal = GetEPAForStackDateTime(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.AudioPresence:
                    retVal = GetEPAForAudioPresence(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.GatePresence:
                    retVal = GetEPAForGatePresence(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.Identify:
                    retVal = GetEPAForIdentify(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.SystemChecks:
                    retVal = GetEPAForSystemChecks(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.AlertMessage:
                    // AlertMessage is another deliberate skip, reported at Debug level and
                    // returning false.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Debug);
                    retVal = false;
                    break;

                case Constants.EPayloadType.DividerStateChange:
                    retVal = GetEPAForDividerStateChange(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.PartitionPresetChange:
                    retVal = GetEPAForPartitionPresetChange(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.MassUpgradeToolVersion:
                    // MassUpgradeToolVersion is likewise left unconverted on purpose and returns
                    // false.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Debug);
                    retVal = false;
                    break;

                case Constants.EPayloadType.FeedbackControl:
                    retVal = GetEPAForFeedbackControl(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.IPAddressChanged:
                    retVal = GetEPAForIPAddressChanged(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.SetRelativeValue:
                    retVal = GetEPAForSetRelativeValue(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.Ramp:
                    retVal = GetEPAForRamp(irobj, ref epaPacket);
                    break;
                    
                case Constants.EPayloadType.RFScanCmd:
                    retVal = GetEPAForRFScanCmd(irobj, ref epaPacket);
                    break;

                case Constants.EPayloadType.RetrievedLoggedData:
                    // RetrievedLoggedData is the last deliberate skip; like the others it reports
                    // at Debug level, not Error.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", irobj.PayloadType.ToString()), LogLevel.Debug);
                    retVal = false;
                    break;

                case Constants.EPayloadType.CommitChangesCmd:
                    retVal = GetEPAForCommitChangesCmd(irobj, ref epaPacket);
                    break;

                default:
                    // Any payload type without a case here is reported at Error level rather than
                    // Debug. That keeps it distinct from the deliberate skips above, although the
                    // caller sees the same false result for both.
                    E2RCommon.ThrowNotImplementedException("ConvertToEPA", E2RCommon.MyFormat("EPayloadType {0} not implemented.", irobj.PayloadType.ToString()), LogLevel.Error);
                    retVal = false;
                    break;
            }
            // A true result means the builder accepted the command. The caller should send the
            // contents of epaPacket, which may contain more than one array.
            return retVal;
        }

        /// <summary>
        /// Converts a string of bytes received over ethernet to a RoomR command
        /// </summary>
        /// <param name="vtable">translation table</param>
        /// <param name="epaPacket"></param>
        /// <param name="irobj"></param>
        /// <param name="commandNotSupported"></param>
        /// <returns></returns>
        public bool ConvertFromEpa(RmrProtocol_V10.CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            // Both out parameters get defaults first. If parsing fails, or a case below assigns
            // neither, the caller sees irobj as null and commandNotSupported as false.
            commandNotSupported = false;
            irobj = null;
            bool retVal;
            // A new packet structure is built for every call and is given the current Kernel. No
            // parse state is carried over from one call to the next.
            CommPacketStructure commPacket = new CommPacketStructure(E2RCommon, Kernel);
            // Parsing the raw bytes decides everything that follows. If it returns false, no case
            // runs and the method returns false with irobj null.
            retVal = commPacket.SetDataFromStream(epaPacket);
            if (retVal)
            {
                // The command code is cast to ZalviVio's EPayloadType, not to the RmrProtocol_V10
                // enum that ConvertToEPA uses. The two enums are separate, so their names overlap
                // only by coincidence.
                ZalviVio.Constants.EPayloadType commandType = (ZalviVio.Constants.EPayloadType)commPacket.CommandType;
                switch (commandType)
                {
                    // GGCF packets are accepted without conversion. The method returns true from
                    // parsing, but irobj stays null and commandNotSupported stays false, so
                    // callers must handle a null command on success.
                    case ZalviVio.Constants.EPayloadType.GGCFCmd:
                        break;

                    case ZalviVio.Constants.EPayloadType.EPCmd:
                        if (Kernel != null)
                        {
                            // The EP payload is decoded into a separate CEPCmd only to classify
                            // it. The handlers chosen below receive the original commPacket, not
                            // this object.
                            ZalviVio.CEPCmd epCmd = new ZalviVio.CEPCmd();
                            epCmd.SetEPACommandPayload(commPacket.PayloadData);
                            // Only SetValue and Reference have handlers. Any other classification
                            // matches no case, which leaves retVal true from parsing and irobj
                            // null.
                            switch (GetCommandType(epCmd))
                            {
                                case ECommandType.SetValue:
                                    // Plain EP commands become set-value commands. This reader and
                                    // the one for Reference both take the vtable and may flag the
                                    // command as not supported.
                                    retVal = GetSPacketForEPCmd(commPacket, out irobj, vtable, out commandNotSupported);
                                    break;

                                case ECommandType.Reference:
                                    retVal = GetSPacketForReference(commPacket, out irobj, vtable, out commandNotSupported);
                                    break;
                            }
                        }
                        else
                        {
                            // Without a kernel, EP packets are rejected, but commandNotSupported
                            // stays false. The caller can therefore tell a missing kernel apart
                            // from an unsupported command only by the null irobj and the false
                            // result.
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.EPRCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForEPRCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.EPCFCmd:
                        // EPCF is among the types converted without a kernel check or a
                        // translation table.
                        retVal = GetSPacketForEPCFCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.RAMPCmd:
                        // RAMP receives the vtable but is not guarded by a check on Kernel, unlike
                        // most table-driven types.
                        retVal = GetSPacketForRAMPCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.FILTERCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForFILTERCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.MTXCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMTXCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.MTCFCmd:
                        retVal = GetSPacketForMTCFCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.CLRMATRIXCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForCLRMATRIXCmd(commPacket, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.EBUSSATUCmd:
                        retVal = GetSPacketForEBUSSATUCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.MCCFCmd:
                        retVal = GetSPacketForMCCFCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.WAITCmd:
                        retVal = GetSPacketForWAITCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.BOXCmd:
                        retVal = GetSPacketForBOXCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.BXCFCmd:
                        retVal = GetSPacketForBXCFCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.UPLOADCmd:
                        retVal = GetSPacketForUPLOADCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.DNLOADCmd:
                        retVal = GetSPacketForDNLOADCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.LOADSTATCmd:
                        retVal = GetSPacketForLOADSTATCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.VERSIONCmd:
                        retVal = GetSPacketForVERSIONCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.DELFILECmd:
                        retVal = GetSPacketForDELFILECmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.RESETCmd:
                        retVal = GetSPacketForRESETCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.FACTORYDEFAULTCmd:
                        retVal = GetSPacketForFACTORYDEFAULTCMDCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.DEFAULTCMDCmd:
                        retVal = GetSPacketForDEFAULTCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.SHUTDOWNCmd:
                        retVal = GetSPacketForSHUTDOWNCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.MFGCmd:
                        retVal = GetSPacketForMFGCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.STACKCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForSTACKCmd(commPacket, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.HEARTBEATCmd:
                        retVal = GetSPacketForHEARTBEATCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.GPCmd:
                        retVal = GetSPacketForGPCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.GPIOATUCmd:
                        retVal = GetSPacketForGPIOATUCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.GPIOATU_INCmd:
                    case ZalviVio.Constants.EPayloadType.GPIOATU_OUTCmd:
                        // GPIO input and output updates are marked as not supported, but retVal
                        // keeps the true result from parsing. The caller therefore gets true, a
                        // null irobj and commandNotSupported set.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", commandType.ToString()), LogLevel.Debug);
                        break;

                    case ZalviVio.Constants.EPayloadType.TIMEDEVENTSCmd:
                        // Timed events set true explicitly and are flagged as not supported, so
                        // the caller sees success with no command to act on.
                        retVal = true;
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", commandType.ToString()), LogLevel.Debug);
                        break;

                    case ZalviVio.Constants.EPayloadType.METERCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMETERCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.LEVELCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForLEVELCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.METERTABLECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMETERTABLECmd(commPacket, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.LEVELTABLECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForLEVELTABLECmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.METERPRESENTCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForMETERPRESENTCmd(commPacket, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.LEVELPRESENTCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForLEVELPRESENTCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.GATECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForGATECmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.GATEREPORTCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForGATEREPORTCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.VOIPUPDATECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForVOIPUPDATECmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.SYSTEMCHECKCmd:
                        retVal = GetSPacketForSYSTEMCHECKCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.SYSTEMCHECKSTATSCmd:
                        retVal = GetSPacketForSYSTEMCHECKSTATSCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.DISCCmd:
                        retVal = GetSPacketForDISCCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.AUTHCmd:
                        retVal = GetSPacketForAUTHCmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.GGMUCmd:
                        // The GGMU code is handled by the gating-group member update reader, and
                        // no kernel check guards it.
                        retVal = GetSPacketForGATINGGROUPMEMBERUPDATECmd(commPacket, out irobj, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.ROOMATUCmd:
                    case ZalviVio.Constants.EPayloadType.NAME_UPDATECmd:
                    case ZalviVio.Constants.EPayloadType.NAME_CREATECmd:
                    case ZalviVio.Constants.EPayloadType.MEMBER_UPDATECmd:
                    case ZalviVio.Constants.EPayloadType.SWDCmd:
                        // These five room and name codes share one branch. Like the GPIO case,
                        // they are flagged as not supported while retVal remains true from
                        // parsing.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", commandType.ToString()), LogLevel.Debug);
                        break;

                    case ZalviVio.Constants.EPayloadType.ROOMCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForROOMCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.GGMICCmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForGGMICCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.PLNCmd:
                        // Plink port notifications use the vtable without a kernel check.
                        retVal = GetSPacketForPlinkPortNOTIFICATION(commPacket, out irobj, vtable, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.EPOCmd:
                    case ZalviVio.Constants.EPayloadType.TIMEDEVENTSCHECKCmd:
                        // EPO and timed-event checks are skipped the same way, with
                        // commandNotSupported set and the parse result kept.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", E2RCommon.MyFormat("Not converting RoomR command {0} on purpose", commandType.ToString()), LogLevel.Debug);
                        break;

                    case ZalviVio.Constants.EPayloadType.FBECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForFBECmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.CLOCKCmd:
                        retVal = GetSPacketForCLOCKCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        break;

                    case ZalviVio.Constants.EPayloadType.SFBUPDATECmd:
                        if (Kernel != null)
                        {
                            retVal = GetSPacketForSFBUPDATECmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.RFSCANCmd:
                        if (Kernel != null)
                        {
                            // The translated packet text is logged at Debug level before
                            // conversion, so the input can be seen even if the reader then fails.
                            LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, commPacket.OutputTranslatedString(true, true)));
                            retVal = GetSPacketForRFSCANCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    case ZalviVio.Constants.EPayloadType.RFSCANLEVELCmd:
                        if (Kernel != null)
                        {
                            // RF scan level packets are logged with the same "RFScanCmd" label as
                            // RF scan packets. The two can be told apart only by the translated
                            // content.
                            LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, commPacket.OutputTranslatedString(true, true)));
                            retVal = GetSPacketForRFSCANLEVELCmd(commPacket, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            retVal = false;
                        }
                        break;

                    default:
                        // Unknown codes are the only case here that sets both commandNotSupported
                        // and a false result, and they are reported at Error level.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException("ConvertFromEPA", E2RCommon.MyFormat("EPayloadType {0} not implemented.", commandType.ToString()), LogLevel.Error);
                        retVal = false;
                        break;
                }
            }
            // The result means different things by case. True can come with a null irobj (GGCF,
            // unmatched EP classes, deliberate skips), so callers check irobj and
            // commandNotSupported as well as the result.
            return retVal;
        }
    }
}
