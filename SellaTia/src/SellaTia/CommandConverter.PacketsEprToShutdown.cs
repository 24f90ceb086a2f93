/*
 * Translates incoming packets into room-side command objects that implement IRCommand, with one
 * method per packet kind. Each method parses packet.PayloadData into a protocol-specific command
 * through SetEPACommandPayload, creates the matching target object and hands both to an overload
 * of CopyEPACmdToRoomRCmd, some of which also take the CVTable. The copy's boolean result becomes
 * the method's return value and decides whether the target is published through irobj. Separately,
 * packet.Status == 1 sets the target's SuccessStatus. In most methods an exception from parsing or
 * copying is caught, reported through E2RCommon.ThrowNotImplementedException at Error level, and
 * turns the result to false.
 */
using ZalviVio;
using RmrProtocol_V10;
using Slf;
using System;

namespace SellaTia
{
    partial class CommandConverter
    {
        #region Private Methods

        /// <summary>
        /// Converts an EPR packet into a CSetRelativeValue. Beyond the common copy, it also moves
        /// the parsed EPR_MSG text into GroupName, but only when the packet reports success.
        /// </summary>
        private bool GetSPacketForEPRCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // The result starts optimistic and the out parameters are assigned before the try.
            // That way every return path, including the catch, leaves irobj and
            // commandNotSupported definitely assigned, which C# requires for out parameters.
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                // The payload must be parsed before the copy, because CopyEPACmdToRoomRCmd reads
                // the fields that SetEPACommandPayload fills in on rCmd.
                CEPRCmd rCmd = new CEPRCmd();
                rCmd.SetEPACommandPayload(packet.PayloadData);

                CSetRelativeValue sval = new CSetRelativeValue();
                // The copy's result is the method's result, and the copy also sets
                // commandNotSupported. A false here means sval is still built and stamped below
                // but never returned.
                successStatus = CopyEPACmdToRoomRCmd(rCmd, ref sval, vtable, out commandNotSupported);

                // SuccessStatus follows only the device status, not the copy result. For example,
                // Status 0 with a successful copy returns true and hands back sval with
                // SuccessStatus false. Any Status other than 1, such as 2, counts as failure.
                sval.SuccessStatus = (packet.Status == 1);
                if (sval.SuccessStatus)
                {
                    // GroupName is overwritten only for a successful status with a non-empty
                    // message. Otherwise whatever the copy left in sval.GroupName is kept.
                    if (rCmd.EPR.EPR_MSG != String.Empty)
                    {
                        sval.GroupName = rCmd.EPR.EPR_MSG;
                    }
                }


