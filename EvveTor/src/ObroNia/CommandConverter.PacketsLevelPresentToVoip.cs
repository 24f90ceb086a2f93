/*
 * Translates incoming E/P packets into R/R command objects, one method per packet kind. Most
 * methods follow the same steps: load the packet's PayloadData into a fresh E/P command with
 * SetEPACommandPayload, create the matching R/R object, fill it through an overload of
 * CopyEPACmdToRoomRCmd (some overloads also take a CVTable), set SuccessStatus from packet.Status,
 * and hand the object out through irobj. ROOM, STACK and UPLOAD pick the target type from a
 * payload field, and STACK also reads the Kernel member. Exceptions are caught, passed with the
 * method name to E2RCommon.ThrowNotImplementedException at LogLevel.C, and turned into a false
 * result.
 */
using System;
using RmrProtocol_V10;
using Slf;
using System.Reflection;
using static ObroNia.EPAT2RoomR;
using EvveTor;

namespace ObroNia
{
    //============================================
    public partial class CommandConverter
    {
        //--------------------------------------------------------------------------
        #region E/P commands converted to R/R commands
        //--------------------------------------------------------------------------
        private bool GetSPacketForLEVELPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns a LEVELPRESENT packet into a CAudioPresenceCmd, the same target METERPRESENT
            // uses, but through the copy overload that also receives the vtable. The out values
            // get their defaults before the try block, so the caller sees null and false even when
            // parsing throws.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CLEVELPRESENTCmd();
                // The payload must be loaded before the copy, because the newly created command
                // holds no other data for the copy to read.
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CAudioPresenceCmd();
                // The copy's bool becomes the method result, and the copy alone decides whether
                // commandNotSupported is raised.
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                // Only a status equal to EPACommandStatus.ALL_OK gives true; any other device
                // status gives false. The flag is set even when the copy failed, but in that case
                // the object is not handed out.
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                // A failed copy leaves irobj null, so the caller gets false together with no
                // object rather than a half-filled one.
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                // Parsing or copying errors arrive here with only the exception message kept; the
                // method name is passed as a literal string.
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELPRESENTCmd", ex.Message, LogLevel.C);
                // Forces false after any exception, even if the copy had already returned true
                // before a later step threw.
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForLEVELTABLECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns a LEVELTABLE packet into a CMeterCmd with the vtable overload, the same R/R
            // type that the METER and METERTABLE packets produce.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                // The steps below match LEVELPRESENT; only the E/P parser type and the R/R target
                // type differ.
                var epacmd = new CLEVELTABLECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CMeterCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELTABLECmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForLOADSTATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns a LOADSTAT packet into a CFirmwareUpgradeStatus with the overload that takes
            // no vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CLOADSTATCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CFirmwareUpgradeStatus();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLOADSTATCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForMCCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns an MCCF packet into a CRunCommand, the same target as MTCF, using the overload
            // without a vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CMCCFCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRunCommand rrcmd = new CRunCommand();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                // Unlike its neighbours, this method also reports on the normal path at
                // LogLevel.I. The text carries the copied command name and the copy result; when
                // the copy fails, the text ends with "returned False".
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, 
                    string.Format("Translating macro packet {0} returned {1}", rrcmd.CommandName, retVal),
                    LogLevel.I);
                // Success status is set after the report, so the report reflects only the copy
                // result and not the device status.
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMCCFCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForMETERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotCompleted)
        {
            // Turns a METER packet into a CMeterCmd with the vtable. The out flag is named
            // commandNotCompleted here, but it is filled by the same out parameter of the copy
            // that other methods call commandNotSupported.
            commandNotCompleted = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CMETERCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CMeterCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotCompleted);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForMETERPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, 
            out bool commandNotSupported)
        {
            // Turns a METERPRESENT packet into a CAudioPresenceCmd. Unlike LEVELPRESENT, it uses
            // the overload that takes no vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CMETERPRESENTCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CAudioPresenceCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERPRESENTCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        /// <summary>
        /// This command is sent live as levels change and if it is then they should
        /// be updated in the vtable as well as the isystem.
        /// Else it is sent when someone call GetFullState and if it is then it needs
        /// to be returned but the vtable shouldn't be updated as this command will
        /// be returning current values.
        /// </summary>
        /// <param name="packet"></param>
        /// <param name="irobj"></param>
        /// <returns></returns>
        private bool GetSPacketForMETERTABLECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Uses the copy overload that takes no CVTable, so no vtable is handed to the copy
            // from this method, whichever case described above applies.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                // Explicit types are written here instead of var; the steps match the other meter
                // translations.
                CMETERTABLECmd epacmd = new CMETERTABLECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CMeterCmd rrcmd = new CMeterCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERTABLECmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------

        private bool GetSPacketForMFGCmd(out IRCommand irobj, out bool commandNotSupported)
        {
            // Takes no packet and parses nothing: MFG packets are never translated. The method
            // returns false with commandNotSupported set to true, and reports at LogLevel.I
            // instead of C.
            commandNotSupported = true;  //this is important since we don't need to log anything on this
            E2RCommon.ThrowNotImplementedException("GetSPacketForMFGCmd", "Translation not implemented on purpose",
                LogLevel.I);
            // Assigned after the report call; the compiler requires irobj to be set before the
            // method returns.
            irobj = null;
            return false;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForMTCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns an MTCF packet into a CRunCommand like MCCF, but without MCCF's informational
            // report.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CMTCFCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRunCommand rrcmd = new CRunCommand();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTCFCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForPlinkPortNOTIFICATION(CommPacketStructure packet, out IRCommand irobj, CVTable 
            vtable, out bool commandNotSupported)
        {
            // Turns a PLN packet, parsed by CPLNCmd, into a CStackChanged with the vtable. The
            // STACK branch for STACK_BN 2 also yields CStackChanged, but builds it directly
            // without the copy.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                // PLN is parsed by CPLNCmd, not by a command type named after the method.
                var epacmd = new CPLNCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CStackChanged();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForPlinkPortNOTIFICATION", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForMTXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns an MTX packet into a CMatrixCmd with the vtable, leaving MatrixCmdType to
            // whatever the copy sets.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                CMTXCmd epacmd = new CMTXCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CMatrixCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTXCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForReference(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Parses the payload with the general CEPCmd type rather than a packet-specific
            // parser, then maps it to a matrix command.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CEPCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // MatrixCmdType is preset to REFERENCE before the copy runs, so the copy receives
                // an object already marked as a reference command; the MTX method creates its
                // CMatrixCmd without this preset.
                var rrcmd = new CMatrixCmd()
                {
                    MatrixCmdType = (byte)ERmrMatrixCmds.REFERENCE
                };
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForReference", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForRAMPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns a RAMP packet into a CRamp with the vtable overload.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CRAMPCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CRamp();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForRESETCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns a RESET packet into a CSystemReset with the overload that takes no vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CRESETCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CSystemReset();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForRFSCANCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns an RFSCAN packet into a CRFScanCmd with the vtable; RFSCANLEVEL produces the
            // same R/R type from its own parser.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CRFSCANCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CRFScanCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForRFSCANLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns an RFSCANLEVEL packet into a CRFScanCmd, passing the vtable like RFSCAN does.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CRFSCANLEVELCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CRFScanCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANLEVELCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForROOMCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Picks one of two R/R types from the ROOM_OPT field of the parsed payload; both
            // branches then follow the usual copy, status and publish steps.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CROOMCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // Options up to 2 become a divider state change: for example ROOM_OPT 1 or 2 takes
                // this branch, while 3 or higher goes to the partition preset branch.
                if (epacmd.ROOM.ROOM_OPT <= 2)
                {
                    var rrcmd = new CDividerStateChange();
                    retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                    rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                    if (retVal)
                        irobj = rrcmd;
                }
                else
                {
                    // Each branch declares its own rrcmd, so the two targets are never mixed; the
                    // same copy method name resolves to a different overload for each type.
                    var rrcmd = new CPartitionPresetChange();
                    retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                    rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                    if (retVal)
                        irobj = rrcmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForROOMCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForSFBUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns an SFBUPDATE packet into a CCommitChangesCmd.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CSFBUPDATECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CCommitChangesCmd();   //SFBUPDATE means please save changes
                // This copy overload has no out flag, so commandNotSupported stays false here
                // whatever the copy returns.
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSFBUPDATECmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForSHUTDOWNCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns a SHUTDOWN packet into a CSystemShutdown with the overload that takes no
            // vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CSHUTDOWNCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CSystemShutdown();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSHUTDOWNCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForSTACKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Starts at true, unlike most methods, because the STACK_BN 2 and the STACK_BN 1 with
            // PN 8 branches build their objects directly without calling the copy, and they rely
            // on this initial value as their result.
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                //ok there are a lot of these in E/P that there should be a special command for which there is
                //no RR equivalent or it is not needed.  So if we get some of these we are not supposed to do anything
                //but we must return the right error code
                var epacmd = new CSTACKCmd();
                // The branch chosen below depends only on STACK_BN, STACK_PN and whether Kernel is
                // set, all tested in order.
                epacmd.SetEPACommandPayload(packet.PayloadData);

                // Bank 2 becomes a CStackChanged whose event is fixed to UNKNOWN and whose message
                // is taken as-is from STACK_MSG.
                if (epacmd.STACK.STACK_BN == 2)
                {
                    var rrcmd = new CStackChanged();
                    rrcmd.StackChangedEvent = (byte)ERmrStackChanged.UNKNOWN;
                    rrcmd.Message = epacmd.STACK.STACK_MSG;
                    rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                    irobj = rrcmd;
                }
                else if (epacmd.STACK.STACK_BN == 1 && epacmd.STACK.STACK_PN == 8)
                {
                    // Bank 1, parameter 8, becomes a CFullEraseCmd starting at Step 0, with the
                    // message carried over from STACK_MSG.
                    var rrcmd = new CFullEraseCmd();
                    rrcmd.Message = epacmd.STACK.STACK_MSG;
                    rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                    rrcmd.Step = 0;
                    irobj = rrcmd;
                }
                else if (epacmd.STACK.STACK_BN == 1 && epacmd.STACK.STACK_PN == 9)     //this is special in that it produces two commands
                {
                    CFirmwareUpgradeStatus rrcmd = new CFirmwareUpgradeStatus();
                    rrcmd.Message = epacmd.STACK.STACK_MSG;
                    if (epacmd.STACK.STACK_PN == 9)
                        rrcmd.PercentComplete = MyConvert.ToByte(epacmd.STACK.STACK_PV);
                    // For parameter 9 the caller receives false and no object, with
                    // commandNotSupported set to true.
                    commandNotSupported = true;
                    retVal = false;
                }
                else if (epacmd.STACK.STACK_BN == 1 && (epacmd.STACK.STACK_PN == 10 || epacmd.STACK.STACK_PN == 11))
                {
                    // Parameters 10 and 11 are reported at LogLevel.I with the parameter number
                    // and then treated as not supported, so no object is returned.
                    E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                        string.Format("Got download update or cancel. PN = {0}",
                                      epacmd.STACK.STACK_PN), LogLevel.I);
                    commandNotSupported = true;
                    retVal = false;
                }
                else if (Kernel != null)  //this is for PN 1 -7  but if Kernel doesn't exist doesn't know how to handle so return false.
                {
                    // Reached when Kernel is set and no earlier test matched. For example,
                    // STACK_BN 1 with PN 3 lands here, and so does any bank other than 1 or 2,
                    // such as STACK_BN 5, because the earlier tests only check banks 1 and 2.
                    var irtemp = new CSetValue();
                    // Here the copy's result replaces the initial true, so a failed copy yields
                    // false with irobj left null.
                    retVal = CopyEPACmdToRoomRCmd(epacmd, ref irtemp, out commandNotSupported);
                    irtemp.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                    //they use STACK to do a lot of stuff otherwise not accessible to the outside world
                    //so we need to intercept those things and know what to do.
                    //this means send an event back to the Rdisplay to tell it what real thing it was supposed to 
                    //be doing here.
                    if (retVal)
                        irobj = irtemp;
                }
                else
                {
                    // Without a Kernel the fallback cannot be used, so the packet is marked not
                    // supported and false is returned.
                    retVal = false;
                    commandNotSupported = true;
                }
            }

            catch (Exception ex)
            {
                // An exception from any branch, including the direct builds, ends here with a
                // false result.
                E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", ex.Message, LogLevel.C);
                retVal = false;
            }

            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForSYSTEMCHECKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns a SYSTEMCHECK packet into a CSystemChecks without the vtable; SYSTEMCHECKSTATS
            // produces the same R/R type through the vtable overload.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CSYSTEMCHECKCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CSystemChecks();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForSYSTEMCHECKSTATSCmd(CommPacketStructure packet, out IRCommand irobj, CVTable 
            vtable, out bool commandNotSupported)
        {
            // Turns a SYSTEMCHECKSTATS packet into a CSystemChecks, passing the vtable to the
            // copy.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CSYSTEMCHECKSTATSCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CSystemChecks();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKSTATSCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForUPLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Starts at true, so any switch case that neither copies nor sets the result returns
            // true.
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                var epacmd = new CUPLOADCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // The file type is reported at LogLevel.I before the switch. Casting a number that
                // the enum does not define prints that number, and such a value falls to the
                // default case.
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    string.Format("got upload command for {0}", (EUploadDownloadFileTypes)epacmd.UPLOAD.UPLOAD_FT),
                    LogLevel.I);

                //return what we think we should saying if translation succeeded or not.
                switch ((EUploadDownloadFileTypes)epacmd.UPLOAD.UPLOAD_FT)
                {
                    // All firmware-style file types share one target, CFirmwareUpdate, so adding
                    // another bundle type only needs a new case label here.
                    case EUploadDownloadFileTypes.Application:
                    case EUploadDownloadFileTypes.Kernel:
                    case EUploadDownloadFileTypes.FirmwareBundle:
                    case EUploadDownloadFileTypes.BFMFirmwareBundle:
                    case EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
                    case EUploadDownloadFileTypes.USBEXPFirmwareBundle:
                    case EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
                    case EUploadDownloadFileTypes.CTBFMFirmwareBundle:
                    case EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
                    case EUploadDownloadFileTypes.BTFirmwareBundle:
                    case EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
                        var firmwareUpdate = new CFirmwareUpdate();
                        retVal = CopyEPACmdToRoomRCmd(epacmd, ref firmwareUpdate, out commandNotSupported);
                        firmwareUpdate.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                        // Unlike the other methods, irobj is assigned whatever the copy returned,
                        // so a caller must check the result before using the object.
                        irobj = firmwareUpdate;
                        break;
                    // Config uploads are refused: false is returned with commandNotSupported set
                    // and no object.
                    case EUploadDownloadFileTypes.Config:
                        retVal = false;
                        commandNotSupported = true;
                        break;
                    // System log uploads map to a CGetLog request, with the object handed out in
                    // the same unconditional way as the firmware case.
                    case EUploadDownloadFileTypes.Syslog:
                        CGetLog getLog = new CGetLog();
                        retVal = CopyEPACmdToRoomRCmd(epacmd, ref getLog, out commandNotSupported);
                        getLog.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                        irobj = getLog;
                        break;
                    // Live-value uploads map to a CGetLiveValues request.
                    case EUploadDownloadFileTypes.Live:
                        CGetLiveValues getLiveValues = new CGetLiveValues();
                        retVal = CopyEPACmdToRoomRCmd(epacmd, ref getLiveValues, out commandNotSupported);
                        getLiveValues.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                        irobj = getLiveValues;
                        break;
                    // Software uploads map to a CGetSystemFileCmd request.
                    case EUploadDownloadFileTypes.Software:
                        CGetSystemFileCmd getSystemFile = new CGetSystemFileCmd();
                        retVal = CopyEPACmdToRoomRCmd(epacmd, ref getSystemFile, out commandNotSupported);
                        getSystemFile.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                        irobj = getSystemFile;
                        break;
                    // VBOX and LABELS share a single CTransferFile target, leaving the copy to
                    // tell them apart from the parsed payload.
                    case EUploadDownloadFileTypes.VBOX:
                    case EUploadDownloadFileTypes.LABELS:
                        var rrcmd = new CTransferFile();
                        retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                        rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                        irobj = rrcmd;
                        break;
                    // TFTP and VCert build nothing: irobj stays null and the result keeps its
                    // initial value.
                    case EUploadDownloadFileTypes.TFTP:
                        break;
                    case EUploadDownloadFileTypes.VCert:
                        break;
                    // Any other file type is reported at LogLevel.C with the type's name formatted
                    // into the message. Like TFTP, it produces no object.
                    default:
                        E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", 
                            EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", new[]{((EUploadDownloadFileTypes)epacmd.UPLOAD.UPLOAD_FT).ToString()}),
                            LogLevel.C);

                        break;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", ex.Message, LogLevel.C);
                retVal = false;
            }

            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForVERSIONCmd(CommPacketStructure packet, out IRCommand irobj, 
            CVTable vtable, out bool commandNotSupported)
        {
            // Turns a VERSION packet into a CVersionCmd, passing the vtable to the copy.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CVERSIONCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CVersionCmd();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForVOIPCFGCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // Turns a VOIPCFG packet into a CSetValue with the vtable. This is the same R/R type
            // the STACK fallback builds, but there the overload takes no vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CVOIPCFGCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CSetValue();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, vtable, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForVOIPUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns a VOIPUPDATE packet into a CCommitChangesCmd, as SFBUPDATE does, through the
            // overload without an out flag, so commandNotSupported stays false.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CVOIPUPDATECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CCommitChangesCmd();   //this is not VOIP specific outside the world just wants to commit changes
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVOIPUPDATECmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        private bool GetSPacketForWAITCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            // Turns a WAIT packet into a CMacroDelay with the overload that takes no vtable.
            commandNotSupported = false;
            irobj = null;
            bool retVal = false;
            try
            {
                var epacmd = new CWAITCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                var rrcmd = new CMacroDelay();
                retVal = CopyEPACmdToRoomRCmd(epacmd, ref rrcmd, out commandNotSupported);
                rrcmd.SuccessStatus = packet.Status == (uint)EPACommandStatus.ALL_OK;
                if (retVal)
                    irobj = rrcmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForWAITCmd", ex.Message, LogLevel.C);
                retVal = false;
            }
            return retVal;
        }
        //--------------------------------------------------------------------------
        #endregion
    }
}
