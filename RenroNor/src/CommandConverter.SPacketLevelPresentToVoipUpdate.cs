/*
 * Translates incoming protocol packets into RoomR-side command objects, with one private method
 * per packet kind in this part of the partial CommandConverter class. Each method parses
 * packet.PayloadData into a protocol command object through SetEPACommandPayload, builds the
 * matching IRCommand and hands both to an overload of CopyEPACmdToRoomRCmd, passing the CVTable
 * where the method receives one. SuccessStatus comes from packet.Status being 1. The bool result
 * says whether translation worked, irobj carries the built command and commandNotSupported marks
 * packets that the copy or the method refuses. Exceptions inside each method are caught and turned
 * into a false result.
 */
using DaldaVan;
using System.Collections.Generic;

using Slf;
using System;
using RmrProtocol_V10;

namespace RenroNor
{
    public partial class CommandConverter
    {



        /// <summary>
        /// Parses a LEVELPRESENT payload into a CAudioPresenceCmd, using vtable during the copy. It
        /// returns false with irobj null when the copy fails or anything throws.
        /// commandNotSupported is whatever the copy reports, or false if the copy never ran.
        /// </summary>
        private bool GetSPacketForLEVELPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            // The out values are set first so that every exit path, the catch included, leaves
            // them assigned, as C# requires for out parameters.
            commandNotSupported =  false;
            irobj = null;
            bool retval = false;
            try
            {
                CLEVELPRESENTCmd epacmd = new CLEVELPRESENTCmd();
                // Payload parsing happens here. If a malformed payload makes it throw, the catch
                // handles it and the method returns false.
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CAudioPresenceCmd cmd = new CAudioPresenceCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                // A Status of 1 gives SuccessStatus true, and any other value, such as 0 or 2,
                // gives false. It is set even when the copy failed, but that command is then
                // dropped.
                cmd.SuccessStatus = (packet.Status == 1);
                // The command is published only after a successful copy, so a failed copy leaves
                // irobj null.
                if (retval)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                // The exception message is passed to E2RCommon.ThrowNotImplementedException at
                // Error level under this method's name, and the result is then set to false.
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELPRESENTCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }



        /// <summary>
        /// Follows the same parse, copy and status steps as the LEVELPRESENT method, but yields a
        /// CMeterCmd with vtable in the copy. The METER and METERTABLE methods produce the same
        /// type.
        /// </summary>
        private bool GetSPacketForLEVELTABLECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CLEVELTABLECmd epacmd = new CLEVELTABLECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CMeterCmd cmd = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELTABLECmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a LOADSTAT payload into a CFirmwareUpgradeStatus through the copy overload that
        /// takes no vtable. Otherwise it follows the same parse, copy, status and publish steps.
        /// </summary>
        private bool GetSPacketForLOADSTATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CLOADSTATCmd epacmd = new CLOADSTATCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CFirmwareUpgradeStatus cmd = new CFirmwareUpgradeStatus();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForLOADSTATCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns an MCCF payload into a CRunCommand through the copy overload without vtable. It
        /// also reports the outcome of the copy.
        /// </summary>
        private bool GetSPacketForMCCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CMCCFCmd epacmd = new CMCCFCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRunCommand cmd = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                // After the copy, the command name and the copy result are passed at Info level,
                // whether the copy succeeded or not and before SuccessStatus is set.
                // GetCurrentMethod supplies this method's name by reflection.
                E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("Translating macro packet {0} returned {1}", cmd.CommandName, retval), LogLevel.Info);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMCCFCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a METER payload into a CMeterCmd, using vtable in the copy. It shares the result
        /// type with the LEVELTABLE and METERTABLE methods.
        /// </summary>
        private bool GetSPacketForMETERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CMETERCmd epacmd = new CMETERCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CMeterCmd cmd = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a METERPRESENT payload into a CAudioPresenceCmd. Unlike the LEVELPRESENT method,
        /// which builds the same type, it uses the copy overload without vtable.
        /// </summary>
        private bool GetSPacketForMETERPRESENTCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CMETERPRESENTCmd epacmd = new CMETERPRESENTCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CAudioPresenceCmd cmd = new CAudioPresenceCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERPRESENTCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a METERTABLE payload into a CMeterCmd without a vtable. This is the vtable-free
        /// counterpart of the LEVELTABLE method.
        /// </summary>
        private bool GetSPacketForMETERTABLECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CMETERTABLECmd epacmd = new CMETERTABLECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CMeterCmd cmd = new CMeterCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMETERTABLECmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Takes no packet and parses nothing. On every call it marks the command unsupported,
        /// passes a message at Info level and returns false with irobj null.
        /// </summary>
        private bool GetSPacketForMFGCmd(out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = true;
            E2RCommon.ThrowNotImplementedException("GetSPacketForMFGCmd", "Translation not implemented on purpose", LogLevel.Info);
            irobj = null;
            return false;
        }

