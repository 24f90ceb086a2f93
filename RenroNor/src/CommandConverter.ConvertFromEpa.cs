/*
 * Turns one raw EPA packet into one RMR protocol object. ConvertFromEpa parses the bytes into a
 * CommPacketStructure, switches on its payload type and hands the parsed packet to a per-type
 * GetSPacketFor… builder, while the CopyEPACmdToRoomRCmd overloads copy the fields of one decoded
 * EPA command into one RMR object. Results come back through three separate channels: the bool
 * return, the irobj out value and the commandNotSupported flag, and they do not move together, so
 * a true return can still carry a null irobj. Many cases are gated on the Kernel property being
 * non-null, and EP commands have a VTable-only fallback that handles only Locate.
 */
using System;
using System.Linq;
using System.Reflection;
using Common;
using DaldaVan;
using Slf;
using static DaldaVan.Constants;
using RMR = RmrProtocol_V10;
using IRCommand = RmrProtocol_V10.IRCommand;
using CLocationID = RmrProtocol_V10.CLocationID;
using static RenroNor.EPPT2RoomRCommon;
using static RmrProtocol_V10.Constants;

namespace RenroNor
{
    public partial class CommandConverter
    {
        #region Methods

        /// <summary>
        /// Returns false when the packet does not parse, and otherwise whatever the chosen case
        /// leaves in ret. Callers must check irobj for null even on true, since several cases
        /// produce nothing. commandNotSupported is set true for payload types deliberately left
        /// unconverted and for builders that report so. fromLiveValues reaches only the SetValue
        /// builder for EP commands.
        /// </summary>
        public bool ConvertFromEpa(RmrProtocol_V10.CVTable vtable, byte[] epaPacket, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported, bool fromLiveValues = false)
        {
            // Both outs start cleared so that every branch that skips a builder, including the
            // Kernel-gated && cases, still returns definite values: irobj null and
            // commandNotSupported false.
            commandNotSupported = false;
            irobj = null;
            CommPacketStructure epacmd = new CommPacketStructure(E2RCommon, Kernel);
            // ret keeps the parse result, and the dispatch below runs only when it is true. Cases
            // that only log, such as GGCF and most deliberately unconverted types, leave it true,
            // so a packet that parsed but was ignored returns true with a null irobj.
            bool ret = epacmd.SetDataFromStream(epaPacket);
            if (ret)
            {
                // Any payload type other than these seven is passed to
                // E2RCommon.ThrowNotImplementedException before dispatch. The switch below is
                // reached for those types only if that call returns.
                if (epacmd.CommandType != (uint)Constants.EPayloadType.METERCmd &&
                    epacmd.CommandType != (uint)Constants.EPayloadType.LEVELPRESENTCmd &&
                    epacmd.CommandType != (uint)Constants.EPayloadType.METERPRESENTCmd &&
                    epacmd.CommandType != (uint)Constants.EPayloadType.METERTABLECmd &&
                    epacmd.CommandType != (uint)Constants.EPayloadType.DISCCmd &&
                    epacmd.CommandType != (uint)Constants.EPayloadType.HEARTBEATCmd &&
                    epacmd.CommandType != (uint)Constants.EPayloadType.EPCmd)
                {
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Received command {0} from the stack", (Constants.EPayloadType)epacmd.CommandType));
                }

                switch ((Constants.EPayloadType)epacmd.CommandType)
                {
                    // GGCF payloads are accepted with nothing produced: ret stays true from the
                    // parse and irobj stays null.
                    case Constants.EPayloadType.GGCFCmd:
                        break;
                    case Constants.EPayloadType.EPCmd:
                        {
                            // The payload is decoded a second time into a CEPCmd only to learn its
                            // command kind and, on the fallback path, its fields. The builders
                            // below are given epacmd, not cmd.
                            var cmd = new CEPCmd();
                            cmd.SetEPACommandPayload(epacmd.PayloadData);

                            if (Kernel != null)
                            {
                                // A command kind other than these four falls out of the inner
                                // switch with ret true and irobj null.
                                switch (GetCommandType(cmd, vtable))
                                {
                                    case ECommandType.SetValue:
                                        ret = GetSPacketForEPCmd(epacmd, out irobj, vtable, fromLiveValues,  out commandNotSupported);
                                        break;
                                    case ECommandType.Reference:
                                        ret = GetSPacketForReference(epacmd, out irobj, vtable, out commandNotSupported);
                                        break;
                                    case ECommandType.Locate:
                                        ret = GetSPacketForIdentify(epacmd, out irobj, vtable, out commandNotSupported);
                                        break;
                                    case ECommandType.GatingGroupMembership:
                                        ret = GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(epacmd, out irobj, vtable, out commandNotSupported);
                                        break;
                                }
                            }
                            else if (vtable != null) // no kernel - we just want to convert the EP command to RMR for future compare with live values
                            {
                                // Without a Kernel only a Locate is converted, and only into a
                                // CIdentify built from the VTable. GetCommandType is evaluated
                                // here with the same vtable as in the Kernel branch.
                                if (GetCommandType(cmd, vtable) == ECommandType.Locate) // case only for locate and playback
                                                                                        // (not fully transform EP to RMR format, most of the information will be discarded anyway)
                                {
                                    RmrProtocol_V10.CIdentify identifyObj = null;

                                    // Every device, and every plink under it, is compared against
                                    // EP_GN both as a name and as a serial number. The loop never
                                    // stops early, so when several entries match, the last one
                                    // visited wins. For example, a device named X followed by one
                                    // of its plinks with serial X yields the plink's result.
                                    foreach (var device in vtable.VTableDevice)
                                    {
                                        if (device.Name == cmd.EP.EP_GN)
                                        {
                                            // Matched by name, so the serial number is taken from
                                            // the device. Enable is 0 for an empty EP_PV and is
                                            // otherwise the text passed through MyConvert.ToByte.
                                            identifyObj = new RmrProtocol_V10.CIdentify()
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
                                            // Matched by serial number, so the name comes from the
                                            // device and EP_GN itself becomes the serial.
                                            identifyObj = new RmrProtocol_V10.CIdentify()
                                            {
                                                DeviceName = device.Name,
                                                Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                                SerialNumber = cmd.EP.EP_GN,
                                                Query = false,
                                                SuccessStatus = true,
                                                Message = cmd.EP.EP_MSG
                                            };
                                        }

                                        // Plinks are searched even when their parent device
                                        // already matched, so a plink match replaces a device
                                        // match.
                                        foreach (var plink in device.VTablePlink)
                                        {
                                            if (plink.Name == cmd.EP.EP_GN)
                                            {
                                                identifyObj = new RmrProtocol_V10.CIdentify()
                                                {
                                                    DeviceName = cmd.EP.EP_GN,
                                                    Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                                    Query = false,
                                                    SerialNumber = plink.SerialNumber,
                                                    SuccessStatus = true,
                                                    Message = cmd.EP.EP_MSG
                                                };
                                            }
                                            else if (plink.SerialNumber == cmd.EP.EP_GN)
                                            {
                                                identifyObj = new RmrProtocol_V10.CIdentify()
                                                {
                                                    DeviceName = plink.Name,
                                                    Enable = cmd.EP.EP_PV == string.Empty ? (byte)0 : MyConvert.ToByte(cmd.EP.EP_PV),
                                                    SerialNumber = cmd.EP.EP_GN,
                                                    Query = false,
                                                    SuccessStatus = true,
                                                    Message = cmd.EP.EP_MSG
                                                };
                                            }
                                        }
                                    }

                                    // With no match, irobj is an empty CIdentify rather than null
                                    // and ret is false. This break leaves the switch case, because
                                    // the loops have already ended.
                                    if(identifyObj == null)
                                    {
                                        irobj = new RmrProtocol_V10.CIdentify();
                                        ret = false;
                                        break;
                                    }

                                    irobj = identifyObj;
                                    break;
                                }

                                // A non-Locate command without a Kernel is flagged as not
                                // supported and logged at INFO level.
                                ret = false;
                                commandNotSupported = true;
                                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel is null and the command is not a locate", Slf.LogLevel.INFO);                               
                                break;
                            } else
                            {
                                //if Kernel is null and VTable is null
                                ret = false;
                                // With neither Kernel nor VTable nothing can be resolved; the
                                // translated packet text is added to the log message to identify
                                // the command.
                                commandNotSupported = true;
                                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel and VTable are null. " + epacmd.OutputTranslatedString(true, false), Slf.LogLevel.INFO);
                                break;
                            }
                        }
                        break;
                    case Constants.EPayloadType.EPRCmd:
                        // The && short-circuits: with Kernel null the builder is never called, so
                        // ret is false, irobj null and commandNotSupported false. A caller can
                        // tell this apart from an explicit not-supported result. The same pattern
                        // holds for every Kernel-gated case below.
                        ret = (Kernel != null) && GetSPacketForEPRCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.EPCFCmd:
                        // EPCF, like the other unguarded cases, calls its builder whatever Kernel
                        // holds.
                        ret = GetSPacketForEPCFCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.RAMPCmd:
                        ret = GetSPacketForRAMPCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.FILTERCmd:
                        ret = (Kernel != null) && GetSPacketForFILTERCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.MTXCmd:
                        ret = (Kernel != null) && GetSPacketForMTXCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.MTCFCmd:
                        ret = GetSPacketForMTCFCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.CLRMATRIXCmd:
                        ret = (Kernel != null) && GetSPacketForCLRMATRIXCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.EBUSSATUCmd:
                        ret = GetSPacketForEBUSSATUCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.MCCFCmd:
                        ret = GetSPacketForMCCFCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.WAITCmd:
                        ret = GetSPacketForWAITCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.BOXCmd:
                        ret = GetSPacketForBOXCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.BXCFCmd:
                        ret = GetSPacketForBXCFCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.UPLOADCmd:
                        ret = GetSPacketForUPLOADCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DNLOADCmd:
                        ret = GetSPacketForDNLOADCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.LOADSTATCmd:
                        ret = GetSPacketForLOADSTATCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.VERSIONCmd:
                        ret = GetSPacketForVERSIONCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DELFILECmd:
                        ret = GetSPacketForDELFILECmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.RESETCmd:
                        ret = GetSPacketForRESETCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.FACTORYDEFAULTCmd:
                        ret = GetSPacketForFACTORYDEFAULTCMDCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DEFAULTCMDCmd:
                        // The DEFAULTCMD builder takes neither the packet nor the VTable, so its
                        // output does not depend on the payload contents.
                        ret = GetSPacketForDEFAULTCmd(out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SHUTDOWNCmd:
                        ret = GetSPacketForSHUTDOWNCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.MFGCmd:
                        ret = GetSPacketForMFGCmd(out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.STACKCmd:
                        ret = GetSPacketForSTACKCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.HEARTBEATCmd:
                        ret = GetSPacketForHEARTBEATCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GPCmd:
                        ret = GetSPacketForGPCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GPIOATUCmd:
                        ret = GetSPacketForGPIOATUCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GPIOATU_INCmd:
                    case Constants.EPayloadType.GPIOATU_OUTCmd:
                        // commandNotSupported is raised, but ret is left at the parse result, so
                        // these types return true with a null irobj.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.TIMEDEVENTSCmd:
                        // ret is set to true explicitly. The outcome is the same as for the other
                        // deliberately unconverted cases, where ret is still true from the parse.
                        ret = true;
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.METERCmd:
                        ret = (Kernel != null) && GetSPacketForMETERCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.LEVELCmd:
                        ret = (Kernel != null) && GetSPacketForLEVELCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.METERTABLECmd:
                        ret = (Kernel != null) && GetSPacketForMETERTABLECmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.LEVELTABLECmd:
                        ret = (Kernel != null) && GetSPacketForLEVELTABLECmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.METERPRESENTCmd:
                        ret = (Kernel != null) && GetSPacketForMETERPRESENTCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.LEVELPRESENTCmd:
                        ret = (Kernel != null) && GetSPacketForLEVELPRESENTCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GATECmd:
                        ret = (Kernel != null) && GetSPacketForGATECmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GATEREPORTCmd:
                        ret = (Kernel != null) && GetSPacketForGATEREPORTCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.VOIPUPDATECmd:
                        ret = (Kernel != null) && GetSPacketForVOIPUPDATECmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SYSTEMCHECKCmd:
                        ret = GetSPacketForSYSTEMCHECKCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SYSTEMCHECKSTATSCmd:
                        ret = GetSPacketForSYSTEMCHECKSTATSCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DISCCmd:
                        ret = GetSPacketForDISCCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.AUTHCmd:
                        ret = GetSPacketForAUTHCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GGMUCmd:
                        ret = GetSPacketForGATINGGROUPMEMBERUPDATECmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.ROOMATUCmd:
                    case Constants.EPayloadType.NAME_UPDATECmd:
                    case Constants.EPayloadType.NAME_CREATECmd:
                    case Constants.EPayloadType.MEMBER_UPDATECmd:
                    case Constants.EPayloadType.SWDCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.ROOMCmd:
                        ret = (Kernel != null) && GetSPacketForROOMCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GGMICCmd:
                        ret = (Kernel != null) && GetSPacketForGGMICCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.PLNCmd:
                        ret = GetSPacketForPlinkPortNOTIFICATION(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.EPOCmd:
                    case Constants.EPayloadType.TIMEDEVENTSCHECKCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.FBECmd:
                        ret = (Kernel != null) && GetSPacketForFBECmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.EPCFNOTCmd:
                    case Constants.EPayloadType.MTCFNOTCmd:
                    case Constants.EPayloadType.GGCFNOTCmd:
                    case Constants.EPayloadType.GPIONOTCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.CLOCKCmd:
                        ret = GetSPacketForCLOCKCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SFBUPDATECmd:
                        ret = (Kernel != null) && GetSPacketForSFBUPDATECmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.RFSCANCmd:
                        // Unlike the && cases, this check uses an early break so that the debug
                        // log below is written only when a Kernel exists.
                        if (Kernel == null)
                        {
                            ret = false;
                            break;
                        }

                        Slf.LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, epacmd.OutputTranslatedString(true, true)));

                        ret = GetSPacketForRFSCANCmd(epacmd, out irobj, vtable, out commandNotSupported);

                        break;
                    case Constants.EPayloadType.RFSCANLEVELCmd:
                        if (Kernel == null)
                        {
                            ret = false;
                            break;
                        }

                        // The RFSCANLEVEL debug line reuses the RFScanCmd label, so in the log the
                        // two types are told apart only by the translated packet text.
                        Slf.LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, epacmd.OutputTranslatedString(true, true)));

                        ret = GetSPacketForRFSCANLEVELCmd(epacmd, out irobj, vtable, out commandNotSupported);

                        break;
                    case Constants.EPayloadType.ENGCmd:
                    case Constants.EPayloadType.EPSYNCCmd:
                    case Constants.EPayloadType.RAMPSYNCCmd:
                    case Constants.EPayloadType.VOIPTACCmd:
                    case Constants.EPayloadType.SFBTASCmd:
                    case Constants.EPayloadType.VOIPCERTCmd:
                    case Constants.EPayloadType.LOGCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.BTCmd:
                        // The Bluetooth builder has no commandNotSupported parameter, so the flag
                        // stays false for this type whatever it returns.
                        ret = GetSPacketForBTCmd(epacmd, out irobj, vtable);
                        break;
                    case Constants.EPayloadType.BOXMSGCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose", (Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.FILETXCmd:
                        ret = GetSPacketForFILETXCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.FILERXCmd:
                        ret = GetSPacketForFILERXCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.VOIPCFGCmd:
                        ret = GetSPacketForVOIPCFGCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.COMTESTCmd:
                        ret = GetSPacketForCOMTESTCmd(epacmd, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.BEAMCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose",(Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.BEAMREPORTCmd:
                        ret = GetSPacketForBEAMREPORTCmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.TLS_CERT_CHECKCmd:
                    case Constants.EPayloadType.FCCmd:
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Not converting EPA command {0} on purpose",(Constants.EPayloadType)epacmd.CommandType));
                        break;
                    case Constants.EPayloadType.VISCACmd:
                        ret = GetSPacketForVISCACmd(epacmd, out irobj, vtable, out commandNotSupported);
                        break;
                    default:
                        {
                            // An unlisted payload type is the only dispatch case that forces ret
                            // to false after flagging it as not supported.
                            commandNotSupported = true;
                            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Unknown EPA command {0}", (Constants.EPayloadType)epacmd.CommandType));                            
                            ret = false;
                            break;
                        }
                }
            }

            // A failed parse skips the switch entirely, so the result is false with irobj null and
            // commandNotSupported false.
            return ret;
        }