                // On a failed copy irobj stays null, so callers can rely on irobj being non-null
                // only when the method returns true.
                if (successStatus)
                    irobj = sval;
            }
            catch (Exception e)
            {
                // Parse or copy errors end up here. The exception message is forwarded and the
                // method reports failure with irobj still null.
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPRCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts an FBE packet into one of two target types, chosen by the parsed FBE_FBEO field
        /// after the payload is loaded. Both branches follow the same copy, stamp and publish
        /// pattern.
        /// </summary>
        private bool GetSPacketForFBECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CFBECmd rCmd = new CFBECmd();
                rCmd.SetEPACommandPayload(packet.PayloadData);
                // The choice depends only on FBE_FBEO. A value of 7 or more, for example 7 or 9,
                // builds a CSetValue, while 6 or less, for example 6 or 0, builds a
                // CFeedbackControl. The payload must be parsed first, or the field would not
                // reflect the packet.
                if (rCmd.FBE.FBE_FBEO >= 7)
                {
                    CSetValue sval = new CSetValue();
                    successStatus = CopyEPACmdToRoomRCmd(rCmd, ref sval, vtable, out commandNotSupported);
                    sval.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = sval;
                }
                else
                {
                    // The feedback target uses its own CopyEPACmdToRoomRCmd overload. The branch
                    // taken therefore also decides which copy logic sets commandNotSupported.
                    CFeedbackControl rrcmd = new CFeedbackControl();
                    successStatus = CopyEPACmdToRoomRCmd(rCmd, ref rrcmd, vtable, out commandNotSupported);
                    rrcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = rrcmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a FILTER packet into a filter-specific target type selected by the parsed
        /// filter type. This method has no try block, so an exception from parsing, converting or
        /// copying reaches the caller instead of being reported here.
        /// </summary>
        private bool GetSPacketForFILTERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            CFILTERCmd filtCmd = new CFILTERCmd();
            filtCmd.SetEPACommandPayload(packet.PayloadData);

            // FILTER_FT goes through MyConvert.ToByte and is then cast to EFilterTypes. The cast
            // accepts any byte, so a value with no named member still gets here and is handled by
            // the default branch rather than failing.
            EPPT2RoomRCommon.EFilterTypes ftype = (EPPT2RoomRCommon.EFilterTypes)MyConvert.ToByte(filtCmd.FILTER.FILTER_FT);

            switch (ftype)
            {
                // The three pass types share one target type and one copy overload. Adding a new
                // pass variant to the enum needs only a new case label here if it belongs in
                // CPassFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.AllPass:
                case EPPT2RoomRCommon.EFilterTypes.LowPass:
                case EPPT2RoomRCommon.EFilterTypes.HighPass:
                    CPassFilterCmd pfrcmd = new CPassFilterCmd();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref pfrcmd, vtable, out commandNotSupported);
                    pfrcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = pfrcmd;

                    break;
                // All three crossover families map to the same CCrossoverFilterCmd, so the family
                // itself is not chosen by type here.
                case EPPT2RoomRCommon.EFilterTypes.BesselCrossover:
                case EPPT2RoomRCommon.EFilterTypes.ButterworthCrossover:
                case EPPT2RoomRCommon.EFilterTypes.LinkwitzRileyCrossover:
                    CCrossoverFilterCmd cfcmd = new CCrossoverFilterCmd();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref cfcmd, vtable, out commandNotSupported);
                    cfcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = cfcmd;

                    break;
                // The horn type is the only one mapped to CHornFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.CDHorn:
                    CHornFilterCmd hfcmd = new CHornFilterCmd();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref hfcmd, vtable, out commandNotSupported);
                    hfcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = hfcmd;

