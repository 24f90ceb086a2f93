using System;
using System.Collections.Generic;
using System.Globalization;
using RmrProtocol_V10;
using Slf;
using EPATimpProtocol_V3;
using EPATCommand = EPATimp2RoomR_V3.EPAT2RoomR.EPATCommand;
using EPacketType = EPATimp2RoomR_V3.EPAT2RoomR.EPacketType;
using EFileType = EPATimp2RoomR_V3.EPAT2RoomR.EUploadDownloadFileTypes;
using Constants = RmrProtocol_V10.Constants;

namespace EPATimp2RoomR_V3
{
    /// <summary>
    /// The two directions of the command converter: an EPA packet read into a RoomR packet
    /// (ConvertFromEpa) and a RoomR command written as EPA packets (ConvertToEPA). Each command goes
    /// through its CopyEPACmdToRoomRCmd or CopyRoomRCmdToEPACmd overload.
    /// </summary>
    internal partial class CommandConverter
    {
        private readonly EPPT2RoomRCommon _Common;

        internal CommandConverter(EPPT2RoomRCommon common)
        {
            _Common = common;
        }

        internal EPPT2RoomRCommon E2RCommon
        {
            get { return _Common; }
        }

        internal CKernel Kernel { get; set; }

        /// <summary>
        /// Reads one EPA packet into a RoomR packet. commandNotSupported is set for a command this
        /// version does not carry over to RoomR, and for one whose address or property it does not
        /// know; false is returned then.
        /// </summary>
        internal bool ConvertFromEpa(CVTable vtable, byte[] epaPacket, out C1Packet.SPacket roomrPacket, out bool commandNotSupported)
        {
            roomrPacket = new C1Packet.SPacket();
            commandNotSupported = false;
            CommPacketStructure packet = new CommPacketStructure(_Common, Kernel);
            if (!packet.SetDataFromStream(epaPacket))
            {
                return false;
            }

            IRCommand robj = null;
            bool ret = false;
            switch ((EPATCommand)packet.CommandType)
            {
                case EPATCommand.CMD_EP:
                    ret = Kernel != null && ConvertEPFromEpa(Read<CEPCmd>(packet), (EPacketType)packet.PacketType, vtable, out robj, out commandNotSupported);
                    break;
                case EPATCommand.CMD_EPR:
                    {
                        CSetRelativeValue r = new CSetRelativeValue();
                        ret = Kernel != null && CopyEPACmdToRoomRCmd(Read<CEPRCmd>(packet), ref r, vtable, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_EPCF:
                    {
                        CRunCommand r = new CRunCommand();
                        ret = CopyEPACmdToRoomRCmd(Read<CEPCFCmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_BXCF:
                    {
                        CRunCommand r = new CRunCommand();
                        ret = CopyEPACmdToRoomRCmd(Read<CBXCFCmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_EBUSSATU:
                    {
                        CRunCommand r = new CRunCommand();
                        ret = CopyEPACmdToRoomRCmd(Read<CEBUSSATUCmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_CLOCK:
                    {
                        CStackDateTimeCmd r = new CStackDateTimeCmd();
                        ret = CopyEPACmdToRoomRCmd(Read<CCLOCKCmd>(packet), ref r, vtable, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_CLRMATRIX:
                    {
                        CClearMatrix r = new CClearMatrix();
                        ret = CopyEPACmdToRoomRCmd(Read<CCLRMATRIXCmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_DELFILE:
                    {
                        CDeleteFiles r = new CDeleteFiles();
                        ret = CopyEPACmdToRoomRCmd(Read<CDELFILECmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_DISC:
                    {
                        CDiscovery r = new CDiscovery();
                        ret = CopyEPACmdToRoomRCmd(Read<CDISCCmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_DNLOAD:
                    ret = ConvertDNLOADFromEpa(Read<CDNLOADCmd>(packet), out robj, out commandNotSupported);
                    break;
                case EPATCommand.CMD_FACTORYDEFAULT:
                    {
                        CSystemDefault r = new CSystemDefault();
                        ret = CopyEPACmdToRoomRCmd(Read<CFACTORYDEFAULTCmd>(packet), ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EPATCommand.CMD_FBE:
                    ret = Kernel != null && ConvertFBEFromEpa(Read<CFBECmd>(packet), vtable, out robj, out commandNotSupported);
                    break;
                case EPATCommand.CMD_FILTER:
                    {
                        CCrossoverFilterCmd r = new CCrossoverFilterCmd();
                        ret = Kernel != null && CopyEPACmdToRoomRCmd(Read<CFILTERCmd>(packet), ref r, vtable, out commandNotSupported);
                        robj = r;
                    }
                    break;
                default:
                    // Stack, matrix and the reporting commands have no RoomR command here.
                    commandNotSupported = true;
                    _Common.ThrowNotImplementedException("ConvertFromEpa", _Common.MyFormat("EPA command {0} not converted", packet.CommandType), LogLevel.Debug);
                    break;
            }

            if (ret && robj != null)
            {
                roomrPacket = robj.GetPacketData();
                return true;
            }
            return false;
        }

        /// <summary>
        /// An endpoint command: a read asks for a value, the ebus reference of an output or speaker
        /// routes a reference, and any other sets a value.
        /// </summary>
        private bool ConvertEPFromEpa(CEPCmd eobj, EPacketType packetType, CVTable vtable, out IRCommand robj, out bool commandNotSupported)
        {
            bool ret;
            if (packetType == EPacketType.READ)
            {
                CGetValue r = new CGetValue();
                ret = CopyEPACmdToRoomRCmd(eobj, ref r, vtable, out commandNotSupported);
                robj = r;
            }
            else if ((eobj.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EEPT.Output_Line || eobj.EP.EP_EPT == (decimal)EPPT2RoomRCommon.EEPT.Speaker) && eobj.EP.EP_BN == 10)
            {
                CMatrixCmd r = new CMatrixCmd();
                ret = CopyEPACmdToRoomRCmd(eobj, ref r, vtable, out commandNotSupported);
                robj = r;
            }
            else
            {
                CSetValue r = new CSetValue();
                ret = CopyEPACmdToRoomRCmd(eobj, ref r, vtable, out commandNotSupported);
                robj = r;
            }
            return ret;
        }

        /// <summary>
        /// A download carries a file of the type DNLOAD_FT names; each type is its own RoomR
        /// command.
        /// </summary>
        private bool ConvertDNLOADFromEpa(CDNLOADCmd eobj, out IRCommand robj, out bool commandNotSupported)
        {
            bool ret;
            switch ((EFileType)MyConvert.ToInt32(eobj.DNLOAD.DNLOAD_FT))
            {
                case EFileType.Application:
                case EFileType.FirmwareBundle:
                case EFileType.BFMFirmwareBundle:
                    {
                        CFirmwareUpdate r = new CFirmwareUpdate();
                        ret = CopyEPACmdToRoomRCmd(eobj, ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EFileType.Live:
                    {
                        CGetLiveValues r = new CGetLiveValues();
                        ret = CopyEPACmdToRoomRCmd(eobj, ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EFileType.Syslog:
                    {
                        CGetLog r = new CGetLog();
                        ret = CopyEPACmdToRoomRCmd(eobj, ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                case EFileType.Software:
                    {
                        CSetSystemFileCmd r = new CSetSystemFileCmd();
                        ret = CopyEPACmdToRoomRCmd(eobj, ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
                default:
                    {
                        CTransferFile r = new CTransferFile();
                        ret = CopyEPACmdToRoomRCmd(eobj, ref r, out commandNotSupported);
                        robj = r;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Feedback options 1 to 6 control the feedback eliminator; 7 to 11 set one of its
        /// properties.
        /// </summary>
        private bool ConvertFBEFromEpa(CFBECmd eobj, CVTable vtable, out IRCommand robj, out bool commandNotSupported)
        {
            bool ret;
            if (eobj.FBE.FBE_FBEO >= 7)
            {
                CSetValue r = new CSetValue();
                ret = CopyEPACmdToRoomRCmd(eobj, ref r, vtable, out commandNotSupported);
                robj = r;
            }
            else
            {
                CFeedbackControl r = new CFeedbackControl();
                ret = CopyEPACmdToRoomRCmd(eobj, ref r, vtable, out commandNotSupported);
                robj = r;
            }
            return ret;
        }

        /// <summary>
        /// Copy an EP read from EPA to RoomR: the same address and property as a value set, with the
        /// value, when the read carries one.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref CGetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            CSetValue setValue = new CSetValue();
            if (!CopyEPACmdToRoomRCmd(eobj, ref setValue, vtable, out commandNotSupported))
            {
                return false;
            }
            robj.LocationID = setValue.LocationID;
            robj.PropertyID = setValue.PropertyID;
            robj.PropertyTypeID = setValue.PropertyTypeID;
            robj.ValueArrayLength = setValue.ValueArrayLength;
            robj.ValueArray = setValue.ValueArray;
            robj.Message = eobj.EP.EP_MSG;
            return true;
        }

        /// <summary>
        /// Writes a RoomR command as the EPA packets of this version. Returns false for a command
        /// this version has no EPA command for, with the list left empty.
        /// </summary>
        internal bool ConvertToEPA(IRCommand irobj, out List<byte[]> epaPacket, CVTable vtable)
        {
            epaPacket = new List<byte[]>();
            try
            {
                foreach (CEPACmd cmd in GetEPACommands(irobj))
                {
                    epaPacket.Add(GetPacket(cmd, IsRead(irobj) ? EPacketType.READ : EPacketType.WRITE));
                }
            }
            catch (Exception ex)
            {
                _Common.ThrowNotImplementedException("ConvertToEPA", ex.Message, LogLevel.Error);
                epaPacket.Clear();
            }
            return epaPacket.Count > 0;
        }

        private static bool IsRead(IRCommand irobj)
        {
            return irobj is CGetValue || irobj is CGetLog || irobj is CGetLiveValues || irobj is CGetSystemFileCmd || irobj is CVersionCmd;
        }

        private static T Read<T>(CommPacketStructure packet) where T : CEPACmd, new()
        {
            T cmd = new T();
            cmd.SetEPACommandPayload(packet.PayloadData);
            return cmd;
        }

        private byte[] GetPacket(CEPACmd cmd, EPacketType packetType)
        {
            string payload = string.Empty;
            cmd.GetEPACommandPayload(ref payload);
            return new CommPacketStructure(_Common, Kernel)
            {
                CommandType = cmd.CommandType,
                PacketType = (uint)packetType,
                PayloadData = payload
            }.GetDataStream();
        }

        /// <summary>
        /// The name of the box a located command goes to; "*", every box, for a command with no
        /// location or a box the kernel does not hold.
        /// </summary>
        private string GetDeviceName(CLocationID locationID)
        {
            if (Kernel != null && locationID != null && locationID.Count > 0)
            {
                foreach (CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
                {
                    if (device.LocationID.Count > 0 && device.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID)
                    {
                        return device.Name;
                    }
                }
            }
            return "*";
        }

        private List<CEPACmd> GetEPACommands(IRCommand irobj)
        {
            List<CEPACmd> cmds = new List<CEPACmd>();
            if (irobj is CSetValue)
            {
                CSetValue robj = (CSetValue)irobj;
                if (robj.LocationID.Count == 1)
                {
                    CBOXCmd e = new CBOXCmd();
                    _Common.CopyRoomRCmdToEPACmd(robj, ref e, GetDeviceName(robj.LocationID));
                    cmds.Add(e);
                }
                else if (robj.LocationID.IDNode[robj.LocationID.Count - 1].Type == (uint)Constants.EDataType.GatingGroupProperties)
                {
                    CGGMICCmd e = new CGGMICCmd();
                    _Common.CopyRoomRCmdToEPACmd(robj, ref e, Kernel);
                    cmds.Add(e);
                }
                else
                {
                    CEPCmd e = new CEPCmd();
                    _Common.CopyRoomRCmdToEPACmd(robj, ref e, Kernel);
                    cmds.Add(e);
                }
            }
            else if (irobj is CGetValue)
            {
                CGetValue robj = (CGetValue)irobj;
                if (robj.LocationID.Count == 1)
                {
                    CBOXCmd e = new CBOXCmd();
                    _Common.CopyRoomRCmdToEPACmd(robj, ref e, GetDeviceName(robj.LocationID));
                    cmds.Add(e);
                }
                else
                {
                    CEPCmd e = new CEPCmd();
                    _Common.CopyRoomRCmdToEPACmd(robj, ref e, Kernel);
                    cmds.Add(e);
                }
            }
            else if (irobj is CMatrixCmd)
            {
                CEPCmd e = new CEPCmd();
                _Common.CopyRoomRCmdToEPACmd((CMatrixCmd)irobj, ref e, Kernel);
                cmds.Add(e);
            }
            else if (irobj is CSetRelativeValue)
            {
                CEPRCmd e = new CEPRCmd();
                _Common.CopyRoomRCmdToEPACmd((CSetRelativeValue)irobj, ref e, Kernel);
                cmds.Add(e);
            }
            else if (irobj is CRunCommand)
            {
                cmds.Add(GetRunCommand((CRunCommand)irobj));
            }
            else if (irobj is CDividerStateChange)
            {
                CROOMCmd[] e = new CROOMCmd[2];
                _Common.CopyRoomRCmdToEPACmd((CDividerStateChange)irobj, ref e);
                foreach (CROOMCmd room in e)
                {
                    if (room != null)
                    {
                        cmds.Add(room);
                    }
                }
            }
            else if (irobj is CIPAddressChanged)
            {
                List<CBOXCmd> e = new List<CBOXCmd>();
                _Common.CopyRoomRCmdToEPACmd((CIPAddressChanged)irobj, ref e);
                cmds.AddRange(e);
            }
            else
            {
                CEPACmd e = GetFilterCommand(irobj) ?? GetFileCommand(irobj) ?? GetSystemCommand(irobj);
                if (e == null)
                {
                    _Common.ThrowNotImplementedException("ConvertToEPA", _Common.MyFormat("RoomR command {0} not converted", irobj.PayloadType), LogLevel.Debug);
                }
                else
                {
                    cmds.Add(e);
                }
            }
            return cmds;
        }

        /// <summary>
        /// A run command runs the ebus assignment update, a preset, a matrix file, a room rule, or
        /// else a macro.
        /// </summary>
        private CEPACmd GetRunCommand(CRunCommand robj)
        {
            switch ((RmrProtocol_V10.poller.Constants.ERunCommands)robj.CommandType)
            {
                case RmrProtocol_V10.poller.Constants.ERunCommands.GET_SET_RESOURCE:
                    {
                        CEBUSSATUCmd e = new CEBUSSATUCmd();
                        _Common.CopyRoomRCmdToEPACmd(robj, ref e);
                        return e;
                    }
                case RmrProtocol_V10.poller.Constants.ERunCommands.RECALL_PRESET:
                    {
                        CEPCFCmd e = new CEPCFCmd();
                        _Common.CopyRoomRCmdToEPACmd(robj, ref e);
                        return e;
                    }
                default:
                    {
                        CMCCFCmd e = new CMCCFCmd();
                        _Common.CopyRoomRCmdToEPACmd(robj, ref e);
                        return e;
                    }
            }
        }

        private CEPACmd GetFilterCommand(IRCommand irobj)
        {
            CFILTERCmd e = new CFILTERCmd();
            if (irobj is CClearFilter)
            {
                _Common.CopyRoomRCmdToEPACmd((CClearFilter)irobj, ref e, Kernel);
            }
            else if (irobj is CCrossoverFilterCmd)
            {
                _Common.CopyRoomRCmdToEPACmd((CCrossoverFilterCmd)irobj, ref e, Kernel);
            }
            else if (irobj is CHornFilterCmd)
            {
                _Common.CopyRoomRCmdToEPACmd((CHornFilterCmd)irobj, ref e, Kernel);
            }
            else if (irobj is CNotchFilterCmd)
            {
                _Common.CopyRoomRCmdToEPACmd((CNotchFilterCmd)irobj, ref e, Kernel);
            }
            else if (irobj is CPassFilterCmd)
            {
                _Common.CopyRoomRCmdToEPACmd((CPassFilterCmd)irobj, ref e, Kernel);
            }
            else if (irobj is CPeqFilterCmd)
            {
                _Common.CopyRoomRCmdToEPACmd((CPeqFilterCmd)irobj, ref e, Kernel);
            }
            else if (irobj is CShelvingFilterCmd)
            {
                _Common.CopyRoomRCmdToEPACmd((CShelvingFilterCmd)irobj, ref e, Kernel);
            }
            else if (irobj is CFeedbackControl)
            {
                CFBECmd fbe = new CFBECmd();
                _Common.CopyRoomRCmdToEPACmd((CFeedbackControl)irobj, ref fbe, Kernel);
                return fbe;
            }
            else if (irobj is CRamp)
            {
                CRAMPCmd ramp = new CRAMPCmd();
                _Common.CopyRoomRCmdToEPACmd((CRamp)irobj, ref ramp, Kernel);
                return ramp;
            }
            else
            {
                return null;
            }
            return e;
        }

        private CEPACmd GetFileCommand(IRCommand irobj)
        {
            if (irobj is CFirmwareUpdate)
            {
                CDNLOADCmd e = new CDNLOADCmd();
                _Common.CopyRoomRCmdToEPACmd((CFirmwareUpdate)irobj, ref e);
                return e;
            }
            if (irobj is CSetSystemFileCmd)
            {
                CDNLOADCmd e = new CDNLOADCmd();
                _Common.CopyRoomRCmdToEPACmd((CSetSystemFileCmd)irobj, ref e);
                return e;
            }
            if (irobj is CGetLiveValues)
            {
                CUPLOADCmd e = new CUPLOADCmd();
                _Common.CopyRoomRCmdToEPACmd((CGetLiveValues)irobj, ref e, "*");
                return e;
            }
            if (irobj is CGetLog)
            {
                CUPLOADCmd e = new CUPLOADCmd();
                _Common.CopyRoomRCmdToEPACmd((CGetLog)irobj, ref e, "*");
                return e;
            }
            if (irobj is CGetSystemFileCmd)
            {
                CUPLOADCmd e = new CUPLOADCmd();
                _Common.CopyRoomRCmdToEPACmd((CGetSystemFileCmd)irobj, ref e, "*");
                return e;
            }
            if (irobj is CTransferFile)
            {
                CDNLOADCmd e = new CDNLOADCmd();
                _Common.CopyRoomRCmdToEPACmd((CTransferFile)irobj, ref e);
                return e;
            }
            if (irobj is CDeleteFiles)
            {
                CDELFILECmd e = new CDELFILECmd();
                _Common.CopyRoomRCmdToEPACmd((CDeleteFiles)irobj, ref e, GetDeviceName(((CDeleteFiles)irobj).LocationID));
                return e;
            }
            if (irobj is CVersionCmd)
            {
                CVERSIONCmd e = new CVERSIONCmd();
                _Common.CopyRoomRCmdToEPACmd((CVersionCmd)irobj, ref e);
                return e;
            }
            return null;
        }

        private CEPACmd GetSystemCommand(IRCommand irobj)
        {
            if (irobj is CAudioPresenceCmd)
            {
                CMETERPRESENTCmd e = new CMETERPRESENTCmd();
                _Common.CopyRoomRCmdToEPACmd((CAudioPresenceCmd)irobj, ref e, "*");
                return e;
            }
            if (irobj is CGatePresenceCmd)
            {
                CGATECmd e = new CGATECmd();
                _Common.CopyRoomRCmdToEPACmd((CGatePresenceCmd)irobj, ref e, "*");
                return e;
            }
            if (irobj is CMeterCmd)
            {
                CMETERTABLECmd e = new CMETERTABLECmd();
                _Common.CopyRoomRCmdToEPACmd((CMeterCmd)irobj, ref e, Kernel);
                return e;
            }
            if (irobj is CFirmwareUpgradeStatus)
            {
                CLOADSTATCmd e = new CLOADSTATCmd();
                _Common.CopyRoomRCmdToEPACmd((CFirmwareUpgradeStatus)irobj, ref e, "*");
                return e;
            }
            if (irobj is CConnect)
            {
                CAUTHCmd e = new CAUTHCmd();
                _Common.CopyRoomRCmdToEPACmd((CConnect)irobj, ref e);
                return e;
            }
            if (irobj is CDiscovery)
            {
                CDISCCmd e = new CDISCCmd();
                _Common.CopyRoomRCmdToEPACmd((CDiscovery)irobj, ref e);
                return e;
            }
            if (irobj is CHeartBeat)
            {
                CHEARTBEATCmd e = new CHEARTBEATCmd();
                _Common.CopyRoomRCmdToEPACmd((CHeartBeat)irobj, ref e);
                return e;
            }
            if (irobj is CClearMatrix)
            {
                CCLRMATRIXCmd e = new CCLRMATRIXCmd();
                _Common.CopyRoomRCmdToEPACmd((CClearMatrix)irobj, ref e);
                return e;
            }
            if (irobj is CDanteGlobalPortCmd)
            {
                CGPCmd e = new CGPCmd();
                _Common.CopyRoomRCmdToEPACmd((CDanteGlobalPortCmd)irobj, ref e, GetDeviceName(((CDanteGlobalPortCmd)irobj).LocationID));
                return e;
            }
            if (irobj is CIdentify)
            {
                CBOXCmd e = new CBOXCmd();
                _Common.CopyRoomRCmdToEPACmd((CIdentify)irobj, ref e, Kernel);
                return e;
            }
            if (irobj is CMacroDelay)
            {
                CWAITCmd e = new CWAITCmd();
                _Common.CopyRoomRCmdToEPACmd((CMacroDelay)irobj, ref e);
                return e;
            }
            if (irobj is CStackDateTimeCmd)
            {
                CCLOCKCmd e = new CCLOCKCmd();
                _Common.CopyRoomRCmdToEPACmd((CStackDateTimeCmd)irobj, ref e);
                return e;
            }
            if (irobj is CSystemChecks)
            {
                CSYSTEMCHECKCmd e = new CSYSTEMCHECKCmd();
                _Common.CopyRoomRCmdToEPACmd((CSystemChecks)irobj, ref e, Kernel);
                return e;
            }
            if (irobj is CSystemDefault)
            {
                CFACTORYDEFAULTCmd e = new CFACTORYDEFAULTCmd();
                _Common.CopyRoomRCmdToEPACmd((CSystemDefault)irobj, ref e, GetDeviceName(((CSystemDefault)irobj).LocationID));
                return e;
            }
            if (irobj is CSystemReset)
            {
                CRESETCmd e = new CRESETCmd();
                _Common.CopyRoomRCmdToEPACmd((CSystemReset)irobj, ref e);
                return e;
            }
            if (irobj is CSystemShutdown)
            {
                CSHUTDOWNCmd e = new CSHUTDOWNCmd();
                _Common.CopyRoomRCmdToEPACmd((CSystemShutdown)irobj, ref e, GetDeviceName(((CSystemShutdown)irobj).LocationID));
                return e;
            }
            return null;
        }

        /// <summary>
        /// The block of filter number filterNumber of an endpoint: its filters follow one another
        /// from the endpoint's first filter block, as GetFilterIndexFromBlockNumber reads them back.
        /// </summary>
        private decimal GetFilterBlockNumber(decimal ept, decimal filterNumber)
        {
            decimal firstBlock;
            switch ((EPPT2RoomRCommon.EEPT)MyConvert.ToUInt16(ept))
            {
                case EPPT2RoomRCommon.EEPT.Microphone:
                case EPPT2RoomRCommon.EEPT.SR_Microphone:
                    firstBlock = 7;
                    break;
                case EPPT2RoomRCommon.EEPT.Output_Line:
                case EPPT2RoomRCommon.EEPT.Speaker:
                    firstBlock = 2;
                    break;
                case EPPT2RoomRCommon.EEPT.Processing:
                    firstBlock = 4;
                    break;
                case EPPT2RoomRCommon.EEPT.Beamforming_Mic:
                    firstBlock = 10;
                    break;
                default:
                    return filterNumber;
            }
            return firstBlock + filterNumber - 1;
        }

        /// <summary>
        /// The RoomR box model of a device model name that discovery reports; 0 for a name this
        /// version does not know.
        /// </summary>
        private uint GetRoomrBoxModelFromEPA(string modelName)
        {
            string productID = ConvertEPAModelToProductID(modelName);
            return productID == string.Empty ? 0 : uint.Parse(productID, CultureInfo.InvariantCulture);
        }
    }
}
