/*
 * Converts RoomR command objects into single text lines of EPA macro syntax, and turns blocks of
 * live-value text back into lists of RoomR commands. Most Get...MacroString methods fill an
 * EvveTor command object through E2RCommon.CopyRoomRCmdToEPACmd (with Kernel, VTable or a "*"
 * modifier where needed), then join its fields with a prefix into the by-ref macrostring. The Run
 * and SetValue variants first run the command through CommandConverter.ConvertToEPA and branch on
 * the payload type read back through a CommPacketStructure. The Get...Commands readers split a
 * block into lines, skip the first two, stop at a line containing "END" and pass each remaining
 * line to a Convert...Line method. GetOutputRefType searches the "live" entries of E2RCommon's
 * output collections for a matching reference channel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RmrProtocol_V10;
using Slf;

using static ObroNia.EPAT2RoomR;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Emits one "prefix,delay" WAIT line with the delay exactly as the copy step put it into
        /// WAIT_DLY, with no unit change, and always returns true.
        /// </summary>
        private bool GetDelayMacroString(CMacroDelay robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CWAITCmd eobj = new EvveTor.CWAITCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);

            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _WaitPrefix, eobj.WAIT.WAIT_DLY);

            return retval;
        }

        /// <summary>
        /// Turns a delay in seconds into one or more WAIT lines in milliseconds, each at most 5 s
        /// and each ending in a newline, the last included. For example, Delay 12 gives chunks of
        /// 5, 5 and 2, so three lines with 5000, 5000 and 2000. Delay 0 skips the loop and leaves
        /// an empty string. Always returns true.
        /// </summary>
        private bool GetDelaySecMacroString(CMacroDelaySec robj, ref string macrostring)
        {
            bool retval = true;
            // The loop appends, so the string must start empty rather than keep the caller's
            // value.
            macrostring = String.Empty;

            //Convert delay in seconds to EPA delay in milliseconds - WAIT can only go to 5 sec, so long delays need to be done in chunks;
            ushort convertedDelay = robj.Delay;
            while (convertedDelay > 0)
            {
                // Takes 5 s while more than 5 remain, otherwise whatever is left, so every pass
                // takes at least 1 and the loop ends.
                ushort delayAmt = convertedDelay > 5 ? (ushort)5 : convertedDelay;
                EvveTor.CWAITCmd eobj = new EvveTor.CWAITCmd();
                // delayAmt is at most 5, so the product is at most 5000 and fits a ushort.
                eobj.WAIT.WAIT_DLY = (ushort)(delayAmt * 1000);
                macrostring += String.Format("{0},{1}{2}", _WaitPrefix, eobj.WAIT.WAIT_DLY, Environment.NewLine);
                convertedDelay -= delayAmt;
            }
            return retval;
        }

        /// <summary>
        /// Builds one crosspoint line, choosing among four layouts by whether the input side, the
        /// output side, both or neither are named by a group. Returns false with InvalidMacroLine,
        /// leaving macrostring as it was, when a side has neither a group nor a full type and
        /// number.
        /// </summary>
        private bool GetMatrixMacroString(CMatrixCmd robj, ref string macrostring, ref EErrorCodes error)
        {
            bool retval = true;

            EvveTor.CMTXCmd eobj = new EvveTor.CMTXCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, VTable);

            // Each side passes only if it has a group name, or both its type and its number are
            // nonzero. For example, an empty input group with EPTI 3 and EPNI 0 is rejected.
            if ((eobj.MTX.MTX_IG == "" && (eobj.MTX.MTX_EPTI == 0 || eobj.MTX.MTX_EPNI == 0)) ||
                (eobj.MTX.MTX_OG == "" && (eobj.MTX.MTX_EPTO == 0 || eobj.MTX.MTX_EPNO == 0)))
            {
                error = EErrorCodes.InvalidMacroLine;
                return false;
            }

            // Default layout: prefix, input type and number, output type and number, then the
            // three crosspoint values, eight fields in all. The group branches below replace it.
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6},{7}", _CrosspointPrefix,
                                                                                    eobj.MTX.MTX_EPTI,
                                                                                    eobj.MTX.MTX_EPNI,
                                                                                    eobj.MTX.MTX_EPTO,
                                                                                    eobj.MTX.MTX_EPNO,
                                                                                    eobj.MTX.MTX_CPE,
                                                                                    eobj.MTX.MTX_CPAV,
                                                                                    eobj.MTX.MTX_CPAT);

            //Now see if we're using the groups - then change out the relevant items
            if (eobj.MTX.MTX_IG != "" && eobj.MTX.MTX_OG != "")
            {
                // With both groups set, each group name stands in for its type and number pair,
                // giving six fields.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}", _CrosspointPrefix,
                                                                        eobj.MTX.MTX_IG,
                                                                        eobj.MTX.MTX_OG,
                                                                        eobj.MTX.MTX_CPE,
                                                                        eobj.MTX.MTX_CPAV,
                                                                        eobj.MTX.MTX_CPAT);
            }
            else if (eobj.MTX.MTX_IG != "")
            {
                // Only the input group set: it replaces EPTI and EPNI, and the output keeps its
                // type and number.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _CrosspointPrefix,
                                                                              eobj.MTX.MTX_IG,
                                                                              eobj.MTX.MTX_EPTO,
                                                                              eobj.MTX.MTX_EPNO,
                                                                              eobj.MTX.MTX_CPE,
                                                                              eobj.MTX.MTX_CPAV,
                                                                              eobj.MTX.MTX_CPAT);
            }
            else if (eobj.MTX.MTX_OG != "")
            {
                // Only the output group set: the input keeps its type and number, and the group
                // replaces EPTO and EPNO.
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _CrosspointPrefix,
                                                                              eobj.MTX.MTX_EPTI,
                                                                              eobj.MTX.MTX_EPNI,
                                                                              eobj.MTX.MTX_OG,
                                                                              eobj.MTX.MTX_CPE,
                                                                              eobj.MTX.MTX_CPAV,
                                                                              eobj.MTX.MTX_CPAT);
            }

            return retval;
        }

        /// <summary>
        /// Notch filter line. Its arguments are FN, FE, FT, FCY and BW, without gain. The same
        /// pattern is used by the pass, PEQ and shelving methods, which differ only in which filter
        /// fields go into args.
        /// </summary>
        private bool GetNotchMacroString(CNotchFilterCmd robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CFILTERCmd eobj = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);

            // args is already joined with commas, so it fills a single placeholder below and its
            // fields follow on in the line.
            string args = String.Format("{0},{1},{2},{3},{4}", eobj.FILTER.FILTER_FN,
                                                               eobj.FILTER.FILTER_FE,
                                                               eobj.FILTER.FILTER_FT,
                                                               eobj.FILTER.FILTER_FCY,
                                                               eobj.FILTER.FILTER_BW);
            // An empty group name means the filter is addressed by endpoint type and number.
            // Otherwise the group name alone replaces both.
            if (eobj.FILTER.FILTER_GN == "")
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, args);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, args);
            }

            return retval;
        }

        /// <summary>
        /// Pass filter line with four arguments, FN, FE, FT and FCY, and neither gain nor
        /// bandwidth. Addressing works as in the notch method.
        /// </summary>
        private bool GetPassMacroString(CPassFilterCmd robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CFILTERCmd eobj = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);

            string args = String.Format("{0},{1},{2},{3}", eobj.FILTER.FILTER_FN,
                                                           eobj.FILTER.FILTER_FE,
                                                           eobj.FILTER.FILTER_FT,
                                                           eobj.FILTER.FILTER_FCY);
            if (eobj.FILTER.FILTER_GN == "")
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, args);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, args);
            }

            return retval;
        }

        /// <summary>
        /// PEQ filter line with six arguments, gain and bandwidth included. Addressing works as in
        /// the notch method.
        /// </summary>
        private bool GetPeqMacroString(CPeqFilterCmd robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CFILTERCmd eobj = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);

            string args = String.Format("{0},{1},{2},{3},{4},{5}", eobj.FILTER.FILTER_FN,
                                                                   eobj.FILTER.FILTER_FE,
                                                                   eobj.FILTER.FILTER_FT,
                                                                   eobj.FILTER.FILTER_FCY,
                                                                   eobj.FILTER.FILTER_GAIN,
                                                                   eobj.FILTER.FILTER_BW);
            if (eobj.FILTER.FILTER_GN == "")
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, args);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, args);
            }

            return retval;
        }

        /// <summary>
        /// Ramp line with a literal "RAMP" token rather than a prefix field. A non-empty group name
        /// gives "RAMP,group,PVG,PVR". Otherwise the endpoint type and number take its place.
        /// </summary>
        private bool GetRampMacroString(CRamp robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CRAMPCmd eobj = new EvveTor.CRAMPCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);

            // The test here is the reverse of the filter methods (non-empty first), but the result
            // is the same: the group wins when present.
            if (eobj.RAMP.RAMP_GN != "")
            {
                macrostring = EPPT2RoomRCommon.MyFormat("RAMP,{0},{1},{2}", eobj.RAMP.RAMP_GN,
                                                                            eobj.RAMP.RAMP_PVG,
                                                                            eobj.RAMP.RAMP_PVR);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("RAMP,{0},{1},{2},{3}", eobj.RAMP.RAMP_EPT,
                                                                                eobj.RAMP.RAMP_EPN,
                                                                                eobj.RAMP.RAMP_PVG,
                                                                                eobj.RAMP.RAMP_PVR);
            }

            return retval;
        }

        /// <summary>
        /// Turns a run command into one line per EPA packet that ConvertToEPA produces, each
        /// followed by a newline. Lines are appended with +=, so whatever the caller passed in
        /// macrostring stays at the front.
        /// </summary>
        private bool GetRunMacroString(CRunCommand robj, ref string macrostring, ref EErrorCodes error)
        {
            bool retval = false;

            List<byte[]> cmds = new List<byte[]>();

            //Get all the EPA commands from this macro, make sure we're converting a RunMacro for consistency - no variables
            retval = this.CommandConverter.ConvertToEPA(robj, out cmds, VTable, false);

            // On a false result from ConvertToEPA the else branch sets MacroTranslationFailed and
            // macrostring is left untouched.
            if (retval)
            {
                //I think this shouldn't happen, but you never know, so just create the string for all of them
                foreach (byte[] cmd in cmds)
                {
                    // A fresh packet parser per packet, used only to read CommandType, and
                    // disposed at the end of each pass.
                    CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                    cps.SetDataFromStream(cmd);
                    switch ((EvveTor.Constants.EPayloadType)cps.CommandType)
                    {
                        case EvveTor.Constants.EPayloadType.EPCFCmd:
                            EvveTor.CEPCFCmd epcmd = new EvveTor.CEPCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epcmd);
                            // The format uses the prefix twice. With a prefix P and a PV of 7 the
                            // line reads "P,7_P".
                            macrostring += EPPT2RoomRCommon.MyFormat("{0},{1}_{0}", _EndPointFilePrefix, epcmd.EPCF.EPCF_PV);
                            break;
                        case EvveTor.Constants.EPayloadType.MCCFCmd:
                            EvveTor.CMCCFCmd mccmd = new EvveTor.CMCCFCmd();
                            IRCommand cmdObject;
                            bool isQuery;
                            // This case alone decodes the raw packet back into a RoomR command and
                            // copies from that, not from robj. The cast throws
                            // InvalidCastException if the decoded object is not a CRunCommand.
                            this.CommandConverter.ConvertFromEpa(VTable, cmd, out cmdObject, out isQuery);
                            CRunCommand eCmd = (CRunCommand)cmdObject;
                            E2RCommon.CopyRoomRCmdToEPACmd(eCmd, ref mccmd);
                            macrostring += EPPT2RoomRCommon.MyFormat("{0},{1}", _MacroFilePrefix, mccmd.MCCF.MCCF_PV);
                            break;
                        case EvveTor.Constants.EPayloadType.MTCFCmd:
                            EvveTor.CMTCFCmd mtcmd = new EvveTor.CMTCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref mtcmd);
                            // Same doubled-token layout as the EPCF case, but with the literal
                            // "MTCF".
                            macrostring += EPPT2RoomRCommon.MyFormat("{0},{1}_{0}", "MTCF", mtcmd.MTCF.MTCF_PV);
                            break;
                        case EvveTor.Constants.EPayloadType.ROOMCmd:
                            EvveTor.CROOMCmd eobj = new EvveTor.CROOMCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                            // Only RN, OPT, V1 and V2 are written here, with no trailing-comma
                            // trim, unlike GetRoomMacroString, which also writes V3 and V4.
                            macrostring += EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _RoomSettingsPrefix,
                                                                                            eobj.ROOM.ROOM_RN,
                                                                                            eobj.ROOM.ROOM_OPT,
                                                                                            eobj.ROOM.ROOM_V1,
                                                                                            eobj.ROOM.ROOM_V2);
                            break;
                        default:
                            // An unsupported packet type fails the whole call, but the loop goes
                            // on: later packets are still appended, and no other case sets retval
                            // back to true.
                            retval = false;
                            error = EErrorCodes.CommandCannotBeMacro;
                            break;
                    }
                    // Added for every packet, the default case included, so an unsupported packet
                    // leaves an empty line.
                    macrostring += Environment.NewLine;
                    cps.Dispose();
                }
            }
            else
            {
                error = EErrorCodes.MacroTranslationFailed;
            }

            return retval;
        }

        /// <summary>
        /// Relative-value endpoint line marked by a trailing "R". stripPrefix drops the leading
        /// "EP," token for the endpoint-addressed form. When a group name is set, the group form
        /// replaces that result and always keeps "EP,", whatever stripPrefix says. Always returns
        /// true.
        /// </summary>
        private bool GetSetRelMacroString(CSetRelativeValue robj, ref string macrostring, bool stripPrefix)
        {
            bool retval = true;

            EvveTor.CEPRCmd eobj = new EvveTor.CEPRCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);

            if (stripPrefix)
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},R", eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN,
                                                                               eobj.EPR.EPR_PN, eobj.EPR.EPR_PV);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("EP,{0},{1},{2},{3},{4},R", eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN,
                                                                               eobj.EPR.EPR_PN, eobj.EPR.EPR_PV);
            }
            if (eobj.EPR.EPR_GN != "")
            {
                // The group name takes the place of both type and number, so this form has one
                // field fewer.
                macrostring = EPPT2RoomRCommon.MyFormat("EP,{0},{1},{2},{3},R", eobj.EPR.EPR_GN, eobj.EPR.EPR_BN,
                                                                                 eobj.EPR.EPR_PN, eobj.EPR.EPR_PV);
            }

            return retval;
        }

        /// <summary>
        /// Converts a set-value command with ConvertToEPA in its variable mode and uses only the
        /// first resulting packet to pick the line format. On conversion failure it sets
        /// MacroTranslationFailed and leaves macrostring unchanged.
        /// </summary>
        private bool GetSetValueMacroString(CSetValue robj, ref string macrostring, bool stripPrefix, ref EErrorCodes error)
        {
            bool retval = false;

            List<byte[]> cmds = new List<byte[]>();

            retval = this.CommandConverter.ConvertToEPA(robj, out cmds, VTable, true);

            if (retval)
            {
                CommPacketStructure cps = new CommPacketStructure(E2RCommon, Kernel);
                //we should only get one command back from this set value since we're using variables
                cps.SetDataFromStream(cmds[0]);
                switch ((EvveTor.Constants.EPayloadType)cps.CommandType)
                {
                    case EvveTor.Constants.EPayloadType.WAITCmd:
                        EvveTor.CWAITCmd waitObj = new EvveTor.CWAITCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref waitObj);
                        // A set value that converts to a WAIT packet is written as a plain WAIT
                        // line.
                        macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _WaitPrefix, waitObj.WAIT.WAIT_DLY);
                        break;
                    case EvveTor.Constants.EPayloadType.EPCmd:
                        EvveTor.CEPCmd epobj = new EvveTor.CEPCmd();
                        // The trailing true is passed only in this call, and only for EP payloads.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epobj, Kernel, true);
                        // With stripPrefix the EP prefix token is left off, giving five bare
                        // fields. Otherwise _EndPointPrefix leads.
                        if (stripPrefix)
                        {
                            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", epobj.EP.EP_EPT, epobj.EP.EP_EPN, epobj.EP.EP_BN,
                                                                                epobj.EP.EP_PN, epobj.EP.EP_PV);
                        }
                        else
                        {
                            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}", _EndPointPrefix, epobj.EP.EP_EPT,
                                                                                epobj.EP.EP_EPN, epobj.EP.EP_BN, epobj.EP.EP_PN, epobj.EP.EP_PV);
                        }

                        // A group name replaces the type and number form, and this form always
                        // carries _EndPointPrefix, whatever stripPrefix says.
                        if (epobj.EP.EP_GN != "")
                        {
                            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4}", _EndPointPrefix, epobj.EP.EP_GN,
                                                                                            epobj.EP.EP_BN, epobj.EP.EP_PN, epobj.EP.EP_PV);
                        }

                        break;
                    case EvveTor.Constants.EPayloadType.BOXCmd:
                        EvveTor.CBOXCmd[] boxObj = null;
                        // boxObj starts null and is filled through the ref argument. The device
                        // name passed in is looked up in Kernel.TimpDevicePropObjs by the ObjectID
                        // of the command's first location node.
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxObj, Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID].Name);
                        // Only the first box object is used. Its own GetEPAMacroString writes
                        // macrostring, with "BOX," plus its BXN as the leading token and its BN
                        // and PN passed as unsigned values.
                        boxObj[0].BOX.GetEPAMacroString("BOX," + boxObj[0].BOX.BOX_BXN, (uint)boxObj[0].BOX.BOX_BN, (uint)boxObj[0].BOX.BOX_PN, ref macrostring);
                        break;
                    default:
                        // Payload types other than WAIT, EP and BOX go to
                        // ThrowNotImplementedException at LogLevel.Error, with the payload type's
                        // name in the message.
                        E2RCommon.ThrowNotImplementedException("GetMacroString", EPPT2RoomRCommon.MyFormat("EPayloadType {0} not implemented for SetValue",
                            ((EvveTor.Constants.EPayloadType)(int)cps.CommandType).ToString()), LogLevel.Error);
                        break;
                }
                cps.Dispose();   //no longer needed
            }
            else
            {
                error = EErrorCodes.MacroTranslationFailed;
            }

            return retval;
        }

        /// <summary>
        /// Shelving filter line: like the PEQ form but without bandwidth, so FN, FE, FT, FCY and
        /// GAIN.
        /// </summary>
        private bool GetShelvingMacroString(CShelvingFilterCmd robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CFILTERCmd eobj = new EvveTor.CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);

            string args = String.Format("{0},{1},{2},{3},{4}", eobj.FILTER.FILTER_FN,
                                                               eobj.FILTER.FILTER_FE,
                                                               eobj.FILTER.FILTER_FT,
                                                               eobj.FILTER.FILTER_FCY,
                                                               eobj.FILTER.FILTER_GAIN);
            if (eobj.FILTER.FILTER_GN == "")
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", _FilterPrefix, eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN, args);
            }
            else
            {
                macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2}", _FilterPrefix, eobj.FILTER.FILTER_GN, args);
            }

            return retval;
        }

        /// <summary>
        /// Factory-default line. The command object writes its own text through GetEPAMacroString,
        /// with zeros for both numeric arguments. Always returns true.
        /// </summary>
        private bool GetDefaultMacroString(CSystemDefault robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CFACTORYDEFAULTCmd eobj = new EvveTor.CFACTORYDEFAULTCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");    //add the wildcard modifier so that it applies to all sequences

            eobj.FACTORYDEFAULT.GetEPAMacroString(_FactoryDefaultPrefix, 0, 0, ref macrostring);

            return retval;
        }

        private bool GetResetMacroString(CSystemReset robj, ref string macrostring)
        {
            bool retval = true;

            // The reset copy gets no "*" modifier, unlike the default and shutdown methods, so the
            // line carries the BXN the copy step leaves in RESET.
            EvveTor.CRESETCmd eobj = new EvveTor.CRESETCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _ResetPrefix, eobj.RESET.RESET_BXN);

            return retval;
        }

        private bool GetShutdownMacroString(CSystemShutdown robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CSHUTDOWNCmd eobj = new EvveTor.CSHUTDOWNCmd();
            // The "*" modifier is passed here as in GetDefaultMacroString. The line is the prefix
            // and SHUTDOWN_BXN.
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");

            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1}", _ShutdownPrefix, eobj.SHUTDOWN.SHUTDOWN_BXN);
            
            return retval;
        }

        private bool GetVersionMacroString(CVersionCmd robj, ref string macrostring)
        {
            bool retval = true;

            EvveTor.CVERSIONCmd eobj = new EvveTor.CVERSIONCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
            // The version object formats its own line, with zeros for both numeric arguments, as
            // in the factory-default case.
            eobj.VERSION.GetEPAMacroString(_VersionPrefix, 0, 0, ref macrostring);

            return retval;
        }

        //
        // Helper functions to get the macro string associated with an epa command
        //
        private bool GetRoomMacroString(EvveTor.CROOMCmd eobj, ref string macrostring)
        {
            // Works from an EPA room object already built by the caller and writes all six room
            // values. When V3 and V4 are empty the format gives "prefix,rn,opt,v1,v2,,", which the
            // trim turns into "prefix,rn,opt,v1,v2". Trim also strips leading commas.
            macrostring = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5},{6}", _RoomSettingsPrefix,
                                                                           eobj.ROOM.ROOM_RN,
                                                                           eobj.ROOM.ROOM_OPT,
                                                                           eobj.ROOM.ROOM_V1,
                                                                           eobj.ROOM.ROOM_V2,
                                                                           eobj.ROOM.ROOM_V3,
                                                                           eobj.ROOM.ROOM_V4);
            //now trim off any trailing separators
            while (macrostring[macrostring.Length - 1] == ',')
                macrostring = macrostring.Trim(',');

            return true;
        }

        /// <summary>
        /// Reads a box live-value block. Splitting on both CR and LF with empty entries removed
        /// means CRLF endings leave no blank lines. Indices 0 and 1 are skipped. A line containing
        /// "END" anywhere ends the read, and the first failing line stops the loop and its false is
        /// returned. A block of fewer than three lines returns true with nothing added.
        /// </summary>
        private bool GetBoxCommands(string devName, string boxLiveValues, ref List<IRCommand> commands)
        {
            bool retval = true;

            string[] bLiveLines = boxLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int lnIndex = 2; lnIndex < bLiveLines.Length; lnIndex++)
            {
                if (bLiveLines[lnIndex].Contains("END"))
                    break;
                if (lnIndex == 2)
                {
                    // The third line's own text is never parsed. A line built from "1,6," and the
                    // device name is converted in its place.
                    retval = ConvertBoxLine(devName, "1,6," + devName, ref commands);
                }
                else
                {
                    retval = this.ConvertBoxLine(devName, bLiveLines[lnIndex], ref commands);
                }
                if (!retval)
                {
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Reads a Dante live-value block with the same skip, "END" and stop-on-failure rules as
        /// GetBoxCommands, but parses every data line as it stands.
        /// </summary>
        private bool GetDanteCommands(string devName, string danteLiveValues, ref List<IRCommand> commands)
        {
            bool retval = true;

            string[] bLiveLines = danteLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int lnIndex = 2; lnIndex < bLiveLines.Length; lnIndex++)
            {
                if (bLiveLines[lnIndex].Contains("END"))
                    break;
                // Receive or transmit is decided by the first line of the block containing "RX",
                // the same for every line. It is worked out again each pass.
                bool isRx = (bLiveLines[0].Contains("RX")) ? true : false;
                retval = this.ConvertDanteLine(devName, bLiveLines[lnIndex], ref commands, isRx);
                if (!retval)
                {
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Gating-group block reader with the same skip-two, stop-at-"END" and
        /// stop-on-first-failure rules. No device name is involved.
        /// </summary>
        private bool GetGatingGroupCommands(string gatingGroupLiveValues, ref List<IRCommand> commands)
        {
            bool retval = true;

            string[] clLiveLines = gatingGroupLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int lnIndex = 2; lnIndex < clLiveLines.Length; lnIndex++)
            {
                if (clLiveLines[lnIndex].Contains("END"))
                    break;
                retval = this.ConvertGatingGroupLine(clLiveLines[lnIndex], ref commands);
                if (!retval)
                {
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Network-port block reader that adds no commands. Each data line is passed along with the
        /// block's second line, which exists whenever the loop runs, since that needs at least
        /// three lines.
        /// </summary>
        private bool GetNetworkPortData(string devName, string networkPortData)
        {
            bool retval = true;

            string[] clLiveLines = networkPortData.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int lnIndex = 2; lnIndex < clLiveLines.Length; lnIndex++)
            {
                if (clLiveLines[lnIndex].Contains("END"))
                    break;
                try
                {
                    // Unlike the box and matrix readers, a failure does not stop the loop, so
                    // later lines still run. Each result replaces the last, and the returned value
                    // comes from the last line processed.
                    retval = this.ConvertNetworkLine(devName, clLiveLines[1], clLiveLines[lnIndex]);
                }
                catch
                {
                    // An exception from a line is reported at LogLevel.Debug and counted as that
                    // line's false result.
                    this.E2RCommon.ThrowNotImplementedException("ConvertNetworkLine", "Catching exception returning FALSE:", LogLevel.Debug);
                    retval = false;
                }
            }

            return retval;
        }

        /// <summary>
        /// Endpoint block reader. As in GetNetworkPortData, a failing line does not stop the loop,
        /// and the return value is that of the last line processed.
        /// </summary>
        private bool GetEndPointCommands(string endpointLiveValues, ref List<IRCommand> commands)
        {
            bool retval = true;

            string[] epLiveLines = endpointLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int lnIndex = 2; lnIndex < epLiveLines.Length; lnIndex++)
            {
                if (epLiveLines[lnIndex].Contains("END"))
                    break;
                try
                {
                    retval = this.ConvertEPLine(epLiveLines[lnIndex], ref commands);
                }
                catch
                {
                    retval = false;
                    // lnIndex counts non-empty lines from 0, header lines included, so it may
                    // differ from the line number in the source text.
                    this.E2RCommon.ThrowNotImplementedException("GetEndPointCommands", string.Format("Invalid EP Command - Line({1}): {0}", epLiveLines[lnIndex], lnIndex), LogLevel.Error);
                }
            }

            return retval;
        }

        /// <summary>
        /// Matrix block reader: skips two header lines, stops at "END", and stops at the first line
        /// ConvertMtxLine rejects, returning its false.
        /// </summary>
        private bool GetMatrixCommands(string matrixLiveValues, ref List<IRCommand> commands)
        {
            bool retval = true;

            string[] mtxLiveLines = matrixLiveValues.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            for (int lnIndex = 2; lnIndex < mtxLiveLines.Length; lnIndex++)
            {
                if (mtxLiveLines[lnIndex].Contains("END"))
                    break;
                retval = this.ConvertMtxLine(mtxLiveLines[lnIndex], ref commands);
                if (!retval)
                {
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Finds which output owns a reference channel and returns the tuple
        /// GetEPDataFromSystemNumbering gives for its device kind and ID, or (0, 0, 0) when nothing
        /// matches. Only the "live" entry of each collection is searched, and a missing "live" key
        /// skips that collection.
        /// </summary>
        private Tuple<byte, ushort, ushort> GetOutputRefType(ushort eBUSS_CHAN)
        {
            Tuple<byte, ushort, ushort> retval = new Tuple<byte, ushort, ushort>(0, 0, 0);

            // The flag gates only the virtual-reference search. All six hardware collections are
            // searched in turn, so a match in a later one overwrites an earlier match.
            bool found = false; //so we don't look more than once
            //Check for hardware first
            if (E2RCommon._Outputs.ContainsKey("live"))
            {
                foreach (EvveTor.CTIMP013Output_Line output in E2RCommon._Outputs["live"])
                {
                    // The break leaves only this collection's loop, so the first match within a
                    // collection wins there.
                    if (output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on output {1}", eBUSS_CHAN, output.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.TIMP013, output.ID);
                        found = true;
                        break;
                    }
                }
            }
            if (E2RCommon._Speakers.ContainsKey("live"))
            {
                foreach (EvveTor.CTIMP017Speaker speaker in E2RCommon._Speakers["live"])
                {
                    if (speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on speaker {1}", eBUSS_CHAN, speaker.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.TIMP017, speaker.ID);
                        found = true;
                        break;
                    }
                }
            }
            if (E2RCommon._CTSpeakers.ContainsKey("live"))
            {
                foreach (EvveTor.CTIMP013CT_Beamforming_Speaker ctspeaker in E2RCommon._CTSpeakers["live"])
                {
                    if (ctspeaker.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on ct speaker {1}", eBUSS_CHAN, ctspeaker.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.TIMP013CTSpkr, ctspeaker.ID);
                        found = true;
                        break;
                    }
                }
            }
            if (E2RCommon._CTHSpeakers.ContainsKey("live"))
            {
                foreach (EvveTor.CHUD001CTH_Beamforming_Speaker cthspeaker in E2RCommon._CTHSpeakers["live"])
                {
                    if (cthspeaker.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on CTH speaker {1}", eBUSS_CHAN, cthspeaker.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.HUD001CTHSpkr, cthspeaker.ID);
                        found = true;
                        break;
                    }
                }
            }
            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                foreach (EvveTor.CHUD001HOutput_Line huddleOut in E2RCommon._HuddleOuts["live"])
                {
                    if (huddleOut.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on huddle output {1}", eBUSS_CHAN, huddleOut.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.HUD001HOut, huddleOut.ID);
                        found = true;
                        break;
                    }
                }
            }
            if (E2RCommon._HuddleSpeakers.ContainsKey("live"))
            {
                foreach (EvveTor.CHUD001HSpeaker huddleSpkr in E2RCommon._HuddleSpeakers["live"])
                {
                    if (huddleSpkr.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on huddle speaker {1}", eBUSS_CHAN, huddleSpkr.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.HUD001HSpkr, huddleSpkr.ID);
                        found = true;
                        break;
                    }
                }
            }
            //if we still haven't found the reference, try a virtual reference
            if (!found && E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                // Reached only when no hardware collection matched. Its result has the TIMP013VREF
                // device kind.
                foreach (EvveTor.CTIMP013Virtual_Reference vref in E2RCommon._VirtualRefs["live"])
                {
                    if (vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN == eBUSS_CHAN)
                    {
                        this.E2RCommon.ThrowNotImplementedException("GetOutputRefType", string.Format("found ref chan {0} on vref {1}", eBUSS_CHAN, vref.ID), LogLevel.Debug);
                        retval = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(DeviceIndex.TIMP013VREF, vref.ID);
                        found = true;
                        break;
                    }
                }
            }

            // Still (0, 0, 0) when no collection held the channel, which callers must tell apart
            // from a real match.
            return retval;
        }
    }
}
