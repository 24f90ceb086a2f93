/*
 * Turns RoomR command objects into single comma-separated macro lines, and reads multi-line
 * live-value text blocks into command lists line by line. Most line builders create an EPA command
 * object and pass it by ref to E2RCommon.CopyRoomRCmdToEPACmd. They then join a prefix and that
 * object's fields with commas, and a set group name takes the place of the endpoint type and
 * number. The GetValue, Run and SetValue builders first encode the command with
 * CommandConverter.ConvertToEPA and read each packet's payload type to choose a line shape. The
 * block readers share one layout: two header lines, then body lines up to a line containing END.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using static CyviVia.EPAT2RoomR;
using ZenteZo;
using RmrProtocol_V10;
using Constants = ZenteZo.Constants;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        #region Macro Commands

        /// <summary>
        /// Builds the clear-filter line, which carries only the filter number and the FE field
        /// after the address. eobj is passed by ref with Kernel to CopyRoomRCmdToEPACmd, and every
        /// field read below comes from it. The other filter builders in this file keep this shape
        /// and differ only in how many fields follow FE.
        /// </summary>
        private bool GetClearFilterMacroString(CClearFilter robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            // The filter fields are joined first with String.Format, so the address part can be
            // chosen separately below.
            var filterParams = String.Format("{0},{1}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE);
            // An empty group name means the filter is addressed by endpoint type and number.
            // Otherwise the group name alone stands in for both, so the line has one field fewer.
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }


        /// <summary>
        /// Emits only the clear-matrix prefix. eobj is still filled from robj, but none of its
        /// fields appear in the line.
        /// </summary>
        private bool GetClearMatrixMacroString(CClearMatrix robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CCLRMATRIXCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            macrostring = EPPT2RoomRCommon.MyFormat("{0}", _ClearMatrixPrefix);
            return rv;
        }

        /// <summary>
        /// Crossover lines carry the most fields of the filter builders: type, frequency, slope,
        /// SFT and bandwidth after FN and FE. Group or endpoint addressing follows the same rule as
        /// the clear-filter builder.
        /// </summary>
        private bool GetCrossoverMacroString(CCrossoverFilterCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            var filterParams = String.Format("{0},{1},{2},{3},{4},{5},{6}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY, eobj.FILTER.FILTER_SLOPE, eobj.FILTER.FILTER_SFT, eobj.FILTER.FILTER_BW);
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }

        /// <summary>
        /// Encodes robj with ConvertToEPA and reads the payload type of the first packet to choose
        /// which EPA object and line shape to produce. A failed encode leaves macrostring untouched
        /// and sets error to MacroTranslationFailed.
        /// </summary>
        private bool GetGetValueMacroString(CGetValue robj, ref string macrostring, ref EErrorCodes error)
        {
            bool rv;
            List<byte[]> bytelist;
            rv = CommandConverter.ConvertToEPA(robj, out bytelist, VTable, false);
            if (rv)
            {
                var comPkt = new CommPacketStructure(E2RCommon, Kernel);
                // Only bytelist[0] is parsed, so any further packets from the encode are not
                // examined here.
                comPkt.SetDataFromStream(bytelist[0]);
                switch ((Constants.EPayloadType)comPkt.CommandType)
                {
                    case Constants.EPayloadType.BOXCmd:
                        {
                            var eobj = new CBOXCmd();
                            // The device name for the BOX copy comes from the device looked up by
                            // robj.LocationID, not from Kernel. "BOX," joined with BOX_BXN is the
                            // prefix handed to GetEPAMacroString.
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, CommandConverter.GetDeviceFromRoomR(robj.LocationID).Name);
                            eobj.BOX.GetEPAMacroString("BOX," + eobj.BOX.BOX_BXN, (uint)eobj.BOX.BOX_BN, (uint)eobj.BOX.BOX_PN, ref macrostring);
                        }
                        break;
                    case Constants.EPayloadType.EPCmd:
                        {
                            var eobj = new CEPCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
                            // Only a command whose group id and group type are both zero gets an
                            // endpoint line. The endpoint number is written one higher than the
                            // copied value, so an EP_EPN of 3 appears as 4.
                            if (robj.GroupID == 0 && robj.GroupType == 0)
                            {
                                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, eobj.EP.EP_EPT, eobj.EP.EP_EPN + 1, eobj.EP.EP_BN, eobj.EP.EP_PN);
                            }
                            else
                            {
                                // A grouped read yields an empty line while rv stays true, so the
                                // caller sees success but gets no text.
                                macrostring = String.Empty;
                            }
                        }
                        break;
                    case Constants.EPayloadType.STACKCmd:
                        {
                            var eobj = new CSTACKCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                            // The stack fields are passed through MyConvert.ToUInt32 rather than
                            // cast, and the prefix already ends in a comma.
                            eobj.STACK.GetEPAMacroString("STACK,", MyConvert.ToUInt32(eobj.STACK.STACK_BN), MyConvert.ToUInt32(eobj.STACK.STACK_PN), ref macrostring);
                        }
                        break;
                    default:
                        // Payload types other than BOX, EP and STACK are passed to
                        // ThrowNotImplementedException with the type name at error level.
                        E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented for GetValue", ((Constants.EPayloadType)comPkt.CommandType).ToString()), Slf.LogLevel.Error);
                        break;
                }
                comPkt.Dispose();
            }
            else
            {
                error = EErrorCodes.MacroTranslationFailed;
            }
            return rv;
        }

        /// <summary>
        /// Horn lines carry type and frequency after FN and FE, the same field set as the
        /// pass-filter builder.
        /// </summary>
        private bool GetHornMacroString(CHornFilterCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            var filterParams = String.Format("{0},{1},{2},{3}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY);
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }

        /// <summary>
        /// Writes one wait line with WAIT_DLY as copied from robj. Unlike the seconds variant
        /// below, it does not split the delay.
        /// </summary>
        private bool GetDelayMacroString(CMacroDelay robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CWAITCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _WaitPrefix, eobj.WAIT.WAIT_DLY);
            return rv;
        }
        /// <summary>
        /// Splits a delay given in whole seconds into wait lines of at most 5 seconds each, and
        /// every line ends in a newline. A Delay of 12 gives three lines carrying 5000, 5000 and
        /// 2000. A Delay of 0 skips the loop and leaves an empty string. Capping each chunk at 5
        /// keeps max*1000 at or below 5000, which fits in UInt16.
        /// </summary>
        private bool GetDelaySecMacroString(CMacroDelaySec robj, ref string macrostring)
        {
            bool rv = true;
            // macrostring is reset first because the loop appends to it rather than assigning.
            macrostring = string.Empty;
            UInt16 count = robj.Delay;
            while (count > 0)
            {
                var max = count > 5 ? 5 : count;
                var eobj = new CWAITCmd();
                eobj.WAIT.WAIT_DLY = (UInt16) (max*1000);
                macrostring += (string.Format("{0},{1}{2}", _WaitPrefix, eobj.WAIT.WAIT_DLY, Environment.NewLine));
                count -= (ushort) max;
            }
            return rv;
        }

        /// <summary>
        /// Rejects a crosspoint when either side has no group name and also lacks a nonzero
        /// endpoint type and number. On rejection macrostring is left unchanged. Otherwise it picks
        /// one of four line shapes, depending on which sides use a group.
        /// </summary>
        private bool GetMatrixMacroString(CMatrixCmd robj, ref string macrostring, ref EErrorCodes error)
        {
            bool rv = true;
            var eobj = new CMTXCmd();
            // This copy also takes VTable, unlike the copies in the filter builders.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, VTable);
            if ((eobj.MTX.MTX_IG == string.Empty && (eobj.MTX.MTX_EPTI == 0 || eobj.MTX.MTX_EPNI == 0))
                || (eobj.MTX.MTX_OG == string.Empty && (eobj.MTX.MTX_EPTO == 0 || eobj.MTX.MTX_EPNO == 0)))
            {
                //Invalid if no input or output
                error = EErrorCodes.InvalidMacroLine;
                return false;
            }
            // This is the endpoint-to-endpoint form. It remains the result only when neither group
            // name is set, because the branches below overwrite it.
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", _CrosspointPrefix, eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI, eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO, eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            if (eobj.MTX.MTX_IG != string.Empty && eobj.MTX.MTX_OG != string.Empty)
            {
               // When both sides are grouped, each group name replaces its endpoint type and
               // number, leaving six fields.
               macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}", _CrosspointPrefix, eobj.MTX.MTX_IG, eobj.MTX.MTX_OG, eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            }
            else if (eobj.MTX.MTX_IG != string.Empty)
            {
                // Group input to endpoint output: an IG of A with EPTO 2 and EPNO 5 gives
                // prefix,A,2,5, followed by the three crosspoint fields.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _CrosspointPrefix, eobj.MTX.MTX_IG, eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO, eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            }
            else if (eobj.MTX.MTX_OG != string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _CrosspointPrefix, eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI, eobj.MTX.MTX_OG, eobj.MTX.MTX_CPE, eobj.MTX.MTX_CPAV, eobj.MTX.MTX_CPAT);
            }
            return rv;
        }

        /// <summary>
        /// Notch lines add bandwidth after type and frequency, but carry no gain.
        /// </summary>
        private bool GetNotchMacroString(CNotchFilterCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            var filterParams = String.Format("{0},{1},{2},{3},{4}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY, eobj.FILTER.FILTER_BW);
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }

        /// <summary>
        /// Pass lines carry type and frequency after FN and FE, and addressing follows the shared
        /// group-or-endpoint rule.
        /// </summary>
        private bool GetPassMacroString(CPassFilterCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            var filterParams = String.Format("{0},{1},{2},{3}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY);
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }

        /// <summary>
        /// Parametric EQ lines carry gain and then bandwidth after type and frequency.
        /// </summary>
        private bool GetPeqMacroString(CPeqFilterCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            var filterParams = String.Format("{0},{1},{2},{3},{4},{5}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY, eobj.FILTER.FILTER_GAIN, eobj.FILTER.FILTER_BW);
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }
        /// <summary>
        /// Ramp lines start with a literal RAMP instead of a prefix field. A set group name
        /// replaces the endpoint type and number, and the two RAMP_PV fields always follow.
        /// </summary>
        private bool GetRampMacroString(CRamp robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CRAMPCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            if (eobj.RAMP.RAMP_GN != string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("RAMP,{0},{1},{2}", eobj.RAMP.RAMP_GN, eobj.RAMP.RAMP_PVG, eobj.RAMP.RAMP_PVR);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("RAMP,{0},{1},{2},{3}", eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN, eobj.RAMP.RAMP_PVG, eobj.RAMP.RAMP_PVR);
            }
            return rv;
        }
        
        /// <summary>
        /// Encodes robj with ConvertToEPA and appends one line per resulting packet to whatever
        /// macrostring already holds, each line followed by a newline. A payload type outside the
        /// four handled ones sets rv to false and error to CommandCannotBeMacro. The loop still
        /// continues, and a later success does not set rv back to true.
        /// </summary>
        private bool GetRunMacroString(CRunCommand robj, ref string macrostring, ref EErrorCodes error)
        {
            bool rv;
            List<byte[]> bytelist;
            rv = CommandConverter.ConvertToEPA(robj, out bytelist, VTable, false);
            if (rv)
            {
                foreach (var bytes in bytelist)
                {
                    var comPkt = new CommPacketStructure(E2RCommon, Kernel);
                    comPkt.SetDataFromStream(bytes);
                    switch ((Constants.EPayloadType)comPkt.CommandType)
                    {
                        case Constants.EPayloadType.EPCFCmd:
                            {
                                var eobj = new CEPCFCmd();
                                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                                // The prefix is written on both sides of the value: prefix P with
                                // value 7 gives P,7_P.
                                macrostring += EPPT2RoomRCommon.MyFormat("{0},{1}_{0}", _EndPointFilePrefix, eobj.EPCF.EPCF_PV);
                            }
                            break;
                        case Constants.EPayloadType.MCCFCmd:
                            {
                                var eobj = new CMCCFCmd();
                                IRCommand irobj;
                                bool dischargeRobj;
                                // Unlike the other cases, this one decodes this packet's own bytes
                                // back into a command and copies from that. The cast throws if the
                                // decoded command is not a CRunCommand.
                                CommandConverter.ConvertFromEpa(VTable, bytes, out irobj, out dischargeRobj);
                                var robj2 = (CRunCommand)irobj;
                                E2RCommon.CopyRoomRCmdToEPACmd(robj2, ref eobj);
                                macrostring += EPPT2RoomRCommon.MyFormat("{0},{1}", _MacroFilePrefix, eobj.MCCF.MCCF_PV);
                            }
                            break;
                        case Constants.EPayloadType.MTCFCmd:
                            {
                                var eobj = new CMTCFCmd();
                                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                                // Same doubled shape as the EPCF case, with the literal MTCF in
                                // place of a prefix field.
                                macrostring += EPPT2RoomRCommon.MyFormat("{0},{1}_{0}", "MTCF", eobj.MTCF.MTCF_PV);
                            }
                            break;
                        case Constants.EPayloadType.ROOMCmd:
                            {
                                var eobj = new CROOMCmd();
                                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                                // Only V1 and V2 are written here, while GetRoomMacroString below
                                // also writes V3 and V4.
                                macrostring += EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _RoomSettingsPrefix, eobj.ROOM.ROOM_RN, eobj.ROOM.ROOM_OPT, eobj.ROOM.ROOM_V1, eobj.ROOM.ROOM_V2);
                            }
                            break;
                        default:
                            rv = false;
                            error = EErrorCodes.CommandCannotBeMacro;
                            break;
                    }
                    // The newline is added even after an unhandled payload type, so the output
                    // keeps one line per packet.
                    macrostring += Environment.NewLine;
                    comPkt.Dispose();
                }
            }
            else
            {
                error = EErrorCodes.MacroTranslationFailed;
            }
            return rv;
        }

        #endregion
        #region System Commands
        /// <summary>
        /// Writes a relative endpoint change, marked by a trailing R field. stripPrefix drops the
        /// leading EP only in the endpoint-addressed form.
        /// </summary>
        private bool GetSetRelMacroString(CSetRelativeValue robj, ref string macrostring, bool stripPrefix)
        {
            bool rv = true;
            var eobj = new CEPRCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            if (stripPrefix)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},R", eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_PV);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("EP,{0},{1},{2},{3},{4},R", eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_PV);
            }
            // This check runs after the stripPrefix choice, so a set group name replaces either
            // endpoint form with a grouped line that always starts with EP.
            if (eobj.EPR.EPR_GN != string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("EP,{0},{1},{2},{3},R", eobj.EPR.EPR_GN, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_PV);
            }
            return rv;
        }

        /// <summary>
        /// Encodes robj with ConvertToEPA and reads the first packet's payload type to choose
        /// between a wait line, an endpoint set line and a BOX line. A failed encode sets error to
        /// MacroTranslationFailed and leaves macrostring as it was.
        /// </summary>
        private bool GetSetValueMacroString(CSetValue robj, ref string macrostring, bool stripPrefix, ref EErrorCodes error)
        {
            bool rv;
            List<byte[]> bytelist;
            rv = CommandConverter.ConvertToEPA(robj, out bytelist, VTable, true);
            if (rv)
            {
                var comPkt = new CommPacketStructure(E2RCommon, Kernel);
                comPkt.SetDataFromStream(bytelist[0]);
                switch ((Constants.EPayloadType)comPkt.CommandType)
                {
                    case Constants.EPayloadType.WAITCmd:
                        {
                            var eobj = new CWAITCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _WaitPrefix, eobj.WAIT.WAIT_DLY);
                        }
                        break;
                    case Constants.EPayloadType.EPCmd:
                        {
                            var eobj = new CEPCmd();
                            // This copy passes an extra true argument that the GetValue path does
                            // not pass.
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, true);
                            if (stripPrefix)
                            {
                                // Without the prefix the line starts at the endpoint type: EPT 1,
                                // EPN 2, BN 3, PN 4 and PV 5 give 1,2,3,4,5.
                                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_PV);
                            }
                            else
                            {
                                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}", _EndPointPrefix, eobj.EP.EP_EPT, eobj.EP.EP_EPN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_PV);
                            }
                            // A group name replaces both endpoint forms and always keeps the
                            // prefix, whatever stripPrefix says.
                            if (eobj.EP.EP_GN != string.Empty)
                            {
                                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, eobj.EP.EP_GN, eobj.EP.EP_BN, eobj.EP.EP_PN, eobj.EP.EP_PV);
                            }
                        }
                        break;
                    default:
                        // BOX is handled inside default rather than as its own case. Here the copy
                        // yields an array of BOX objects, and only the first element is used.
                        if ((Constants.EPayloadType)comPkt.CommandType == Constants.EPayloadType.BOXCmd)
                        {
                            CBOXCmd[] eobj = null;
                            // The device whose first location node has the command's first node's
                            // object id gives the device name. An id no device has throws.
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, CommandConverter.GetDeviceFromRoomR(robj.LocationID).Name);
                            eobj[0].BOX.GetEPAMacroString("BOX," + eobj[0].BOX.BOX_BXN, (uint)eobj[0].BOX.BOX_BN, (uint)eobj[0].BOX.BOX_PN, ref macrostring);
                        }
                        else
                        {
                            E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented for SetValue", ((Constants.EPayloadType)comPkt.CommandType).ToString()), Slf.LogLevel.Error);
                        }
                        break;
                }
                comPkt.Dispose();
            }
            else
            {
                error = EErrorCodes.MacroTranslationFailed;
            }
            return rv;
        }

        /// <summary>
        /// Shelving lines carry gain after type and frequency, but no bandwidth.
        /// </summary>
        private bool GetShelvingMacroString(CShelvingFilterCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
            var filterParams = String.Format("{0},{1},{2},{3},{4}", eobj.FILTER.FILTER_FN, eobj.FILTER.FILTER_FE, eobj.FILTER.FILTER_FT, eobj.FILTER.FILTER_FCY, eobj.FILTER.FILTER_GAIN);
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, filterParams);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, filterParams);
            }
            return rv;
        }
        #endregion
        #region Room Conversion

        /// <summary>
        /// Passes "*" as the device argument to the copy. The factory-default object then builds
        /// its own line, with both numeric arguments zero.
        /// </summary>
        private bool GetDefaultMacroString(CSystemDefault robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CFACTORYDEFAULTCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");
            eobj.FACTORYDEFAULT.GetEPAMacroString(_FactoryDefaultPrefix, 0, 0, ref macrostring);
            return rv;
        }

        /// <summary>
        /// Writes the reset prefix with the RESET_BXN field. Unlike shutdown, no device argument is
        /// passed to the copy.
        /// </summary>
        private bool GetResetMacroString(CSystemReset robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CRESETCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _ResetPrefix, eobj.RESET.RESET_BXN);
            return rv;
        }

        /// <summary>
        /// Same shape as reset, but "*" is passed as the device argument to the copy.
        /// </summary>
        private bool GetShutdownMacroString(CSystemShutdown robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CSHUTDOWNCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _ShutdownPrefix, eobj.SHUTDOWN.SHUTDOWN_BXN);
            return rv;
        }

        /// <summary>
        /// The version object builds its own line from the prefix, with both numeric arguments
        /// zero.
        /// </summary>
        private bool GetVersionMacroString(CVersionCmd robj, ref string macrostring)
        {
            bool rv = true;
            var eobj = new CVERSIONCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            eobj.VERSION.GetEPAMacroString(_VersionPrefix, 0, 0, ref macrostring);
            return rv;
        }

        /// <summary>
        /// Takes an already built ROOM object, so there is no copy step, and writes all four value
        /// fields. Empty trailing values leave a run of commas, such as prefix,1,2,x,y,, when V3
        /// and V4 are empty. Trim(',') strips that whole run at once, and it also strips any commas
        /// at the start.
        /// </summary>
        private bool GetRoomMacroString(CROOMCmd eobj, ref string macrostring)
        {
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _RoomSettingsPrefix, eobj.ROOM.ROOM_RN, eobj.ROOM.ROOM_OPT, eobj.ROOM.ROOM_V1, eobj.ROOM.ROOM_V2, eobj.ROOM.ROOM_V3, eobj.ROOM.ROOM_V4);
            while (macrostring[macrostring.Length - 1] == ',')
                macrostring = macrostring.Trim(',');
            return true;
        }

        /// <summary>
        /// Splitting on both CR and LF with empty entries removed means CRLF pairs and blank lines
        /// produce no entries, so indexes count only non-blank lines. Conversion stops at the first
        /// line containing END anywhere in it, or at the first line ConvertBoxLine rejects, and
        /// that false is returned. A block with fewer than three lines skips the loop and returns
        /// true.
        /// </summary>
        private bool GetBoxCommands(string devName, string boxLiveValues, ref List<IRCommand> commands)
        {
            bool rv = true;

            var slist = boxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //Start at 2 to get commands as they appear
            for (int i = 2; i < slist.Length; i++)
            {
                if (slist[i].Contains("END"))
                    break;
                rv = ConvertBoxLine(devName, slist[i], ref commands);
                if (!rv)
                    break;
            }
            return rv;
        }
        
        /// <summary>
        /// Same layout and stop rules as the box block. Whether the first header line contains RX
        /// decides whether every body line is read as receive side.
        /// </summary>
        private bool GetDanteCommands(string devName, string danteLiveValues, ref List<IRCommand> commands)
        {
            bool rv = true;

            var slist = danteLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //Start at 2 to get commands as they appear
            for (int i = 2; i < slist.Length; i++)
            {
                if (slist[i].Contains("END"))
                    break;
                var isRx = slist[0].Contains("RX");
                rv = ConvertDanteLine(devName, slist[i], ref commands, isRx);
                if (!rv)
                    break;
            }
            return rv;
        }
        
        /// <summary>
        /// Same layout and stop rules as the box block, with no device name.
        /// </summary>
        private bool GetGatingGroupCommands(string gatingGroupLiveValues, ref List<IRCommand> commands)
        {
            bool rv = true;

            var slist = gatingGroupLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //Start at 2 to get commands as they appear
            for (int i = 2; i < slist.Length; i++)
            {
                if (slist[i].Contains("END"))
                    break;
                rv = ConvertGatingGroupLine(slist[i], ref commands);
                if (!rv)
                    break;
            }
            return rv;
        }

        /// <summary>
        /// Every body line is passed along with the second header line. A false result or a caught
        /// exception does not stop the loop, so the returned value comes from the last line
        /// processed. Caught exceptions are reported at Information level.
        /// </summary>
        private bool GetNetworkPortData(string devName, string networkPortData)
        {
            bool rv = true;

            var slist = networkPortData.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //Start at 2 to get commands as they appear
            for (int i = 2; i < slist.Length; i++)
            {
                if (slist[i].Contains("END"))
                    break;
                try
                {
                    rv = ConvertNetworkLine(devName, slist[1], slist[i]);
                }
                catch
                {
                    E2RCommon.ThrowNotImplementedException("ConvertNetworkLine", "Catching exception returning FALSE:", Slf.LogLevel.Information);
                    rv = false;
                }

            }
            return rv;
        }

        /// <summary>
        /// Exceptions from ConvertEPLine are caught per line, and neither they nor a false return
        /// stop the loop, so rv ends as the last line's result.
        /// </summary>
        private bool GetEndPointCommands(string endpointLiveValues, ref List<IRCommand> commands)
        {
            bool rv = true;

            var slist = endpointLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //Start at 2 to get commands as they appear
            for (int i = 2; i < slist.Length; i++)
            {
                if (slist[i].Contains("END"))
                    break;
                try
                {
                    rv = ConvertEPLine(slist[i], ref commands);
                }
                catch
                {
                    rv = false;
                    // i counts non-blank lines from the block's first header line, starting at
                    // zero.
                    E2RCommon.ThrowNotImplementedException("GetEndPointCommands", string.Format("Invalid EP Command - Line({1}): {0}", slist[i], i), Slf.LogLevel.Error);
                }
            }
            return rv;
        }

        /// <summary>
        /// Same layout and stop rules as the box block, using ConvertMtxLine with no device name.
        /// </summary>
        private bool GetMatrixCommands(string matrixLiveValues, ref List<IRCommand> commands)
        {
            bool rv = true;

            var slist = matrixLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            //Start at 2 to get commands as they appear
            for (int i = 2; i < slist.Length; i++)
            {
                if (slist[i].Contains("END"))
                    break;
                rv = ConvertMtxLine(slist[i], ref commands);
                if (!rv)
                    break;
            }
            return rv;
        }

        #endregion

    }
}