        /// <summary>
        /// Turns an MTCF payload into a CRunCommand without a vtable. It matches the MCCF method
        /// except that it makes no Info report after the copy.
        /// </summary>
        private bool GetSPacketForMTCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CMTCFCmd epacmd = new CMTCFCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRunCommand cmd = new CRunCommand();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTCFCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a PLN notification payload into a CStackChanged through the vtable copy. The STACK
        /// method also yields CStackChanged, but builds it by hand.
        /// </summary>
        private bool GetSPacketForPlinkPortNOTIFICATION(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CPLNCmd epacmd = new CPLNCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CStackChanged cmd = new CStackChanged();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForPlinkPortNOTIFICATION", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns an MTX payload into a CMatrixCmd through the vtable copy. MatrixCmdType is left at
        /// whatever the new object and the copy give it.
        /// </summary>
        private bool GetSPacketForMTXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CMTXCmd epacmd = new CMTXCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CMatrixCmd cmd = new CMatrixCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForMTXCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Parses a CEPCmd payload and yields a CMatrixCmd, the same type the MTX method builds,
        /// but this one is marked with MatrixCmdType 1.
        /// </summary>
        private bool GetSPacketForReference(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CEPCmd epacmd = new CEPCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CMatrixCmd cmd = new CMatrixCmd();
                // MatrixCmdType is set before the copy, so the copy already sees 1 in place. Any
                // value the copy itself assigns to this field replaces the 1.
                cmd.MatrixCmdType = 1;
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForReference", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a RAMP payload into a CRamp through the vtable copy, with the same status and
        /// publish rules as the other methods.
        /// </summary>
        private bool GetSPacketForRAMPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CRAMPCmd epacmd = new CRAMPCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRamp cmd = new CRamp();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }



        /// <summary>
        /// Turns a RESET payload into a CSystemReset through the copy overload without vtable.
        /// </summary>
        private bool GetSPacketForRESETCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CRESETCmd epacmd = new CRESETCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CSystemReset cmd = new CSystemReset();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRESETCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns an RFSCAN payload into a CRFScanCmd through the vtable copy.
        /// </summary>
        private bool GetSPacketForRFSCANCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CRFSCANCmd epacmd = new CRFSCANCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRFScanCmd cmd = new CRFScanCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {

                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Also yields a CRFScanCmd. Because the protocol object here is a CRFSCANLEVELCmd, C#
        /// overload resolution can pick a different CopyEPACmdToRoomRCmd than the RFSCAN method
        /// does.
        /// </summary>
        private bool GetSPacketForRFSCANLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CRFSCANLEVELCmd epacmd = new CRFSCANLEVELCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CRFScanCmd cmd = new CRFScanCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForRFSCANLEVELCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a ROOM payload into one of two command types, chosen by the option field in the
        /// parsed payload.
        /// </summary>
        private bool GetSPacketForROOMCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CROOMCmd epacmd = new CROOMCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // A ROOM_OPT up to 2 gives a CDividerStateChange, and anything above gives a
                // CPartitionPresetChange. For example, 2 takes the divider branch and 3 the
                // partition branch. The payload must be parsed first because this test reads it.
                if (epacmd.ROOM.ROOM_OPT <= 2)
                {

                    CDividerStateChange cmd = new CDividerStateChange();
                    retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                    cmd.SuccessStatus = (packet.Status == 1);
                    if (retval)
                    {
                        irobj = cmd;
                    }
                }
                else
                {
                    CPartitionPresetChange cmd = new CPartitionPresetChange();
                    retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                    cmd.SuccessStatus = (packet.Status == 1);
                    if (retval)
                    {

                        irobj = cmd;
                    }

                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForROOMCmd", e.Message, LogLevel.Error);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns an SFBUPDATE payload into a CCommitChangesCmd.
        /// </summary>
        private bool GetSPacketForSFBUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {

                CSFBUPDATECmd epacmd = new CSFBUPDATECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CCommitChangesCmd cmd = new CCommitChangesCmd();
                // This copy overload has no commandNotSupported output, so the flag stays false
                // here even when the copy fails.
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSFBUPDATECmd", e.Message, LogLevel.Error);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns a SHUTDOWN payload into a CSystemShutdown through the copy overload without
        /// vtable.
        /// </summary>
        private bool GetSPacketForSHUTDOWNCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CSHUTDOWNCmd epacmd = new CSHUTDOWNCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CSystemShutdown cmd = new CSystemShutdown();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSHUTDOWNCmd", e.Message, LogLevel.Error);
                retval = false;
            }

            return retval;
        }


        /// <summary>
        /// Sorts STACK packets by their STACK_BN and STACK_PN fields. The result starts as true,
        /// unlike most methods here, because two branches build their command by hand with no copy
        /// step and still return success.
        /// </summary>
        private bool GetSPacketForSTACKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CSTACKCmd epacmd = new CSTACKCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // A STACK_BN of 2 first passes PN and PV at Error level, then builds a
                // CStackChanged with event 0 and the packet's message. irobj is set and the result
                // stays true.
                if (epacmd.STACK.STACK_BN == 0x2)
                {
                    E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", string.Format("Stack Notification: {0} {1}", epacmd.STACK.STACK_PN, epacmd.STACK.STACK_PV), LogLevel.Error);
                    CStackChanged cmd = new CStackChanged();
                    cmd.StackChangedEvent = 0;
                    cmd.Message = epacmd.STACK.STACK_MSG;
                    cmd.SuccessStatus = (packet.Status == 1);
                    irobj = cmd;

                }
                else if (epacmd.STACK.STACK_BN == 1 && epacmd.STACK.STACK_PN == 8)
                {
                    // STACK_BN 1 together with PN 8 becomes a CFullEraseCmd at step 0 carrying the
                    // packet's message. BN 1 with any other PN falls through to the Kernel test.
                    CFullEraseCmd cmd= new CFullEraseCmd();
                    cmd.Message = epacmd.STACK.STACK_MSG;
                    cmd.SuccessStatus = (packet.Status == 1);
                    cmd.Step = 0;
                    irobj = cmd;
                }
                else if (Kernel!=null)
                {
                    // Any other STACK packet is copied into a CSetValue, but only when Kernel is
                    // not null. The copy result then replaces the initial true.
                    CSetValue cmd = new CSetValue();
                    retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                    cmd.SuccessStatus = (packet.Status == 1);
                    if (retval)
                    {

                        irobj = cmd;
                    }
                }
                else
                {
                    // Reached when Kernel is null. No command is built, and the packet is marked
                    // unsupported and returned as false.
                    retval = false;
                    commandNotSupported = true;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", e.Message, LogLevel.Error);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Turns a SYSTEMCHECK payload into a CSystemChecks through the copy overload without
        /// vtable.
        /// </summary>
        private bool GetSPacketForSYSTEMCHECKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CSYSTEMCHECKCmd epacmd = new CSYSTEMCHECKCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CSystemChecks cmd = new CSystemChecks();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Also yields a CSystemChecks, but from a SYSTEMCHECKSTATS payload and with vtable passed
        /// to the copy.
        /// </summary>
        private bool GetSPacketForSYSTEMCHECKSTATSCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CSYSTEMCHECKSTATSCmd epacmd = new CSYSTEMCHECKSTATSCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CSystemChecks cmd = new CSystemChecks();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKSTATSCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Picks the command type from the upload's file type field. The result starts as true, so
        /// the TFTP, VCert and unlisted types, which build nothing, return true with irobj null.
        /// </summary>
        private bool GetSPacketForUPLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retval = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CUPLOADCmd epacmd = new CUPLOADCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // UPLOAD_FT is cast to EUploadDownloadFileTypes. In C#, a number with no named
                // member still casts, prints as its number and reaches the default case.
                E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, string.Format("got upload command for {0}", (EPAT2RoomR.EUploadDownloadFileTypes)epacmd.UPLOAD.UPLOAD_FT), LogLevel.Info);

                switch ((EPAT2RoomR.EUploadDownloadFileTypes)epacmd.UPLOAD.UPLOAD_FT)
                {
                    case EPAT2RoomR.EUploadDownloadFileTypes.Application:
                    case EPAT2RoomR.EUploadDownloadFileTypes.Kernel:
                    case EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.BTFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.CT2BFMFirmwareBundle:
                    case EPAT2RoomR.EUploadDownloadFileTypes.Dialog360FirmwareBundle:
                        // All firmware bundle types share one CFirmwareUpdate translation. Within
                        // this switch, irobj is assigned whatever the copy returns, so a false
                        // result can still carry a command object.
                        CFirmwareUpdate cmd0 = new CFirmwareUpdate();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd0, out commandNotSupported);
                        cmd0.SuccessStatus = (packet.Status == 1);
                        irobj = cmd0;
                        break;
                    // Config is refused outright: nothing is built, the unsupported flag is set
                    // and false is returned.
                    case EPAT2RoomR.EUploadDownloadFileTypes.Config:
                        retval = false;
                        commandNotSupported = true;
                        break;
                    case EPAT2RoomR.EUploadDownloadFileTypes.Syslog:
                        // Syslog maps to CGetLog. As in the other cases of this switch, irobj is
                        // set regardless of the copy result.
                        CGetLog cmd1 = new CGetLog();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd1, out commandNotSupported);
                        cmd1.SuccessStatus = (packet.Status == 1);
                        irobj = cmd1;
                        break;
                    case EPAT2RoomR.EUploadDownloadFileTypes.Live:
                        // Live maps to CGetLiveValues, following the same assign-regardless rule.
                        CGetLiveValues cmd2 = new CGetLiveValues();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd2, out commandNotSupported);
                        cmd2.SuccessStatus = (packet.Status == 1);
                        irobj = cmd2;
                        break;
                    case EPAT2RoomR.EUploadDownloadFileTypes.Software:
                        // Software maps to CGetSystemFileCmd.
                        CGetSystemFileCmd cmd3 = new CGetSystemFileCmd();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd3, out commandNotSupported);
                        cmd3.SuccessStatus = (packet.Status == 1);
                        irobj = cmd3;
                        break;
                    case EPAT2RoomR.EUploadDownloadFileTypes.VBOX:
                    case EPAT2RoomR.EUploadDownloadFileTypes.LABELS:
                        // VBOX and LABELS share one CTransferFile translation.
                        CTransferFile cmd4 = new CTransferFile();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd4, out commandNotSupported);
                        cmd4.SuccessStatus = (packet.Status == 1);
                        irobj = cmd4;
                        break;
                    // TFTP and VCert build nothing and keep the initial true result with irobj
                    // null.
                    case EPAT2RoomR.EUploadDownloadFileTypes.TFTP:
                        break;
                    case EPAT2RoomR.EUploadDownloadFileTypes.VCert:
                        break;
                    default:
                        // Unlisted types are passed at Warn level with the type's name, or its
                        // number when no member matches. retval keeps its initial true.
                        E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", ((EPAT2RoomR.EUploadDownloadFileTypes)epacmd.UPLOAD.UPLOAD_FT).ToString()), LogLevel.Warn);
                        break;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a VERSION payload into a CVersionCmd through the vtable copy.
        /// </summary>
        private bool GetSPacketForVERSIONCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CVERSIONCmd epacmd = new CVERSIONCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CVersionCmd cmd = new CVersionCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                // The catch renders the whole packet with OutputTranslatedString(true, false), so
                // the report carries the input that failed as well as the exception text.
                string packetString = packet.OutputTranslatedString(true, false);
                E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", "packet: " + packetString + " threw exception: " + e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Picks among three camera command types by the sub-command text in the parsed VISCA
        /// payload, using vtable for each copy.
        /// </summary>
        private bool GetSPacketForVISCACmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retval = false;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CVISCACMDCmd epacmd = new CVISCACMDCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                // The sub-command is lowercased before matching, so RAW and raw both take the
                // manual camera branch. A null command string would throw inside ToLower and end
                // in the catch.
                switch (epacmd.VISCACMD.VISCACMD_CMD.ToLower())
                {
                    // raw, run, show and clear all become a CManualCameraCmd.
                    case "raw":
                    case "run":
                    case "show":
                    case "clear":
                        CManualCameraCmd cmd = new CManualCameraCmd();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = (packet.Status == 1);
                        if (retval)
                        {

                            irobj = cmd;
                        }
                        break;
                    // pos, label and enable become a CCameraPresetCmd.
                    case "pos":
                    case "label":
                    case "enable":
                        CCameraPresetCmd cmd1 = new CCameraPresetCmd();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd1, vtable, out commandNotSupported);
                        cmd1.SuccessStatus = (packet.Status == 1);
                        if (retval)
                        {

                            irobj = cmd1;
                        }
                        break;
                    // set_tt and del_tt become a CCameraTruthTableCmd.
                    case "set_tt":
                    case "del_tt":
                        CCameraTruthTableCmd cmd2 = new CCameraTruthTableCmd();
                        retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd2, vtable, out commandNotSupported);
                        cmd2.SuccessStatus = (packet.Status == 1);
                        if (retval)
                        {
                            irobj = cmd2;
                        }
                        break;
                    // Any other sub-command leaves the result false and irobj null, and
                    // commandNotSupported stays false, so the packet is not marked unsupported.
                    default:
                        break;
                }


            }
            catch (Exception e)
            {
                // As in the VERSION method, the packet text is included so the report shows which
                // input failed.
                string packetString = packet.OutputTranslatedString(true, false);
                E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", "packet: " + packetString + " threw exception: " + e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a VOIPCFG payload into a CSetValue, the same type the STACK method's Kernel branch
        /// builds, but here vtable is passed to the copy.
        /// </summary>
        private bool GetSPacketForVOIPCFGCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CVOIPCFGCmd epacmd = new CVOIPCFGCmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CSetValue cmd = new CSetValue();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                string packetString = packet.OutputTranslatedString(true, false);
                E2RCommon.ThrowNotImplementedException("GetSPacketForVOIPCFGCmd", "packet: " + packetString + " threw exception: " + e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }

        /// <summary>
        /// Turns a VOIPUPDATE payload into a CCommitChangesCmd. Like the SFBUPDATE method, its copy
        /// overload reports no unsupported flag, so commandNotSupported always stays false.
        /// </summary>
        private bool GetSPacketForVOIPUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;
            bool retval = false;
            try
            {
                CVOIPUPDATECmd epacmd = new CVOIPUPDATECmd();
                epacmd.SetEPACommandPayload(packet.PayloadData);
                CCommitChangesCmd cmd = new CCommitChangesCmd();
                retval = CopyEPACmdToRoomRCmd(epacmd, ref cmd);
                cmd.SuccessStatus = (packet.Status == 1);
                if (retval)
                {

                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVOIPUPDATECmd", e.Message, LogLevel.Error);
                retval = false;
            }
            return retval;
        }


    }


}
