/*
 * Translates commands between two protocol models in both directions. The GetEPAFor* methods cast
 * a generic RmrProtocol_V10 command to its concrete type, have E2RCommon copy its fields into a
 * matching ZenteZo command, serialize that command to a payload string, and wrap the string in a
 * CommPacketStructure whose byte stream is appended to the caller's list. The GetSPacketFor*
 * methods go the other way: they parse a received packet's PayloadData into a ZenteZo command,
 * pick an RmrProtocol_V10 type (sometimes from field values in the payload), fill it through
 * CopyEPACmdToRoomRCmd, and map packet.Status into SuccessStatus. Every method returns whether the
 * conversion succeeded, and in most of them a caught exception is reported through
 * E2RCommon.ThrowNotImplementedException and becomes a false result.
 */
using System;
using System.Collections.Generic;

namespace CyviVia
{
    partial class CommandConverter
    {
        /// <summary>
        /// Builds one outgoing packet for a system-file request, using the upload command type and
        /// command code 0x0e, the same pair that GetEPAForTransferFile uses when the file is not
        /// going to the device.
        /// </summary>
        private bool GetEPAForGetSystemFileCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Only the catch block sets this to false, so any path that reaches the end of the try
            // returns true.
            bool result = true;

            try
            {
                // Starts empty and is filled through the ref parameter of GetEPACommandPayload, so
                // the packet's PayloadData reflects whatever that call wrote.
                string sEPAPayload = string.Empty;

                // The 'as' cast gives null when irobj is some other command type, so no exception
                // is raised here; whatever the copy helper does with a null source decides the
                // outcome.
                RmrProtocol_V10.CGetSystemFileCmd cmd = irobj as RmrProtocol_V10.CGetSystemFileCmd;

                ZenteZo.CUPLOADCmd UPLOADCmd = new ZenteZo.CUPLOADCmd();
                // The fields have to be copied before GetEPACommandPayload runs, because the
                // payload is serialized from the command object's current field values.
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref UPLOADCmd);
                UPLOADCmd.GetEPACommandPayload(ref sEPAPayload);

                // All outgoing packets built in this file use PacketType 2 and Status 1 and differ
                // only in CommandType and payload.
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 0x0e,
                    PacketType = 2,
                    PayloadData = sEPAPayload,
                    Status = 1
                };