        /// <summary>
        /// Copies the AUTH message and credentials into a CConnect. robj.Connection must already
        /// exist, because only its fields are assigned.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CAUTHCmd eobj, ref RMR.CConnect robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.AUTH.AUTH_MSG;
            // Splitting on space or comma always yields at least one element, so command[0] is
            // always present. For example, "admin,secret" sets UsrName "admin" and Password
            // "secret". With "admin" alone, Password is left untouched. With "a  b" (two spaces),
            // Password becomes the empty middle token.
            string[] command = eobj.AUTH.AUTH_PV.Split(new char[] { ' ', ',' });
            if (command[0] != null)
                robj.Connection.UsrName = command[0];
            if (command.Length >= 2)            
                robj.Connection.Password = command[1];
            return true;
        }
      
        /// <summary>
        /// Fills a CIdentify from a BOX command. It always returns true, even when neither field
        /// pair below applies and only the location is set.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CBOXCmd eobj, ref RmrProtocol_V10.CIdentify robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            if (Kernel != null)
            {
                // The location is looked up only when a Kernel exists. Unlike the CSetValue
                // overload, 0 is passed where that overload passes BOX_PN.
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, 146, 0, eobj.BOX.BOX_BN, 0, 0);
            }
            
            // robj never leaves this method with a null LocationID; an empty CLocationID stands in
            // when the lookup fails or is skipped.
            if (robj.LocationID == null)
            {
                robj.LocationID = new CLocationID();
            }
            
            // Only two block and parameter pairs are mapped. (18, 3) carries the enable byte in
            // BOX_PV, and (8, 1) carries the serial number. Any other pair sets no name at all.
            if (eobj.BOX.BOX_BN == 18 && eobj.BOX.BOX_PN == 3)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.Enable = MyConvert.ToByte(eobj.BOX.BOX_PV);
            }
            else if (eobj.BOX.BOX_BN == 8 && (eobj.BOX.BOX_PN == 0x1))
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.SerialNumber = eobj.BOX.BOX_PV;
            }
            return true;
        }

        /// <summary>
        /// Builds a one-element NewTimpDeviceProps array for the box named in the command. Indexing
        /// EthernetValues[0] requires the CTimpDeviceProps constructor to supply a non-empty array.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CBOXCmd eobj, ref RMR.CIPAddressChanged robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.BOX.BOX_MSG;
            robj.NewTimpDeviceProps = new RMR.CTimpDeviceProps[1];
            robj.NewTimpDeviceProps[0] = new RMR.CTimpDeviceProps();
            robj.NewTimpDeviceProps[0].Name = eobj.BOX.BOX_BXN;
            // DHCPEnable is true only for the exact text "0". Any other value, including "00" or
            // an empty string, gives false.
            robj.NewTimpDeviceProps[0].EthernetValues[0].DHCPEnable = (eobj.BOX.BOX_PV == "0") ? true : false;
            return true;
        }

        /// <summary>
        /// Maps a BOX parameter to an RMR property write. It returns false for an unresolved
        /// location, for a parameter with no RMR equivalent (also raising commandNotSupported), and
        /// for any exception while converting the value.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CBOXCmd eobj, ref RmrProtocol_V10.CSetValue robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // The lookup runs even when Kernel is null; unlike the CIdentify overload, BOX_PN is
            // passed as the port number.
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, 146, 0, eobj.BOX.BOX_BN, (ushort)eobj.BOX.BOX_PN, 0);
            
            bool roomRsuported = false;

            // A null location or one with no ID nodes returns false with commandNotSupported still
            // false, so the caller sees a plain failure rather than an unsupported command.
            if (robj.LocationID == null || robj.LocationID.IDNode.Length == 0 )
            {
                return false;
            }

            // The property type is derived before the support check, so it is computed even for
            // parameters that are then rejected.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(146, eobj.BOX.BOX_BN, eobj.BOX.BOX_PN, out roomRsuported);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!roomRsuported)
            {
                commandNotSupported = true;
                return false;
            }

            try
            {
                // Baud-rate property: the EP value is matched case-insensitively against EBaudRate
                // member names prefixed with "baud_". The enum's numeric value, not the EP text,
                // is what gets encoded.
                if (robj.PropertyID == 109)
                {
                    // specific protocol logic
                    EBaudRate baudRate;
                    // When "baud_" plus the EP value names no EBaudRate member, the command is
                    // not used.
                    if (!Enum.TryParse<EBaudRate>("baud_" + eobj.BOX.BOX_PV, true, out baudRate))
                        return false;
                    // The enum's integer value is turned back into a string so that it goes
                    // through the same type-driven encoding as the general case.
                    var bidVal = E2RCommon.GetValueArrayFromString(((int)baudRate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = MyConvert.ToUInt32(bidVal.Length);
                    robj.ValueArray = bidVal;
                }
                else if (robj.PropertyID == 65943)
                {
                    // For this property the EP model text is first mapped by
                    // ConvertEPAModelToProductID, and the result is encoded with the property's
                    // type.
                    var bidVal = E2RCommon.GetValueArrayFromString(ConvertEPAModelToProductID(eobj.BOX.BOX_PV), robj.PropertyTypeID);
                    robj.ValueArrayLength = MyConvert.ToUInt32(bidVal.Length);
                    robj.ValueArray = bidVal;
                }
                else if (robj.PropertyID == 313)
                {
                    // specific - DEFAULT_BOOT in roomR is inverted compared to EP
                    var val = MyConvert.ToByte(eobj.BOX.BOX_PV);
                    // The EP byte is inverted through a boolean, so an EP value of 1 becomes a
                    // one-byte array holding 0, and 0 becomes 1. The array is always exactly one
                    // byte, whatever the property type.
                    bool eval = !MyConvert.ToBoolean(val);
                    byte bval = MyConvert.ToByte(eval);
                    var bidVal = new byte[]
                    {
                        MyConvert.ToByte(bval)
                    };
                    robj.ValueArrayLength = MyConvert.ToUInt32(bidVal.Length);
                    robj.ValueArray = bidVal;
                }
                else
                {
                    // Every other property encodes the EP text directly according to the property
                    // type found above.
                    var bidVal = E2RCommon.GetValueArrayFromString(eobj.BOX.BOX_PV, robj.PropertyTypeID);

                    robj.ValueArrayLength = MyConvert.ToUInt32(bidVal.Length);
                    robj.ValueArray = bidVal;
                }
            }
            catch
            {
                // Any failure while parsing or encoding the value ends as a plain false with
                // commandNotSupported still false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the location of the Bluetooth target for an unpair request. The target is
        /// identified either by group name or by EP type and number. Only the location and the name
        /// are set on robj.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CBTCmd eobj, ref RmrProtocol_V10.CBluetoothUnpair robj, RmrProtocol_V10.CVTable vtable)
        {
            bool isSubNode = false;
            bool ltgFound = false;
            RmrProtocol_V10.CLocationID ltgLocationID = null;

            // The name lookup runs when a group name is given, and also when type and number are
            // both zero. In the latter case, an empty BT_GN is looked up as the name.
            if (eobj.BT.BT_GN != string.Empty || (eobj.BT.BT_EPT == 0 && eobj.BT.BT_EPN == 0))
            {
                robj.Name = eobj.BT.BT_GN;
                decimal ltgNumber = 0;
                ushort ltgType = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.BT.BT_GN, ref ltgNumber, out isSubNode, ref ltgFound, ref ltgLocationID, 0);
                // The resolved type and number overwrite the fields of the caller's command
                // object. A failed name lookup therefore leaves BT_EPT at 0, which triggers the
                // warning below.
                eobj.BT.BT_EPT = ltgType;
                eobj.BT.BT_EPN = ltgNumber;

                if (eobj.BT.BT_EPT == 0) E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CBTCmd)", String.Format("Group name {0} not found.", eobj.BT.BT_GN), Slf.LogLevel.WARN);
            }

            // When the lookup did not find the group directly, the type and number are mapped back
            // to EP data. The tuple's three items become the first three location arguments.
            if (!ltgFound)
            {
                var ret = GetEPDataFromSystemNumbering(eobj.BT.BT_EPT, eobj.BT.BT_EPN);
                if (ret != null)
                {                    
                    // If GetEPDataFromSystemNumbering returns null, robj.LocationID is left as the
                    // caller passed it. A null value then fails the check below.
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSubNode, ret.Item1, ret.Item2, ret.Item3, 0, 0, 0);
                }
            }
            else
            {
                // A found group's own LocationID is used, passed through GetLocIDForSubObject with
                // both sub-indexes 0.
                robj.LocationID = GetLocIDForSubObject(ltgLocationID, 0, 0);
            }

            // A null location fails silently, while a present but empty one is logged at INFO
            // level before failing.
            if (robj.LocationID == null)
            {
                return false;
            }

            if (IsEmptyLocId(robj.LocationID))
            {
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CBTCmd", String.Format("Could not find LocationID for the following: {0} {1} {2}", eobj.BT.BT_EPT, eobj.BT.BT_EPN, eobj.BT.BT_GN), Slf.LogLevel.INFO);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies a BXCF value into a CRunCommand as the command name. CommandType is always 0 and
        /// the function always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CBXCFCmd eobj, ref RMR.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.BXCF.BXCF_PV;
            robj.CommandType = 0;
            robj.Message = eobj.BXCF.BXCF_MSG;
            return true;
        }

        /// <summary>
        /// Converts the EP clock fields into RMR stack time. The result is a whole number of
        /// seconds counted from DateTime's zero point, with no time-zone adjustment.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CCLOCKCmd eobj, ref RMR.CStackDateTimeCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.CLOCK.CLOCK_MSG;
            int mon = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MON);
            int day = MyConvert.ToInt32(eobj.CLOCK.CLOCK_DAY);
            int year = MyConvert.ToInt32(eobj.CLOCK.CLOCK_YR);
            int hr = MyConvert.ToInt32(eobj.CLOCK.CLOCK_HR);
            int min = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MN);
            int sec = MyConvert.ToInt32(eobj.CLOCK.CLOCK_SEC);
            // Out-of-range fields, such as month 13 or day 31 in a 30-day month, make the DateTime
            // constructor throw ArgumentOutOfRangeException. Nothing in this method catches it.
            var time = new DateTime(year, mon, day, hr, min, sec);
            // Ticks are 100 ns units, so dividing by 1000 and then by 10000 gives whole seconds,
            // truncated at each step. For example, 0001-01-01 00:00:01 has 10,000,000 ticks, which
            // becomes 10,000 and then 1.
            robj.Time = (ulong)((ulong)(time.Ticks / 1000) / 10000);
            return true;
        }

        /// <summary>
        /// A clear-matrix command carries no parameters to map; only the message text is copied.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(DaldaVan.CCLRMATRIXCmd eobj, ref RMR.CClearMatrix robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.CLRMATRIX.CLRMATRIX_MSG;
            return true;
        }

        #endregion
    }
}