                    break;
                // The low and high shelving types share CShelvingFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.LowShelving:
                case EPPT2RoomRCommon.EFilterTypes.HighShelving:
                    CShelvingFilterCmd sfcmd = new CShelvingFilterCmd();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref sfcmd, vtable, out commandNotSupported);
                    sfcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = sfcmd;
                    break;
                // Notch has its own target type and copy overload.
                case EPPT2RoomRCommon.EFilterTypes.Notch:
                    CNotchFilterCmd nfcmd = new CNotchFilterCmd();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref nfcmd, vtable, out commandNotSupported);
                    nfcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = nfcmd;
                    break;
                // PEQ maps to CPeqFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.PEQ:
                    CPeqFilterCmd pfcmd = new CPeqFilterCmd();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref pfcmd, vtable, out commandNotSupported);
                    pfcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = pfcmd;
                    break;
                // The None filter type is turned into a CClearFilter command rather than being
                // ignored, so a packet carrying no filter type still yields a command.
                case EPPT2RoomRCommon.EFilterTypes.None:
                    CClearFilter clrcmd = new CClearFilter();
                    successStatus = CopyEPACmdToRoomRCmd(filtCmd, ref clrcmd, vtable, out commandNotSupported);
                    clrcmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = clrcmd;
                    break;
                // Any filter type without a case, including cast values with no enum name, is
                // reported at Error level with the type's ToString text. The method then returns
                // false with irobj null and commandNotSupported still false.
                default:
                    E2RCommon.ThrowNotImplementedException("GetSPacketForFILTERCmd", E2RCommon.MyFormat("EFilterTypes {0} not implemented", ftype.ToString()), LogLevel.Error);
                    successStatus = false;
                    break;
            }


            // Each case assigns irobj only on a successful copy. An unsuccessful copy in any case
            // therefore returns false with irobj null, the same as the default branch.
            return successStatus;
        }

        /// <summary>
        /// Converts a GATE packet into a CGatePresenceCmd using the copy overload that takes no
        /// CVTable.
        /// </summary>
        private bool GetSPacketForGATECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGATECmd gateCmd = new CGATECmd();
                gateCmd.SetEPACommandPayload(packet.PayloadData);

                CGatePresenceCmd gpcmd = new CGatePresenceCmd();
                // This overload sets commandNotSupported directly. The initial false only stands
                // if the copy is never reached.
                successStatus = CopyEPACmdToRoomRCmd(gateCmd, ref gpcmd, out commandNotSupported);
                
                gpcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = gpcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATECmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a GATEREPORT packet into the same CGatePresenceCmd target as the GATE method,
        /// but through the overload that also receives the CVTable.
        /// </summary>
        private bool GetSPacketForGATEREPORTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGATEREPORTCmd grCmd = new CGATEREPORTCmd();
                grCmd.SetEPACommandPayload(packet.PayloadData);

                CGatePresenceCmd gpcmd = new CGatePresenceCmd();
                successStatus = CopyEPACmdToRoomRCmd(grCmd, ref gpcmd, vtable, out commandNotSupported);
                gpcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = gpcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATEREPORTCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Handles the gating-group member-update packet without producing any command.
        /// commandNotSupported is set true up front and irobj stays null on every path.
        /// </summary>
        private bool GetSPacketForGATINGGROUPMEMBERUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = true;
            irobj = null;

            try
            {
                CGATECmd gateCmd = new CGATECmd();
                // The payload is still parsed into a CGATECmd, so a malformed payload lands in the
                // catch and yields false. A well-formed one only triggers the Info-level report
                // below.
                gateCmd.SetEPACommandPayload(packet.PayloadData);
                // The report is at Info level. If it returns normally, the method returns true
                // with no command.
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", "Not Implementing this on purpose", LogLevel.Info);
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a GGMIC packet into a CSetValue, using the CVTable-aware copy overload.
        /// </summary>
        private bool GetSPacketForGGMICCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGGMICCmd miccmd = new CGGMICCmd();
                miccmd.SetEPACommandPayload(packet.PayloadData);

                CSetValue sval = new CSetValue();
                successStatus = CopyEPACmdToRoomRCmd(miccmd, ref sval, vtable, out commandNotSupported);
                sval.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = sval;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGGMICCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a GP packet into a global-port command object with the overload that needs no
        /// CVTable. This method takes no CVTable parameter at all.
        /// </summary>
        private bool GetSPacketForGPCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;

            commandNotSupported = false;
            irobj = null;

            try
            {
                CGPCmd gcmd = new CGPCmd();
                gcmd.SetEPACommandPayload(packet.PayloadData);

                CDanteGlobalPortCmd gpcmd = new CDanteGlobalPortCmd();
                successStatus = CopyEPACmdToRoomRCmd(gcmd, ref gpcmd, out commandNotSupported);
                gpcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                {
                    irobj = gpcmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGPCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a GPIOATU packet into a CRunCommand. The MCCF and MTCF methods also produce
        /// this target type, so callers cannot tell the source apart by type alone.
        /// </summary>
        private bool GetSPacketForGPIOATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CGPIOATUCmd gpcmd = new CGPIOATUCmd();
                gpcmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand atuRcmd = new CRunCommand();
                successStatus = CopyEPACmdToRoomRCmd(gpcmd, ref atuRcmd, out commandNotSupported);
                atuRcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = atuRcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGPIOATUCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a HEARTBEAT packet into a CHeartBeat. It uses the same parse, copy and stamp
        /// sequence as the others, with no CVTable.
        /// </summary>
        private bool GetSPacketForHEARTBEATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CHEARTBEATCmd heartCmd = new CHEARTBEATCmd();
                heartCmd.SetEPACommandPayload(packet.PayloadData);

                CHeartBeat hbcmd = new CHeartBeat();
                successStatus = CopyEPACmdToRoomRCmd(heartCmd, ref hbcmd, out commandNotSupported);
                hbcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = hbcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForHEARTBEATCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a LEVEL packet into a CMeterCmd using the CVTable. LEVELTABLE, METER and
        /// METERTABLE packets also end up as CMeterCmd.
        /// </summary>
        private bool GetSPacketForLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLEVELCmd lcmd = new CLEVELCmd();
                lcmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd lvlcmd = new CMeterCmd();
                successStatus = CopyEPACmdToRoomRCmd(lcmd, ref lvlcmd, vtable, out commandNotSupported);
                lvlcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = lvlcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a LEVELPRESENT packet into a CAudioPresenceCmd using the CVTable. METERPRESENT
        /// produces the same type through the overload without CVTable.
        /// </summary>
        private bool GetSPacketForLEVELPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLEVELPRESENTCmd lcmd = new CLEVELPRESENTCmd();
                lcmd.SetEPACommandPayload(packet.PayloadData);

                CAudioPresenceCmd lvlcmd = new CAudioPresenceCmd();
                successStatus = CopyEPACmdToRoomRCmd(lcmd, ref lvlcmd, vtable, out commandNotSupported);
                lvlcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = lvlcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELPRESENTCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a LEVELTABLE packet into a CMeterCmd. It differs from the LEVEL method only in
        /// the parsed source type and therefore in the copy overload selected.
        /// </summary>
        private bool GetSPacketForLEVELTABLECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLEVELTABLECmd lcmd = new CLEVELTABLECmd();
                lcmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd lvlcmd = new CMeterCmd();
                successStatus = CopyEPACmdToRoomRCmd(lcmd, ref lvlcmd, vtable, out commandNotSupported);
                lvlcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = lvlcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELTABLECmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a LOADSTAT packet into a CFirmwareUpgradeStatus. SuccessStatus still reflects
        /// only packet.Status, whatever status the copy carries over.
        /// </summary>
        private bool GetSPacketForLOADSTATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CLOADSTATCmd lcmd = new CLOADSTATCmd();
                lcmd.SetEPACommandPayload(packet.PayloadData);

                CFirmwareUpgradeStatus fstatCmd = new CFirmwareUpgradeStatus();
                successStatus = CopyEPACmdToRoomRCmd(lcmd, ref fstatCmd, out commandNotSupported);
                fstatCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = fstatCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLOADSTATCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts an MCCF packet into a CRunCommand with the overload that takes no CVTable.
        /// </summary>
        private bool GetSPacketForMCCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMCCFCmd mcmd = new CMCCFCmd();
                mcmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand rcCmd = new CRunCommand();
                successStatus = CopyEPACmdToRoomRCmd(mcmd, ref rcCmd, out commandNotSupported);
                rcCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = rcCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMCCFCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a METER packet into a CMeterCmd, passing the CVTable to the copy.
        /// </summary>
        private bool GetSPacketForMETERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMETERCmd mcmd = new CMETERCmd();
                mcmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd meterCmd = new CMeterCmd();
                successStatus = CopyEPACmdToRoomRCmd(mcmd, ref meterCmd, vtable, out commandNotSupported);
                meterCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = meterCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a METERPRESENT packet into a CAudioPresenceCmd without consulting a CVTable.
        /// </summary>
        private bool GetSPacketForMETERPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMETERPRESENTCmd mcmd = new CMETERPRESENTCmd();
                mcmd.SetEPACommandPayload(packet.PayloadData);

                CAudioPresenceCmd meterCmd = new CAudioPresenceCmd();
                successStatus = CopyEPACmdToRoomRCmd(mcmd, ref meterCmd, out commandNotSupported);
                meterCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = meterCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERPRESENTCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a METERTABLE packet into a CMeterCmd through the overload that takes no
        /// CVTable. This differs from the LEVELTABLE method, which does pass one.
        /// </summary>
        private bool GetSPacketForMETERTABLECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMETERTABLECmd mcmd = new CMETERTABLECmd();
                mcmd.SetEPACommandPayload(packet.PayloadData);

                CMeterCmd meterCmd = new CMeterCmd();
                successStatus = CopyEPACmdToRoomRCmd(mcmd, ref meterCmd, out commandNotSupported);
                meterCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = meterCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERTABLECmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Declines the MFG packet outright. It never reads the payload, reports at Info level, and
        /// returns false with commandNotSupported true and irobj null.
        /// </summary>
        private bool GetSPacketForMFGCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // The result starts false here, unlike the other methods. The Info-level report is the
            // only action, and nothing can set it true.
            bool successStatus = false;
            commandNotSupported = true;
            E2RCommon.ThrowNotImplementedException("GetSPacketForMFGCmd", "Translation not implemented on purpose", LogLevel.Info);
            irobj = null;
            return successStatus;
        }

        /// <summary>
        /// Converts an MTCF packet into a CRunCommand using the same overload pattern as the MCCF
        /// method.
        /// </summary>
        private bool GetSPacketForMTCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMTCFCmd mcmd = new CMTCFCmd();
                mcmd.SetEPACommandPayload(packet.PayloadData);

                CRunCommand rcmd = new CRunCommand();
                successStatus = CopyEPACmdToRoomRCmd(mcmd, ref rcmd, out commandNotSupported);
                rcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = rcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTCFCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }


            return successStatus;
        }

        /// <summary>
        /// Converts a port notification packet, parsed as CPLNCmd, into a CStackChanged using the
        /// CVTable.
        /// </summary>
        private bool GetSPacketForPlinkPortNOTIFICATION(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CPLNCmd plncmd = new CPLNCmd();
                plncmd.SetEPACommandPayload(packet.PayloadData);

                CStackChanged pntfy = new CStackChanged();
                successStatus = CopyEPACmdToRoomRCmd(plncmd, ref pntfy, vtable, out commandNotSupported);
                pntfy.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = pntfy;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForPlinkPortNOTIFICATION", e.Message, LogLevel.Error);
                successStatus = false;
            }


            return successStatus;
        }

        /// <summary>
        /// Converts an MTX packet into a CMatrixCmd. MatrixCmdType is left as constructed, which is
        /// how its results differ from the reference method below.
        /// </summary>
        private bool GetSPacketForMTXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CMTXCmd mtxcmd = new CMTXCmd();
                mtxcmd.SetEPACommandPayload(packet.PayloadData);

                CMatrixCmd mxrcmd = new CMatrixCmd();
                successStatus = CopyEPACmdToRoomRCmd(mtxcmd, ref mxrcmd, vtable, out commandNotSupported);
                mxrcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = mxrcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTXCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts an EP packet into a CMatrixCmd marked with MatrixCmdType 1. The matrix target
        /// therefore serves two packet kinds, distinguished by that field.
        /// </summary>
        private bool GetSPacketForReference(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;


            try
            {
                CEPCmd epcmd = new CEPCmd();
                epcmd.SetEPACommandPayload(packet.PayloadData);

                CMatrixCmd mxcmd = new CMatrixCmd();
                // MatrixCmdType is set before the copy, so the copy runs with the marker already
                // in place. Moving this after the copy would change what the copy overload sees.
                mxcmd.MatrixCmdType = 1;

                successStatus = CopyEPACmdToRoomRCmd(epcmd, ref mxcmd, vtable, out commandNotSupported);

                mxcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = mxcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForReference", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a RAMP packet into a CRamp, passing the CVTable to the copy.
        /// </summary>
        private bool GetSPacketForRAMPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRAMPCmd rmpcmd = new CRAMPCmd();
                rmpcmd.SetEPACommandPayload(packet.PayloadData);

                CRamp rmpcmdr = new CRamp();
                successStatus = CopyEPACmdToRoomRCmd(rmpcmd, ref rmpcmdr, vtable, out commandNotSupported);
                rmpcmdr.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = rmpcmdr;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a RESET packet into a CSystemReset without a CVTable. As elsewhere, irobj is
        /// published only when the copy succeeds.
        /// </summary>
        private bool GetSPacketForRESETCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRESETCmd rstcmd = new CRESETCmd();
                rstcmd.SetEPACommandPayload(packet.PayloadData);

                CSystemReset rspcmd = new CSystemReset();
                successStatus = CopyEPACmdToRoomRCmd(rstcmd, ref rspcmd, out commandNotSupported);
                rspcmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = rspcmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts an RFSCAN packet into a CRFScanCmd using the CVTable. The RFSCANLEVEL method
        /// below produces the same target type.
        /// </summary>
        private bool GetSPacketForRFSCANCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {

            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRFSCANCmd rfSCmd = new CRFSCANCmd();
                rfSCmd.SetEPACommandPayload(packet.PayloadData);

                CRFScanCmd scanCmd = new CRFScanCmd();

                successStatus = CopyEPACmdToRoomRCmd(rfSCmd, ref scanCmd, vtable, out commandNotSupported);
                scanCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = scanCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts an RFSCANLEVEL packet into the same CRFScanCmd target as RFSCAN, through the
        /// overload for the level-specific source type.
        /// </summary>
        private bool GetSPacketForRFSCANLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {

            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CRFSCANLEVELCmd rfscmd = new CRFSCANLEVELCmd();
                rfscmd.SetEPACommandPayload(packet.PayloadData);

                CRFScanCmd scanCmd = new CRFScanCmd();

                successStatus = CopyEPACmdToRoomRCmd(rfscmd, ref scanCmd, vtable, out commandNotSupported);
                scanCmd.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = scanCmd;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANLEVELCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a ROOM packet into one of two target types chosen by the parsed ROOM_OPT field.
        /// Both use the overload without CVTable.
        /// </summary>
        private bool GetSPacketForROOMCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CROOMCmd roomcmd = new CROOMCmd();
                roomcmd.SetEPACommandPayload(packet.PayloadData);

                // ROOM_OPT of 2 or less, for example 0, 1 or 2, yields a CDividerStateChange. Any
                // larger value, for example 3, yields a CPartitionPresetChange.
                if (roomcmd.ROOM.ROOM_OPT <= 2)
                {
                    CDividerStateChange dsCmd = new CDividerStateChange();
                    successStatus = CopyEPACmdToRoomRCmd(roomcmd, ref dsCmd, out commandNotSupported);
                    dsCmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = dsCmd;
                }
                else
                {
                    CPartitionPresetChange ppCmd = new CPartitionPresetChange();
                    successStatus = CopyEPACmdToRoomRCmd(roomcmd, ref ppCmd, out commandNotSupported);
                    ppCmd.SuccessStatus = (packet.Status == 1);
                    if (successStatus)
                        irobj = ppCmd;

                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForROOMCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts an SFBUPDATE packet into a CCommitChangesCmd using the CVTable.
        /// </summary>
        private bool GetSPacketForSFBUPDATECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSFBUPDATECmd sfbCmd = new CSFBUPDATECmd();
                sfbCmd.SetEPACommandPayload(packet.PayloadData);

                CCommitChangesCmd sfbcommit = new CCommitChangesCmd();
                // This copy overload has no commandNotSupported output. The out parameter
                // therefore keeps the false assigned at the top on every path.
                successStatus = CopyEPACmdToRoomRCmd(sfbCmd, ref sfbcommit, vtable);
                sfbcommit.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = sfbcommit;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSFBUPDATECmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }

        /// <summary>
        /// Converts a SHUTDOWN packet into a CSystemShutdown without a CVTable.
        /// </summary>
        private bool GetSPacketForSHUTDOWNCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool successStatus = true;
            commandNotSupported = false;
            irobj = null;

            try
            {
                CSHUTDOWNCmd sdCmd = new CSHUTDOWNCmd();
                sdCmd.SetEPACommandPayload(packet.PayloadData);

                CSystemShutdown sdPerform = new CSystemShutdown();
                successStatus = CopyEPACmdToRoomRCmd(sdCmd, ref sdPerform, out commandNotSupported);

                // As in the other methods, the status stamp is applied even when the copy failed,
                // but the object is only handed out through irobj when the copy succeeded.
                sdPerform.SuccessStatus = (packet.Status == 1);
                if (successStatus)
                    irobj = sdPerform;
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSHUTDOWNCmd", e.Message, LogLevel.Error);
                successStatus = false;
            }

            return successStatus;
        }


        #endregion
    }
}
