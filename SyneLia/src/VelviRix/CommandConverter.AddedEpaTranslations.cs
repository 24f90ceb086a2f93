using System;
using System.Collections.Generic;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using static SyneLia.Constants;
using static RmrProtocol_V10.RoomRCmdData;
using EPayloadType = SyneLia.Constants.EPayloadType;
using EPacketType = RmrProtocol_V10.RoomRCmdData.EPacketType;

namespace VelviRix
{
    /// <summary>
    /// The room commands whose translation to the device the version's converter names but the
    /// tree lacked, framed as the given ones are: each EPA command built from the room command,
    /// its payload in a packet, the packets of one command joined in order.
    /// </summary>
    partial class CommandConverter
    {
        private bool GetEPAForAudioPresence(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CAudioPresenceCmd robj = irobj as CAudioPresenceCmd;

                CMETERPRESENTCmd epaCmd = new CMETERPRESENTCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, "*");

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.METERPRESENTCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForClearFilter(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CClearFilter robj = irobj as CClearFilter;

                CFILTERCmd epaCmd = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearFilter", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForClearMatrix(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CClearMatrix robj = irobj as CClearMatrix;

                CCLRMATRIXCmd epaCmd = new CCLRMATRIXCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.CLRMATRIXCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearMatrix", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForConnect(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CConnect robj = irobj as CConnect;

                CAUTHCmd epaCmd = new CAUTHCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.AUTHCmd,
                    PacketType = (uint)EPacketType.Request,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForCrossoverFilterCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CCrossoverFilterCmd robj = irobj as CCrossoverFilterCmd;

                CFILTERCmd epaCmd = new CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FILTERCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCrossoverFilterCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForDanteGlobalPortCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CDanteGlobalPortCmd robj = irobj as CDanteGlobalPortCmd;

                if (this.Kernel != null)
                {
                    foreach (CTimpDeviceProps device in this.Kernel.TimpDevicePropObjs)
                    {
                        CGPCmd epaCmd = new CGPCmd();

                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, device.Name);

                        epaCmd.GetEPACommandPayload(ref epaPayload);

                        CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                        {
                            CommandType = (uint)EPayloadType.GPCmd,
                            PacketType = (uint)EPacketType.EPAToDeviceCmd,
                            PayloadData = epaPayload,
                            Status = (uint)Status.OK
                        };

                        epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", "Kernel is null", LogLevel.ERROR);
                    retval = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForDeleteFiles(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CDeleteFiles robj = irobj as CDeleteFiles;

                if (this.Kernel != null)
                {
                    CDELFILECmd epaCmd = new CDELFILECmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.DELFILECmd,
                        PacketType = (uint)EPacketType.Request,
                        PayloadData = epaPayload,
                        Status = (uint)Status.OK
                    };

                    epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", "Kernel is null", LogLevel.ERROR);
                    retval = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForDiscovery(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CDiscovery robj = irobj as CDiscovery;

                CDISCCmd epaCmd = new CDISCCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.DISCCmd,
                    PacketType = (uint)EPacketType.Request,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForFeedbackControl(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CFeedbackControl robj = irobj as CFeedbackControl;

                CFBECmd epaCmd = new CFBECmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.FBECmd,
                    PacketType = (uint)EPacketType.Request,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForFirmwareUpdate(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CFirmwareUpdate robj = irobj as CFirmwareUpdate;

                CDNLOADCmd epaCmd = new CDNLOADCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.DNLOADCmd,
                    PacketType = (uint)EPacketType.EPAToDeviceCmd,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpdate", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForFirmwareUpgradeStatus(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CFirmwareUpgradeStatus robj = irobj as CFirmwareUpgradeStatus;

                if (this.Kernel != null)
                {
                    foreach (CTimpDeviceProps device in this.Kernel.TimpDevicePropObjs)
                    {
                        CLOADSTATCmd epaCmd = new CLOADSTATCmd();

                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, device.Name);

                        epaCmd.GetEPACommandPayload(ref epaPayload);

                        CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                        {
                            CommandType = (uint)EPayloadType.LOADSTATCmd,
                            PacketType = (uint)EPacketType.EPAToDeviceCmd,
                            PayloadData = epaPayload,
                            Status = (uint)Status.Doing
                        };

                        epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", "Kernel is null", LogLevel.ERROR);
                    retval = false;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForGatePresence(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CGatePresenceCmd robj = irobj as CGatePresenceCmd;

                CGATECmd epaCmd = new CGATECmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, "*");

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.GATECmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGatePresence", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForGetSystemFileCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CGetSystemFileCmd robj = irobj as CGetSystemFileCmd;

                CUPLOADCmd epaCmd = new CUPLOADCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.UPLOADCmd,
                    PacketType = (uint)EPacketType.EPAToDeviceCmd,
                    PayloadData = epaPayload,
                    Status = (uint)Status.Doing
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetSystemFileCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForSystemReset(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CSystemReset robj = irobj as CSystemReset;

                CRESETCmd epaCmd = new CRESETCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.RESETCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemReset", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForSystemShutdown(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CSystemShutdown robj = irobj as CSystemShutdown;

                CSHUTDOWNCmd epaCmd = new CSHUTDOWNCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, "*");

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.SHUTDOWNCmd,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemShutdown", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        private bool GetEPAForVersionCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CVersionCmd robj = irobj as CVersionCmd;

                CVERSIONCmd epaCmd = new CVERSIONCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref epaPayload);

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EPayloadType.VERSIONCmd,
                    PacketType = (uint)EPacketType.EPAToDeviceCmd,
                    PayloadData = epaPayload,
                    Status = (uint)Status.Doing
                };

                epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForVersionCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// A reboot commit goes to the device as a VoIP update and an unlatch-and-save commit as an
        /// SFB update, as the version's neighbours send them; any other commit sends nothing.
        /// </summary>
        private bool GetEPAForCommitChangesCmd(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CCommitChangesCmd robj = irobj as CCommitChangesCmd;
                EPayloadType commandType;

                switch (robj.CommitChangeType)
                {
                    case 0:
                        CVOIPUPDATECmd voipCmd = new CVOIPUPDATECmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref voipCmd, this.Kernel);
                        voipCmd.GetEPACommandPayload(ref epaPayload);
                        commandType = EPayloadType.VOIPUPDATECmd;
                        break;
                    case 1:
                        CSFBUPDATECmd sfbCmd = new CSFBUPDATECmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref sfbCmd, this.Kernel);
                        sfbCmd.GetEPACommandPayload(ref epaPayload);
                        commandType = EPayloadType.SFBUPDATECmd;
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("GetEPAForCommitChangesCmd", EPPT2RoomRCommon.MyFormat("Commit change type {0} not implemented.", robj.CommitChangeType), LogLevel.ERROR);
                        return false;
                }

                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                {
                    CommandType = (uint)commandType,
                    PacketType = (uint)EPacketType.EPAToDevice,
                    PayloadData = epaPayload,
                    Status = (uint)Status.OK
                };

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCommitChangesCmd", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// The device keeps no session to end, so a disconnect sends nothing and succeeds.
        /// </summary>
        private bool GetEPAForDisconnect(out byte[] epaPacket)
        {
            epaPacket = null;

            return true;
        }

        /// <summary>
        /// A divider change can take two ROOM commands (the divider and its GPIO override); each
        /// one the copy fills is framed in order.
        /// </summary>
        private bool GetEPAForDividerStateChange(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CDividerStateChange robj = irobj as CDividerStateChange;
                CROOMCmd[] epaCommands = new CROOMCmd[2];

                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCommands);

                foreach (CROOMCmd epaCmd in epaCommands)
                {
                    if (epaCmd != null)
                    {
                        epaCmd.GetEPACommandPayload(ref epaPayload);

                        CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                        {
                            CommandType = (uint)EPayloadType.ROOMCmd,
                            PacketType = (uint)EPacketType.Request,
                            PayloadData = epaPayload,
                            Status = (uint)Status.OK
                        };

                        epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                    }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Each TIMP and huddle device of the kernel gets its own factory default; without a kernel
        /// one goes to every device ("*").
        /// </summary>
        private bool GetEPAForSystemDefault(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                CSystemDefault robj = irobj as CSystemDefault;
                List<string> deviceNames = new List<string>();

                if (this.Kernel != null)
                {
                    foreach (CTimpDeviceProps device in this.Kernel.TimpDevicePropObjs)
                    {
                        deviceNames.Add(device.Name);
                    }
                    foreach (CHuddleDeviceProps device in this.Kernel.HuddleDeviceProps)
                    {
                        deviceNames.Add(device.Name);
                    }
                }
                else
                {
                    deviceNames.Add("*");
                }

                foreach (string deviceName in deviceNames)
                {
                    string epaPayload = string.Empty;
                    CFACTORYDEFAULTCmd epaCmd = new CFACTORYDEFAULTCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd, deviceName);

                    epaCmd.GetEPACommandPayload(ref epaPayload);

                    CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EPayloadType.FACTORYDEFAULTCmd,
                        PacketType = (uint)EPacketType.EPAToDevice,
                        PayloadData = epaPayload,
                        Status = (uint)Status.OK
                    };

                    epaPacket = CombineArrays(epaPacket, packetStruct.GetDataStream());
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemDefault", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// A file goes to the device as a download and comes from it as an upload.
        /// </summary>
        private bool GetEPAForTransferFile(RmrProtocol_V10.IRCommand irobj, out byte[] epaPacket)
        {
            bool retval = true;
            epaPacket = null;

            try
            {
                string epaPayload = string.Empty;
                CTransferFile robj = irobj as CTransferFile;
                CommPacketStructure packetStruct = new CommPacketStructure(this.E2RCommon, this.Kernel);

                if (robj.ToDevice)
                {
                    CDNLOADCmd epaCmd = new CDNLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);
                    epaCmd.GetEPACommandPayload(ref epaPayload);
                    packetStruct.CommandType = (uint)EPayloadType.DNLOADCmd;
                }
                else
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref epaCmd);
                    epaCmd.GetEPACommandPayload(ref epaPayload);
                    packetStruct.CommandType = (uint)EPayloadType.UPLOADCmd;
                }

                packetStruct.PacketType = (uint)EPacketType.EPAToDeviceCmd;
                packetStruct.PayloadData = epaPayload;
                packetStruct.Status = (uint)Status.OK;

                epaPacket = packetStruct.GetDataStream();
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForTransferFile", e.Message, LogLevel.ERROR);
                retval = false;
            }

            return retval;
        }
    }
}
