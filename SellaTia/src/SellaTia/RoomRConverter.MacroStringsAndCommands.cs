/*
 * Converts RoomR protocol command objects into comma-separated EPA macro lines, and turns
 * live-value text tables and live device collections back into lists of RoomR commands. Each
 * Get...MacroString method copies the RoomR command into the matching ZalviVio command object with
 * E2RCommon.CopyRoomRCmdToEPACmd, then formats that object's fields behind a prefix. Where a group
 * name is non-empty, it takes the place of the endpoint type and number. The text parsers split a
 * table into non-empty lines, skip two header lines, stop at a line containing "END" and pass each
 * data line to a per-line converter. GetReferenceCommands reads the "live" microphone,
 * beamforming, SR microphone and crosspoint collections, resolves bus channels through
 * GetOutputRefType and output-ref lookups, and appends matrix commands. Failure is reported by
 * returning false, and several methods also set a ref error code.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        #region Subclass converter
        /// <summary>
        /// Splits robj.Delay into chunks of at most 5. Each chunk becomes one WAIT line whose value
        /// is the chunk times 1000, followed by a newline. For example, Delay 12 gives chunks 5, 5
        /// and 2, so the lines carry 5000, 5000 and 2000. A Delay of 0 leaves an empty string. The
        /// method always returns true.
        /// </summary>
        private bool GetDelaySecMacroString(RmrProtocol_V10.CMacroDelaySec robj, ref string macrostring)
        {
            bool rval = true;
            // The loop below appends with +=, so the string is cleared first so that only this
            // delay's lines are returned.
            macrostring = string.Empty;
            ushort msec = robj.Delay;
            while (msec > 0)
            {
                // Caps each line at 5, and the remainder carries to the next pass. safemsec is
                // always above zero while msec is above zero, so the loop ends.
                ushort safemsec = msec > 5 ? (ushort)5 : msec;
                ZalviVio.CWAITCmd ecmd = new ZalviVio.CWAITCmd();
                // The product is computed in int before the cast, and it is at most 5 * 1000, so
                // it cannot overflow.
                ecmd.WAIT.WAIT_DLY = (uint)(safemsec * 1000);   // delay is in ms for WAIT command
                macrostring += string.Format("{0},{1}{2}", _WaitPrefix, ecmd.WAIT.WAIT_DLY, Environment.NewLine);
                msec -= safemsec;
            }
            return rval;
        }

        /// <summary>
        /// Builds one crosspoint line with the endpoint pairs or group names of both sides, plus
        /// the enable, level and time fields (CPE, CPAV, CPAT). If either side has no group name
        /// and an incomplete endpoint pair, it fails with InvalidMacroLine and leaves macrostring
        /// unchanged.
        /// </summary>
        private bool GetMatrixMacroString(RmrProtocol_V10.CMatrixCmd robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;

            ZalviVio.CMTXCmd ecmd = new ZalviVio.CMTXCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel, VTable);
            // A side is unresolved when its group name is empty and either its endpoint type or
            // its endpoint number is 0. For example, IG empty, EPTI 3 and EPNI 0 rejects the line,
            // even if the output side is complete.
            if (((ecmd.MTX.MTX_IG == string.Empty) && ((ecmd.MTX.MTX_EPTI == 0) || (ecmd.MTX.MTX_EPNI == 0)))	// input name
                || (((ecmd.MTX.MTX_OG == string.Empty) && ((ecmd.MTX.MTX_EPTO == 0) || (ecmd.MTX.MTX_EPNO == 0))))) // output name
            {
                error = EPAT2RoomR.EErrorCodes.InvalidMacroLine;
                return false;
            }
            // Starts with the full form, which gives the endpoint type and number for both input
            // and output. The branches below replace it when group names are present.
            macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", _CrosspointPrefix,
                ecmd.MTX.MTX_EPTI, ecmd.MTX.MTX_EPNI, ecmd.MTX.MTX_EPTO, ecmd.MTX.MTX_EPNO,
                ecmd.MTX.MTX_CPE, ecmd.MTX.MTX_CPAV, ecmd.MTX.MTX_CPAT);
            // A group name replaces the endpoint pair on its own side. Both names give a 6-field
            // line, and only one name gives a 7-field line that keeps the other side's pair.
            if ((ecmd.MTX.MTX_IG != string.Empty) && (ecmd.MTX.MTX_OG != string.Empty))
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5}", _CrosspointPrefix, ecmd.MTX.MTX_IG, ecmd.MTX.MTX_OG,
                    ecmd.MTX.MTX_CPE, ecmd.MTX.MTX_CPAV, ecmd.MTX.MTX_CPAT);
            else if (ecmd.MTX.MTX_IG != string.Empty)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _CrosspointPrefix, ecmd.MTX.MTX_IG, ecmd.MTX.MTX_EPTO,
                    ecmd.MTX.MTX_EPNO, ecmd.MTX.MTX_CPE, ecmd.MTX.MTX_CPAV, ecmd.MTX.MTX_CPAT);
            else if (ecmd.MTX.MTX_OG != string.Empty)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _CrosspointPrefix, ecmd.MTX.MTX_EPTI, ecmd.MTX.MTX_EPNI,
                    ecmd.MTX.MTX_OG, ecmd.MTX.MTX_CPE, ecmd.MTX.MTX_CPAV, ecmd.MTX.MTX_CPAT);

            return rval;
        }

        /// <summary>
        /// Notch filters end in five filter fields: FN, FE, FT, FCY and BW. The line targets a
        /// group when FILTER_GN is set, and otherwise the endpoint type and number. The method
        /// always returns true.
        /// </summary>
        private bool GetNotchMacroString(RmrProtocol_V10.CNotchFilterCmd robj, ref string macrostring) // FILTER
        {
            bool rval = true;
            ZalviVio.CFILTERCmd ecmd = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel);
            // This filter tail is shared by both address forms below, so only the head differs
            // between them.
            string macrofilter = string.Format("{0},{1},{2},{3},{4}", ecmd.FILTER.FILTER_FN, ecmd.FILTER.FILTER_FE, ecmd.FILTER.FILTER_FT, ecmd.FILTER.FILTER_FCY, ecmd.FILTER.FILTER_BW);
            // An empty group name means the copy resolved an endpoint rather than a group, so the
            // endpoint type and number form the address.
            if (ecmd.FILTER.FILTER_GN == string.Empty)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, ecmd.FILTER.FILTER_EPT, ecmd.FILTER.FILTER_EPN, macrofilter);
            else
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, ecmd.FILTER.FILTER_GN, macrofilter);
            return rval;
        }

        /// <summary>
        /// Same layout as the notch line, but the tail is only FN, FE, FT and FCY, with no
        /// bandwidth or gain.
        /// </summary>
        private bool GetPassMacroString(RmrProtocol_V10.CPassFilterCmd robj, ref string macrostring) // FILTER
        {
            bool rval = true;

            ZalviVio.CFILTERCmd ecmd = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel);
            string macrofilter = string.Format("{0},{1},{2},{3}", ecmd.FILTER.FILTER_FN, ecmd.FILTER.FILTER_FE, ecmd.FILTER.FILTER_FT, ecmd.FILTER.FILTER_FCY);
            if (ecmd.FILTER.FILTER_GN == string.Empty)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, ecmd.FILTER.FILTER_EPT, ecmd.FILTER.FILTER_EPN, macrofilter);
            else
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, ecmd.FILTER.FILTER_GN, macrofilter);

            return rval;
        }

        /// <summary>
        /// Parametric EQ lines carry six filter fields, with gain placed before bandwidth.
        /// Addressing is by group or endpoint, as in the other filter methods.
        /// </summary>
        private bool GetPeqMacroString(RmrProtocol_V10.CPeqFilterCmd robj, ref string macrostring) // FILTER
        {
            bool rval = true;

            ZalviVio.CFILTERCmd ecmd = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel);
            string macrofilter = string.Format("{0},{1},{2},{3},{4},{5}", ecmd.FILTER.FILTER_FN, ecmd.FILTER.FILTER_FE, ecmd.FILTER.FILTER_FT, ecmd.FILTER.FILTER_FCY, ecmd.FILTER.FILTER_GAIN, ecmd.FILTER.FILTER_BW);
            if (ecmd.FILTER.FILTER_GN == string.Empty)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, ecmd.FILTER.FILTER_EPT, ecmd.FILTER.FILTER_EPN, macrofilter);
            else
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, ecmd.FILTER.FILTER_GN, macrofilter);

            return rval;
        }

        /// <summary>
        /// Uses the literal RAMP prefix rather than a prefix field. It tests for a non-empty group
        /// name first, the reverse order of the filter methods, so the group form carries 3 values
        /// and the endpoint form carries 4.
        /// </summary>
        private bool GetRampMacroString(RmrProtocol_V10.CRamp robj, ref string macrostring) // RAMP
        {
            bool rval = true;
            ZalviVio.CRAMPCmd ecmd = new ZalviVio.CRAMPCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel);
            if (ecmd.RAMP.RAMP_GN != string.Empty)
                macrostring = E2RCommon.MyFormat("RAMP,{0},{1},{2}", ecmd.RAMP.RAMP_GN, ecmd.RAMP.RAMP_PVG, ecmd.RAMP.RAMP_PVR);
            else
                macrostring = E2RCommon.MyFormat("RAMP,{0},{1},{2},{3}", ecmd.RAMP.RAMP_EPT, ecmd.RAMP.RAMP_EPN, ecmd.RAMP.RAMP_PVG, ecmd.RAMP.RAMP_PVR);
            return rval;
        }

        /// <summary>
        /// Converts the run command into one or more EPA packets, then appends one line per packet
        /// based on the packet's command type. The text is appended with += and never cleared, so
        /// anything already in macrostring is kept ahead of the new lines. If ConvertToEPA fails,
        /// macrostring is left unchanged and the error is MacroTranslationFailed.
        /// </summary>
        private bool GetRunMacroString(RmrProtocol_V10.CRunCommand robj, ref string macrostring, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            List<byte[]> cmds;
            rval = CommandConverter.ConvertToEPA(robj, out cmds, VTable);
            if (rval)
            {
                foreach (byte[] data in cmds)
                {
                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.SetDataFromStream(data);
                    // The decoded packet type decides which EPA command object is filled and which
                    // line layout is used.
                    switch ((ZalviVio.Constants.EPayloadType)cps.CommandType)
                    {
                        case ZalviVio.Constants.EPayloadType.EPCFCmd:
                            ZalviVio.CEPCFCmd epcfcmd = new ZalviVio.CEPCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epcfcmd);
                            // The format repeats the prefix after the value with an underscore, so
                            // prefix P and value 5 produce "P,5_P".
                            macrostring += E2RCommon.MyFormat("{0},{1}_{0}", _EndPointFilePrefix, epcfcmd.EPCF.EPCF_PV);
                            break;
                        case ZalviVio.Constants.EPayloadType.MCCFCmd:
                            ZalviVio.CMCCFCmd mccfcmd = new ZalviVio.CMCCFCmd();
                            RmrProtocol_V10.IRCommand rcmd;
                            bool MultiCmds;
                            // The MCCF branch decodes this packet back into a RoomR command and
                            // copies from that decoded command, not from robj. The cast throws
                            // InvalidCastException if the decoded command is not a CRunCommand.
                            CommandConverter.ConvertFromEpa(VTable, data, out rcmd, out MultiCmds);
                            RmrProtocol_V10.CRunCommand rruncmd = (RmrProtocol_V10.CRunCommand)rcmd;
                            E2RCommon.CopyRoomRCmdToEPACmd(rruncmd, ref mccfcmd);
                            macrostring += E2RCommon.MyFormat("{0},{1}", _MacroFilePrefix, mccfcmd.MCCF.MCCF_PV);
                            break;
                        case ZalviVio.Constants.EPayloadType.MTCFCmd:
                            ZalviVio.CMTCFCmd mtcfcmd = new ZalviVio.CMTCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref mtcfcmd);
                            // The MTCF line uses a literal prefix, with the same
                            // value-underscore-prefix suffix as the EPCF line.
                            macrostring += E2RCommon.MyFormat("{0},{1}_{0}", "MTCF", mtcfcmd.MTCF.MTCF_PV);
                            break;
                        case ZalviVio.Constants.EPayloadType.ROOMCmd:
                            ZalviVio.CROOMCmd roomcmd = new ZalviVio.CROOMCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref roomcmd);
                            // Only V1 and V2 are written here, whereas GetRoomMacroString writes
                            // V1 through V4.
                            macrostring += E2RCommon.MyFormat("{0},{1},{2},{3},{4}", _RoomSettingsPrefix, roomcmd.ROOM.ROOM_RN, roomcmd.ROOM.ROOM_OPT, roomcmd.ROOM.ROOM_V1, roomcmd.ROOM.ROOM_V2);
                            break;
                        default:
                            // An unsupported packet marks the result failed without breaking the
                            // loop. Later packets are still appended, and no later case sets rval
                            // back to true.
                            rval = false;
                            error = EPAT2RoomR.EErrorCodes.CommandCannotBeMacro;
                            break;
                    }
                    // A newline follows every packet, so an unsupported packet still leaves an
                    // empty line in the output.
                    macrostring += Environment.NewLine;
                }
            }
            else
                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
            return rval;
        }

        /// <summary>
        /// Builds an endpoint line with a trailing R marker. stripPrefix drops the leading EP
        /// field, but the group form below always includes EP whatever stripPrefix says. The method
        /// always returns true.
        /// </summary>
        private bool GetSetRelMacroString(RmrProtocol_V10.CSetRelativeValue robj, ref string macrostring, bool stripPrefix)
        {
            bool rval = true;
            ZalviVio.CEPRCmd ecmd = new ZalviVio.CEPRCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel);
            if (stripPrefix)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},R", ecmd.EPR.EPR_EPT, ecmd.EPR.EPR_EPN, ecmd.EPR.EPR_BN, ecmd.EPR.EPR_PN, ecmd.EPR.EPR_PV);
            else
                macrostring = E2RCommon.MyFormat("EP,{0},{1},{2},{3},{4},R", ecmd.EPR.EPR_EPT, ecmd.EPR.EPR_EPN, ecmd.EPR.EPR_BN, ecmd.EPR.EPR_PN, ecmd.EPR.EPR_PV);
            // A non-empty group name overwrites the endpoint form built above, replacing the type
            // and number with the name.
            if (ecmd.EPR.EPR_GN != string.Empty)
                macrostring = E2RCommon.MyFormat("EP,{0},{1},{2},{3},R", ecmd.EPR.EPR_GN, ecmd.EPR.EPR_BN, ecmd.EPR.EPR_PN, ecmd.EPR.EPR_PV);

            return rval;
        }

        /// <summary>
        /// Converts the value command to EPA packets and formats a line from the first packet's
        /// type only, which can be WAIT, EP or BOX. Any further packets in the list do not affect
        /// the output. If conversion fails, macrostring is unchanged and the error is
        /// MacroTranslationFailed.
        /// </summary>
        private bool GetSetValueMacroString(RmrProtocol_V10.CSetValue robj, ref string macrostring, bool stripPrefix, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval;
            List<byte[]> cmds;
            rval = CommandConverter.ConvertToEPA(robj, out cmds, VTable);
            if (rval)
            {
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                cps.SetDataFromStream(cmds[0]);
                switch ((ZalviVio.Constants.EPayloadType)cps.CommandType)
                {
                    case ZalviVio.Constants.EPayloadType.WAITCmd:
                        ZalviVio.CWAITCmd waitcmd = new ZalviVio.CWAITCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref waitcmd);
                        // The WAIT value is written as copied, with no splitting or scaling,
                        // unlike GetDelaySecMacroString.
                        macrostring = E2RCommon.MyFormat("{0},{1}", _WaitPrefix, waitcmd.WAIT.WAIT_DLY);
                        break;
                    case ZalviVio.Constants.EPayloadType.EPCmd:
                        ZalviVio.CEPCmd epcmd = new ZalviVio.CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epcmd, Kernel);
                        // stripPrefix removes only the _EndPointPrefix field. The group form below
                        // always includes the prefix.
                        if (stripPrefix)
                            macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4}", epcmd.EP.EP_EPT, epcmd.EP.EP_EPN,
                                epcmd.EP.EP_BN, epcmd.EP.EP_PN, epcmd.EP.EP_PV);
                        else
                            macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5}", _EndPointPrefix, epcmd.EP.EP_EPT, epcmd.EP.EP_EPN,
                                epcmd.EP.EP_BN, epcmd.EP.EP_PN, epcmd.EP.EP_PV);
                        if (epcmd.EP.EP_GN != string.Empty)
                            macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, epcmd.EP.EP_GN, epcmd.EP.EP_BN, epcmd.EP.EP_PN, epcmd.EP.EP_PV);
                        break;
                    case ZalviVio.Constants.EPayloadType.BOXCmd:
                        ZalviVio.CBOXCmd[] boxcmds = null;
                        // The device name passed to the copy is looked up in
                        // Kernel.TimpDevicePropObjs, using the ObjectID of the first IDNode of
                        // robj.LocationID. The copy fills the boxcmds array, and only its first
                        // element is used.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxcmds, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);
                        // The header passed in is "BOX," followed by the box number, and the bank
                        // and parameter numbers are passed as the next two arguments.
                        boxcmds[0].BOX.GetEPAMacroString("BOX," + boxcmds[0].BOX.BOX_BXN, (uint)boxcmds[0].BOX.BOX_BN, (uint)boxcmds[0].BOX.BOX_PN, ref macrostring);
                        break;
                    default:
                        // An unsupported payload type is reported at NOTICE level. rval is not
                        // changed here.
                        E2RCommon.ThrowNotImplementedException("GetMacroString",
                            E2RCommon.MyFormat("EPayloadType {0} not implemented for SetValue", ((ZalviVio.Constants.EPayloadType)cps.CommandType).ToString()),
                            Slf.LogLevel.NOTICE);
                        break;
                }
            }
            else
                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
            return rval;
        }

        /// <summary>
        /// Shelving lines carry five filter fields ending in gain, with no bandwidth. Addressing is
        /// by group or endpoint, as in the other filter methods.
        /// </summary>
        private bool GetShelvingMacroString(RmrProtocol_V10.CShelvingFilterCmd robj, ref string macrostring) // FILTER
        {
            bool rval = true;

            ZalviVio.CFILTERCmd ecmd = new ZalviVio.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, Kernel);
            string macrofilter = string.Format("{0},{1},{2},{3},{4}", ecmd.FILTER.FILTER_FN, ecmd.FILTER.FILTER_FE, ecmd.FILTER.FILTER_FT, ecmd.FILTER.FILTER_FCY, ecmd.FILTER.FILTER_GAIN);
            if (ecmd.FILTER.FILTER_GN == string.Empty)
                macrostring = E2RCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, ecmd.FILTER.FILTER_EPT, ecmd.FILTER.FILTER_EPN, macrofilter);
            else
                macrostring = E2RCommon.MyFormat("{0},{1},{2}", _FilterPrefix, ecmd.FILTER.FILTER_GN, macrofilter);

            return rval;
        }

        /// <summary>
        /// The copy is given "*" as its target. The command object then writes its own line, with
        /// bank and parameter numbers of 0.
        /// </summary>
        private bool GetDefaultMacroString(RmrProtocol_V10.CSystemDefault robj, ref String macrostring)
        {
            bool rval = true;
            ZalviVio.CFACTORYDEFAULTCmd ecmd = new ZalviVio.CFACTORYDEFAULTCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, "*");
            ecmd.FACTORYDEFAULT.GetEPAMacroString(_FactoryDefaultPrefix, 0, 0, ref macrostring);
            return rval;
        }

        /// <summary>
        /// Unlike shutdown and default, no target string is passed to the copy, and the box number
        /// comes from what the copy sets in RESET_BXN.
        /// </summary>
        private bool GetResetMacroString(RmrProtocol_V10.CSystemReset robj, ref string macrostring)
        {
            bool rval = true;
            ZalviVio.CRESETCmd ecmd = new ZalviVio.CRESETCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd);
            macrostring = E2RCommon.MyFormat("{0},{1}", _ResetPrefix, ecmd.RESET.RESET_BXN);
            return rval;
        }

        /// <summary>
        /// The copy is given "*" as its target, and the line carries whatever SHUTDOWN_BXN the copy
        /// produced.
        /// </summary>
        private bool GetShutdownMacroString(RmrProtocol_V10.CSystemShutdown robj, ref string macrostring)
        {
            bool rval = true;
            ZalviVio.CSHUTDOWNCmd ecmd = new ZalviVio.CSHUTDOWNCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd, "*");
            macrostring = E2RCommon.MyFormat("{0},{1}", _ShutdownPrefix, ecmd.SHUTDOWN.SHUTDOWN_BXN);
            return rval;
        }

        /// <summary>
        /// The command object writes its own line behind _VersionPrefix, with bank and parameter
        /// numbers of 0.
        /// </summary>
        private bool GetVersionMacroString(RmrProtocol_V10.CVersionCmd robj, ref String macrostring)
        {
            bool rval = true;
            ZalviVio.CVERSIONCmd ecmd = new ZalviVio.CVERSIONCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ecmd);
            ecmd.VERSION.GetEPAMacroString(_VersionPrefix, 0, 0, ref macrostring);
            return rval;
        }
        #endregion

        /// <summary>
        /// Takes an EPA ROOM command, not a RoomR one, and formats the room number, option and V1
        /// through V4. Unset trailing values leave empty fields, and the loop after this trims
        /// those commas.
        /// </summary>
        private bool GetRoomMacroString(ZalviVio.CROOMCmd eobj, ref string macrostring)	// ROOM
        {
            // Trim removes commas from both ends in one pass. For example, "P,1,2,,,," becomes
            // "P,1,2", so the loop body runs at most once.
            macrostring = E2RCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _RoomSettingsPrefix, eobj.ROOM.ROOM_RN, eobj.ROOM.ROOM_OPT, eobj.ROOM.ROOM_V1, eobj.ROOM.ROOM_V2, eobj.ROOM.ROOM_V3, eobj.ROOM.ROOM_V4);
            // strip off any commas at end
            while (macrostring[macrostring.Length - 1] == ',')
                macrostring = macrostring.Trim(new char[] { ',' });
            return true;
        }

        /// <summary>
        /// Splits the live box table on CR and LF and drops empty entries, so CRLF pairs leave no
        /// blank lines. It then converts lines from index 2 onward. Processing stops at the first
        /// line containing END or at the first line that fails. The result is that of the last
        /// converted line, so a table of two or fewer lines returns true and adds nothing.
        /// </summary>
        private bool GetBoxCommands(string devName, string boxLiveValues, ref List<RmrProtocol_V10.IRCommand> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            string[] boxValues = boxLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // data started at index, 2, so skip index = 0 (BOX/MUMD,#) and 1 (NAME/Model,NAME)
            for (int j = 2; j < boxValues.Length; j++)
            {
                // Contains matches END anywhere in the line, not only as a whole line, so any data
                // line holding that text also ends processing.
                if (boxValues[j].Contains("END"))
                    break;
                rval = ConvertBoxLine(devName, boxValues[j], ref commands, ref error);
                if (!rval)
                    break;
            }
            return rval;
        }
        /// <summary>
        /// Same walk as GetBoxCommands. In addition, the first header line decides whether every
        /// data line is treated as receive or transmit.
        /// </summary>
        private bool GetDanteCommands(string devName, string danteLiveValues, ref List<RmrProtocol_V10.IRCommand> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            string[] danteValues = danteLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // data started at index, 2, so skip index = 0 (TX/RX,#) and 1 (NAME,NO,CH,SRC CH,SRC ADR,Status)
            for (int j = 2; j < danteValues.Length; j++)
            {
                if (danteValues[j].Contains("END"))
                    break;
                bool txrx = danteValues[0].Contains("RX");
                rval = ConvertDanteLine(devName, danteValues[j], ref commands, ref error, txrx);
                if (!rval)
                    break;
            }
            return rval;
        }
        private bool GetNetworkPortData(string devName, string networkPortData, ref List<RmrProtocol_V10.IRCommand> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            string[] networkValues = networkPortData.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // data started at index, 2, so skip index = 0 (LINK/PORT,#) and 1 (NAME,PROT,USNG,PUSH,AVAIL,PORT,LEN,,,NETADDR,WINRAND)
            for (int j = 2; j < networkValues.Length; j++)
            {
                if (networkValues[j].Contains("END"))
                    break;
                // networkValues[1] is read on every pass. The loop only runs when there are more
                // than two lines, so that index is always present.
                rval = ConvertNetworkLine(devName, networkValues[1], networkValues[j], ref commands, ref error);
                if (!rval)
                    break;
            }
            return rval;
        }
        /// <summary>
        /// Converts endpoint lines from index 2 onward until a line containing END. Unlike the
        /// other table walks, this loop does not stop on a failed line, so the value returned is
        /// the result of the last line processed.
        /// </summary>
        private bool GetEndPointCommands(string endpointLiveValues, ref List<RmrProtocol_V10.IRCommand> commands, ref EPAT2RoomR.EErrorCodes error) // live values ,EPTP,EPOR,PTYPE,PDESC,PROP,UITR,UITD,VAL,MIN,MAX
        {
            bool rval = true;
            string[] endpointValues = endpointLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // data started at index, 2, so skip index = 0 (EPTP,EPOR,PTYPE,PDESC,PROP,UITR,UITD,VAL,MIN,MAX,MAXLEN) and 1 (0+,1,CHAR,Custom,Source,(Custom Source),3,Toyota Sienna,,,11)
            for (int j = 2; j < endpointValues.Length; j++)
            {
                if (endpointValues[j].Contains("END"))
                    break;
                rval = ConvertEPLine(endpointValues[j], ref commands, ref error);
            }
            return rval;
        }
        /// <summary>
        /// Same walk as GetBoxCommands: skip two header lines, stop at END or at the first failure,
        /// and return the last line's result.
        /// </summary>
        private bool GetMatrixCommands(string matrixLiveValues, ref List<RmrProtocol_V10.IRCommand> commands, ref EPAT2RoomR.EErrorCodes error)
        {
            bool rval = true;
            string[] mtxValues = matrixLiveValues.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            // data started at index, 2, so skip index = 0 (MT,EPOI,EPON,EPII,EPIN,LEV)
            for (int j = 2; j < mtxValues.Length; j++)
            {
                if (mtxValues[j].Contains("END"))
                    break;
                rval = ConvertMtxLine(mtxValues[j], ref commands, ref error);
                if (!rval)
                    break;
            }
            return rval;
        }

        /// <summary>
        /// Finds which live output, speaker or virtual reference uses eBUSS_CHAN as its reference
        /// channel. It returns that item's endpoint data from GetEPDataFromSystemNumbering, or (0,
        /// 0, 0) when nothing matches. The outputs, speakers and virtual references are looked up
        /// under system numbers 7, 8 and 16 respectively.
        /// </summary>
        private Tuple<byte, ushort, ushort> GetOutputRefType(ushort eBUSS_CHAN)		// used to find out what EP type type the OutputRef is on
        {
            Tuple<byte, ushort, ushort> rval = new Tuple<byte, ushort, ushort>(0, 0, 0);
            bool found = false;

            if (E2RCommon._Outputs.ContainsKey("live"))
                foreach (var item in E2RCommon._Outputs["live"])
                {
                    if (item.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        // Reports the match at EXTRADEBUG level before converting the output ID
                        // into endpoint data.
                        E2RCommon.ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name,
                           string.Format("found ref chan {0} on output {1}", eBUSS_CHAN, item.ID), Slf.LogLevel.EXTRADEBUG);
                        rval = E2RCommon.GetEPDataFromSystemNumbering(7m, (decimal)item.ID);
                        found = true;
                        break;
                    }
                }
            // This search does not check found, so a speaker match replaces an earlier output
            // match for the same channel.
            if (E2RCommon._Speakers.ContainsKey("live"))
                foreach (var item in E2RCommon._Speakers["live"])
                {
                    if (item.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        E2RCommon.ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name,
                           string.Format("found ref chan {0} on speaker {1}", eBUSS_CHAN, item.ID), Slf.LogLevel.EXTRADEBUG);
                        rval = E2RCommon.GetEPDataFromSystemNumbering(8m, (decimal)item.ID);
                        found = true;
                        break;
                    }
                }
            // Virtual references are searched only when neither an output nor a speaker matched.
            if (!found && E2RCommon._VirtualRefs.ContainsKey("live"))
                foreach (var item in E2RCommon._VirtualRefs["live"])
                {
                    if (item.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        E2RCommon.ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name,
                           string.Format("found ref chan {0} on vref {1}", eBUSS_CHAN, item.ID), Slf.LogLevel.EXTRADEBUG);
                        rval = E2RCommon.GetEPDataFromSystemNumbering(16m, (decimal)item.ID);
                        found = true;
                        break;
                    }
                }
            return rval;
        }

        /// <summary>
        /// For each live microphone, beamforming microphone and SR microphone with a non-zero bus
        /// channel, it builds a routed output-ref crosspoint. The source comes from system
        /// numbering and the destination from GetOutputRefType. Virtual-reference destinations go
        /// to GetCustomOutputRef and all others to GetOutputRef, and an MTCF matrix command is
        /// added only when a destination is found. Live crosspoints are then re-encoded as MTX
        /// packets and decoded into RoomR commands. The returned value reflects only that
        /// crosspoint stage.
        /// </summary>
        private bool GetReferenceCommands(ref List<RmrProtocol_V10.IRCommand> commands, ref EPAT2RoomR.EErrorCodes error, ref eConvertTypes converted)
        {
            bool rval = true;
            #region Microphones
            // Only this microphone region sets the ReferenceCommands flag in converted.
            if (E2RCommon._Microphones.ContainsKey("live"))
            {
                foreach (ZalviVio.CTIMP013Microphone eobj in E2RCommon._Microphones["live"])
                {
                    // see what output we send to
                    if (eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN != 0)
                    {
                        RmrProtocol_V10.COutputRefCpt rcrosspoint = new RmrProtocol_V10.COutputRefCpt();
                        rcrosspoint.Route = true;                           // treat as crosspoint
                        rcrosspoint.InputRoutableType = (short)RmrProtocol_V10.eIORefTypes.SpeakersOut;	// source, physicalroomother, speakersout
                        rcrosspoint.OutputRefCrosspointType = (ushort)RmrProtocol_V10.eOutputRefCrossPointType.LogicalAudioOutput;   // sink, OutputRef, Speakers defined or not...
                        // System number 1 is used for microphones. Item1 and Item3 of the result,
                        // together with the input routable type, select the RoomR logical input
                        // channel.
                        var tuple = E2RCommon.GetEPDataFromSystemNumbering(1m, (decimal)eobj.ID);
                        rcrosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(
                            tuple.Item1, (uint)rcrosspoint.InputRoutableType, tuple.Item3, Kernel, VTable);
                        // An unmatched channel returns (0, 0, 0). Its Item2 is compared below in
                        // the same way as a real match.
                        var output = GetOutputRefType((ushort)eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN);
                        bool found = false;
                        if (output.Item2 == (ushort)ZalviVio.Constants.EQPVTypes.VirtualReference)
                        {
                            // For virtual references, the location is set here, before
                            // GetCustomOutputRef is called with found still false.
                            rcrosspoint.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false,
                                output.Item1, output.Item2, output.Item3, 0, 0);    // virtual refs
                            found = GetCustomOutputRef(rcrosspoint, output, found);
                        }
                        else
                        {
                            // For all other outputs, GetOutputRef both sets OutputRefPropsLocID
                            // and reports whether a matching output ref exists.
                            found = GetOutputRef(rcrosspoint, output, found);
                        }
                        if (found)
                        {
                            RmrProtocol_V10.CMatrixCmd cmatrix = new RmrProtocol_V10.CMatrixCmd();
                            cmatrix.MatrixCmdType = (byte)RmrProtocol_V10.eMatrixCmdType.MTCF;
                            cmatrix.OutputRefCpt = rcrosspoint;
                            commands.Add(cmatrix);
                        }
                    }
                }
                converted |= eConvertTypes.ReferenceCommands;
            }
            #endregion
            #region Beamforming
            // Mirrors the microphone region, with the Array input type and system number 13. It
            // does not set the converted flag.
            if (E2RCommon._BeamFormingMicrophones.ContainsKey("live"))
            {
                foreach (ZalviVio.CTIMP013Beamforming_Mic eobj in E2RCommon._BeamFormingMicrophones["live"])
                {
                    if (eobj.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN != 0)
                    {
                        RmrProtocol_V10.COutputRefCpt rcrosspoint = new RmrProtocol_V10.COutputRefCpt();
                        rcrosspoint.Route = true;                           // treat as crosspoint
                        rcrosspoint.InputRoutableType = (short)RmrProtocol_V10.eIORefTypes.Array;	// source, physicalroomother, beamforming array
                        rcrosspoint.OutputRefCrosspointType = (ushort)RmrProtocol_V10.eOutputRefCrossPointType.LogicalAudioOutput;   // sink, OutputRef, Speakers defined or not...
                        var tuple = E2RCommon.GetEPDataFromSystemNumbering(13m, (decimal)eobj.ID);
                        rcrosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(
                            tuple.Item1, (uint)rcrosspoint.InputRoutableType, tuple.Item3, Kernel, VTable);
                        var output = GetOutputRefType((ushort)eobj.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN);
                        bool found = false;
                        if (output.Item2 == (ushort)ZalviVio.Constants.EQPVTypes.VirtualReference)
                        {
                            rcrosspoint.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false,
                                output.Item1, output.Item2, output.Item3, 0, 0);    // virtual refs
                            found = GetCustomOutputRef(rcrosspoint, output, found);
                        }
                        else
                        {
                            found = GetOutputRef(rcrosspoint, output, found);
                        }
                        if (found)
                        {
                            RmrProtocol_V10.CMatrixCmd cmatrix = new RmrProtocol_V10.CMatrixCmd();
                            cmatrix.MatrixCmdType = (byte)RmrProtocol_V10.eMatrixCmdType.MTCF;
                            cmatrix.OutputRefCpt = rcrosspoint;
                            commands.Add(cmatrix);
                        }
                    }
                }
            }
            #endregion
            #region SR Microphones
            // Mirrors the microphone region, with the BeamformedOut input type and system number
            // 24. It does not set the converted flag.
            if (E2RCommon._SRMicrophones.ContainsKey("live"))
            {
                foreach (ZalviVio.CTIMP018SRMicrophone eobj in E2RCommon._SRMicrophones["live"])
                {
                    if (eobj.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN != 0)
                    {
                        RmrProtocol_V10.COutputRefCpt rcrosspoint = new RmrProtocol_V10.COutputRefCpt();
                        rcrosspoint.Route = true;
                        rcrosspoint.InputRoutableType = (short)RmrProtocol_V10.eIORefTypes.BeamformedOut;	// source, physicalroomother, speakersout
                        rcrosspoint.OutputRefCrosspointType = (ushort)RmrProtocol_V10.eOutputRefCrossPointType.LogicalAudioOutput;   // sink, OutputRef, Speakers defined or not...
                        var tuple = E2RCommon.GetEPDataFromSystemNumbering(24m, (decimal)eobj.ID);
                        rcrosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(
                            tuple.Item1, (uint)rcrosspoint.InputRoutableType, tuple.Item3, Kernel, VTable);
                        var output = GetOutputRefType((ushort)eobj.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN);
                        bool found = false;
                        if (output.Item2 == (ushort)ZalviVio.Constants.EQPVTypes.VirtualReference)
                        {
                            rcrosspoint.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false,
                                output.Item1, output.Item2, output.Item3, 0, 0);    // virtual refs
                            found = GetCustomOutputRef(rcrosspoint, output, found);
                        }
                        else
                        {
                            found = GetOutputRef(rcrosspoint, output, found);
                        }
                        if (found)
                        {
                            RmrProtocol_V10.CMatrixCmd cmatrix = new RmrProtocol_V10.CMatrixCmd();
                            cmatrix.MatrixCmdType = (byte)RmrProtocol_V10.eMatrixCmdType.MTCF;
                            cmatrix.OutputRefCpt = rcrosspoint;
                            commands.Add(cmatrix);
                        }
                    }
                }
            }
            #endregion
            #region crosspoints
            // Each live crosspoint is wrapped as an EPA MTX command packet with Ok status,
            // serialized, and decoded back, so it passes through the same conversion as a received
            // packet.
            if (E2RCommon._Crosspoints.ContainsKey("live"))
            {
                foreach (var eobj in E2RCommon._Crosspoints["live"])
                {
                    string data = string.Empty;
                    // Fills data with the crosspoint's EPA payload text, which becomes the
                    // packet's PayloadData.
                    eobj.GetEPACommandPayload(ref data);
                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte)ZalviVio.Constants.EPayloadType.MTXCmd,
                        PacketType = (byte)ZalviVio.Constants.EPayloadType.ECmd,
                        Status = (byte)ZalviVio.EPCmdStatus.Ok,
                        PayloadData = data
                    };
                    var cpsdata = cps.GetDataStream();
                    RmrProtocol_V10.IRCommand rcmd;
                    bool MultiCmds;
                    // rval is overwritten on every crosspoint. A failed one is skipped, but a
                    // later success sets rval back to true, so the final value is that of the last
                    // crosspoint.
                    rval = CommandConverter.ConvertFromEpa(VTable, cpsdata, out rcmd, out MultiCmds);
                    if (rval)
                        commands.Add(rcmd);
                }
            }
            #endregion

            return rval;
        }

        /// <summary>
        /// Converts the output tuple into a RoomR location ID, then searches every physical room's
        /// subrooms for an output ref whose channel location equals it. Only the first audio
        /// configuration of each subroom is searched. On a match, it copies that output ref's
        /// LocationID into cpt.OutputRefPropsLocID and stops. The incoming found is the starting
        /// value, and callers pass false. With no match, cpt is left unchanged and found is
        /// returned as passed in.
        /// </summary>
        private bool GetOutputRef(RmrProtocol_V10.COutputRefCpt cpt, Tuple<byte, ushort, ushort> output, bool found)
        {
            var eloc = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, output.Item1, output.Item2, output.Item3, 0, 0);  // non-virtual OutputRefs
            foreach (var pr in Kernel.PhysicalRooms)
            {
                foreach (RmrProtocol_V10.CSubroom sub in pr.Subrooms)
                {
                    // The cast and the index 0 require each subroom to have at least one audio
                    // configuration, and that configuration must be a CConfig.
                    foreach (RmrProtocol_V10.COutputRefProps outref in ((RmrProtocol_V10.CConfig)sub.AudioConfigurations[0]).OutputRefPropsArray)
                    {
                        if (outref.OutputChannelLocationID.Equals(eloc))
                        {
                            cpt.OutputRefPropsLocID = outref.LocationID;
                            found = true;
                            break;
                        }
                    }
                    // The breaks here and in the outer loop carry the first match out of all three
                    // loops, so a later duplicate location never replaces it.
                    if (found)
                        break;
                }
                if (found)
                    break;
            }
            return found;
        }
    }
}