                // Appends to the caller's list rather than replacing it, so a list passed in with
                // earlier packets keeps them and gains one entry.
                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception e)
            {
                // Reports the failure under this method's name together with the exception message
                // and then returns false. The caller's list is left without a new entry, because
                // the Add call comes last in the try block.
                E2RCommon.ThrowNotImplementedException("GetEPAForGetSystemFileCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Converts a reset command into a single packet with command code 0x13, following the same
        /// copy, serialize and wrap steps as the other builders.
        /// </summary>
        private bool GetEPAForSystemReset(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool result = true;

            try
            {
                string sEPAPayload = string.Empty;

                RmrProtocol_V10.CSystemReset cmd = irobj as RmrProtocol_V10.CSystemReset;

                ZenteZo.CRESETCmd RESETCmd = new ZenteZo.CRESETCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref RESETCmd);
                RESETCmd.GetEPACommandPayload(ref sEPAPayload);

                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 0x13,
                    PacketType = 2,
                    PayloadData = sEPAPayload,
                    Status = 1
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemReset", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Converts a shutdown command into a single packet with command code 0x16.
        /// </summary>
        private bool GetEPAForSystemShutdown(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool result = true;
            try
            {
                string sEPAPayload = string.Empty;

                RmrProtocol_V10.CSystemShutdown cmd = irobj as RmrProtocol_V10.CSystemShutdown;

                ZenteZo.CSHUTDOWNCmd SHUTDOWNCmd = new ZenteZo.CSHUTDOWNCmd();
                // This is the only builder in the file that passes an extra "*" argument to the
                // copy helper. The other builders use the two-argument form.
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref SHUTDOWNCmd, "*");
                SHUTDOWNCmd.GetEPACommandPayload(ref sEPAPayload);

                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 0x16,
                    PacketType = 2,
                    PayloadData = sEPAPayload,
                    Status = 1
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemShutdown", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Chooses between the download and upload command objects by the transfer direction and
        /// then builds the packet with the shared fields set once after the branch.
        /// </summary>
        private bool GetEPAForTransferFile(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool result = true;
            try
            {
                string sEPAPayload = string.Empty;

                RmrProtocol_V10.CTransferFile cmd = irobj as RmrProtocol_V10.CTransferFile;

                // Device - Plugin -> upload
                // Not Device - Plugin -> download

                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel);

                // Example: ToDevice true produces a CDNLOADCmd payload with CommandType 0x0f, and
                // false produces a CUPLOADCmd payload with 0x0e. If the 'as' cast gave null,
                // reading ToDevice throws a NullReferenceException, the catch handles it, and the
                // method returns false.
                if (cmd.ToDevice)
                {
                    // download
                    ZenteZo.CDNLOADCmd DNLOADCmd = new ZenteZo.CDNLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref DNLOADCmd);
                    DNLOADCmd.GetEPACommandPayload(ref sEPAPayload);

                    packet.CommandType = 0x0f;
                }
                else
                {
                    // upload
                    ZenteZo.CUPLOADCmd UPLOADCmd = new ZenteZo.CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref UPLOADCmd);
                    UPLOADCmd.GetEPACommandPayload(ref sEPAPayload);

                    packet.CommandType = 0x0e;
                }

                // These three values are the same for both branches, so they are set after the
                // if/else and only CommandType depends on the direction.
                packet.PacketType = 2;
                packet.PayloadData = sEPAPayload;
                packet.Status = 1;

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForTransferFile", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Converts a version query into one packet with command code 0x11.
        /// </summary>
        private bool GetEPAForVersionCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool result = true;
            try
            {
                string sEPAPayload = string.Empty;

                RmrProtocol_V10.CVersionCmd cmd = irobj as RmrProtocol_V10.CVersionCmd;

                ZenteZo.CVERSIONCmd VERSIONCmd = new ZenteZo.CVERSIONCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(cmd, ref VERSIONCmd);
                VERSIONCmd.GetEPACommandPayload(ref sEPAPayload);

                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 0x11,
                    PacketType = 2,
                    PayloadData = sEPAPayload,
                    Status = 1
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForVersionCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses an AUTH payload into a CConnect command. The success flag is written both to the
        /// nested Connection object and to the command itself.
        /// </summary>
        private bool GetSPacketForAUTHCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Both out parameters are assigned before the try block, so the caller gets defined
            // values even when parsing throws.
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CAUTHCmd eCmd = new ZenteZo.CAUTHCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CConnect cmd = new RmrProtocol_V10.CConnect();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                // Only a Status of exactly 1 counts as success. For example, a Status of 0 or 2
                // gives false. The flag is set even when the copy failed, but in that case the
                // command is not handed out.
                cmd.Connection.SuccessStatus = packet.Status == 1 ? true : false;
                cmd.SuccessStatus = cmd.Connection.SuccessStatus;
                // irobj stays null unless the copy reported success, so a caller that gets false
                // never receives a half-filled command.
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForAUTHCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a BXCF payload onto a generic CRunCommand. The EBUSSATU and EPCF handlers produce
        /// the same target type.
        /// </summary>
        private bool GetSPacketForBXCFCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CBXCFCmd eCmd = new ZenteZo.CBXCFCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CRunCommand cmd = new RmrProtocol_V10.CRunCommand();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBXCFCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses a BOX payload and chooses the target command from the BOX_BN/BOX_PN pair. vtable
        /// is passed to the copy only for the CIdentify and CSetValue targets.
        /// </summary>
        private bool GetSPacketForBOXCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CBOXCmd eCmd = new ZenteZo.CBOXCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                // Now translate this "TIMP like" command into the ROOMR command.
                if ((eCmd.BOX.BOX_BN == 18 && eCmd.BOX.BOX_PN == 1) ||
                    (eCmd.BOX.BOX_BN == 8 && eCmd.BOX.BOX_PN == 1))
                {
                    RmrProtocol_V10.CIdentify cmd = new RmrProtocol_V10.CIdentify();

                    result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                    cmd.SuccessStatus = packet.Status == 1 ? true : false;
                    if (result == true)
                    {
                        irobj = cmd;
                    }
                }
                else if (eCmd.BOX.BOX_BN == 6 && eCmd.BOX.BOX_PN == 8)
                {
                    // This branch uses the copy overload without vtable, unlike the other two
                    // branches of this method.
                    RmrProtocol_V10.CIPAddressChanged cmd = new RmrProtocol_V10.CIPAddressChanged();

                    result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                    cmd.SuccessStatus = packet.Status == 1 ? true : false;
                    if (result == true)
                    {
                        irobj = cmd;
                    }
                }
                else
                {
                    // Fallback for every BN/PN pair not matched above, so any BOX payload that
                    // parses yields some command type.
                    RmrProtocol_V10.CSetValue cmd = new RmrProtocol_V10.CSetValue();

                    result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                    cmd.SuccessStatus = packet.Status == 1 ? true : false;
                    if (result == true)
                    {
                        irobj = cmd;
                    }
                }

            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBOXCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a CLOCK payload onto CStackDateTimeCmd, with the usual rules for status mapping and
        /// handing out the result only on success.
        /// </summary>
        private bool GetSPacketForCLOCKCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CCLOCKCmd eCmd = new ZenteZo.CCLOCKCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CStackDateTimeCmd cmd = new RmrProtocol_V10.CStackDateTimeCmd();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLOCKCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a CLRMATRIX payload onto CClearMatrix.
        /// </summary>
        private bool GetSPacketForCLRMATRIXCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CCLRMATRIXCmd eCmd = new ZenteZo.CCLRMATRIXCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CClearMatrix cmd = new RmrProtocol_V10.CClearMatrix();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLRMATRIXCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Used for commands that have no conversion. It always returns false with
        /// commandNotSupported set to true and irobj null, and it logs at Verbose rather than
        /// Exception level. No packet is read.
        /// </summary>
        private bool GetSPacketForDEFAULTCmd(out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            bool result = false;
            commandNotSupported = true;
            irobj = null;

            E2RCommon.ThrowNotImplementedException("GetSPacketForDEFAULTCmd", "Command not implemented at this time", Slf.LogLevel.Verbose);

            return result;
        }

        /// <summary>
        /// Maps a FACTORYDEFAULT payload onto CSystemDefault.
        /// </summary>
        private bool GetSPacketForFACTORYDEFAULTCMDCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CFACTORYDEFAULTCmd eCmd = new ZenteZo.CFACTORYDEFAULTCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CSystemDefault cmd = new RmrProtocol_V10.CSystemDefault();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForFACTORYDEFAULTCMDCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a WAIT payload onto CMacroDelay.
        /// </summary>
        private bool GetSPacketForWAITCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CWAITCmd eCmd = new ZenteZo.CWAITCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CMacroDelay cmd = new RmrProtocol_V10.CMacroDelay();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForWAITCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a DELFILE payload onto CDeleteFiles.
        /// </summary>
        private bool GetSPacketForDELFILECmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CDELFILECmd eCmd = new ZenteZo.CDELFILECmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CDeleteFiles cmd = new RmrProtocol_V10.CDeleteFiles();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDELFILECmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a DISC payload onto CDiscovery. Unlike the other handlers, it applies the status
        /// before the copy runs rather than after.
        /// </summary>
        private bool GetSPacketForDISCCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CDISCCmd eCmd = new ZenteZo.CDISCCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                // The boolean success flag comes from Status == 1, while the next line stores the
                // raw status number in the command's VTable.
                RmrProtocol_V10.CDiscovery cmd = new RmrProtocol_V10.CDiscovery() { SuccessStatus = packet.Status == 1 ? true : false };
                // cmd.VTable is dereferenced here, so this relies on CDiscovery's constructor
                // creating a VTable. If it is null, the catch turns the NullReferenceException
                // into a false result.
                cmd.VTable.Status = packet.Status;

                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDISCCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses a DNLOAD payload and chooses the target command from its file type field.
        /// Firmware-like types, config, syslog, live values and software each map to a different
        /// RmrProtocol_V10 command.
        /// </summary>
        private bool GetSPacketForDNLOADCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Initialized to true, but every case either assigns it from the copy or sets it to
            // false, so the initial value is never returned unchanged.
            bool result = true;

            commandNotSupported = false;
            irobj = null;

            try
            {
                ZenteZo.CDNLOADCmd eCmd = new ZenteZo.CDNLOADCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                // The numeric DNLOAD_FT is cast straight to the enum. A number that names no
                // member still casts without error, lands in the default case, and its ToString()
                // there is just the number.
                switch ((EPAT2RoomR.EUploadDownloadFileTypes)eCmd.DNLOAD.DNLOAD_FT)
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
                    case EPAT2RoomR.EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
                        {
                            // All ten firmware and bundle file types listed above share this
                            // single CFirmwareUpdate conversion.
                            RmrProtocol_V10.CFirmwareUpdate cmd = new RmrProtocol_V10.CFirmwareUpdate();
                            result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                            cmd.SuccessStatus = packet.Status == 1 ? true : false;
                            if (result == true)
                            {
                                irobj = cmd;
                            }
                            break;
                        }
                    case EPAT2RoomR.EUploadDownloadFileTypes.Config:
                        {
                            // A config download becomes a CTransferFile, the same type that
                            // GetEPAForTransferFile turns back into a DNLOAD or UPLOAD packet.
                            RmrProtocol_V10.CTransferFile cmd = new RmrProtocol_V10.CTransferFile();
                            result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                            cmd.SuccessStatus = packet.Status == 1 ? true : false;
                            if (result == true)
                            {
                                irobj = cmd;
                            }
                            break;
                        }
                    case EPAT2RoomR.EUploadDownloadFileTypes.Syslog:
                        {
                            // A syslog download becomes CGetLog.
                            RmrProtocol_V10.CGetLog cmd = new RmrProtocol_V10.CGetLog();
                            result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                            cmd.SuccessStatus = packet.Status == 1 ? true : false;
                            if (result == true)
                            {
                                irobj = cmd;
                            }
                            break;
                        }
                    case EPAT2RoomR.EUploadDownloadFileTypes.Live:
                        {
                            // A live-values download becomes CGetLiveValues.
                            RmrProtocol_V10.CGetLiveValues cmd = new RmrProtocol_V10.CGetLiveValues();
                            result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                            cmd.SuccessStatus = packet.Status == 1 ? true : false;
                            if (result == true)
                            {
                                irobj = cmd;
                            }
                            break;
                        }
                    case EPAT2RoomR.EUploadDownloadFileTypes.Software:
                        {
                            // A software download becomes CSetSystemFileCmd.
                            RmrProtocol_V10.CSetSystemFileCmd cmd = new RmrProtocol_V10.CSetSystemFileCmd();
                            result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                            cmd.SuccessStatus = packet.Status == 1 ? true : false;
                            if (result == true)
                            {
                                irobj = cmd;
                            }
                            break;
                        }
                    default:
                        // An unknown file type is logged here. result is set to false and
                        // irobj stays null, because this branch does not assign it.
                        E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", ((EPAT2RoomR.EUploadDownloadFileTypes)eCmd.DNLOAD.DNLOAD_FT).ToString()), Slf.LogLevel.Exception);
                        result = false;
                        break;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps an EBUSSATU payload onto CRunCommand, the same target as the BXCF and EPCF
        /// handlers.
        /// </summary>
        private bool GetSPacketForEBUSSATUCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CEBUSSATUCmd eCmd = new ZenteZo.CEBUSSATUCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CRunCommand cmd = new RmrProtocol_V10.CRunCommand();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEBUSSATUCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps an EPCF payload onto CRunCommand.
        /// </summary>
        private bool GetSPacketForEPCFCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CEPCFCmd eCmd = new ZenteZo.CEPCFCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CRunCommand cmd = new RmrProtocol_V10.CRunCommand();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCFCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps an EP payload onto CSetValue, using the vtable-aware copy overload.
        /// </summary>
        private bool GetSPacketForEPCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CEPCmd eCmd = new ZenteZo.CEPCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CSetValue cmd = new RmrProtocol_V10.CSetValue();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps an EPR payload onto CSetValue. When the response succeeded, it also carries the
        /// message text across as the group name.
        /// </summary>
        private bool GetSPacketForEPRCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CEPRCmd eCmd = new ZenteZo.CEPRCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CSetValue cmd = new RmrProtocol_V10.CSetValue();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                // GroupName is overwritten only when the status is 1 and EPR_MSG is not the empty
                // string. Otherwise it keeps whatever the copy left in it.
                if (cmd.SuccessStatus && (eCmd.EPR.EPR_MSG != string.Empty))
                {
                    cmd.GroupName = eCmd.EPR.EPR_MSG;
                }
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPRCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses an FBE payload and chooses the target type by the FBE_FBEO threshold.
        /// </summary>
        private bool GetSPacketForFBECmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CFBECmd eCmd = new ZenteZo.CFBECmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                // Example: FBE_FBEO 7 or higher gives CSetValue, while 6 or lower, including 0,
                // gives CFeedbackControl. Both branches use the vtable overload.
                if (eCmd.FBE.FBE_FBEO >= 7)
                {
                    RmrProtocol_V10.CSetValue cmd = new RmrProtocol_V10.CSetValue();
                    result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                    cmd.SuccessStatus = packet.Status == 1 ? true : false;
                    if (result == true)
                    {
                        irobj = cmd;
                    }
                }
                else
                {
                    RmrProtocol_V10.CFeedbackControl cmd = new RmrProtocol_V10.CFeedbackControl();
                    result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                    cmd.SuccessStatus = packet.Status == 1 ? true : false;
                    if (result == true)
                    {
                        irobj = cmd;
                    }
                }



            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses a FILTER payload and picks one of seven filter command types from the filter-type
        /// byte.
        /// </summary>
        private bool GetSPacketForFILTERCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;

            // There is no try/catch in this method, so an exception from parsing, from the byte
            // conversion or from a copy goes back to the caller instead of becoming a false
            // result.
            ZenteZo.CFILTERCmd eCmd = new ZenteZo.CFILTERCmd();
            eCmd.SetEPACommandPayload(packet.PayloadData);

            // FILTER_FT is converted to a byte before the enum cast, and the switch below is keyed
            // on the resulting value.
            EPPT2RoomRCommon.EFilterTypes filterType = (EPPT2RoomRCommon.EFilterTypes)MyConvert.ToByte(eCmd.FILTER.FILTER_FT);

            switch (filterType)
            {
                // All-pass, low-pass and high-pass filters share CPassFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.AllPass:
                case EPPT2RoomRCommon.EFilterTypes.LowPass:
                case EPPT2RoomRCommon.EFilterTypes.HighPass:
                    {
                        RmrProtocol_V10.CPassFilterCmd cmd = new RmrProtocol_V10.CPassFilterCmd();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // All three crossover types share CCrossoverFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.BesselCrossover:
                case EPPT2RoomRCommon.EFilterTypes.ButterworthCrossover:
                case EPPT2RoomRCommon.EFilterTypes.LinkwitzRileyCrossover:
                    {
                        RmrProtocol_V10.CCrossoverFilterCmd cmd = new RmrProtocol_V10.CCrossoverFilterCmd();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // Only CDHorn maps to CHornFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.CDHorn:
                    {
                        RmrProtocol_V10.CHornFilterCmd cmd = new RmrProtocol_V10.CHornFilterCmd();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // Low and high shelving share CShelvingFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.LowShelving:
                case EPPT2RoomRCommon.EFilterTypes.HighShelving:
                    {
                        RmrProtocol_V10.CShelvingFilterCmd cmd = new RmrProtocol_V10.CShelvingFilterCmd();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // Notch maps to CNotchFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.Notch:
                    {
                        RmrProtocol_V10.CNotchFilterCmd cmd = new RmrProtocol_V10.CNotchFilterCmd();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // PEQ maps to CPeqFilterCmd.
                case EPPT2RoomRCommon.EFilterTypes.PEQ:
                    {
                        RmrProtocol_V10.CPeqFilterCmd cmd = new RmrProtocol_V10.CPeqFilterCmd();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // A filter type of None produces a CClearFilter command rather than a filter
                // command.
                case EPPT2RoomRCommon.EFilterTypes.None:
                    {
                        RmrProtocol_V10.CClearFilter cmd = new RmrProtocol_V10.CClearFilter();
                        result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                        cmd.SuccessStatus = packet.Status == 1 ? true : false;
                        if (result == true)
                        {
                            irobj = cmd;
                        }
                        break;
                    }
                // For a byte that matches no case, the failure is logged with the enum's
                // ToString(), which is the plain number when no member matches, and irobj stays
                // null.
                default:
                    E2RCommon.ThrowNotImplementedException("GetSPacketForFILTERCmd", EPPT2RoomRCommon.MyFormat("EFilterTypes {0} not implemented", filterType.ToString()), Slf.LogLevel.Exception);
                    result = false;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Maps a GATE payload onto CGatePresenceCmd without the vtable. GATEREPORT produces the
        /// same target type but passes the vtable.
        /// </summary>
        private bool GetSPacketForGATECmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CGATECmd eCmd = new ZenteZo.CGATECmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CGatePresenceCmd cmd = new RmrProtocol_V10.CGatePresenceCmd();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATECmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Maps a GATEREPORT payload onto CGatePresenceCmd through the vtable-aware copy overload.
        /// </summary>
        private bool GetSPacketForGATEREPORTCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CGATEREPORTCmd eCmd = new ZenteZo.CGATEREPORTCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CGatePresenceCmd cmd = new RmrProtocol_V10.CGatePresenceCmd();
                result = CopyEPACmdToRoomRCmd(eCmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == 1 ? true : false;
                if (result == true)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATEREPORTCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Parses the payload as a GATE command but performs no conversion. On success it returns
        /// true with commandNotSupported set to true and irobj left null, so callers have to check
        /// the flag and not just the return value.
        /// </summary>
        private bool GetSPacketForGATINGGROUPMEMBERUPDATECmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            bool result = true;
            // Set to true up front, unlike the other parsing handlers, because no path through
            // this method produces a command.
            commandNotSupported = true;
            irobj = null;

            try
            {
                ZenteZo.CGATECmd eCmd = new ZenteZo.CGATECmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CGate cmd = new RmrProtocol_V10.CGate();

                // Logged at Verbose level. Only a parse exception from SetEPACommandPayload
                // reaches the catch and makes the result false.
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", "Not Implementing this on purpose", Slf.LogLevel.Verbose);
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Converts an EP payload into the shared _MembershipCommand field instead of a new object,
        /// so each call writes into whatever instance that field holds.
        /// </summary>
        private bool GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            irobj = null;

            bool result;
            try
            {
                ZenteZo.CEPCmd eCmd = new ZenteZo.CEPCmd();
                eCmd.SetEPACommandPayload(packet.PayloadData);

                // The field is passed by ref, so the copy can change its members or replace the
                // instance. irobj then points at the field's current object, and a caller keeping
                // that reference sees later calls' changes.
                result = CopyEPACmdToRoomRCmd(eCmd, ref _MembershipCommand, vtable, out commandNotSupported);
                if (result == true)
                {
                    // Unlike the other handlers, SuccessStatus is written only when the copy
                    // succeeded, so a failed copy leaves the shared command's previous success
                    // flag in place.
                    _MembershipCommand.SuccessStatus = packet.Status == 1 ? true : false;
                    irobj = _MembershipCommand;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd", e.Message, Slf.LogLevel.Exception);
                result = false;
            }
            return result;
        }


    }
}
