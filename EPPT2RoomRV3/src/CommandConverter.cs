using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using Slf;
using EpptProtocol_V3;
using static EPPT2RoomR_V3.EPPT2RoomRCommon;

namespace EPPT2RoomR_V3
{
    /// <summary>
    /// Converts RoomR commands to EPPT version 3 frames for a GreenRiver device and its frames back
    /// to RoomR commands. The data tunnel, the locators and the GreenRiver handler all reach the one
    /// converter of the process, so its state (the kernel and the group types) is static.
    /// </summary>
    public class CommandConverter
    {
        /// <summary>
        /// The kernel of the stack the device runs; the matrix commands find their room in it.
        /// </summary>
        public static CKernel Kernel { get; set; }

        public static Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes { get; set; }

        /// <summary>
        /// The frames that carry irobj to the device whose ID is destinationAddress. False, with no
        /// frame, for a command the version has no EPPT command for.
        /// </summary>
        public static bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, byte destinationAddress)
        {
            epaPacket = new List<byte[]>();
            string payload = null;
            ECommands command = ECommands.EP_CMD;
            EPacketTypes packetType = EPacketTypes.T_CMD;
            try
            {
                if (irobj is CSetValue || irobj is CGetValue)
                {
                    CSetValue setValue = irobj as CSetValue;
                    CGetValue getValue = irobj as CGetValue;
                    CLocationID location = setValue != null ? setValue.LocationID : getValue.LocationID;
                    packetType = setValue != null ? EPacketTypes.T_CMD : EPacketTypes.T_QUERY;
                    if (IsBoxObject(location.IDNode[location.Count - 1].Type))
                    {
                        CBOXCmd eobj = new CBOXCmd();
                        if (setValue != null)
                        {
                            CopyRoomRCmdToEPACmd(setValue, ref eobj);
                        }
                        else
                        {
                            CopyRoomRCmdToEPACmd(getValue, ref eobj);
                        }
                        eobj.GetEPACommandPayload(out payload);
                        command = ECommands.BOX_CMD;
                    }
                    else
                    {
                        CEPCmd eobj = new CEPCmd();
                        if (setValue != null)
                        {
                            CopyRoomRCmdToEPACmd(setValue, ref eobj);
                        }
                        else
                        {
                            CopyRoomRCmdToEPACmd(getValue, ref eobj);
                        }
                        eobj.GetEPACommandPayload(out payload);
                    }
                }
                else if (irobj is CMacroDelay)
                {
                    CWAITCmd eobj = new CWAITCmd();
                    CopyRoomRCmdToEPACmd((CMacroDelay)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.WAIT_CMD;
                }
                else if (irobj is CMatrixCmd && Kernel != null && Kernel.PhysicalRooms.Length > 0)
                {
                    CMTXCmd eobj = new CMTXCmd();
                    CopyRoomRCmdToEPACmd(Kernel.PhysicalRooms[0], (CMatrixCmd)irobj, ref eobj, Kernel);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.MTX_CMD;
                }
                else if (irobj is CClearMatrix)
                {
                    CCLRMATRIXCmd eobj = new CCLRMATRIXCmd();
                    CopyRoomRCmdToEPACmd((CClearMatrix)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.CLRMATRIX_CMD;
                }
                else if (irobj is CCrossoverFilterCmd || irobj is CHornFilterCmd || irobj is CNotchFilterCmd ||
                         irobj is CPassFilterCmd || irobj is CPeqFilterCmd || irobj is CShelvingFilterCmd || irobj is CClearFilter)
                {
                    CFILTERCmd eobj = new CFILTERCmd();
                    if (irobj is CCrossoverFilterCmd) { CopyRoomRCmdToEPACmd((CCrossoverFilterCmd)irobj, ref eobj); }
                    else if (irobj is CHornFilterCmd) { CopyRoomRCmdToEPACmd((CHornFilterCmd)irobj, ref eobj); }
                    else if (irobj is CNotchFilterCmd) { CopyRoomRCmdToEPACmd((CNotchFilterCmd)irobj, ref eobj); }
                    else if (irobj is CPassFilterCmd) { CopyRoomRCmdToEPACmd((CPassFilterCmd)irobj, ref eobj); }
                    else if (irobj is CPeqFilterCmd) { CopyRoomRCmdToEPACmd((CPeqFilterCmd)irobj, ref eobj); }
                    else if (irobj is CShelvingFilterCmd) { CopyRoomRCmdToEPACmd((CShelvingFilterCmd)irobj, ref eobj); }
                    else { CopyRoomRCmdToEPACmd((CClearFilter)irobj, ref eobj); }
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.FILTER_CMD;
                }
                else if (irobj is CMeter)
                {
                    CMETERCmd eobj = new CMETERCmd();
                    CopyRoomRCmdToEPACmd((CMeter)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.METER_CMD;
                }
                else if (irobj is CMeterCmd)
                {
                    // A meter command with meters asks for their levels; one without switches the
                    // meter reports on or off.
                    CMeterCmd meterCmd = (CMeterCmd)irobj;
                    if (meterCmd.Count > 0)
                    {
                        CLEVELQUERYCmd eobj = new CLEVELQUERYCmd();
                        CopyRoomRCmdToEPACmd(meterCmd, ref eobj);
                        eobj.GetEPACommandPayload(out payload);
                        command = ECommands.LEVELQUERY_CMD;
                    }
                    else
                    {
                        CMETERTABLECmd eobj = new CMETERTABLECmd();
                        CopyRoomRCmdToEPACmd(meterCmd, ref eobj);
                        eobj.GetEPACommandPayload(out payload);
                        command = ECommands.METERTABLE_CMD;
                    }
                }
                else if (irobj is CAudioPresenceCmd)
                {
                    CMETERPRESENTCmd eobj = new CMETERPRESENTCmd();
                    CopyRoomRCmdToEPACmd((CAudioPresenceCmd)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.METERPRESENT_CMD;
                }
                else if (irobj is CGetLiveValues || irobj is CGetLog || irobj is CGetSystemFileCmd || (irobj is CTransferFile && !((CTransferFile)irobj).ToDevice))
                {
                    CUPLOADCmd eobj = new CUPLOADCmd();
                    if (irobj is CGetLiveValues) { CopyRoomRCmdToEPACmd((CGetLiveValues)irobj, ref eobj); }
                    else if (irobj is CGetLog) { CopyRoomRCmdToEPACmd(destinationAddress, (CGetLog)irobj, ref eobj); }
                    else if (irobj is CGetSystemFileCmd) { CopyRoomRCmdToEPACmd(destinationAddress, (CGetSystemFileCmd)irobj, ref eobj); }
                    else { CopyRoomRCmdToEPACmd(destinationAddress, (CTransferFile)irobj, ref eobj); }
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.UPLOAD_CMD;
                }
                else if (irobj is CFirmwareUpdate || irobj is CSetSystemFileCmd || irobj is CTransferFile)
                {
                    CDNLOADCmd eobj = new CDNLOADCmd();
                    if (irobj is CFirmwareUpdate) { CopyRoomRCmdToEPACmd(destinationAddress, (CFirmwareUpdate)irobj, ref eobj); }
                    else if (irobj is CSetSystemFileCmd) { CopyRoomRCmdToEPACmd(destinationAddress, (CSetSystemFileCmd)irobj, ref eobj); }
                    else { CopyRoomRCmdToEPACmd(destinationAddress, (CTransferFile)irobj, ref eobj); }
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.DNLOAD_CMD;
                }
                else if (irobj is CDeleteFiles)
                {
                    CDELFILECmd eobj = new CDELFILECmd();
                    CopyRoomRCmdToEPACmd((CDeleteFiles)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.DELFILE_CMD;
                }
                else if (irobj is CFirmwareUpgradeStatus)
                {
                    CLOADSTATCmd eobj = new CLOADSTATCmd();
                    CopyRoomRCmdToEPACmd(destinationAddress, (CFirmwareUpgradeStatus)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.LOADSTAT_CMD;
                }
                else if (irobj is CVTableCmd)
                {
                    CVBOXTABLECmd eobj = new CVBOXTABLECmd();
                    CopyRoomRCmdToEPACmd((CVTableCmd)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.VBOXTABLE_CMD;
                    packetType = EPacketTypes.T_QUERY;
                }
                else if (irobj is CConnect)
                {
                    CAUTHENTICATIONCmd eobj = new CAUTHENTICATIONCmd();
                    CopyRoomRCmdToEPACmd((CConnect)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.AUTHENTICATION_CMD;
                }
                else if (irobj is CDiscovery)
                {
                    CDISCOVERYCmd eobj = new CDISCOVERYCmd();
                    CopyRoomRCmdToEPACmd((CDiscovery)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.DISCOVERY_CMD;
                    packetType = EPacketTypes.T_QUERY;
                }
                else if (irobj is CHeartBeat)
                {
                    CHEARTBEATCmd eobj = new CHEARTBEATCmd();
                    CopyRoomRCmdToEPACmd((CHeartBeat)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.HEARTBEAT_CMD;
                }
                else if (irobj is CVersionCmd)
                {
                    CVERSIONCmd eobj = new CVERSIONCmd();
                    CopyRoomRCmdToEPACmd((CVersionCmd)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.VERSION_CMD;
                    packetType = EPacketTypes.T_QUERY;
                }
                else if (irobj is CDanteGlobalPortCmd)
                {
                    CGPCmd eobj = new CGPCmd();
                    CopyRoomRCmdToEPACmd((CDanteGlobalPortCmd)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.GP_CMD;
                }
                else if (irobj is CGpioOutputPinUpdate)
                {
                    CGPIOCmd eobj = new CGPIOCmd();
                    CopyRoomRCmdToEPACmd(destinationAddress, (CGpioOutputPinUpdate)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.GPIO_CMD;
                }
                else if (irobj is CStackDateTimeCmd)
                {
                    CBOXCmd eobj = new CBOXCmd();
                    CopyRoomRCmdToEPACmd((CStackDateTimeCmd)irobj, ref eobj, destinationAddress);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.BOX_CMD;
                }
                else if (irobj is CSystemDefault)
                {
                    CFACTORYDEFAULTCmd eobj = new CFACTORYDEFAULTCmd();
                    CopyRoomRCmdToEPACmd((CSystemDefault)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.FACTORYDEFAULT_CMD;
                }
                else if (irobj is CSystemReset)
                {
                    CRESETCmd eobj = new CRESETCmd();
                    CopyRoomRCmdToEPACmd((CSystemReset)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.RESET_CMD;
                }
                else if (irobj is CSystemShutdown)
                {
                    CSHUTDOWNCmd eobj = new CSHUTDOWNCmd();
                    CopyRoomRCmdToEPACmd((CSystemShutdown)irobj, ref eobj);
                    eobj.GetEPACommandPayload(out payload);
                    command = ECommands.SHUTDOWN_CMD;
                }
                else if (irobj is CRunCommand)
                {
                    // A preset runs the endpoint configuration the device stores under its name,
                    // anything else the stored macro.
                    CRunCommand run = (CRunCommand)irobj;
                    if (run.CommandType == (byte)ECommandType.Preset)
                    {
                        CEPCFCmd eobj = new CEPCFCmd();
                        CopyRoomRCmdToEPACmd(run, ref eobj);
                        eobj.GetEPACommandPayload(out payload);
                        command = ECommands.EPCF_CMD;
                    }
                    else
                    {
                        CMCCFCmd eobj = new CMCCFCmd();
                        CopyRoomRCmdToEPACmd(run, ref eobj);
                        eobj.GetEPACommandPayload(out payload);
                        command = ECommands.MCCF_CMD;
                    }
                }
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[EPPT2RoomR_V3][ConvertToEPA] {0} not converted: {1}", irobj.GetType().Name, e.Message);
                return false;
            }

            if (payload == null)
            {
                return false;
            }
            CommPacketStructure packet = new CommPacketStructure
            {
                DestinationAddress = destinationAddress,
                CommandType = (uint)command,
                PacketType = (uint)packetType,
                PayloadData = payload
            };
            epaPacket.Add(packet.GetDataStream());
            return true;
        }

        /// <summary>
        /// The RoomR command an EPPT frame from the device of deviceId carries; boxType is the model
        /// of that device, which its locations start with. False, with no command, for a frame that
        /// does not parse or whose command has no RoomR command.
        /// </summary>
        public static bool ConvertFromEpa(uint boxType, byte deviceId, byte[] epaPacket, out IRCommand irobj)
        {
            irobj = null;
            CommPacketStructure packet = new CommPacketStructure();
            if (!packet.SetDataFromStream(epaPacket))
            {
                return false;
            }
            bool query = packet.PacketType == (uint)EPacketTypes.T_QUERY;
            try
            {
                switch ((ECommands)packet.CommandType)
                {
                    case ECommands.EP_CMD:
                        {
                            CEPCmd eobj = new CEPCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            irobj = CopyEPACmdToRoomRCmd(eobj, boxType, deviceId, query);
                            break;
                        }
                    case ECommands.BOX_CMD:
                        {
                            CBOXCmd eobj = new CBOXCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            irobj = CopyEPACmdToRoomRCmd(eobj, boxType, query);
                            break;
                        }
                    case ECommands.DISCOVERY_CMD:
                        {
                            CDISCOVERYCmd eobj = new CDISCOVERYCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            irobj = CopyEPACmdToRoomRCmd(eobj);
                            break;
                        }
                    case ECommands.HEARTBEAT_CMD:
                        {
                            CHEARTBEATCmd eobj = new CHEARTBEATCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            irobj = CopyEPACmdToRoomRCmd(eobj);
                            break;
                        }
                    case ECommands.VERSION_CMD:
                        {
                            CVERSIONCmd eobj = new CVERSIONCmd();
                            eobj.SetEPACommandPayload(packet.PayloadData);
                            irobj = CopyEPACmdToRoomRCmd(eobj);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[EPPT2RoomR_V3][ConvertFromEpa] {0} not converted: {1}", (ECommands)packet.CommandType, e.Message);
                irobj = null;
            }
            return irobj != null;
        }
    }
}
