/*
 * Translates a raw EPA packet into a RoomR protocol command object (IRCommand). ConvertFromEpa
 * parses the bytes with CommPacketStructure, switches on the payload type, and hands the parsed
 * packet to a per-type GetSPacketFor* converter, many of which run only when Kernel is set.
 * commandNotSupported marks payload types that are deliberately left unconverted. The
 * CopyEPACmdToRoomRCmd overloads copy the fields of one parsed EPA command onto a RoomR object
 * passed by ref, resolving location and property IDs through E2RCommon, Kernel and the vtable
 * where needed, and return false when a location, property or value cannot be resolved.
 */
using System;
using RmrProtocol_V10;
using EvveTor;
using Slf;
using Constants = EvveTor.Constants;

using static ObroNia.EPPT2RoomRCommon;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Returns the parse result, or the result of the chosen converter. A true result does not
        /// by itself mean irobj was set: GGCFCmd, the deliberately skipped types, and EPCmd
        /// categories outside the four handled ones all return true with irobj still null. Callers
        /// need to check irobj and commandNotSupported as well as the return value.
        /// </summary>
        public bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out IRCommand irobj, out bool commandNotSupported)
        {
            // Both outputs get defaults first, so every branch that does not call a converter
            // still returns them in a defined state: not unsupported, and no object.
            commandNotSupported = false;

            irobj = null;
            CommPacketStructure epaString = new CommPacketStructure(E2RCommon, Kernel);
            // If the bytes cannot be parsed, the switch is skipped and the method returns false
            // with irobj null.
            bool answer = epaString.SetDataFromStream(epaPacket);
            if (answer)
            {
                // CommandType is cast straight to the enum, so any value without a named case
                // falls through to default.
                switch ((Constants.EPayloadType)epaString.CommandType)
                {
                    // No conversion here: answer keeps the true from parsing, irobj stays null and
                    // commandNotSupported stays false.
                    case Constants.EPayloadType.GGCFCmd:
                        break;
                    case Constants.EPayloadType.EPCmd:
                        // The payload is decoded into a CEPCmd only to choose the command category
                        // and, without Kernel, to read the locate fields. The GetSPacketFor*
                        // methods receive the whole parsed packet instead.
                        CEPCmd eObj = new CEPCmd();
                        eObj.SetEPACommandPayload(epaString.PayloadData);
                        if (Kernel != null)
                        {
                            // Only these four categories are converted. Any other category leaves
                            // answer true and irobj null.
                            switch (GetCommandType(eObj, vtable))
                            {
                                case ECommandType.SetValue:
                                    answer = GetSPacketForEPCmd(epaString, out irobj, vtable, out commandNotSupported);
                                    break;
                                case ECommandType.Reference:
                                    answer = GetSPacketForReference(epaString, out irobj, vtable, out commandNotSupported);
                                    break;
                                case ECommandType.GatingGroupMembership:
                                    answer = GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(epaString, out irobj, vtable, out commandNotSupported);
                                    break;
                                case ECommandType.Locate:
                                    answer = GetSPacketForIdentify(epaString, out irobj, vtable, out commandNotSupported);
                                    break;
                            }
                        }
                        else
                        {
                            // Without Kernel, only a Locate command can be handled, and only by
                            // searching the vtable directly.
                            if (vtable != null)
                            {
                                if (GetCommandType(eObj, vtable) == ECommandType.Locate)
                                {
                                    CIdentify robj = null;
                                    // Every device and each of its plinks is checked, with no
                                    // early exit. The last match in iteration order wins, so a
                                    // plink match replaces a match on its parent device.
                                    foreach (CVTableDevice device in vtable.VTableDevice)
                                    {
                                        // EP_GN may hold either a name or a serial number. The
                                        // matched value is echoed back, and the other field is
                                        // taken from the vtable entry. For example, if EP_GN
                                        // equals a device's serial, DeviceName becomes device.Name
                                        // and SerialNumber becomes EP_GN.
                                        if (device.Name == eObj.EP.EP_GN)
                                        {
                                            // Enable is 0 when EP_PV is empty; otherwise EP_PV is
                                            // converted to a byte, so "1" gives 1. This is always
                                            // a set request (Query false) reported as successful.
                                            robj = new CIdentify()
                                            { DeviceName = eObj.EP.EP_GN, Enable = (byte)(eObj.EP.EP_PV == string.Empty ? 0 : MyConvert.ToByte(eObj.EP.EP_PV)), Query = false, SerialNumber = device.SerialNumber, SuccessStatus = true, Message = eObj.EP.EP_MSG };
                                        }
                                        else if(device.SerialNumber == eObj.EP.EP_GN)
                                        {
                                            robj = new CIdentify()
                                            { DeviceName = device.Name, Enable = (byte)(eObj.EP.EP_PV == string.Empty ? 0 : MyConvert.ToByte(eObj.EP.EP_PV)), SerialNumber = eObj.EP.EP_GN, Query = false, SuccessStatus = true, Message = eObj.EP.EP_MSG };
                                        }

                                        // Plinks are checked for every device, whether or not the
                                        // device itself matched.
                                        foreach (CVTablePlink plink in device.VTablePlink)
                                        {
                                            if (plink.Name == eObj.EP.EP_GN)
                                            {
                                                robj = new CIdentify()
                                                { DeviceName = eObj.EP.EP_GN, Enable = (byte)(eObj.EP.EP_PV == string.Empty ? 0 : MyConvert.ToByte(eObj.EP.EP_PV)), Query = false, SerialNumber = plink.SerialNumber, SuccessStatus = true, Message = eObj.EP.EP_MSG };
                                            }
                                            else if(plink.SerialNumber == eObj.EP.EP_GN)
                                            {
                                                robj = new CIdentify()
                                                { DeviceName = plink.Name, Enable = (byte)(eObj.EP.EP_PV == string.Empty ? 0 : MyConvert.ToByte(eObj.EP.EP_PV)), SerialNumber = eObj.EP.EP_GN, Query = false, SuccessStatus = true, Message = eObj.EP.EP_MSG };
                                            }
                                        }
                                    }

                                    if (robj != null)
                                    {
                                        irobj = robj;
                                        // This break, like the ones below, leaves the payload-type
                                        // switch directly.
                                        break;
                                    }
                                    else
                                    {
                                        // When nothing matches, the method fails but still hands
                                        // back an empty CIdentify, so irobj is not null on this
                                        // failure path.
                                        irobj = new CIdentify();
                                        answer = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // Kernel is null and the command is not a locate. It is
                                    // reported as unsupported and fails.
                                    answer = false;
                                    commandNotSupported = true;
                                    E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel is null and the command is not a locate", LogLevel.Info);
                                    break;
                                }
                            }
                            else
                            {
                                // With neither Kernel nor vtable there is nothing to resolve names
                                // against. The translated packet text goes into the report to aid
                                // diagnosis.
                                answer = false;
                                commandNotSupported = true;
                                E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Cannot translate command because Kernel and VTable are null. " + epaString.OutputTranslatedString(true, false), LogLevel.Info);
                                break;
                            }
                        }
                        break;
                    case Constants.EPayloadType.EPRCmd:
                        // This shape repeats for every Kernel-dependent type below. Without
                        // Kernel, answer is false but commandNotSupported stays false, so the
                        // caller sees a failure rather than an unsupported command.
                        if (Kernel != null)
                        {
                            answer = GetSPacketForEPRCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.EPCFCmd:
                        // Types without a Kernel check, such as this one, call their converter
                        // unconditionally. Several of them are not given the vtable.
                        answer = GetSPacketForEPCFCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.RAMPCmd:
                        answer = GetSPacketForRAMPCmd(epaString, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.FILTERCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForFILTERCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.MTXCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForMTXCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.MTCFCmd:
                        answer = GetSPacketForMTCFCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.CLRMATRIXCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForCLRMATRIXCmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.EBUSSATUCmd:
                        answer = GetSPacketForEBUSSATUCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.MCCFCmd:
                        answer = GetSPacketForMCCFCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.WAITCmd:
                        answer = GetSPacketForWAITCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.BOXCmd:
                        answer = GetSPacketForBOXCmd(epaString, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.BXCFCmd:
                        answer = GetSPacketForBXCFCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.UPLOADCmd:
                        answer = GetSPacketForUPLOADCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DNLOADCmd:
                        answer = GetSPacketForDNLOADCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.LOADSTATCmd:
                        answer = GetSPacketForLOADSTATCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.VERSIONCmd:
                        answer = GetSPacketForVERSIONCmd(epaString, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DELFILECmd:
                        answer = GetSPacketForDELFILECmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.RESETCmd:
                        answer = GetSPacketForRESETCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.FACTORYDEFAULTCmd:
                        answer = GetSPacketForFACTORYDEFAULTCMDCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DEFAULTCMDCmd:
                        // The DEFAULTCMD and MFG converters are not given the parsed packet, only
                        // the output parameters.
                        answer = GetSPacketForDEFAULTCmd(out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SHUTDOWNCmd:
                        answer = GetSPacketForSHUTDOWNCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.MFGCmd:
                        answer = GetSPacketForMFGCmd(out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.STACKCmd:
                        answer = GetSPacketForSTACKCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.HEARTBEATCmd:
                        answer = GetSPacketForHEARTBEATCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GPCmd:
                        answer = GetSPacketForGPCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GPIOATUCmd:
                        answer = GetSPacketForGPIOATUCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GPIOATU_INCmd:
                    // These types are skipped deliberately. commandNotSupported is set, but answer
                    // keeps the true from parsing and irobj stays null.
                    case Constants.EPayloadType.GPIOATU_OUTCmd:
                        {
                            commandNotSupported = true;
                            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                            break;
                        }
                    case Constants.EPayloadType.TIMEDEVENTSCmd:
                        // answer is set to true explicitly; the other skipped types below keep the
                        // true from parsing.
                        answer = true;
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                        break;
                    case Constants.EPayloadType.METERCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForMETERCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.LEVELCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForLEVELCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.METERTABLECmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForMETERTABLECmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.LEVELTABLECmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForLEVELTABLECmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.METERPRESENTCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForMETERPRESENTCmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.LEVELPRESENTCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForLEVELPRESENTCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.GATECmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForGATECmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.GATEREPORTCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForGATEREPORTCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.VOIPUPDATECmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForVOIPUPDATECmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.SYSTEMCHECKCmd:
                        answer = GetSPacketForSYSTEMCHECKCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SYSTEMCHECKSTATSCmd:
                        answer = GetSPacketForSYSTEMCHECKSTATSCmd(epaString, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.DISCCmd:
                        answer = GetSPacketForDISCCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.AUTHCmd:
                        answer = GetSPacketForAUTHCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.GGMUCmd:
                        answer = GetSPacketForGATINGGROUPMEMBERUPDATECmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.ROOMATUCmd:
                    // Same deliberate skip as above: flagged unsupported, reported at Info level,
                    // still returning true.
                    case Constants.EPayloadType.NAME_UPDATECmd:
                    case Constants.EPayloadType.NAME_CREATECmd:
                    case Constants.EPayloadType.MEMBER_UPDATECmd:
                    case Constants.EPayloadType.SWDCmd:
                        {
                            commandNotSupported = true;
                            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                            break;
                        }
                    case Constants.EPayloadType.ROOMCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForROOMCmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.GGMICCmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForGGMICCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.PLNCmd:
                        // Plink port notifications are converted without a Kernel check but with
                        // the vtable.
                        answer = GetSPacketForPlinkPortNOTIFICATION(epaString, out irobj, vtable, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.EPOCmd:
                    // Same deliberate skip: flagged unsupported, answer left true.
                    case Constants.EPayloadType.TIMEDEVENTSCHECKCmd:
                        {
                            commandNotSupported = true;
                            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                            break;
                        }
                    case Constants.EPayloadType.FBECmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForFBECmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.EPCFNOTCmd:
                    case Constants.EPayloadType.MTCFNOTCmd:
                    case Constants.EPayloadType.GGCFNOTCmd:
                    // These notification types are also skipped deliberately, with answer left
                    // true.
                    case Constants.EPayloadType.GPIONOTCmd:
                        {
                            commandNotSupported = true;
                            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                            break;
                        }
                    case Constants.EPayloadType.CLOCKCmd:
                        answer = GetSPacketForCLOCKCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.SFBUPDATECmd:
                        if (Kernel != null)
                        {
                            answer = GetSPacketForSFBUPDATECmd(epaString, out irobj, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.RFSCANCmd:
                        if (Kernel != null)
                        {
                            // The full translated packet is logged at Debug level before
                            // conversion. The RFSCANLEVEL branch logs under the same "RFScanCmd"
                            // label.
                            LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, epaString.OutputTranslatedString(true, true)));
                            answer = GetSPacketForRFSCANCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.RFSCANLEVELCmd:
                        if (Kernel != null)
                        {
                            LoggerService.GetLogger().Debug(string.Format("[{0}] RFScanCmd: {1}", GetType().Namespace, epaString.OutputTranslatedString(true, true)));
                            answer = GetSPacketForRFSCANLEVELCmd(epaString, out irobj, vtable, out commandNotSupported);
                        }
                        else
                        {
                            answer = false;
                        }
                        break;
                    case Constants.EPayloadType.ENGCmd:
                    case Constants.EPayloadType.EPSYNCCmd:
                    case Constants.EPayloadType.RAMPSYNCCmd:
                    case Constants.EPayloadType.VOIPTACCmd:
                    case Constants.EPayloadType.SFBTASCmd:
                    case Constants.EPayloadType.VOIPCERTCmd:
                    // Same deliberate skip as the other grouped cases: unsupported, answer true,
                    // irobj null.
                    case Constants.EPayloadType.LOGCmd:
                        {
                            commandNotSupported = true;
                            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                            break;
                        }
                    case Constants.EPayloadType.BTCmd:
                        // This converter has no commandNotSupported parameter, so the flag stays
                        // false whatever it returns.
                        answer = GetSPacketForBTCmd(epaString, out irobj, vtable);
                        break;
                    case Constants.EPayloadType.BOXMSGCmd:
                        // BOXMSG is skipped the same way as the grouped cases: unsupported, with
                        // answer left true.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Not converting EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString() + " on purpose", LogLevel.Info);
                        break;
                    case Constants.EPayloadType.FILETXCmd:
                        answer = GetSPacketForFILETXCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.FILERXCmd:
                        answer = GetSPacketForFILERXCmd(epaString, out irobj, out commandNotSupported);
                        break;
                    case Constants.EPayloadType.VOIPCFGCmd:
                        answer = GetSPacketForVOIPCFGCmd(epaString, out irobj, vtable, out commandNotSupported);
                        break;
                    default:
                        // Unlike the named skipped types, an unknown type sets answer false as
                        // well as commandNotSupported.
                        commandNotSupported = true;
                        E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Unknown EPA command " + ((Constants.EPayloadType)epaString.CommandType).ToString(), LogLevel.Info);
                        answer = false;
                        break;
                }
            }
            return answer;
        }

        

        /// <summary>
        /// Maps an AUTH command onto a connect request: the message plus a user name and password
        /// taken from AUTH_PV.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CAUTHCmd eobj, ref RmrProtocol_V10.CConnect robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            /// Since the description field is 0 for the message, we send this message in the description for TIMP
            robj.Message = eobj.AUTH.AUTH_MSG;

            // AUTH_PV is split on spaces and commas. For example, "admin,secret" gives UsrName
            // "admin" and Password "secret". Consecutive separators produce empty tokens, so
            // "admin  secret" makes the password an empty string.
            string[] authPVFields = eobj.AUTH.AUTH_PV.Split(new char[] { ' ', ',' });
            // Split always returns at least one element, so a user name is always assigned. A
            // single token leaves Password unchanged.
            if (authPVFields[0] != null) { robj.Connection.UsrName = authPVFields[0]; }
            if (authPVFields.Length >= 2) { robj.Connection.Password = authPVFields[1]; }
            
            return true;
        }
        /// <summary>
        /// Maps a BOX command onto an identify object. It only fills the device name with either an
        /// enable flag or a serial number, and always returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CBOXCmd eobj, ref RmrProtocol_V10.CIdentify robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            if (Kernel != null)
            {
                // The location is looked up from the box name and BOX_BN only; the property number
                // is passed as 0 here.
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, (ushort)0x8d, 0, eobj.BOX.BOX_BN, 0, 0);
            }

            // A missing location is replaced by an empty CLocationID, so this overload never fails
            // for lack of a location, even when Kernel is null.
            if (robj.LocationID == null)
            {
                robj.LocationID = new CLocationID();
            }

            // Only these two BOX_BN/BOX_PN pairs fill any identify fields. Any other pair returns
            // true with only LocationID set.
            if (eobj.BOX.BOX_BN == 0x12 && eobj.BOX.BOX_PN == 3)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                /// BOX_PV should be a 0 or a 1
                robj.Enable = MyConvert.ToByte(eobj.BOX.BOX_PV);
            }
            else if (eobj.BOX.BOX_BN == 0x8 && eobj.BOX.BOX_PN == 1)
            {
                robj.DeviceName = eobj.BOX.BOX_BXN;
                robj.SerialNumber = eobj.BOX.BOX_PV;
            }
            
            
            return true;
        }
        /// <summary>
        /// Maps a BOX command onto an IP-address-changed notice for a single device named by
        /// BOX_BXN.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CBOXCmd eobj, ref RmrProtocol_V10.CIPAddressChanged robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            /// Since the Description field of TIMP is 0 for this message, we'll just use the same field EPA
            robj.Message = eobj.BOX.BOX_MSG; ;

            // The notice always carries exactly one device entry.
            robj.NewTimpDeviceProps = new CTimpDeviceProps[1];
            robj.NewTimpDeviceProps[0] = new CTimpDeviceProps() { Name = eobj.BOX.BOX_BXN};

            // A PV of "0" turns DHCP on, and any other value turns it off. Indexing
            // EthernetValues[0] needs the CTimpDeviceProps constructor to have created that array
            // already.
            robj.NewTimpDeviceProps[0].EthernetValues[0].DHCPEnable = (eobj.BOX.BOX_PV == "0" ? true : false);

            return true;
        }
        /// <summary>
        /// Maps a BOX command onto a set-value request. It resolves the location and the property,
        /// then encodes BOX_PV into the byte array that property's type expects.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CBOXCmd eobj, ref RmrProtocol_V10.CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // Unlike the identify overload, this lookup includes BOX_PN, and a null location fails
            // the conversion instead of being replaced.
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.BOX.BOX_BXN, (ushort)0x8d, 0, eobj.BOX.BOX_BN, (ushort)eobj.BOX.BOX_PN, 0);
            if (robj.LocationID == null)
            {
                return false;
            }

            bool propertyFound;
            // The EPA block type, block number and property number are mapped to a RoomR property
            // ID. The property type is derived from that ID before the found check, and it decides
            // how the value is encoded below.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(0x8d, eobj.BOX.BOX_BN, eobj.BOX.BOX_PN, out propertyFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!propertyFound)
            {
                // An unmapped property counts as unsupported, as opposed to a plain failure.
                commandNotSupported = true;
                return false;
            }

            // Any exception from parsing or encoding the value makes the method return false, with
            // commandNotSupported left false.
            try
            {
                if (robj.PropertyID == 109)
                {
                    EBaudRate bRate;
                    // The PV is prefixed to match the enum member names, so "9600" is looked up as
                    // "baud_9600", ignoring case. If no member matches, the command is not used.
                    if (!Enum.TryParse<EBaudRate>("baud_" + eobj.BOX.BOX_PV, true, out bRate))
                        return false;
                    // The enum member's integer value is turned back into a string and encoded
                    // according to the property's type.
                    byte[] valArr = E2RCommon.GetValueArrayFromString(((int)bRate).ToString(), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
                else if (robj.PropertyID == 65943)
                {
                    byte[] valArr;
                    
                    // The EPA model string is first converted to a product ID string, and that
                    // string is what gets encoded.
                    valArr = E2RCommon.GetValueArrayFromString(ConvertEPAModelToProductID(eobj.BOX.BOX_PV), robj.PropertyTypeID);
                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
                /// TIMP Property ID 313 - Meant for Command Processor Mic Cable Status;  EPA Property ID 19 for Command Processor - Mic Active.  They have opposite logic.
                else if (robj.PropertyID == 313)
                {
                    // The PV is read as a byte, treated as a boolean and inverted, so "1" is sent
                    // as false and "0" as true, in a one-byte array.
                    bool booleanValue = !(MyConvert.ToBoolean(MyConvert.ToByte(eobj.BOX.BOX_PV)));
                    byte[] valArr = new byte[] {MyConvert.ToByte(booleanValue)};

                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
                else
                {
                    // Every other property sends the PV string encoded according to its property
                    // type.
                    byte[] valArr = E2RCommon.GetValueArrayFromString(eobj.BOX.BOX_PV, robj.PropertyTypeID);

                    robj.ValueArrayLength = (uint)valArr.Length;
                    robj.ValueArray = valArr;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Maps a Bluetooth command onto an unpair request. It resolves the target's location
        /// either from a group name or from its numeric EPT/EPN address.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CBTCmd eobj, ref RmrProtocol_V10.CBluetoothUnpair robj, CVTable vtable)
        {
            bool useSystemNumbering = false;
            bool isSubObject = false;
            CLocationID locIDSub = null;
            // The name path is taken when a group name is present, or when both numeric fields are
            // zero; in the second case an empty name is looked up.
            if (eobj.BT.BT_GN != string.Empty || (eobj.BT.BT_EPT == decimal.Zero && eobj.BT.BT_EPN == decimal.Zero))
            {
                robj.Name = eobj.BT.BT_GN;

                decimal outData = 0;
                // The lookup also decides whether the target is a sub-object, whose location comes
                // back in locIDSub, and whether system numbering applies.
                ushort epgCode = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.BT.BT_GN, ref outData, out useSystemNumbering, ref isSubObject, ref locIDSub, 0);
                // The resolved code and number are written back into eobj, so the caller's command
                // object is changed by this call.
                eobj.BT.BT_EPT = (decimal)epgCode;
                eobj.BT.BT_EPN = outData;
                // A code of 0 means the group name was not found. This is reported at Warn level,
                // but the method carries on with the zero address.
                if (eobj.BT.BT_EPT == 0) 
                { 
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CBTCmd)", string.Format("Group name {0} not found.", eobj.BT.BT_GN), LogLevel.Warn); 
                }
            }

            if (!isSubObject)
            {
                // The system-numbering pair is split into three address parts for the location
                // lookup. When it yields null, LocationID is not assigned here.
                Tuple<byte, ushort, ushort> singleObjectAddress = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.BT.BT_EPT, eobj.BT.BT_EPN);
                if (singleObjectAddress != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, useSystemNumbering, singleObjectAddress.Item1, singleObjectAddress.Item2, singleObjectAddress.Item3, 0, 0, 0);
                }
            }
            else /// if it's a sub object.
            {
                // Sub-objects use the location captured during the name lookup, with both extra
                // indices set to 0.
                robj.LocationID = GetLocIDForSubObject(locIDSub, 0, 0);
            }

            // A null location fails without a report. An empty one is reported at Info level with
            // the address and name, then also fails.
            if (robj.LocationID == null)
            {
                return false;
            }
            else if (IsEmptyLocId(robj.LocationID))
            { 
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CBTCmd", string.Format("Could not find LocationID for the following: {0} {1} {2}", eobj.BT.BT_EPT, eobj.BT.BT_EPN, eobj.BT.BT_GN ), LogLevel.Info);
                return false; 
            }
            return true;
        }
        /// <summary>
        /// Maps a BXCF command onto a run-command request named by BXCF_PV. The command type is
        /// always 0.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CBXCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.BXCF.BXCF_PV;
            robj.CommandType = 0x0;
            robj.Message = eobj.BXCF.BXCF_MSG;
            return true;
        }
        /// <summary>
        /// Maps a CLOCK command onto a stack date-time command, carrying the time as whole seconds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CCLOCKCmd eobj, ref RmrProtocol_V10.CStackDateTimeCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.CLOCK.CLOCK_MSG;

            // Each field is parsed as an integer. An impossible combination, such as month 13,
            // makes the DateTime constructor throw, and nothing in this method catches it.
            int month = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MON);
            int day = MyConvert.ToInt32(eobj.CLOCK.CLOCK_DAY);
            int year = MyConvert.ToInt32(eobj.CLOCK.CLOCK_YR);

            int hour = MyConvert.ToInt32(eobj.CLOCK.CLOCK_HR);
            int min = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MN);
            int sec = MyConvert.ToInt32(eobj.CLOCK.CLOCK_SEC);


            DateTime newTime = new DateTime(year, month, day, hour, min, sec);
            
            
            // DateTime ticks are 100 ns units. Dividing by 10000 gives milliseconds and then by
            // 1000 gives seconds since DateTime.MinValue. For example, one minute after MinValue
            // is 600,000,000 ticks, which becomes 60.
            robj.Time = (ulong)(newTime.Ticks / 1000 / 10000);

            
            return true;
        }
        /// <summary>
        /// Only the message is copied; a clear-matrix request needs no other fields.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CCLRMATRIXCmd eobj, ref RmrProtocol_V10.CClearMatrix robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.CLRMATRIX.CLRMATRIX_MSG;

            return true;
        }
        /// <summary>
        /// Maps a DELFILE command onto a delete-files request.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CDELFILECmd eobj, ref RmrProtocol_V10.CDeleteFiles robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // The EPA file-type field becomes the request's command type byte, and the box name
            // field becomes the file name.
            robj.CommandType = MyConvert.ToByte(eobj.DELFILE.DELFILE_FT);
            robj.FileName = eobj.DELFILE.DELFILE_BXN;
            robj.Message = eobj.DELFILE.DELFILE_MSG;

            return true;
        }
        
    }
}
