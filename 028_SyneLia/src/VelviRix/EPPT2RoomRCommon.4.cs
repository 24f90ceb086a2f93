using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    /// <summary>
    /// The lookups between room locations and EPA addresses that the version's converter calls, after the fuller copies of the version 5 and 7 converters.
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        internal UInt32 GetRoomrPropertyIdFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            UInt32 rid = 0;
            supported = true;
            Tuple<ushort, ushort, ushort> t = new Tuple<ushort, ushort, ushort>((ushort)ept, (ushort)bn, (ushort)pn);
            if (_PropertyMappingE2R.ContainsKey(t))
            {
                rid = _PropertyMappingE2R[t].Item3;

                Tuple<EDataType, EDataType, UInt32, UInt32> rt = _PropertyMappingE2R[t];
                if (rt.Item1 == EDataType.REAR_PROC_BLOCK && rt.Item2 == EDataType.REAR_PROC_BLOCK && rt.Item3 == 206)
                {
                    if (ept == 32 || ept == 31)
                    {
                        supported = true;
                    }
                }
                else if (rt.Item1 == EDataType.REAR_PROC_BLOCK_EXT && rt.Item2 == EDataType.REAR_PROC_BLOCK_EXT && rt.Item3 == 281)
                {
                    supported = true;
                }
                else if (_PropertyMappingR2E.ContainsKey(rt) && rid != UInt32.MaxValue)
                {
                    Tuple<ushort, ushort, ushort> t1 = _PropertyMappingR2E[rt];
                    if (!(t.Item1 == t1.Item1 && t.Item2 == t1.Item2 && t.Item3 == t1.Item3))
                    {
                        supported = false;
                    }
                }
                else
                {
                    supported = false;
                }
            }
            else
            {
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented",ept, bn, pn), LogLevel.ERROR);
            }

            return rid;
        }

        internal Object GetRoomRObjectFromLocationId(CLocationID locationId, CKernel kernel, Boolean getParent, int count = 1)
        {
            CLocationID clocationId = new CLocationID(locationId);
            if (getParent)
            {
                CIDNode[] idNodes = clocationId.IDNode;
                Array.Resize(ref idNodes, (idNodes.Length - count));
                clocationId.IDNode = idNodes;
            }
            return kernel.GetLocalObject(clocationId);
        }

        internal ushort GetRoomRObjectEnumFromEPA(string ept)
        {
            ushort eobject = 0;
            switch(MyConvert.ToUInt16(ept))
            {
                case 13:
                    eobject = (ushort)EDataType.BEAM_FORM_MICROPHONE;
                    break;
                case 34:
                    eobject = (ushort)EDataType.USB_RECEIVE_EXP;
                    break;
                case 33:
                    eobject = (ushort)EDataType.DIALOG_MICROPHONE;
                    break;
                case 35:
                    eobject = 1136;
                    break;
                case 5:
                    eobject = (ushort)EDataType.VOIP_RECEIVE;
                    break;
                 default:
                    ThrowNotImplementedException("GetRoomRObjectEnumFromEPA", MyFormat("ept {0} not implemented", ept), LogLevel.ERROR);
                    break;
            }
            return eobject;
        }

        private bool IsSubObject(object obj, out int count)
        {
            count = 1;
            if (obj == null)
                return false;
            switch (obj.GetType().Name)
            {
                case "CFeedbackElimination":
                case "CSignalGenerator":
                case "CCompressor":
                case "CDelay":
                case "CMicDelay":
                case "CGraphicEqualizer":
                case "CAutomaticGainControl":
                case "CLimiter":
                case "CGate":
                case "CNoiseCancellation":
                case "CNoiseCancellation2":
                case "CBFZone":
                case "CHuddleCompressor":
                case "CCTSpeaker":
                case "CCTHSpeaker":
                    return true;
                case "CEQBand":
                    count = 2;
                    return true;
                default:
                    return false;
            }
        }

        private string GetDataForGatingGroup(CKernel kernel, decimal pn, object value)
        {
            string retVal = string.Empty;
            switch(Convert.ToByte(pn))
            {
                case 1:
                    retVal = value.ToString();
                    break;
                case 2:
                    retVal = MyConvert.ToByte(value).ToString(new CultureInfo("en-US"));
                    break;
                case 3:
                    retVal = GetLastMicProperty(kernel, string.Empty, string.Empty, (uint)value);
                    break;
                case 4:
                    retVal = MyConvert.ToByte(value).ToString(new CultureInfo("en-US"));
                    break;
            }
            return retVal;
        }

        internal void GetPhysicalIdsInput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            Constants.EDataType inputDataType = ConvertRoutableTypeToEObject(cp.InputRoutableType);

            uint instanceTag = 0;
            uint fwDid = 0;
            ushort sepn = 0;
            bool foundName = false;

            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (inputDataType)
                {
                    case Constants.EDataType.SXI_MIC:
                        foreach (CMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).Microphones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_STANDARD:
                        foreach (CStandardMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).StandardMicrophone)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXIM_VOL:
                        foreach (CFader inputObject in (subroom.AudioConfigurations[0] as CConfig).Faders)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXIM_PROC:
                        foreach (CProcBlock inputObject in (subroom.AudioConfigurations[0] as CConfig).ProcBlocks)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_TEL:
                        foreach (CTelcoReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).TelcoReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_VOIP:
                        foreach (CVoipReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).VoipReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        foreach (CVoipReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).SkypeReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_USB:
                        foreach (CUsbReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).UsbReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_USB2:
                        foreach (CUsbReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).UsbReceiveExps)
                        {
                            if (((CUsbReceive) inputObject).ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(inputObject.LocationID, kernel);
                                sepn = GetSepnFromVTable(inputObject.LocationID, serialNoParent, kernel, vtable);
                                instanceTag = ((CUsbReceive) inputObject).LocationID.IDNode[(((CUsbReceive) inputObject).LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(((CUsbReceive) inputObject).LocationID.IDNode[0].ObjectID, kernel);
                                name = ((CUsbReceive) inputObject).ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_BFM:
                        foreach (CBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).BeamFormingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(((CBeamFormingMicrophone) inputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CBeamFormingMicrophone)inputObject).LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTBFM:
                        foreach (CCTBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).CTBeamformingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(((CCTBeamFormingMicrophone)inputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CCTBeamFormingMicrophone)inputObject).LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTHBFM:
                        foreach (CCTHBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).CTHBeamformingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(((CCTHBeamFormingMicrophone)inputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CCTHBeamFormingMicrophone)inputObject).LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTDBFM:
                        foreach (CCTDBeamFormingMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).CTDBeamformingMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(((CCTDBeamFormingMicrophone)inputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CCTDBeamFormingMicrophone)inputObject).LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_DANTE:
                        foreach (CDanteInput inputObject in (subroom.AudioConfigurations[0] as CConfig).DanteInput)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_DIALOG_MIC:
                        foreach (CDialogMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).DialogMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                var serialNoParent = GetSerialNumberFromParent(((CDialogMicrophone)inputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CDialogMicrophone)inputObject).LocationID, serialNoParent, kernel, vtable);
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_AUX:
                        foreach (CHuddleAuxReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleAuxReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_BLUETOOTH:
                        foreach (CBluetoothReceive inputObject in (subroom.AudioConfigurations[0] as CConfig).BluetoothReceives)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_IN:
                        foreach (CHuddleLineInput inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleLineInputs)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML:
                        foreach (CHuddleMicrophone inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleMicrophones)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_HPIM:
                        foreach (CHuddleProcBlock inputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleProcBlocks)
                        {
                            if (inputObject.ModelID == cp.InputChannelID)
                            {
                                instanceTag = inputObject.LocationID.IDNode[(inputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(inputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = inputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    default:
                        ThrowNotImplementedException("GetPhysicalIds", MyFormat("Input object {0} not implemented.", inputDataType.ToString()), LogLevel.ERROR);
                        break;
                }

                if (foundName)
                    break;
            }

            var routableTypeEpid = new Tuple<byte, ushort, ushort>((byte)fwDid, MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)inputDataType)), MyConvert.ToUInt16(instanceTag));
            var systemNumber = GetSystemNumbering(routableTypeEpid.Item1, routableTypeEpid.Item3);
            cp.InputRoutableType = routableTypeEpid.Item2;
            if (sepn == 0)
            {
                cp.InputChannelID = MyConvert.ToUInt32(systemNumber);
            }
            else
            {
                cp.InputChannelID = sepn;
            }
        }

        internal string GetSerialNumberFromParent(CLocationID locationID, CKernel kernel)
        {
            var parentDeviceLocationId = new CLocationID(locationID);
            var deviceId = kernel.GetValue(parentDeviceLocationId, 108u);
            if (deviceId == null)
            {
                var placeholder = parentDeviceLocationId.IDNode;
                Array.Resize(ref placeholder, parentDeviceLocationId.IDNode.Length - 1);
                parentDeviceLocationId.IDNode = placeholder;
                deviceId = kernel.GetValue(parentDeviceLocationId, 108u);
            }
            if (deviceId == null)
            {
                return string.Empty;
            }
            var serialNumber = deviceId.ToString();
            return serialNumber;
        }

        internal void GetPhysicalIdsOutput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            Constants.EDataType outputDataType = ConvertRoutableTypeToEObject(cp.OutputRoutableType);

            uint instanceTag = 0;
            uint fwDid = 0;
            ushort sepn = 0;
            bool foundName = false;


            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (outputDataType)
                {
                    case Constants.EDataType.AMP_IN:
                        foreach (COutput outputObject in (subroom.AudioConfigurations[0] as CConfig).Outputs)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI:
                        foreach (CSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).SpeakerOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTSPK:
                        foreach (CCTSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).CTSpeakerOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                var mixed3ParentDeviceSerial = GetSerialNumberFromParent(((CCTSpeakerOutput)outputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CCTSpeakerOutput)outputObject).LocationID, mixed3ParentDeviceSerial, kernel, vtable);
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_CTHSPK:
                        foreach (CCTHSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).CTHSpeakerOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                var mixed3ParentDeviceSerial = GetSerialNumberFromParent(((CCTHSpeakerOutput)outputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CCTHSpeakerOutput)outputObject).LocationID, mixed3ParentDeviceSerial, kernel, vtable);
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXIM_VOL:
                        foreach (CFader outputObject in (subroom.AudioConfigurations[0] as CConfig).Faders)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXIM_PROC:
                        foreach (CProcBlock outputObject in (subroom.AudioConfigurations[0] as CConfig).ProcBlocks)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_DSP:
                        foreach (CTelcoTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).TelcoTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_VOIP_OUT:
                        foreach (CVoipTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).VoipTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        foreach (CVoipTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).SkypeTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_USB_OUT:
                        foreach (CUsbTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).UsbTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.PTX:
                        foreach (CUsbTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).UsbTransmitExps)
                        {
                            if (((CUsbTransmit)outputObject).ModelID == cp.OutputChannelID)
                            {
                                var mixed3ParentDeviceSerial = GetSerialNumberFromParent(((CUsbTransmit)outputObject).LocationID, kernel);
                                sepn = GetSepnFromVTable(((CUsbTransmit)outputObject).LocationID, mixed3ParentDeviceSerial, kernel, vtable);
                                instanceTag = ((CUsbTransmit)outputObject).LocationID.IDNode[(((CUsbTransmit)outputObject).LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(((CUsbTransmit)outputObject).LocationID.IDNode[0].ObjectID, kernel);
                                name = ((CUsbTransmit)outputObject).ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_DANTE2:
                        foreach (CDanteOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).DanteOutput)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_HUDDLE_AUX:
                        foreach (CHuddleAuxTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleAuxTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_BLUETOOTH:
                        foreach (CBluetoothTransmit outputObject in (subroom.AudioConfigurations[0] as CConfig).BluetoothTransmits)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SXI_HUDDLE_NETWORK_IN:
                        foreach (CHuddleOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleOutputs)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_HPIM:
                        foreach (CHuddleProcBlock outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleProcBlocks)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    case Constants.EDataType.SML_OUT:
                        foreach (CHuddleSpeakerOutput outputObject in (subroom.AudioConfigurations[0] as CConfig).HuddleSpeakerOutputs)
                        {
                            if (outputObject.ModelID == cp.OutputChannelID)
                            {
                                instanceTag = outputObject.LocationID.IDNode[(outputObject.LocationID.IDNode.Length - 1)].ObjectID + 1;
                                fwDid = GetFwDidFromModelID(outputObject.LocationID.IDNode[0].ObjectID, kernel);
                                name = outputObject.ChannelName;
                                foundName = true;
                                break;
                            }
                        }
                        break;
                    default:
                        ThrowNotImplementedException("GetPhysicalIds", MyFormat("Output object {0} not implemented.", outputDataType.ToString()), LogLevel.ERROR);
                        break;
                }

                if (foundName)
                    break;
            }

            var routableTypeEpid = new Tuple<byte, ushort, ushort>((byte)fwDid, MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)outputDataType)), MyConvert.ToUInt16(instanceTag));
            var systemNumber = GetSystemNumbering(routableTypeEpid.Item1, routableTypeEpid.Item3);
            cp.OutputRoutableType = routableTypeEpid.Item2;
            if (sepn == 0)
            {
                cp.OutputChannelID = MyConvert.ToUInt32(systemNumber);
            }
            else
            {
                cp.OutputChannelID = sepn;
            }
        }

        internal byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            byte propertyTypeTag = 0;
            if (RmrProtocol_V10.Constants.PropertyTypeMapping.ContainsKey(propertyId))
            {
                return RmrProtocol_V10.Constants.PropertyTypeMapping[propertyId];
            }
            else if (propertyId != uint.MaxValue)
            {
                string ePropertiesName = propertyId.ToString(new CultureInfo("en-US"));
                if (Enum.IsDefined(typeof(RmrProtocol_V10.Constants.EProperties), (int)propertyId))
                    ePropertiesName = ((RmrProtocol_V10.Constants.EProperties)(int)propertyId).ToString();
                else if (Enum.IsDefined(typeof(RmrProtocol_V10.Constants.EOverriddenProperties), (int)propertyId))
                    ePropertiesName = ((RmrProtocol_V10.Constants.EOverriddenProperties)(int)propertyId).ToString();
                ThrowNotImplementedException("GetPropertyTypeIdFromPropertyId", MyFormat("Property {0} not implemented.", ePropertiesName), LogLevel.ERROR);
            }
            return propertyTypeTag;
        }

        internal Constants.EDataType GetRoomrChannelTypeFromEPA(decimal ept)
        {
            RmrProtocol_V10.Constants.EDataType roomrType = default(RmrProtocol_V10.Constants.EDataType);
            var blockNumer = MyConvert.ToUInt16(ept);
            if (_ObjectToBlockNumberMapping.ContainsValue(blockNumer))
            {
                roomrType = _ObjectToBlockNumberMapping.Where(keyPair => keyPair.Value.Equals(blockNumer) && keyPair.Key.Item1 == keyPair.Key.Item2)
                                                      .Select(keyPair => keyPair.Key).FirstOrDefault().Item2;
            }
            else
            {
                ThrowNotImplementedException("GetRoomrChannelTypeFromEPA", MyFormat("end point type {0} not implemented", ept), LogLevel.ERROR);
            }

            return roomrType;
        }

        internal System.UInt16 GetSepnFromVTable(RmrProtocol_V10.CLocationID locationID,  string sn,  RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable)
        {
            System.UInt16 sepn = 0;
            int gpioNodeIndex = locationID.IDNode.Length - 1;

           RmrProtocol_V10.CTimpDeviceProps timpDev = GetTimpDevFromIdNode(locationID.IDNode[0], kernel);
           RmrProtocol_V10.CHuddleDeviceProps huddleDev = GetHuddleDevFromIdNode(locationID.IDNode[0], kernel);
           RmrProtocol_V10.CVTableDevice vTableDev = null;
           uint roomi = 0;
            if (timpDev != null)
            {
                vTableDev = GetVTableDevFromTimpDev(timpDev, vtable);
                roomi = (uint)timpDev.DID;
            }
            else if (huddleDev != null)
            {
                vTableDev = GetVTableDevFromHuddleDev(huddleDev, vtable);
                roomi = huddleDev.DID;
            }
            else
            {
                this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching Timp Device", LogLevel.ERROR);
            }

            if (vTableDev != null)
            {
                foreach (RmrProtocol_V10.CVTablePlink plinkItem in vTableDev.VTablePlink)
                {
                    if (plinkItem.Type == locationID.IDNode[gpioNodeIndex].Type &&
                        plinkItem.SerialNumber == sn)
                    {
                        if(plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_CONFIG &&
                            locationID.IDNode[gpioNodeIndex].ObjectID % 2 != (uint)plinkItem.ID % 2)
                        {
                            continue;
                        }

                        Tuple<byte, ushort, ushort>  systemNumbering =  GetEPDataFromSystemNumbering((decimal)0, (decimal) plinkItem.ID);
                        if(plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_CP2GPIO_EXPANDER ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_CP2USB_EXPANDER ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_DIALOG20 ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_DISCRETE_CONFIG ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_BLE_BATTERY_CONFIG ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_ROOM_BATTERY_CONFIG ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_FLASH_LIGHT ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_DOOR_STATUS ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_CONTACT_ELEMENTS ||
                            plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_CONFIG)
                        {
                            sepn = MyConvert.ToUInt16(this.GetSystemNumbering(roomi, systemNumbering.Item3));
                            break;
                        }
                        else if(plinkItem.Type == (uint)RmrProtocol_V10.Constants.EDataType.OBJ_GPIO_PIN)
                        {
                            if((locationID.IDNode[gpioNodeIndex].ObjectID + 1) % 12 == systemNumbering.Item3 % 12)
                            {
                                 sepn = MyConvert.ToUInt16(this.GetSystemNumbering(roomi, systemNumbering.Item3));
                             break;
                            }
                            continue;
                        }
                        else
                        {
                            if ((locationID.IDNode[gpioNodeIndex].ObjectID + 1) % 2 == systemNumbering.Item3 % 2)
                            {
                                sepn = MyConvert.ToUInt16(this.GetSystemNumbering(roomi, systemNumbering.Item3));
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching vTable Device", LogLevel.ERROR);
            }

            if (sepn == 0)
            {
                if (huddleDev != null)
                {
                    sepn = MyConvert.ToUInt16(this.GetSystemNumbering(roomi, locationID.IDNode[gpioNodeIndex].ObjectID));
                }
                else
                {
                    this.ThrowNotImplementedException("GetSepnFromVTable", "Could not find matching PlinkTable Device", LogLevel.WARN);
                }
            }

            return sepn;
        }

        internal static decimal GetSystemNumbering(uint did, uint epn)
        {
            return MyConvert.ToDecimal(MyFormat("{0}{1,2:D2}", did, epn));
        }

        internal static System.Tuple<byte, ushort, ushort> GetEPDataFromSystemNumbering(decimal ept, decimal sepn)
        {
            if (sepn == 0)
            {
                return new System.Tuple<byte, ushort, ushort>(1, MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sepn));
            }
            string val = sepn.ToString(new CultureInfo("en-US"));
            string did = val[0].ToString(new CultureInfo("en-US"));
            string epn = val.Substring(1);
            if (val.Length > 3)
            {
                did = val.Substring(0, 2);
                epn = val.Substring(2);
            }
            else if (val.Length == 1)
            {
                did = "0";
                epn = val;

            }
            return new System.Tuple<byte, ushort, ushort>(MyConvert.ToByte(did), MyConvert.ToUInt16(ept), MyConvert.ToUInt16(epn));
        }

        internal byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            byte[] output = new byte[0];

            val = val.Replace("0x", ""); // fix eqp file 1.03 compatibility

            if (propertyTypeId == (byte)Constants.EDataType.ARRAY_BYTE)
            {
                if (val != string.Empty) output = Encoding.UTF8.GetBytes(val.Trim('\0'));
            }
            else
            {
                if (val == "NA" || val == string.Empty)
                {
                    val = "0"; // default when NA or string is empty
                }
                switch ((Constants.EDataType)propertyTypeId)
                {
                    case Constants.EDataType.ARRAY_UINT8:
                        output = BitConverter.GetBytes((Int16)MyConvert.ToByte(val));
                        break;
                    case Constants.EDataType.ARRAY_UINT16:
                        output = BitConverter.GetBytes(MyConvert.ToUInt16(val));
                        break;
                    case Constants.EDataType.ARRAY_UINT32:
                        output = BitConverter.GetBytes(MyConvert.ToUInt32((object)val));
                        break;
                    case Constants.EDataType.ARRAY_UINT64:
                        output = BitConverter.GetBytes(MyConvert.ToUInt64((object)val));
                        break;
                    case Constants.EDataType.ARRAY_INT16:
                        output = BitConverter.GetBytes(MyConvert.ToInt16(val));
                        break;
                    case Constants.EDataType.ARRAY_INT32:
                        output = BitConverter.GetBytes(MyConvert.ToInt32(val));
                        break;
                    case Constants.EDataType.ARRAY_INT64:
                        output = BitConverter.GetBytes(MyConvert.ToInt64(val));
                        break;
                    case Constants.EDataType.ARRAY_FLOAT:
                        output = BitConverter.GetBytes(MyConvert.ToSingle(val));
                        break;
                    case Constants.EDataType.ARRAY_BOOLEAN:
                        output = BitConverter.GetBytes(MyConvert.StringToBoolean(val));
                        break;
                    default:
                        ThrowNotImplementedException("GetValueArrayFromString", MyFormat("data type {0} not implemented", ((Constants.EDataType)propertyTypeId).ToString()), LogLevel.ERROR);
                        break;
                }
            }
            return output;
        }

        internal string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            string output = string.Empty;

            switch ((Constants.EDataType)propertyTypeId)
            {
                case Constants.EDataType.ARRAY_BYTE:
                    output = Encoding.UTF8.GetString(valueArray);
                    break;
                case Constants.EDataType.ARRAY_UINT8:
                    output = valueArray[0].ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_UINT16:
                    ushort valueUInt = BitConverter.ToUInt16(valueArray, 0);
                    output = valueUInt.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_UINT32:
                    uint val32 = BitConverter.ToUInt32(valueArray, 0);
                    output = val32.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_UINT64:
                    ulong val64 = BitConverter.ToUInt64(valueArray, 0);
                    output = val64.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_INT16:
                    Int16 valueInt = BitConverter.ToInt16(valueArray, 0);
                    output = valueInt.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_INT32:
                    Int32 valueInt32 = BitConverter.ToInt32(valueArray, 0);
                    output = valueInt32.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_INT64:
                    Int64 valueInt64 = BitConverter.ToInt64(valueArray, 0);
                    output = valueInt64.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_FLOAT:
                    decimal valueFloat = MyConvert.ToDecimal(BitConverter.ToSingle(valueArray, 0));
                    output = valueFloat.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_BOOLEAN:
                    if (valueArray.Length > 1)
                    {
                        bool value = BitConverter.ToBoolean(valueArray, 0);
                        output = value.ToString(new CultureInfo("en-US"));
                    }
                    else
                    {
                        output = Convert.ToString(valueArray[0]);
                    }
                    break;
                default:
                    ThrowNotImplementedException("GetValueFromValueArray", MyFormat("DataType {0} not implemented.", ((Constants.EDataType)propertyTypeId).ToString()), LogLevel.ERROR);
                    break;
            }
            return output;
        }

        private List<CVTablePlink> GetPLinkDevicesMatchingSerialNumber(CVTable vtable, string serialNumber)
        {
            List<CVTablePlink> plinklist = new List<CVTablePlink>();
            foreach(CVTableDevice device in vtable.VTableDevice)
            {
                foreach(CVTablePlink plink in device.VTablePlink)
                {
                    if(plink.SerialNumber == serialNumber)
                    {
                        plinklist.Add(plink);
                    }
                }
            }
            return plinklist;
        }

        internal string GetLabelFromLogicalID(uint logicalID, CKernel kernel)
        {
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput danteInput in audioConfig.DanteInput)
                        {
                            if (danteInput.ModelID == logicalID)
                            { return danteInput.ChannelName; }
                        }
                        foreach (CDialogMicrophone dialogMic in audioConfig.DialogMicrophones)
                        {
                            if (dialogMic.ModelID == logicalID)
                            { return dialogMic.ChannelName; }
                        }
                        foreach (CDanteOutput danteOutput in audioConfig.DanteOutput)
                        {
                            if (danteOutput.ModelID == logicalID)
                            { return danteOutput.ChannelName; }
                        }
                    }
                }
            }
            return string.Empty;
        }

        internal uint GetLogicalIDFromLabel(string label, CKernel kernel)
        {
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioConfig in subroom.AudioConfigurations)
                    {
                        foreach (CDanteInput danteInput in audioConfig.DanteInput)
                        {
                            if (danteInput.ChannelName == label)
                            { return danteInput.ModelID; }
                        }
                        foreach (CDialogMicrophone dialogMic in audioConfig.DialogMicrophones)
                        {
                            if (dialogMic.ChannelName == label)
                            { return dialogMic.ModelID; }
                        }
                        foreach (CDanteOutput danteOutput in audioConfig.DanteOutput)
                        {
                            if (danteOutput.ChannelName == label)
                            { return danteOutput.ModelID; }
                        }
                    }
                }
            }
            return 0;
        }

        internal int GetFilterIndexFromBlockNumber(ushort ept, decimal bn)
        {
            int index = 0;
            switch (MyConvert.ToUInt16(ept))
            {
                case (ushort)EPropertyTag.Microphone:
                    index = GetMicrophoneFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.Output:
                    index = GetOutputFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.Loudspeaker:
                    index = GetSpeakerFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.Processing:
                    index = GetProcFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.StaticProcessing:
                    index = GetBFFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.ReferenceStaticProcessing:
                    index = GetHProcFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.ReferenceMicrophone:
                    index = GetHMicFilterIndex(bn);
                    break;
                case (ushort)EPropertyTag.Reference3DProcessing:
                    break;
                case (ushort)EPropertyTag.FilteredMicrophone:
                    index = GetSRMicrophoneFilterIndex(bn);
                    break;
                default:
                    break;
            }
            return index;
        }

        private string GetMatchingD20Mic(CDialog20Transmitter obj, ref CKernel kernel)
        {
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioconfig in subroom.AudioConfigurations)
                    {
                        foreach (CDialogMicrophone dialogMic in audioconfig.DialogMicrophones)
                        {
                            if (obj.LocationID.IDNode[0].Equals(dialogMic.LocationID.IDNode[0]) &&
                                obj.LocationID.IDNode[1].Equals(dialogMic.LocationID.IDNode[1])
                                && obj.ID == dialogMic.ID)
                            {
                                return dialogMic.ChannelName;
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }

        private string GetMatchingTelco(CTelcoConfig obj, ref CKernel kernel)
        {
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration audioconfig in subroom.AudioConfigurations)
                    {
                        foreach (CTelcoReceive telcoIn in audioconfig.TelcoReceives)
                        {
                            if (obj.LocationID.IDNode[0].Equals(telcoIn.LocationID.IDNode[0]))
                            {
                                return telcoIn.ChannelName;
                            }
                        }
                    }
                }
            }
            return string.Empty;
        }

        internal uint GetRoomrLogicalChannelFromEPA(uint did, uint routableType, uint epaChannelNumber, CKernel kernel, CVTable vtable)
        {
            uint roomrLogicalChannel = uint.MaxValue;
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, room, kernel, vtable);
                if (roomrLogicalChannel != uint.MaxValue)
                {
                    break;
                }
            }
            if (roomrLogicalChannel == uint.MaxValue)
            {
                GetLogicalChannel(did, epaChannelNumber, ConvertRoutableTypeToEObject(routableType), ref roomrLogicalChannel, kernel.SystemRoom, kernel, vtable);
            }
            return roomrLogicalChannel;
        }

        internal static uint GetFwDidFromModelID(uint modelId, CKernel kernel)
        {
            foreach (CTimpDeviceProps obj in kernel.TimpDevicePropObjs)
            {
                if (obj.ID == modelId)
                { return (uint)obj.DID; }
            }
            foreach (CHuddleDeviceProps obj in kernel.HuddleDeviceProps)
            {
                if (obj.ID == modelId)
                { return obj.DID; }
            }
            return 0;
        }

        internal byte ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
        {
          byte o = MyConvert.ToByte(cpType);
          CrosspointType inCpType = (CrosspointType)cpType;

          switch (inCpType)
          {
            case CrosspointType.Crosspoint_Analog_Both:
            case CrosspointType.Crosspoint_Digital_Both_0dB:
              o = (byte)CrosspointType.Crosspoint_Analog_Both;
              break;
            case CrosspointType.Crosspoint_Analog_Input:
              o = (byte)CrosspointType.Crosspoint_Analog_Input;
              break;
            case CrosspointType.Crosspoint_Audiotool:
              o = (byte)CrosspointType.Crosspoint_Audiotool;
              break;
            case CrosspointType.Crosspoint_Disabled:
              o = (byte)CrosspointType.Crosspoint_Disabled;
              break;
            case CrosspointType.Crosspoint_Disabled_Audiotool:
              o = (byte)CrosspointType.Crosspoint_Disabled_Audiotool;
              break;
            default:
              ThrowNotImplementedException("ConvertCrosspointTypeToEPACrosspointType", MyFormat("Crosspoint type {0} not implemented", ((CrosspointType)cpType).ToString()), Slf.LogLevel.DEBUG);
              break;
          }
          return o;
        }

        internal uint ConvertEObjectToRoutableType(EDataType eObjects, bool isOutput = false)
        {
          uint o = 0;
          if ((isOutput) && (eObjects == EDataType.kDeviceType_CSMain_Output_Gain))
          {
              eObjects = EDataType.kDeviceType_CSMain_Input_Gain;
          }

          if (_ObjectToRoutableMapping.ContainsKey(eObjects))
          {
            o = (uint)_ObjectToRoutableMapping[eObjects];
          }
          else if (eObjects == EDataType.kDeviceType_PacketDetector)
          {
            o = ( uint ) EDataType.kDeviceType_PacketDetector;
          }
          else
            ThrowNotImplementedException("ConvertEObjectToRoutableType", MyFormat("EObject {0} not implemented.", eObjects.ToString()), Slf.LogLevel.DEBUG);

          return o;
        }

        internal ushort ConvertGroupNameToSystemNumbering(CKernel kernel, CVTable vtable, string groupname, ref decimal epn, out bool isAGroup, ref bool gotLocId, ref CLocationID locId)
        {
          ushort epaObjId = 0;
          isAGroup = false;
          if (groupname == string.Empty)
          {
            return epaObjId;
          }
          if (kernel == null)
            return epaObjId;

          bool found = false;

          foreach (CPhysicalRoom room in kernel.PhysicalRooms)
          {
            foreach (CComponentGroup grp in room.ComponentGroups)
            {
              if (grp.Name == groupname)
              {
                EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
                epaObjId = GetEPAEndPointTypeFromRoomr((uint)cgt);
                isAGroup = true;
                found = true;
                break;
              }
            }
            if (!found)
            {
              found = LookThroughSubrooms(room.Subrooms, groupname, ref epaObjId, ref epn, kernel, vtable, ref gotLocId, ref locId);
            }

            if (found) break;
          }

          if (!found)
          {
            foreach (CTimpDeviceProps prop in kernel.TimpDevicePropObjs)
            {
              if (IsVoipDevice((uint)prop.DeviceType))
              {
                foreach (CVoipPhone phone in prop.VoipBase.VoipPhone)
                {
                  if (phone.Name == groupname)
                  {
                    epaObjId = (ushort)EDataType.kDeviceType_Phone;
                    epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", prop.DID, (phone.ID +1 ))); // ID is zero based
                    locId = phone.LocationID;
                    gotLocId = true;
                    found = true;
                    break;
                  }
                }
                if (found) break;
              }
            }
          }

          if (!found)
          {
            foreach (CDialog20DeviceProps prop in kernel.Dialog20DevicePropsArray)
            {
              if (prop.Name == groupname)
              {
                epaObjId = (ushort)EDataType.kDeviceType_Dialog20;

                locId = prop.LocationID;
                gotLocId = true;

                uint TSWId = prop.LocationID.IDNode[0].ObjectID;
                if (vtable != null)
                {
                  foreach (CVTableDevice device in vtable.VTableDevice)
                  {
                    foreach (CVTablePlink plink in device.VTablePlink)
                    {
                      if (plink.SerialNumber == prop.SerialNumber)
                      {
                        TSWId = device.IDNode.ObjectID;
                      }
                    }
                  }
                }
                epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", TSWId, prop.LocationID.IDNode[prop.LocationID.IDNode.Length-1].ObjectID + 1)); // // ID is zero based

                found = true;
                break;
              }
            }
          }

          if (!found)
          {
            foreach (CCP2GPIOExpanderDeviceProps prop in kernel.CP2GPIOExpanderDevicePropsArray)
            {
              foreach (CGPIOPin pin in prop.GPIOPin)
              {
                 if (pin.Name == groupname)
                  {
                    epaObjId = (ushort)EDataType.kDeviceType_BridgingInput;
                    locId = pin.LocationID;
                    gotLocId = true;
                    uint Id = 0;
                    foreach (CVTableDevice device in vtable.VTableDevice)
                    {
                      foreach (CVTablePlink plink in device.VTablePlink)
                      {
                        if (plink.SerialNumber == prop.SerialNumber)
                        {
                          Id = device.IDNode.ObjectID;
                        }
                      }
                    }
                    epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", Id, pin.LocationID.IDNode[pin.LocationID.IDNode.Length-1].ObjectID + 1)); // // ID is zero based
                    found = true;
                    break;
                  }
              }

              if (prop.Name == groupname)
              {
                epaObjId = (ushort)EDataType.kDeviceType_BridgingInput;
                locId = prop.LocationID;
                gotLocId = true;
                found = true;
                break;
              }
            }
          }

          if (!found)
          {
            foreach (CCP2USBExpanderDeviceProps prop in kernel.CP2USBExpanderDevicePropsArray)
            {
              if (prop.Name == groupname)
              {
                epaObjId = (ushort)EDataType.kDeviceType_BridgingOutput;
                locId = prop.LocationID;
                gotLocId = true;
                uint Id = 0;
                foreach (CVTableDevice device in vtable.VTableDevice)
                {
                  foreach (CVTablePlink plink in device.VTablePlink)
                  {
                    if (plink.SerialNumber == prop.SerialNumber)
                    {
                      Id = device.IDNode.ObjectID;
                    }
                  }
                }
                epn = MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", Id, prop.LocationID.IDNode[prop.LocationID.IDNode.Length-1].ObjectID + 1)); // // ID is zero based
                found = true;
                break;
              }
            }
          }

          if (!found)
          {
            foreach (CComponentGroup grp in kernel.SystemRoom.ComponentGroups)
            {
              if (grp.Name == groupname)
              {
                EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
                epaObjId = GetEPAEndPointTypeFromRoomr((uint)cgt);
                if (epn == 0) epn++;
                found = true;
                break;
              }
            }
            if (!found)
            {
              found = LookThroughSubrooms(kernel.SystemRoom.Subrooms, groupname, ref epaObjId, ref epn, kernel, vtable, ref gotLocId, ref locId);
            }
          }
          if (!found)
          {
            ThrowNotImplementedException("ConvertGroupNameToSystemNumbering", string.Format("Could not find name {0} anywhere", groupname), Slf.LogLevel.WARN);
          }
          if (locId != null)
          {
            locId = new CLocationID(locId);
          }
          return epaObjId;
        }

        internal void ConvertGroupNameToSystemNumbering(ref CFILTERCmd eobj, CKernel kernel)
        {
          if (eobj.FILTER.FILTER_GN == string.Empty)
          {
            return;
          }
          if (kernel == null)
          {
            eobj.FILTER.FILTER_GN = string.Empty;
            return;
          }
          string name = eobj.FILTER.FILTER_GN;
          bool found = false;
          foreach (CPhysicalRoom room in kernel.PhysicalRooms)
          {
            foreach (CComponentGroup grp in room.ComponentGroups)
            {
              if (grp.Name == name)
              {
                EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
                eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)cgt);
                found = true;
                break;
              }
            }
            if (!found)
            {
              found = LookThroughSubrooms(room.Subrooms, ref eobj, kernel);
            }
            if (found) break;
          }
          if (!found)
          {
            foreach (CComponentGroup grp in kernel.SystemRoom.ComponentGroups)
            {
              if (grp.Name == name)
              {
                EDataType cgt = ConvertRoutableTypeToEObject(grp.RoutableComponentGrpType);
                eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)cgt);
                if (eobj.FILTER.FILTER_EPN == 0) eobj.FILTER.FILTER_EPN++;
                found = true;
                break;
              }
            }
            if (!found)
            {
              found = LookThroughSubrooms(kernel.SystemRoom.Subrooms, ref eobj, kernel);
            }
          }
        }

        internal static byte GetCoarseGainFromRoomR(byte gain, bool fromMacro)
        {
          if (fromMacro)
          {
            switch ((ECoarseGain)gain)
            {
              case ECoarseGain.Gain_0:
                return 0;
              case ECoarseGain.Gain_14:
                return 14;
              case ECoarseGain.Gain_21:
                return 21;
              case ECoarseGain.Gain_28:
                return 28;
              case ECoarseGain.Gain_35:
                return 35;
              case ECoarseGain.Gain_41:
                return 41;
              case ECoarseGain.Gain_50:
                return 50;
              case ECoarseGain.Gain_56:
                return 56;
              case ECoarseGain.Gain_7:
                return 7;
              default:
                return gain;
            }
          }
          else
          {
            if (gain == 42) return 41;
            else if (gain == 41) return 42;
            else if (gain == 49) return 50;
            else if (gain == 50) return 49;
            else return gain;
          }
        }

        internal short GetTimeZone(string timezone)
        {
          TimeZoneInfo timeZoneInfo;

          try
          {
            TimeZoneInfo tst = TimeZoneInfo.Local;
            if (tst.ToSerializedString().Contains(timezone))
              timeZoneInfo = tst;
            else
              timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(timezone);
            if (timeZoneInfo == null)
            {
              timeZoneInfo = TimeZoneInfo.Local;
            }
          }
          catch
          {
            timeZoneInfo = TimeZoneInfo.Local;
          }

          return MyConvert.ToInt16(timeZoneInfo.BaseUtcOffset.Hours);
        }

        internal CTimpDeviceProps GetTimpDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
          if ((kernel != null) && (kernel.TimpDevicePropObjs.Length == 0)) return null;
          CTimpDeviceProps o = null;
          var sn = string.Empty;
          uint id;
          var isnum = uint.TryParse(MyConvert.ToString(boxId), out id);
          if (vtable != null)
          {
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
              if (device.Name == MyConvert.ToString(boxId))
              {
                sn = device.SerialNumber;
                break;
              }
            }
            if (isnum && sn == string.Empty)
            {
              foreach (CVTableDevice device in vtable.VTableDevice)
              {
                if (device.IDNode.ObjectID == id || (device.IDNode.ObjectID - 4096) == id)
                {
                  sn = device.SerialNumber;
                  break;
                }
              }
            }
          }
          if (sn != string.Empty && kernel != null)
          {
            foreach (CTimpDeviceProps p in kernel.TimpDevicePropObjs)
            {
              if (p.SerialNumber == sn || p.DID == id)
              {
                o = p;
                break;
              }
            }
          }
          else if (sn != string.Empty && vtable != null)
          {
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
              if (device.SerialNumber == sn)
              {
                o = new CTimpDeviceProps {LocationID = new CLocationID()};
                o.LocationID.IDNode = new CIDNode[1];
                o.LocationID.IDNode[0] = device.IDNode;
                o.DID = (int)device.IDNode.ObjectID;
                o.SerialNumber = sn;
                o.SetLocationNodes( new CIDNode[0] , false);
                break;
              }
            }

          }

          return o;
        }

        internal CHuddleDeviceProps GetHuddleDeviceFromEPA(CVTable vtable, CKernel kernel, object boxId)
        {
          if ((kernel != null) && (kernel.HuddleDeviceProps.Length == 0)) return null;
          CHuddleDeviceProps o = null;
          var sn = string.Empty;
          var name = string.Empty;
          uint id;
          var isnum = uint.TryParse(MyConvert.ToString(boxId), out id);
          foreach (CVTableDevice device in vtable.VTableDevice)
          {
            if (device.Name == MyConvert.ToString(boxId))
            {
              sn = device.SerialNumber;
              name = device.Name;
              break;
            }
          }
          if (isnum && sn == string.Empty)
          {
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
              if (device.IDNode.ObjectID == id || (device.IDNode.ObjectID - 4096) == id)
              {
                sn = device.SerialNumber;
                break;
              }
            }
          }
          if (sn != string.Empty && kernel != null)
          {
            foreach (CHuddleDeviceProps p in kernel.HuddleDeviceProps)
            {
              if (p.SerialNumber == sn || p.DID == id || name == p.Name)
              {
                o = p;
                break;
              }
            }
          }
          if (sn != string.Empty && o == null)
          {
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
              if (device.SerialNumber == sn)
              {
                o = new CHuddleDeviceProps { LocationID = new CLocationID() };
                o.LocationID.IDNode = new CIDNode[1];
                o.LocationID.IDNode[0] = device.IDNode;
                o.DID = device.IDNode.ObjectID;
                o.SerialNumber = sn;
                o.SetLocationNodes(new CIDNode[0], false);
                break;
              }
            }
          }

          return o;
        }

        internal ushort GetEPAEndPointTypeFromRoomr(uint channelType)
        {
          var o = (ushort)0;
          var k = new Tuple<EDataType, EDataType>((EDataType)channelType, (EDataType)channelType);

          if (_ObjectToBlockNumberMapping.ContainsKey(k))
          {
            o = _ObjectToBlockNumberMapping[k];
          }
          else
            ThrowNotImplementedException("GetEPAEndPointTypeFromRoomr", MyFormat("EObject {0} not implemented", ((EDataType)channelType).ToString()), Slf.LogLevel.DEBUG);
          return o;
        }

        internal Tuple<ushort, ushort, ushort> GetEPAParameterNumberFromRoomr(uint objectType, uint propertyId, uint parentObjectType, uint id)
        {
          Tuple<ushort, ushort, ushort> o = null;
          var k = new Tuple<EDataType, EDataType, uint, uint>((EDataType)parentObjectType, (EDataType)objectType, propertyId, id);
          if (k.Item1 == EDataType.kDeviceType_IRPBlock_Output)
            k = new Tuple<EDataType, EDataType, uint, uint>(EDataType.kDeviceType_IRP, k.Item2, k.Item3, k.Item4);
          if (k.Item2 == EDataType.kDeviceType_IRPBlock_Output)
            k = new Tuple<EDataType, EDataType, uint, uint>(k.Item1, EDataType.kDeviceType_IRP, k.Item3, k.Item4);

          if (_PropertyMappingR2E.ContainsKey(k))
          {
            o = _PropertyMappingR2E[k];
          }
          else
            ThrowNotImplementedException("GetEPAParameterNumberFromRoomr", MyFormat("object {0}: parameter {1}({2}) not implemented", ((EDataType)objectType).ToString(), ((EProperties)propertyId).ToString(), ((EOverriddenProperties)propertyId).ToString()), Slf.LogLevel.DEBUG);

          return o;
        }

        private decimal GetFileTypeFromCommandType(byte fileType)
        {
          return MyConvert.ToDecimal(fileType);
        }

        private string GetMicrophoneList(CBasicMicrophone[] microphones, CKernel kernel)
        {
            string ml = string.Empty;
            foreach (var mic in microphones)
            {
                CIDNode id = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1];
                EndpointMapping em = GetEPAParameterNumberFromRoomr(id.Type, 197, id.Type, 0);
                UInt16 channel = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(id.ObjectID, kernel), id.ObjectID + 1));
                ml += MyFormat("{0},", channel);
            }
            ml = ml.Trim(',');
            return ml;
        }

        private string GetMicrophoneList(CMicrophone[] microphones, CKernel kernel)
        {
            string ml = string.Empty;
            foreach (var mic in microphones)
            {
                CIDNode id = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1];
                EndpointMapping em = GetEPAParameterNumberFromRoomr(id.Type, 197, id.Type, 0);
                UInt16 channel = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(id.ObjectID, kernel), id.ObjectID + 1));
                ml += MyFormat("{0},", channel);
            }
            ml = ml.Trim(',');
            return ml;
        }

        private string GetMicrophoneList(CStandardMicrophone[] microphones, CKernel kernel)
        {
            string ml = string.Empty;
            foreach (var mic in microphones)
            {
                CIDNode id = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1];
                EndpointMapping em = GetEPAParameterNumberFromRoomr(id.Type, 197, id.Type, 0);
                UInt16 channel = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(id.ObjectID, kernel), id.ObjectID + 1));
                ml += MyFormat("{0},", channel);
            }
            ml = ml.Trim(',');
            return ml;
        }

        private string PadWithZeros(string message, uint max)
        {
            while (message.Length < max)
            {
                message = message.Insert(0, "0");
            }

            return message;
        }

        internal CLocationID GetRoomrLocationIdFromEPA(CVTable vtable, CKernel kernel, bool isAGroup, object boxId, ushort ept, ushort epn, decimal bn, ushort pn = 0, uint endPtNo = 0)
        {
            CLocationID locId = null;
            bool apphandled = false;
            var timpDevice = this.GetTimpDeviceFromEPA(vtable, kernel, boxId);
            var huddleDevice = this.GetHuddleDeviceFromEPA(vtable, kernel, boxId);

            Tuple<Constants.EDataType, Constants.EDataType> obj = this.GetObjectFromEPA(ept, bn, pn, timpDevice == null);
            if (huddleDevice != null || timpDevice != null)
            {
                if (obj.Item1 == Constants.EDataType.GROUP_JOIN_BASE)
                {
                    apphandled = true;
                    if (timpDevice != null)
                    {
                        switch (obj.Item2)
                        {
                            case Constants.EDataType.DANTE_CARD_BASE:
                                locId = new CLocationID(timpDevice.DanteCardInfo.LocationID);
                                break;
                            case Constants.EDataType.TELCO_BASE:
                                locId = new CLocationID(timpDevice.TelcoConfig.LocationID);
                                break;
                            case Constants.EDataType.LAN_BASE:
                                {
                                    var indx = this.GetRoomrObjectIndexFromEPA(ept, bn, pn, out isAGroup);
                                    locId = new CLocationID(timpDevice.EthernetValues[indx].LocationID);
                                }
                                break;
                            case Constants.EDataType.SERIAL_BASE:
                                locId = new CLocationID(timpDevice.SerialPort.LocationID);
                                break;
                            case Constants.EDataType.VOIP_VLAN_BASE:
                                if (pn >= 4 && pn <= 9)
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.EthernetValues[0].LocationID);
                                }
                                else if (pn >= 11 && pn <= 15)
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.EthernetValues[1].LocationID);
                                }
                                else
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.LocationID);
                                }
                                break;
                            case Constants.EDataType.VOIP_BASE:
                                locId = new CLocationID(timpDevice.VoipBase.LocationID);
                                break;
                            case Constants.EDataType.VOIP_SKYPE_BASE:
                                locId = new CLocationID(timpDevice.VoipSkypeBase.LocationID);
                                break;
                            default:
                                if (bn == 16 && pn == 2)
                                {
                                    locId = new CLocationID(timpDevice.VoipVlan.LocationID);
                                }
                                else
                                {
                                    locId = new CLocationID(timpDevice.LocationID);
                                }
                                break;
                        }
                        return locId;
                    }
                }
                else if (obj.Item1 == Constants.EDataType.AUDIO_SUMMARY)
                {
                    apphandled = true;
                    if (huddleDevice != null)
                    {
                        switch (obj.Item2)
                        {
                            case Constants.EDataType.LAN_BASE:
                                {
                                    var indx = this.GetRoomrObjectIndexFromEPA(ept, bn, pn, out isAGroup);
                                    locId = new CLocationID(huddleDevice.EthernetValues[indx].LocationID);
                                }
                                break;
                            case Constants.EDataType.SERIAL_BASE:
                            default:
                                locId = new CLocationID(huddleDevice.LocationID);
                                break;
                        }

                        return locId;
                    }
                }
                else if (obj.Item1 == Constants.EDataType.GPIO_PORT && ept == (ushort)0x20 || ept == (ushort)0x1F)
                {
                    bool handled = false;

                    foreach (CCP2GPIOExpanderDeviceProps cp2 in kernel.CP2GPIOExpanderDevicePropsArray)
                    {
                        if (handled)
                        {
                            break;
                        }

                        var expanderSn = this.GetSerialNumberFromParent(cp2.LocationID, kernel);

                        foreach (var pin in cp2.GPIOPin)
                        {
                            if (this.GetSepnFromVTable(pin.LocationID, expanderSn, kernel, vtable) == endPtNo)
                            {
                                var idnode = pin.LocationID.IDNode[pin.LocationID.IDNode.Length - 1];
                                uint rPin = 0;

                                if (ept == 0x20)
                                {
                                    rPin = idnode.ObjectID - 12 + 1;
                                }
                                else
                                {
                                    rPin = idnode.ObjectID + 1;
                                }

                                if (rPin == epn)
                                {
                                    locId = new CLocationID(pin.LocationID);

                                    handled = true;
                                    break;
                                }
                            }
                        }
                    }

                    apphandled = true;
                }
                else
                {
                    locId = this.GetRoomrLocationIdFromEPA(kernel, vtable, isAGroup, ept, epn, bn, pn, timpDevice, huddleDevice, obj, out apphandled);
                }
            }

            if (locId == null && !apphandled)
            {
                locId = this.GetRoomrLocationIdFromEPA(kernel, vtable, isAGroup, ept, epn, bn, pn, timpDevice, huddleDevice, obj, out apphandled);
            }

            if (locId == null && !apphandled)
            {
                locId = this.GetRoomrLocationIdFromEPANonRoom(kernel, vtable, epn, timpDevice, huddleDevice, obj, out isAGroup);
            }

            return locId;
        }

        private uint GetGPIODevID(uint pinID)
        {
            uint ret = 0;
            ret = pinID / 100;
            return ret;
        }

        internal void PrintLocationID(string method, CLocationID id)
        {
            if (id != null)
            {
                var location = string.Empty;
                foreach (var loc in id.IDNode)
                {
                    location += string.Format("{0}:{1} ", ((Constants.EDataType)loc.Type).ToString(), loc.ObjectID);
                }

                this.ThrowNotImplementedException(method, location, LogLevel.MINIMAL);
            }
        }

        internal CVTableDevice GetVTableDevFromTimpDev(CTimpDeviceProps timpDev, CVTable vTable)
        {
            if (vTable != null)
            {
                foreach (var vt in vTable.VTableDevice)
                {
                    if (vt.SerialNumber == timpDev.SerialNumber)
                    {
                        return vt;
                    }
                }
            }

            return null;
        }

        internal CVTableDevice GetVTableDevFromHuddleDev(CHuddleDeviceProps dev, CVTable vTable)
        {
            if (vTable != null)
            {
                foreach (var vt in vTable.VTableDevice)
                {
                    return vt;
                }
            }

            return null;
        }

        internal CTimpDeviceProps GetTimpDevFromIdNode(CIDNode cIDNode, CKernel kernel)
        {
            foreach (var dev in kernel.TimpDevicePropObjs)
            {
                if (dev.LocationID.IDNode[0].Equals(cIDNode))
                {
                    return dev;
                }
            }

            return null;
        }

        internal CHuddleDeviceProps GetHuddleDevFromIdNode(CIDNode cIDNode, CKernel kernel)
        {
            foreach (var dev in kernel.HuddleDeviceProps)
            {
                if (dev.LocationID.IDNode[0].Equals(cIDNode))
                {
                    return dev;
                }
            }

            return null;
        }

        private CLocationID GetRoomrLocationIdFromEPANonRoom(CKernel kernel, CVTable vtable, ushort epn, CTimpDeviceProps dev, CHuddleDeviceProps hdev, Tuple<Constants.EDataType, Constants.EDataType> obj, out bool handled)
        {
            handled = false;
            CLocationID locationId = null;

            uint bn = 0;
            if (dev != null)
            {
                bn = (uint)dev.DID;
            }
            else if (hdev != null)
            {
                bn = hdev.DID;
            }

            switch (obj.Item1)
            {
                case Constants.EDataType.GPIO_PORT:
                    switch (epn)
                    {
                        case 1:
                            locationId = new CLocationID(kernel.GPIOPins[0].LocationID);
                            break;
                        case 2:
                            locationId = new CLocationID(kernel.GPIOPins[1].LocationID);
                            break;
                        case 3:
                            locationId = new CLocationID(kernel.GPIOPins[2].LocationID);
                            break;
                        case 4:
                            locationId = new CLocationID(kernel.GPIOPins[3].LocationID);
                            break;
                    }
                    break;
                case Constants.EDataType.PLINK_DIALOG_20_AUDIO:
                    ushort sepn = 0;
                    if (obj.Item2 == Constants.EDataType.AUDIO_CONTROL_GPIO)
                    {
                        switch (epn)
                        {
                            case 1:
                            case 2:
                                sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, 1));
                                break;
                            case 3:
                            case 4:
                                sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, 2));
                                break;
                            case 5:
                            case 6:
                                sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, 3));
                                break;
                        }
                    }
                    else
                    {
                        sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, epn));
                    }

                    CVTablePlink plink = null;
                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var dialog in kernel.Dialog20DevicePropsArray)
                        {
                            if (dialog.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == Constants.EDataType.AUDIO_CONTROL_GPIO)
                                {
                                    if (epn == 1 || epn == 3 || epn == 5)
                                    {
                                        locationId = new CLocationID(dialog.Dialog20Transmitter[0].LocationID);
                                    }
                                    else
                                    {
                                        locationId = new CLocationID(dialog.Dialog20Transmitter[1].LocationID);
                                    }
                                }
                                else
                                {
                                    locationId = new CLocationID(dialog.LocationID);
                                }

                                handled = true;
                            }
                        }
                    }
                    break;
                case Constants.EDataType.PLINK_LAN_FILTER:
                    sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, epn));
                    plink = null;

                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var cusb in kernel.CP2USBExpanderDevicePropsArray)
                        {
                            if (cusb.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == Constants.EDataType.SERIAL_BASE)
                                {
                                    locationId = new CLocationID(cusb.SerialPort.LocationID);
                                }
                                else
                                {
                                    locationId = new CLocationID(cusb.LocationID);
                                }

                                handled = true;
                            }
                        }
                    }
                    break;
                case Constants.EDataType.PLINK_HORIZON_GPIO:
                    sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, epn));
                    plink = null;

                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var hz in kernel.CP2GPIOExpanderDevicePropsArray)
                        {
                            if (hz.SerialNumber == plink.SerialNumber)
                            {
                                if (obj.Item2 == Constants.EDataType.SERIAL_BASE)
                                {
                                    locationId = new CLocationID(hz.SerialPort.LocationID);
                                }
                                else
                                {
                                    locationId = new CLocationID(hz.LocationID);
                                }

                                handled = true;
                            }
                        }
                    }
                    break;

                case Constants.EDataType.PLINK_BLUETOOTH_GPIO:
                    sepn = MyConvert.ToUInt16(this.GetSystemNumbering(bn, epn));
                    plink = null;

                    foreach (var vta in vtable.VTableDevice)
                    {
                        foreach (var vtpl in vta.VTablePlink)
                        {
                            if (vtpl.Type == (ushort)obj.Item1 && vtpl.ID == sepn)
                            {
                                plink = vtpl;
                                break;
                            }
                        }

                        if (plink != null)
                        {
                            break;
                        }
                    }

                    if (plink != null)
                    {
                        foreach (var bt in kernel.BluetoothDeviceProps)
                        {
                            if (bt.SerialNumber == plink.SerialNumber)
                            {
                                locationId = new CLocationID(bt.LocationID);

                                handled = true;
                            }
                        }
                    }
                    break;

                case Constants.EDataType.PLINK_VAMP_SSH_CODE:
                case Constants.EDataType.NULL_OBJECT:
                    handled = true;
                    break;

                default:
                    this.ThrowNotImplementedException("GetRoomrLocationIdFromEPANonRoom", MyFormat("EObject {0} not implemented", new object[] { obj.Item1.ToString() }), LogLevel.NORMAL);
                    handled = true;
                    break;
            }

            return locationId;
        }

        internal void GetLogicalChannel(UInt32 did, UInt32 epaChannelNumber, EDataType eobject, ref UInt32 logicalChannelID, CPhysicalRoom room, CKernel kernel, CVTable vtable)
        {
            bool found = false;
            var frameworkId = GetModelIDFromFwDid(did, kernel);
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (eobject)
                {
                    case EDataType.OutputID:
                        {
                            foreach (var output in subroom.AudioConfigurations[0].Outputs)
                            {
                                if (output.LocationID.IDNode[0].ObjectID == frameworkId
                                    && output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = output.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.SpeakerOutputID:
                        {
                            foreach (var speaker in subroom.AudioConfigurations[0].SpeakerOutput)
                            {
                                if (speaker.LocationID.IDNode[0].ObjectID == frameworkId
                                    && speaker.LocationID.IDNode[speaker.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = speaker.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.MicrophoneID:
                        {
                            foreach (var microphone in subroom.AudioConfigurations[0].Microphones)
                            {
                                if (microphone.LocationID.IDNode[0].ObjectID == frameworkId
                                    && microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = microphone.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.StandardMicrophoneID:
                        {
                            foreach (var microphone in subroom.AudioConfigurations[0].StandardMicrophone)
                            {
                                if (microphone.LocationID.IDNode[0].ObjectID == frameworkId
                                    && microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = microphone.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BasicMicrophoneID:
                        {
                            foreach (var microphone in subroom.AudioConfigurations[0].BasicMicrophones)
                            {
                                if (microphone.LocationID.IDNode[0].ObjectID == frameworkId
                                    && microphone.LocationID.IDNode[microphone.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = microphone.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BeamFormingMicrophoneID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].BeamFormingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTBeamFormingMicrophoneID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].CTBeamformingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTSpeakerOutputID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var speaker in subroom.AudioConfigurations[0].CTSpeakerOutput)
                                {
                                    if (speaker.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && speaker.LocationID.IDNode[1].Equals(locID.IDNode[1])
                                        && ((speaker.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = speaker.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTHBeamFormingMicrophoneID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].CTHBeamformingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTHSpeakerOutputID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var speaker in subroom.AudioConfigurations[0].CTHSpeakerOutput)
                                {
                                    if (speaker.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && speaker.LocationID.IDNode[1].Equals(locID.IDNode[1])
                                        && ((speaker.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = speaker.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.CTDBeamFormingMicrophoneID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].CTDBeamformingMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1]))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.DialogMicrophoneID:
                        {
                            var locID = GetParentLocID(did,epaChannelNumber, eobject, kernel, vtable);
                            if (locID != null)
                            {
                                foreach (var microphone in subroom.AudioConfigurations[0].DialogMicrophones)
                                {
                                    if (microphone.LocationID.IDNode[0].Equals(locID.IDNode[0])
                                        && microphone.LocationID.IDNode[1].Equals(locID.IDNode[1])
                                        && ((microphone.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = microphone.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.FaderID:
                        {
                            foreach (var fader in subroom.AudioConfigurations[0].Faders)
                            {
                                if (fader.LocationID.IDNode[0].ObjectID == frameworkId
                                    && fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = fader.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.ProcBlockID:
                        {
                            foreach (var proc in subroom.AudioConfigurations[0].ProcBlocks)
                            {
                                if (proc.LocationID.IDNode[0].ObjectID == frameworkId
                                    && proc.LocationID.IDNode[proc.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = proc.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.TelcoReceiveID:
                        {
                            foreach (var telco in subroom.AudioConfigurations[0].TelcoReceives)
                            {
                                if (telco.LocationID.IDNode[0].ObjectID == frameworkId
                                    && telco.LocationID.IDNode[telco.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = telco.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.TelcoTransmitID:
                        {
                            foreach (var telco in subroom.AudioConfigurations[0].TelcoTransmits)
                            {
                                if (telco.LocationID.IDNode[0].ObjectID == frameworkId
                                    && telco.LocationID.IDNode[telco.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = telco.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.VoIPReceiveID:
                        {
                            foreach (var voip in subroom.AudioConfigurations[0].VoipReceives)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                            foreach (var voip in subroom.AudioConfigurations[0].SkypeReceives)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.VoIPTransmitID:
                        {
                            foreach (var voip in subroom.AudioConfigurations[0].VoipTransmits)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                            foreach (var voip in subroom.AudioConfigurations[0].SkypeTransmits)
                            {
                                if (voip.LocationID.IDNode[0].ObjectID == frameworkId
                                    && voip.LocationID.IDNode[voip.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = voip.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.UsbReceiveID:
                        {
                            foreach (var usb in subroom.AudioConfigurations[0].UsbReceives)
                            {
                                if (usb.LocationID.IDNode[0].ObjectID == frameworkId
                                    && usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = usb.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.UsbTransmitID:
                        {
                            foreach (var usb in subroom.AudioConfigurations[0].UsbTransmits)
                            {
                                if (usb.LocationID.IDNode[0].ObjectID == frameworkId
                                    && usb.LocationID.IDNode[usb.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = usb.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.UsbReceiveExpID:
                        {
                            var locId = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                            if (locId != null)
                            {
                                foreach (var usb in subroom.AudioConfigurations[0].UsbReceiveExps)
                                {
                                    if (usb.LocationID.IDNode[0].Equals(locId.IDNode[0])
                                        && usb.LocationID.IDNode[1].Equals(locId.IDNode[1])
                                        && ((usb.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = usb.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.UsbTransmitExpID:
                        {
                            var locId = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                            if (locId != null)
                            {
                                foreach (var usb in subroom.AudioConfigurations[0].UsbTransmitExps)
                                {
                                    if (usb.LocationID.IDNode[0].Equals(locId.IDNode[0])
                                        && usb.LocationID.IDNode[1].Equals(locId.IDNode[1])
                                        && ((usb.ID + 1) % 2) == (epaChannelNumber % 2))
                                    {
                                        logicalChannelID = usb.ModelID;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    case EDataType.OutputRefCustomPropsID:
                        {
                            foreach (var output in subroom.AudioConfigurations[0].OutputRefCustomPropsArray)
                            {
                                if (output.LocationID.IDNode[0].ObjectID == frameworkId
                                    && output.LocationID.IDNode[output.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = output.ID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.DanteInputID:
                        {
                            foreach (var dante in subroom.AudioConfigurations[0].DanteInput)
                            {
                                if (dante.LocationID.IDNode[0].ObjectID == frameworkId
                                    && dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = dante.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.DanteOutputID:
                        {
                            foreach (var dante in subroom.AudioConfigurations[0].DanteOutput)
                            {
                                if (dante.LocationID.IDNode[0].ObjectID == frameworkId
                                    && dante.LocationID.IDNode[dante.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = dante.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleAuxReceiveID:
                        {
                            foreach (var huddleAux in subroom.AudioConfigurations[0].HuddleAuxReceives)
                            {
                                if (huddleAux.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleAux.LocationID.IDNode[huddleAux.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleAux.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleAuxTransmitID:
                        {
                            foreach (var huddleAux in subroom.AudioConfigurations[0].HuddleAuxTransmits)
                            {
                                if (huddleAux.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleAux.LocationID.IDNode[huddleAux.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleAux.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BluetoothReceiveID:
                        {
                            foreach (var bt in subroom.AudioConfigurations[0].BluetoothReceives)
                            {
                                if (bt.LocationID.IDNode[0].ObjectID == frameworkId
                                    && bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = bt.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.BluetoothTransmitID:
                        {
                            foreach (var bt in subroom.AudioConfigurations[0].BluetoothTransmits)
                            {
                                if (bt.LocationID.IDNode[0].ObjectID == frameworkId
                                    && bt.LocationID.IDNode[bt.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = bt.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleLineInputID:
                        {
                            foreach (var huddleLine in subroom.AudioConfigurations[0].HuddleLineInputs)
                            {
                                if (huddleLine.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleLine.LocationID.IDNode[huddleLine.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleLine.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleMicrophoneID:
                        {
                            foreach (var huddleMic in subroom.AudioConfigurations[0].HuddleMicrophones)
                            {
                                if (huddleMic.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleMic.LocationID.IDNode[huddleMic.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleMic.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleOutputID:
                        {
                            foreach (var huddleOut in subroom.AudioConfigurations[0].HuddleOutputs)
                            {
                                if (huddleOut.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleOut.LocationID.IDNode[huddleOut.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleOut.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleProcID:
                        {
                            foreach (var huddleProc in subroom.AudioConfigurations[0].HuddleProcBlocks)
                            {
                                if (huddleProc.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleProc.LocationID.IDNode[huddleProc.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleProc.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.HuddleSpeakerID:
                        {
                            foreach (var huddleSpkr in subroom.AudioConfigurations[0].HuddleSpeakerOutputs)
                            {
                                if (huddleSpkr.LocationID.IDNode[0].ObjectID == frameworkId
                                    && huddleSpkr.LocationID.IDNode[huddleSpkr.LocationID.IDNode.Length - 1].ObjectID == (epaChannelNumber - 1))
                                {
                                    logicalChannelID = huddleSpkr.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        {
                            ThrowNotImplementedException("GetLogicalChannel", MyFormat("object {0} not implemented.", eobject.ToString()), LogLevel.ERROR);
                        }
                        break;
                }
                if (found)
                {
                    break;
                }
            }
        }

        private CLocationID GetParentLocID(UInt32 did, UInt32 epaChannelNumber, EDataType eobject, CKernel kernel, CVTable vtable)
        {
            CLocationID locID = null;
            string serialNumber = string.Empty;
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.IDNode.ObjectID == did)
                {
                    foreach (var link in device.VTablePlink)
                    {
                        if (link.Type == (UInt32)eobject && link.ID == GetSystemNumbering(did, epaChannelNumber))
                        {
                            serialNumber = link.SerialNumber;
                            break;
                        }
                    }
                    if (serialNumber != string.Empty) break;
                }
            }
            foreach (CBeamForm2DeviceProps beamForm2Device in kernel.BeamForm2DeviceProps)
            {
                if (beamForm2Device.SerialNumber == serialNumber)
                {
                    locID = new CLocationID(beamForm2Device.LocationID);
                    break;
                }
            }
            if (locID == null)
            {
                foreach (CCTBeamForm2DeviceProps ctBeamForm2Device in kernel.CTBeamForm2DeviceProps)
                {
                    if (ctBeamForm2Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(ctBeamForm2Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCTDanteBeamForm2DeviceProps ctBeamForm2DeviceDante in kernel.CTDanteBeamForm2DeviceProps)
                {
                    if (ctBeamForm2DeviceDante.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(ctBeamForm2DeviceDante.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CDialog20DeviceProps dialog20Device in kernel.Dialog20DevicePropsArray)
                {
                    if (dialog20Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(dialog20Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCP2USBExpanderDeviceProps cp2Device in kernel.CP2USBExpanderDevicePropsArray)
                {
                    if (cp2Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(cp2Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCP2GPIOExpanderDeviceProps cp2Device in kernel.CP2GPIOExpanderDevicePropsArray)
                {
                    if (cp2Device.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(cp2Device.LocationID);
                        break;
                    }
                }
            }
            if (locID == null)
            {
                foreach (CCTHBeamForm2DeviceProps cth in kernel.CTHBeamForm2DeviceProps)
                {
                    if (cth.SerialNumber == serialNumber)
                    {
                        locID = new CLocationID(cth.LocationID);
                        break;
                    }
                }
            }
            return locID;
        }

        internal UInt32 GetRoomrObjectIndexFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            UInt32 rval = 0;
            supported = true;
            var key = new Tuple<UInt16, UInt16, UInt16>((UInt16)ept, (UInt16)bn, (UInt16)pn);
            if (_PropertyMappingE2R.ContainsKey(key))
            {
                rval = _PropertyMappingE2R[key].Item4;
                var t = _PropertyMappingE2R[key];
                var key1 = new Tuple<EDataType, EDataType, UInt32, UInt32>(t.Item1, t.Item2, t.Item3, t.Item4);
                if (_PropertyMappingR2E.ContainsKey(key1))
                {
                    var key2 = _PropertyMappingR2E[key1];
                    if (key.Item1 != key2.Item1 ||
                        key.Item2 != key2.Item2 ||
                        key.Item3 != key2.Item3)
                    {
                        supported = false;
                    }
                }
                else
                {
                    supported = false;
                }
            }
            else
            {
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented", ept, bn, pn), LogLevel.ERROR);
                rval = (UInt32)0;
            }
            return rval;
        }

        internal Tuple<EDataType, EDataType, UInt32, UInt32> GetE2rFromR2E(Tuple<UInt16, UInt16, UInt16> t1)
        {
            if (_PropertyMappingE2R.ContainsKey(t1))
            {
                return _PropertyMappingE2R[t1];
            }
            else
            {
                return null;
            }
        }
    }
}
