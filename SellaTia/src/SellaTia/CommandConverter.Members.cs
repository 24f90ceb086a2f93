using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RmrProtocol_V10;
using Slf;
using ZalviVio;
using static SellaTia.EPAT2RoomR;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace SellaTia
{
    partial class CommandConverter
    {
        /// <summary>What an EP command does: set a value, or route an input to an EBUSS channel.</summary>
        private enum ECommandType : byte { SetValue = 0, Reference };

        /// <summary>The kinds of CRunCommand, as its CommandType carries them.</summary>
        private enum RunCommandType : byte { MCCF = 0, ROOM = 1, MCCFTest = 2, WALLPLATESTATE = 3, EBUSSATU = 4 };

        /// <summary>The kinds of CMatrixCmd, as its MatrixCmdType carries them.</summary>
        private enum EMatrixCmd { Crosspoint = 0, OutputRef = 1 };

        /// <summary>The kinds of output reference crosspoint.</summary>
        private enum EOutputRefCrosspointType { Standard = 1, ARCpt = 2 };

        /// <summary>
        /// An EP command on the EBUSS block of a microphone (block 11 of types 1 and 24, block 15
        /// of the beamforming microphone) routes the input to a reference; every other one sets a
        /// value. A command that names a group has its endpoint type resolved from the group first.
        /// </summary>
        private ECommandType GetCommandType(CEPCmd eobj)
        {
            decimal ept = eobj.EP.EP_EPT;
            if (ept == 0 && eobj.EP.EP_EPN == 0 && eobj.EP.EP_GN != string.Empty)
            {
                decimal groupNumber = 0;
                bool subObject = false;
                CLocationID groupLocation = null;
                ept = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, null, eobj.EP.EP_GN, ref groupNumber, out bool found, ref subObject, ref groupLocation);
            }

            switch ((CTIMPDefine)MyConvert.ToUInt16(ept))
            {
                case CTIMPDefine.eMicrophone:
                case CTIMPDefine.eCTelco_SR_Mic:
                    return eobj.EP.EP_BN == 11 ? ECommandType.Reference : ECommandType.SetValue;
                case CTIMPDefine.eIURObjBeamforming_Mic:
                    return eobj.EP.EP_BN == 15 ? ECommandType.Reference : ECommandType.SetValue;
                default:
                    return ECommandType.SetValue;
            }
        }

        /// <summary>
        /// Builds the payload of a set value and reports its command through commandType: a STACK
        /// command (24) for the stack's settings, a BOX command (12) for a device's own settings,
        /// and an EP command (1) for everything in a room.
        /// </summary>
        private string GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType)
        {
            string result = string.Empty;
            switch (GetCommandTarget(robj.LocationID))
            {
                case ZalviVio.Constants.EPayloadType.STACKCmd:
                    CSTACKCmd stack = new CSTACKCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref stack);
                    stack.GetEPACommandPayload(ref result);
                    commandType = (byte)ZalviVio.Constants.EPayloadType.STACKCmd;
                    break;
                case ZalviVio.Constants.EPayloadType.BOXCmd:
                    CBOXCmd[] boxes = null;
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxes, GetDeviceFromRoomR(robj.LocationID).Name);
                    boxes[0].GetEPACommandPayload(ref result);
                    commandType = (byte)ZalviVio.Constants.EPayloadType.BOXCmd;
                    break;
                default:
                    CEPCmd ep = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ep, Kernel);
                    if (ep != null)
                    {
                        ep.GetEPACommandPayload(ref result);
                        commandType = (byte)ZalviVio.Constants.EPayloadType.EPCmd;
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds the payload of a get value, with the command chosen as for a set value.
        /// </summary>
        private string GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
        {
            string result = string.Empty;
            switch (GetCommandTarget(robj.LocationID))
            {
                case ZalviVio.Constants.EPayloadType.STACKCmd:
                    CSTACKCmd stack = new CSTACKCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref stack);
                    stack.GetEPACommandPayload(ref result);
                    commandType = (byte)ZalviVio.Constants.EPayloadType.STACKCmd;
                    break;
                case ZalviVio.Constants.EPayloadType.BOXCmd:
                    CBOXCmd box = new CBOXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref box, GetDeviceFromRoomR(robj.LocationID).Name);
                    box.GetEPACommandPayload(ref result);
                    commandType = (byte)ZalviVio.Constants.EPayloadType.BOXCmd;
                    break;
                default:
                    CEPCmd ep = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref ep, Kernel);
                    ep.GetEPACommandPayload(ref result);
                    commandType = (byte)ZalviVio.Constants.EPayloadType.EPCmd;
                    break;
            }
            return result;
        }

        /// <summary>
        /// The command that carries a value of the object at a location: STACK for the stack's
        /// settings and their parts, BOX for a device's props and their parts (not its channels),
        /// EP otherwise.
        /// </summary>
        private ZalviVio.Constants.EPayloadType GetCommandTarget(CLocationID locationID)
        {
            object obj = E2RCommon.GetRoomRObjectFromLocationId(locationID, Kernel, false);
            if (obj is CStackSettings || obj is CSMTP || obj is CSNMPSettings)
            {
                return ZalviVio.Constants.EPayloadType.STACKCmd;
            }
            if (obj is CTimpDeviceProps || obj is CSerialPort || obj is CEthernetValues || obj is CVoipVlan)
            {
                return ZalviVio.Constants.EPayloadType.BOXCmd;
            }
            return ZalviVio.Constants.EPayloadType.EPCmd;
        }

        /// <summary>The device whose first location node a location starts with, or null.</summary>
        private CTimpDeviceProps GetDeviceFromRoomR(CLocationID locationID)
        {
            foreach (CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
            {
                if (device.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID)
                {
                    return device;
                }
            }
            return null;
        }

        /// <summary>
        /// The crosspoint type of an MTX command's attribute type: the EPA numbers are those of
        /// the crosspoint types; an unknown one is None.
        /// </summary>
        private ushort GetCrosspointType(ushort crosspointType)
        {
            return Enum.IsDefined(typeof(Common.Utahsystem.CrosspointType), (int)crosspointType) ? crosspointType : (ushort)Common.Utahsystem.CrosspointType.None;
        }

        /// <summary>
        /// The block of filter fn (1-based) of an endpoint type: the filters follow each other from
        /// the type's first filter block.
        /// </summary>
        private decimal GetFilterBlockNumber(decimal ept, decimal fn)
        {
            return fn - E2RCommon.GetFilterIndexFromBlockNumber(ept, 0) - 1;
        }

        /// <summary>
        /// Parses a presence report of space-separated pairs, an endpoint type and a string of
        /// digits with one digit a channel ("1 0110"), into the digits by endpoint type; with
        /// reverselist the last digit comes first. Types the tables do not know are left out.
        /// </summary>
        private Dictionary<ushort, List<byte>> GetPresenceList(string presentStr, bool reverselist = false)
        {
            Dictionary<ushort, List<byte>> result = new Dictionary<ushort, List<byte>>();
            string[] tokens = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i + 1 < tokens.Length; i += 2)
            {
                ushort ept = MyConvert.ToUInt16(tokens[i]);
                if (E2RCommon.GetObjectFromEPA(ept, 1).Item1 == EDataType.ECP2_NONE || result.ContainsKey(ept))
                {
                    continue;
                }
                List<byte> values = new List<byte>();
                foreach (char digit in tokens[i + 1])
                {
                    if (reverselist)
                    {
                        values.Insert(0, MyConvert.ToByte(digit.ToString()));
                    }
                    else
                    {
                        values.Add(MyConvert.ToByte(digit.ToString()));
                    }
                }
                result.Add(ept, values);
            }
            return result;
        }

        /// <summary>
        /// Parses a feedback notch report of '|'-separated records "index,F or L,frequency,q,gain"
        /// into notches under the processing block's location; the q is the notch's bandwidth, as
        /// the FBE node blocks carry it.
        /// </summary>
        private CFeedbackNotch[] GetFeedbackNotchesFromReport(string fbePV, CLocationID parentLocID)
        {
            string[] records = fbePV.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            CFeedbackNotch[] notches = new CFeedbackNotch[records.Length];
            for (int i = 0; i < records.Length; i++)
            {
                string[] data = records[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                CFeedbackNotch notch = new CFeedbackNotch();
                notch.ID = MyConvert.ToUInt32(data[0]);
                notch.Filter.ID = notch.ID;
                notch.Filter.Enable = 1;
                notch.Filter.FilterType = (byte)EPPT2RoomRCommon.EFilterTypes.PEQ;
                notch.Filter.SetLocationNodes(parentLocID.IDNode, true);
                notch.Filter.Frequency = MyConvert.ToDecimal(data[2]);
                notch.Filter.Bandwidth = MyConvert.ToDecimal(data[3]);
                notch.Filter.FilterGain = MyConvert.ToDecimal(data[4]);
                notches[i] = notch;
            }
            return notches;
        }

        /// <summary>
        /// The location of a stack setting (block bn, parameter pn of the stack table): the SMTP
        /// and SNMP settings have their own, every other setting is the stack's.
        /// </summary>
        private CLocationID GetLocationIDForStack(decimal bn, decimal pn)
        {
            var key = new Tuple<ushort, ushort, ushort>((ushort)ZalviVio.Constants.EPayloadType.STACKCmd, MyConvert.ToUInt16(bn), MyConvert.ToUInt16(pn));
            if (!E2RCommon._PropertyMappingE2R.ContainsKey(key))
            {
                return null;
            }

            uint propertyId = E2RCommon._PropertyMappingE2R[key].Item3;
            if (propertyId == CSMTP.UseSMTP_PropertyID || propertyId == CSMTP.EmailGroup_PropertyID || propertyId == CSMTP.EmailRoute_PropertyID)
            {
                return new CLocationID(Kernel.StackSettingsObj.SMTP.LocationID);
            }
            if (propertyId == CSNMPSettings.ManagerIP_PropertyID || propertyId == CSNMPSettings.ManagerPort_PropertyID ||
                propertyId == CSNMPSettings.PublicCommunity_PropertyID || propertyId == CSNMPSettings.PrivateCommunity_PropertyID)
            {
                return new CLocationID(Kernel.StackSettingsObj.SNMPSettings.LocationID);
            }
            return new CLocationID(Kernel.StackSettingsObj.LocationID);
        }

        /// <summary>
        /// The box model of an EPA product name, the reverse of the names the box tables are
        /// written with.
        /// </summary>
        private EDataType GetRoomrBoxModelFromEPA(string deviceType)
        {
            switch (deviceType)
            {
                case "TIMP-010": return EDataType.TIMP_BOX_STD;
                case "TIMP-011": return EDataType.TIMP_BOX_DANTE;
                case "TIMP-012": return EDataType.TIMP_BOX_TELCO;
                case "TIMP-013": return EDataType.TIMP_BOX_VOIP_POTS;
                case "TIMP-014": return EDataType.TIMP_BOX_VOIP_POTS_DANTE;
                case "TIMP-015": return EDataType.VIP800_STD;
                case "TIMP-016": return EDataType.VIP800_TELCO;
                case "TIMP-017": return EDataType.VIP800_VOIP_POTS;
                case "TIMP-018": return EDataType.VIP800_VOIP_POTS_DANTE;
                case "TIMP-019": return EDataType.VIP800_DANTE;
                case "TIMP-020": return EDataType.TIMP_BOX2_STD;
                case "TIMP-021": return EDataType.TIMP_BOX2_DANTE;
                case "TIMP-022": return EDataType.TIMP_BOX2_TELCO;
                case "TIMP-023": return EDataType.TIMP_BOX2_VOIP_POTS;
                default:
                    E2RCommon.ThrowNotImplementedException("GetRoomrBoxModelFromEPA", E2RCommon.MyFormat("Product {0} not implemented", deviceType), LogLevel.Error);
                    return EDataType.TIMP_BOX_STD;
            }
        }

        /// <summary>
        /// The product ID number of a box model as the device shows it ("Converge 128T" or
        /// "TIMP-128T" is product Timp_128T), as text; empty for a model with no product ID.
        /// </summary>
        private string ConvertEPAModelToProductID(string modelName)
        {
            string[] words = modelName.Split(new[] { ' ', '-' }, StringSplitOptions.RemoveEmptyEntries);
            DeviceInfo.ProductID product;
            if (words.Length > 0 && Enum.TryParse("Timp_" + words[words.Length - 1], true, out product))
            {
                return ((ushort)product).ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return string.Empty;
        }

        private bool GetSPacketForUPLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CUPLOADCmd epaCmd = new CUPLOADCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                bool success = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;

                switch ((EUploadDownloadFileTypes)epaCmd.UPLOAD.UPLOAD_FT)
                {
                    case EUploadDownloadFileTypes.Application:
                    case EUploadDownloadFileTypes.Kernel:
                    case EUploadDownloadFileTypes.FirmwareBundle:
                    case EUploadDownloadFileTypes.BFMFirmwareBundle:
                    case EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
                    case EUploadDownloadFileTypes.USBEXPFirmwareBundle:
                    case EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
                        CFirmwareUpdate firmware = new CFirmwareUpdate();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref firmware, out commandNotSupported);
                        firmware.SuccessStatus = success;
                        irobj = firmware;
                        break;
                    case EUploadDownloadFileTypes.Config:
                        CTransferFile transfer = new CTransferFile();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref transfer, out commandNotSupported);
                        transfer.SuccessStatus = success;
                        irobj = transfer;
                        break;
                    case EUploadDownloadFileTypes.Software:
                        CGetSystemFileCmd systemFile = new CGetSystemFileCmd();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref systemFile, out commandNotSupported);
                        systemFile.SuccessStatus = success;
                        irobj = systemFile;
                        break;
                    case EUploadDownloadFileTypes.Live:
                        CGetLiveValues liveValues = new CGetLiveValues();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref liveValues, out commandNotSupported);
                        liveValues.SuccessStatus = success;
                        irobj = liveValues;
                        break;
                    case EUploadDownloadFileTypes.Syslog:
                        CGetLog log = new CGetLog();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref log, out commandNotSupported);
                        log.SuccessStatus = success;
                        irobj = log;
                        break;
                    default:
                        commandNotSupported = true;
                        retVal = false;
                        break;
                }
                if (!retVal)
                {
                    irobj = null;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForUPLOADCmd", e.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Block 2 of the stack table is its notification, reported as a stack change; every other
        /// stack value is a set value of the stack's settings.
        /// </summary>
        private bool GetSPacketForSTACKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CSTACKCmd epaCmd = new CSTACKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                if (epaCmd.STACK.STACK_BN == 2)
                {
                    CStackChanged cmd = new CStackChanged();
                    cmd.StackChangedEvent = 0;
                    cmd.Message = epaCmd.STACK.STACK_MSG;
                    cmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;
                    irobj = cmd;
                }
                else
                {
                    CSetValue cmd = new CSetValue();
                    retVal = CopyEPACmdToRoomRCmd(epaCmd, ref cmd, out commandNotSupported);
                    cmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;
                    if (retVal)
                    {
                        irobj = cmd;
                    }
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSTACKCmd", e.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        private bool GetSPacketForSYSTEMCHECKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
        {
            bool retVal = false;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CSYSTEMCHECKCmd epaCmd = new CSYSTEMCHECKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                CSystemChecks cmd = new CSystemChecks();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref cmd, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;
                if (retVal)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKCmd", e.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        private bool GetSPacketForSYSTEMCHECKSTATSCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = false;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CSYSTEMCHECKSTATSCmd epaCmd = new CSYSTEMCHECKSTATSCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                CSystemChecks cmd = new CSystemChecks();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;
                if (retVal)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForSYSTEMCHECKSTATSCmd", e.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        private bool GetSPacketForVERSIONCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = false;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CVERSIONCmd epaCmd = new CVERSIONCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                CVersionCmd cmd = new CVersionCmd();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref cmd, vtable, out commandNotSupported);
                cmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;
                if (retVal)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVERSIONCmd", "packet: " + packet.OutputTranslatedString(true, false) + " threw exception: " + e.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// A VoIP update is reported as a commit of changes.
        /// </summary>
        private bool GetSPacketForVOIPUPDATECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = false;
            commandNotSupported = false;
            irobj = null;
            try
            {
                CVOIPUPDATECmd epaCmd = new CVOIPUPDATECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                CCommitChangesCmd cmd = new CCommitChangesCmd();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref cmd, vtable);
                cmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success;
                if (retVal)
                {
                    irobj = cmd;
                }
            }
            catch (Exception e)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForVOIPUPDATECmd", e.Message, LogLevel.Error);
                retVal = false;
            }
            return retVal;
        }
    }
}
