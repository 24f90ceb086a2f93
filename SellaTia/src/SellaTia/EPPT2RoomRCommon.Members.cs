using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Common;
using RmrProtocol_V10;
using Slf;
using ZalviVio;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace SellaTia
{
    /// <summary>
    /// The tables and lookups that the firmware-4 command and kernel converters share: endpoint,
    /// block and property numbering between the EPA blocks and the RoomR objects, the system
    /// numbering of endpoints, value encoding and the logging of what is not converted.
    /// </summary>
    public partial class EPPT2RoomRCommon
    {
        #region Constructor

        public EPPT2RoomRCommon()
        {
            RmrProtocol_V10.Constants.InitPropertyTypeMapping();
            InitEndpointMapping();
            InitEPTTextToEPTMapping();
            InitObjectToBlockNumberMapping();
            InitObjectToRoutableMapping();
            InitPropertyMapping();
        }

        #endregion

        #region Tables

        /// <summary>(endpoint type, block number) to the object and sub-object kinds it binds to.</summary>
        internal Dictionary<Tuple<ushort, ushort>, Tuple<EDataType, EDataType>> _EndpointMapping = new Dictionary<Tuple<ushort, ushort>, Tuple<EDataType, EDataType>>();

        /// <summary>
        /// (object, parent) to the number of its EPA block; an object paired with itself gives the
        /// endpoint type of that object.
        /// </summary>
        internal Dictionary<Tuple<EDataType, EDataType>, ushort> _ObjectToBlockNumberMapping = new Dictionary<Tuple<EDataType, EDataType>, ushort>();

        /// <summary>(endpoint type, block, parameter) to the RoomR (object, sub-object, property, index).</summary>
        internal Dictionary<Tuple<ushort, ushort, ushort>, Tuple<EDataType, EDataType, uint, uint>> _PropertyMappingE2R = new Dictionary<Tuple<ushort, ushort, ushort>, Tuple<EDataType, EDataType, uint, uint>>();

        /// <summary>(parent, object, property, index) to the EPA (endpoint type, block, parameter).</summary>
        internal Dictionary<Tuple<EDataType, EDataType, uint, uint>, Tuple<ushort, ushort, ushort>> _PropertyMappingR2E = new Dictionary<Tuple<EDataType, EDataType, uint, uint>, Tuple<ushort, ushort, ushort>>();

        /// <summary>The RoomR object kind of each routable type, and back.</summary>
        internal Dictionary<EDataType, Utahsystem.RoutableType> _ObjectToRoutableMapping = new Dictionary<EDataType, Utahsystem.RoutableType>();

        /// <summary>The text of each endpoint type, as the allocation tables write it.</summary>
        internal Dictionary<ushort, string> _EPTTextToEPTMapping = new Dictionary<ushort, string>();

        // The converted blocks of the kernel, by configuration name; live values come in under
        // "live".
        internal Dictionary<string, List<CTIMP013Microphone>> _Microphones = new Dictionary<string, List<CTIMP013Microphone>>();
        internal Dictionary<string, List<CTIMP018SRMicrophone>> _SRMicrophones = new Dictionary<string, List<CTIMP018SRMicrophone>>();
        internal Dictionary<string, List<CTIMP013Beamforming_Mic>> _BeamFormingMicrophones = new Dictionary<string, List<CTIMP013Beamforming_Mic>>();
        internal Dictionary<string, List<CTIMP013D20Microphone>> _DialogMicrophones = new Dictionary<string, List<CTIMP013D20Microphone>>();
        internal Dictionary<string, List<CTIMP013D20Microphone_Exp>> _D20Receivers = new Dictionary<string, List<CTIMP013D20Microphone_Exp>>();
        internal Dictionary<string, List<CTIMP013USB_Exp>> _USBDevices = new Dictionary<string, List<CTIMP013USB_Exp>>();
        internal Dictionary<string, List<CTIMP013GPIO_Exp>> _GPIODevices = new Dictionary<string, List<CTIMP013GPIO_Exp>>();
        internal Dictionary<string, List<CTIMP013Output_Line>> _Outputs = new Dictionary<string, List<CTIMP013Output_Line>>();
        internal Dictionary<string, List<CTIMP017Speaker>> _Speakers = new Dictionary<string, List<CTIMP017Speaker>>();
        internal Dictionary<string, List<CTIMP013Virtual_Reference>> _VirtualRefs = new Dictionary<string, List<CTIMP013Virtual_Reference>>();
        internal Dictionary<string, List<CMTX>> _Crosspoints = new Dictionary<string, List<CMTX>>();

        #endregion

        #region Enums

        /// <summary>
        /// The endpoint types the converters name through this class.
        /// </summary>
        internal enum EEPT : ushort
        {
            _TELCO_Rx = (ushort)CTIMPDefine.eCTelco_Rx,
            _VoipUserAgent = (ushort)CTIMPDefine.eVoIPUserAgent,
            _LogicGpio = (ushort)CTIMPDefine.eGPIO01,
            _SkypeUserAgent = (ushort)CTIMPDefine.eCVoIPSkypeForBusiness,
            _GPIO_Exp_Input = (ushort)CTIMPDefine.eCGPIO_Exp_Input,
            _GPIO_Exp_Output = (ushort)CTIMPDefine.eCGPIO_Exp_Output
        }

        /// <summary>
        /// The endpoint types of the channels that a group name can stand for.
        /// </summary>
        internal enum EChannelType : ushort
        {
            EChannelType_ANALOGUE_INPUT = (ushort)CTIMPDefine.eMicrophone,
            EChannelType_TELCO_RX = (ushort)CTIMPDefine.eCTelco_Rx,
            EChannelType_TELCO_TX = (ushort)CTIMPDefine.eCTelco_Tx,
            EChannelType_VOIP_RX = (ushort)CTIMPDefine.eCVoIP_Rx,
            EChannelType_VOIP_TX = (ushort)CTIMPDefine.eCVoIP_Tx,
            EChannelType_OUTPUT = (ushort)CTIMPDefine.eOutput,
            EChannelType_SPEAKER_OUTPUT_CHANNEL = (ushort)CTIMPDefine.eSpeaker,
            EChannelType_MIX = (ushort)CTIMPDefine.eDProcessing,
            EChannelType_FADER = (ushort)CTIMPDefine.eDFader,
            EChannelType_BEAM_FORMER_MIC_CHANNEL = (ushort)CTIMPDefine.eIURObjBeamforming_Mic,
            EChannelType_DSP_USB_RX = (ushort)CTIMPDefine.eUSBRx,
            EChannelType_DSP_USB_TX = (ushort)CTIMPDefine.eUSBTx,
            EChannelType_AEC_Ref = (ushort)CTIMPDefine.eVirtUMics,
            EChannelType_AEC_Ref_Aggregate = 17,
            EChannelType_STANDARD_MIC_CHANNEL = (ushort)CTIMPDefine.eCTelco_SR_Mic,
            EChannelType_DANTE_INPUT = (ushort)CTIMPDefine.eCDante_Rx,
            EChannelType_DANTE_OUTPUT = (ushort)CTIMPDefine.eCDante_Tx,
            EChannelType_DIALOG_MIC_CHANNEL = (ushort)CTIMPDefine.eCDialog_Mic,
            EChannelType_DSP_USB_RX_2 = (ushort)CTIMPDefine.eCUSB_Exp_Rx,
            EChannelType_DSP_USB_TX_2 = (ushort)CTIMPDefine.eCUSB_Exp_Tx
        }

        /// <summary>
        /// Filter-type codes, as a FILTER command's type field carries them.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None = 0,
            AllPass = 1,
            LowPass = 2,
            HighPass = 3,
            LowShelving = 4,
            HighShelving = 5,
            PEQ = 6,
            CDHorn = 7,
            BesselCrossover = 8,
            ButterworthCrossover = 9,
            LinkwitzRileyCrossover = 10,
            Notch = 11
        }

        /// <summary>
        /// The model's serial baud rate codes.
        /// </summary>
        internal enum EBaudRate : byte
        {
            Baud_9600 = 0,
            Baud_19200 = 1,
            Baud_38400 = 2,
            Baud_57600 = 3,
            Baud_115200 = 4
        }

        /// <summary>
        /// The coarse gain codes whose model and device values differ.
        /// </summary>
        internal enum ECoarseGain : byte
        {
            Coarsegainmultiplier_6 = 6,
            Coarsegainmultiplier_7 = 7,
            Coarsegainmultiplier_14 = 14,
            Coarsegainmultiplier_15 = 15
        }

        #endregion

        #region Table set-up

        /// <summary>
        /// The endpoint type of each channel kind, and the block of each sub-object under it.
        /// The first kind entered for an endpoint type is the one an endpoint type converts back
        /// to.
        /// </summary>
        internal void InitObjectToBlockNumberMapping()
        {
            _ObjectToBlockNumberMapping.Clear();
            AddEndPointType(EDataType.CMicrophone, CTIMPDefine.eMicrophone);
            AddEndPointType(EDataType.CBasicMicrophone, CTIMPDefine.eMicrophone);
            AddEndPointType(EDataType.CTelcoReceive, CTIMPDefine.eCTelco_Rx);
            AddEndPointType(EDataType.CTelcoTransmit, CTIMPDefine.eCTelco_Tx);
            AddEndPointType(EDataType.CVoipReceive, CTIMPDefine.eCVoIP_Rx);
            AddEndPointType(EDataType.CVoipTransmit, CTIMPDefine.eCVoIP_Tx);
            AddEndPointType(EDataType.COutput, CTIMPDefine.eOutput);
            AddEndPointType(EDataType.COutputGR, CTIMPDefine.eOutput);
            AddEndPointType(EDataType.CSpeakerOutput, CTIMPDefine.eSpeaker);
            AddEndPointType(EDataType.CProcBlock, CTIMPDefine.eDProcessing);
            AddEndPointType(EDataType.CFader, CTIMPDefine.eDFader);
            AddEndPointType(EDataType.CBeamFormingMicrophone, CTIMPDefine.eIURObjBeamforming_Mic);
            AddEndPointType(EDataType.CUsbReceive, CTIMPDefine.eUSBRx);
            AddEndPointType(EDataType.CUsbTransmit, CTIMPDefine.eUSBTx);
            AddEndPointType(EDataType.CStandardMicrophone, CTIMPDefine.eCTelco_SR_Mic);
            AddEndPointType(EDataType.CDanteInput, CTIMPDefine.eCDante_Rx);
            AddEndPointType(EDataType.CDanteOutput, CTIMPDefine.eCDante_Tx);
            AddEndPointType(EDataType.CDialogMicrophone, CTIMPDefine.eCDialog_Mic);
            AddEndPointType(EDataType.CUsbReceiveExp, CTIMPDefine.eCUSB_Exp_Rx);
            AddEndPointType(EDataType.CUsbTransmitExp, CTIMPDefine.eCUSB_Exp_Tx);
        }

        private void AddEndPointType(EDataType channelType, CTIMPDefine endPointType)
        {
            _ObjectToBlockNumberMapping.Add(new Tuple<EDataType, EDataType>(channelType, channelType), (ushort)endPointType);
        }

        /// <summary>
        /// The routable type of each channel kind a crosspoint can name.
        /// </summary>
        internal void InitObjectToRoutableMapping()
        {
            _ObjectToRoutableMapping.Clear();
            _ObjectToRoutableMapping.Add(EDataType.CMicrophone, Utahsystem.RoutableType.MICROPHONE);
            _ObjectToRoutableMapping.Add(EDataType.CBasicMicrophone, Utahsystem.RoutableType.LineInput);
            _ObjectToRoutableMapping.Add(EDataType.CStandardMicrophone, Utahsystem.RoutableType.StandardMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.CBeamFormingMicrophone, Utahsystem.RoutableType.BeamFormingMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.CDialogMicrophone, Utahsystem.RoutableType.DialogMicrophone);
            _ObjectToRoutableMapping.Add(EDataType.CUsbReceive, Utahsystem.RoutableType.UsbReceive);
            _ObjectToRoutableMapping.Add(EDataType.CUsbReceiveExp, Utahsystem.RoutableType.UsbReceiveExp);
            _ObjectToRoutableMapping.Add(EDataType.CTelcoReceive, Utahsystem.RoutableType.TelcoReceive);
            _ObjectToRoutableMapping.Add(EDataType.CVoipReceive, Utahsystem.RoutableType.VoipReceive);
            _ObjectToRoutableMapping.Add(EDataType.CProcBlock, Utahsystem.RoutableType.ProcBlock);
            _ObjectToRoutableMapping.Add(EDataType.CFader, Utahsystem.RoutableType.Fader);
            _ObjectToRoutableMapping.Add(EDataType.COutput, Utahsystem.RoutableType.OUTPUT);
            _ObjectToRoutableMapping.Add(EDataType.CSpeakerOutput, Utahsystem.RoutableType.SpeakerOutput);
            _ObjectToRoutableMapping.Add(EDataType.CUsbTransmit, Utahsystem.RoutableType.UsbTransmit);
            _ObjectToRoutableMapping.Add(EDataType.CUsbTransmitExp, Utahsystem.RoutableType.UsbTransmitExp);
            _ObjectToRoutableMapping.Add(EDataType.CTelcoTransmit, Utahsystem.RoutableType.TelcoTransmit);
            _ObjectToRoutableMapping.Add(EDataType.CVoipTransmit, Utahsystem.RoutableType.VoipTransmit);
        }

        /// <summary>
        /// The level parameters of each channel block and the RoomR properties they carry, both
        /// ways.
        /// </summary>
        internal void InitPropertyMapping()
        {
            _PropertyMappingE2R.Clear();
            _PropertyMappingR2E.Clear();

            EDataType[] mics = { EDataType.CMicrophone, EDataType.CBasicMicrophone };
            AddLevelProperty(CTIMPDefine.eMicrophone, 1, CMicrophone.Gain_PropertyID, mics);
            AddLevelProperty(CTIMPDefine.eMicrophone, 2, CMicrophone.Mute_PropertyID, mics);
            AddLevelProperty(CTIMPDefine.eMicrophone, 3, CMicrophone.PhantomPowerEnable_PropertyID, mics);
            AddLevelProperty(CTIMPDefine.eMicrophone, 4, CMicrophone.CoarseGain_PropertyID, mics);
            AddLevelProperty(CTIMPDefine.eMicrophone, 7, CMicrophone.GainMax_PropertyID, mics);
            AddLevelProperty(CTIMPDefine.eMicrophone, 8, CMicrophone.GainMin_PropertyID, mics);

            EDataType[] srMics = { EDataType.CStandardMicrophone };
            AddLevelProperty(CTIMPDefine.eCTelco_SR_Mic, 1, CStandardMicrophone.Gain_PropertyID, srMics);
            AddLevelProperty(CTIMPDefine.eCTelco_SR_Mic, 2, CStandardMicrophone.Mute_PropertyID, srMics);
            AddLevelProperty(CTIMPDefine.eCTelco_SR_Mic, 7, CStandardMicrophone.GainMax_PropertyID, srMics);
            AddLevelProperty(CTIMPDefine.eCTelco_SR_Mic, 8, CStandardMicrophone.GainMin_PropertyID, srMics);

            EDataType[] outputs = { EDataType.COutput, EDataType.COutputGR };
            AddLevelProperty(CTIMPDefine.eOutput, 1, COutput.Gain_PropertyID, outputs);
            AddLevelProperty(CTIMPDefine.eOutput, 2, COutput.Mute_PropertyID, outputs);
            AddLevelProperty(CTIMPDefine.eOutput, 3, COutput.Polarity_PropertyID, outputs);
            AddLevelProperty(CTIMPDefine.eOutput, 4, COutput.MicLineSwitch_PropertyID, outputs);
            AddLevelProperty(CTIMPDefine.eOutput, 7, COutput.GainMax_PropertyID, outputs);
            AddLevelProperty(CTIMPDefine.eOutput, 8, COutput.GainMin_PropertyID, outputs);

            EDataType[] speakers = { EDataType.CSpeakerOutput };
            AddLevelProperty(CTIMPDefine.eSpeaker, 1, CSpeakerOutput.Gain_PropertyID, speakers);
            AddLevelProperty(CTIMPDefine.eSpeaker, 2, CSpeakerOutput.Mute_PropertyID, speakers);
            AddLevelProperty(CTIMPDefine.eSpeaker, 3, CSpeakerOutput.Polarity_PropertyID, speakers);
            AddLevelProperty(CTIMPDefine.eSpeaker, 7, CSpeakerOutput.GainMax_PropertyID, speakers);
            AddLevelProperty(CTIMPDefine.eSpeaker, 8, CSpeakerOutput.GainMin_PropertyID, speakers);

            foreach (var kind in new[] { Tuple.Create(CTIMPDefine.eDProcessing, EDataType.CProcBlock), Tuple.Create(CTIMPDefine.eDFader, EDataType.CFader) })
            {
                AddLevelProperty(kind.Item1, 1, CProcBlock.Gain_PropertyID, kind.Item2);
                AddLevelProperty(kind.Item1, 2, CProcBlock.Mute_PropertyID, kind.Item2);
                AddLevelProperty(kind.Item1, 6, CProcBlock.GainMax_PropertyID, kind.Item2);
                AddLevelProperty(kind.Item1, 7, CProcBlock.GainMin_PropertyID, kind.Item2);
            }

            AddLevelProperty(CTIMPDefine.eCTelco_Rx, 1, CTelcoReceive.Gain_PropertyID, EDataType.CTelcoReceive);
            AddLevelProperty(CTIMPDefine.eCTelco_Rx, 2, CTelcoReceive.Mute_PropertyID, EDataType.CTelcoReceive);
            AddLevelProperty(CTIMPDefine.eCTelco_Tx, 1, CTelcoTransmit.Gain_PropertyID, EDataType.CTelcoTransmit);
            AddLevelProperty(CTIMPDefine.eCTelco_Tx, 2, CTelcoTransmit.Mute_PropertyID, EDataType.CTelcoTransmit);
            AddLevelProperty(CTIMPDefine.eIURObjBeamforming_Mic, 1, CBeamFormingMicrophone.Gain_PropertyID, EDataType.CBeamFormingMicrophone);
            AddLevelProperty(CTIMPDefine.eIURObjBeamforming_Mic, 2, CBeamFormingMicrophone.Mute_PropertyID, EDataType.CBeamFormingMicrophone);
        }

        /// <summary>
        /// Enters a parameter of an endpoint's LEVEL block (block 1) for each channel kind that
        /// uses it; the first kind is the one the EPA side converts back to.
        /// </summary>
        private void AddLevelProperty(CTIMPDefine endPointType, ushort parameterNumber, uint propertyId, params EDataType[] channelTypes)
        {
            var epa = new Tuple<ushort, ushort, ushort>((ushort)endPointType, 1, parameterNumber);
            foreach (EDataType channelType in channelTypes)
            {
                var roomr = new Tuple<EDataType, EDataType, uint, uint>(channelType, channelType, propertyId, 0);
                if (!_PropertyMappingE2R.ContainsKey(epa))
                {
                    _PropertyMappingE2R.Add(epa, roomr);
                }
                _PropertyMappingR2E[roomr] = epa;
            }
        }

        #endregion

        #region Formatting and logging

        /// <summary>
        /// String.Format in the en-US culture, so numbers keep '.' as their decimal point.
        /// </summary>
        internal string MyFormat(string format, params object[] args)
        {
            return string.Format(new CultureInfo("en-US"), format, args);
        }

        /// <summary>
        /// Logs what could not be converted, or what is skipped on purpose, under the method that
        /// met it. Despite its name it throws nothing.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level = LogLevel.Error)
        {
            LoggerService.GetLogger().Log(new LogItem { LogLevel = level, Message = MyFormat("[{0}][{1}] {2}", GetType().Namespace, method, message) });
        }

        /// <summary>
        /// The length a string parameter's length field carries.
        /// </summary>
        internal decimal AdjustStringLength(decimal length)
        {
            return length;
        }

        #endregion

        #region Numbering

        /// <summary>
        /// An endpoint's system number: the DID followed by the endpoint number in two digits,
        /// so DID 3 and endpoint 5 give 305.
        /// </summary>
        internal decimal GetSystemNumbering(uint did, uint epn)
        {
            return MyConvert.ToDecimal(MyFormat("{0}{1,2:D2}", did, epn));
        }

        /// <summary>
        /// Splits a system number into (DID, endpoint type, endpoint number): the last two digits
        /// are the endpoint number and the rest the DID. A system number of 0 is the device
        /// itself.
        /// </summary>
        internal Tuple<byte, ushort, ushort> GetEPDataFromSystemNumbering(decimal ept, decimal sepn)
        {
            uint number = MyConvert.ToUInt32(sepn);
            return new Tuple<byte, ushort, ushort>((byte)(number / 100), MyConvert.ToUInt16(ept), (ushort)(number % 100));
        }

        internal uint GetFwDidFromModelID(uint modelId, CKernel kernel)
        {
            foreach (var timp in kernel.TimpDevicePropObjs)
            {
                if (timp.ID == modelId)
                {
                    return (uint)timp.DID;
                }
            }
            return 0;
        }

        /// <summary>
        /// The index in its channel's Filter array of the filter that block bn of an endpoint of
        /// type ept holds.
        /// </summary>
        internal int GetFilterIndexFromBlockNumber(decimal ept, decimal bn)
        {
            int firstFilterBlock;
            switch ((CTIMPDefine)MyConvert.ToUInt16(ept))
            {
                case CTIMPDefine.eOutput:
                case CTIMPDefine.eSpeaker:
                    firstFilterBlock = 2;
                    break;
                case CTIMPDefine.eDProcessing:
                    firstFilterBlock = 4;
                    break;
                case CTIMPDefine.eIURObjBeamforming_Mic:
                    firstFilterBlock = 10;
                    break;
                default:
                    firstFilterBlock = 7;
                    break;
            }
            return MyConvert.ToInt32(bn) - firstFilterBlock;
        }

        /// <summary>
        /// The object and sub-object kinds block bn of an endpoint of type ept binds to; kind 0 for
        /// both when the table has no entry.
        /// </summary>
        internal Tuple<EDataType, EDataType> GetObjectFromEPA(decimal ept, decimal bn, ushort pn = 0)
        {
            var key = new Tuple<ushort, ushort>(MyConvert.ToUInt16(ept), MyConvert.ToUInt16(bn));
            Tuple<EDataType, EDataType> result;
            if (!_EndpointMapping.TryGetValue(key, out result))
            {
                result = new Tuple<EDataType, EDataType>(EDataType.ECP2_NONE, EDataType.ECP2_NONE);
            }
            return result;
        }

        internal uint GetRoomrPropertyIdFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            var key = new Tuple<ushort, ushort, ushort>(MyConvert.ToUInt16(ept), MyConvert.ToUInt16(bn), MyConvert.ToUInt16(pn));
            Tuple<EDataType, EDataType, uint, uint> roomr;
            supported = _PropertyMappingE2R.TryGetValue(key, out roomr);
            if (!supported)
            {
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("end point {0} block {1} parameter {2} not implemented", ept, bn, pn), LogLevel.Debug);
                return uint.MaxValue;
            }
            return roomr.Item3;
        }

        internal uint GetRoomrObjectIndexFromEPA(decimal ept, decimal bn, decimal pn)
        {
            var key = new Tuple<ushort, ushort, ushort>(MyConvert.ToUInt16(ept), MyConvert.ToUInt16(bn), MyConvert.ToUInt16(pn));
            Tuple<EDataType, EDataType, uint, uint> roomr;
            return _PropertyMappingE2R.TryGetValue(key, out roomr) ? roomr.Item4 : 0;
        }

        /// <summary>
        /// The routable type of a channel kind; 0 for a kind that cannot be routed.
        /// </summary>
        internal ushort ConvertEObjectToRoutableType(EDataType eObject, bool isOutput = false)
        {
            Utahsystem.RoutableType routableType;
            return _ObjectToRoutableMapping.TryGetValue(eObject, out routableType) ? (ushort)routableType : (ushort)0;
        }

        internal EDataType ConvertRoutableTypeToEObject(uint routeType)
        {
            foreach (var pair in _ObjectToRoutableMapping)
            {
                if ((uint)pair.Value == routeType)
                {
                    return pair.Key;
                }
            }
            ThrowNotImplementedException("ConvertRoutableTypeToEObject", MyFormat("routable type {0} not implemented", routeType));
            return EDataType.ECP2_NONE;
        }

        #endregion

        #region Values

        /// <summary>
        /// Encodes the text of a value as a set-value command carries it, for the value type
        /// propertyTypeId; "1" and "0" are accepted for booleans.
        /// </summary>
        internal byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            var type = (EDataType)propertyTypeId;
            Type clrType;
            if (!C1Packet.RoomRTypeIDToCLRType.TryGetValue(type, out clrType))
            {
                return C1Packet.ObjectToBytes(EDataType.UTF8_String, val);
            }
            object value = clrType == typeof(bool) ? (object)MyConvert.StringToBoolean(val) : Convert.ChangeType(MyConvert.ToDecimal(val), clrType, new CultureInfo("en-US"));
            return C1Packet.ObjectToBytes(type, value);
        }

        /// <summary>
        /// The text of an encoded value; booleans as "1" and "0".
        /// </summary>
        internal string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            object value = C1Packet.BytesToObject(propertyTypeId, valueArray);
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            return MyConvert.ToString(value) ?? string.Empty;
        }

        #endregion

        #region Kernel lookups

        /// <summary>
        /// The label of the input channel whose model ID is logicalID, or an empty string.
        /// </summary>
        internal string GetLabelFromLogicalID(uint logicalID, CKernel kernel)
        {
            var channel = GetInputChannels(kernel).FirstOrDefault(c => c.ModelID == logicalID);
            return channel == null ? string.Empty : channel.ChannelName;
        }

        /// <summary>
        /// The model ID of the input channel labelled label, or 0.
        /// </summary>
        internal uint GetLogicalIDFromLabel(string label, CKernel kernel)
        {
            var channel = GetInputChannels(kernel).FirstOrDefault(c => c.ChannelName == label);
            return channel == null ? 0 : channel.ModelID;
        }

        private IEnumerable<CRoomRObj> GetInputChannels(CKernel kernel)
        {
            foreach (var physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        foreach (CRoomRObj channel in config.DanteInput.Cast<CRoomRObj>()
                            .Concat(config.DialogMicrophones).Concat(config.UsbReceives).Concat(config.UsbReceiveExps)
                            .Concat(config.TelcoReceives).Concat(config.VoipReceives))
                        {
                            yield return channel;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The model ID of the channel of the routable type routableType that is endpoint
        /// epaChannelNumber of the device with DID did, searching the physical rooms and then the
        /// system room; UInt32.MaxValue when there is none.
        /// </summary>
        internal uint GetRoomrLogicalChannelFromEPA(uint did, uint routableType, uint epaChannelNumber, CKernel kernel, CVTable vtable)
        {
            EDataType channelType = ConvertRoutableTypeToEObject(routableType);
            foreach (var room in kernel.PhysicalRooms.Concat(new[] { kernel.SystemRoom }))
            {
                foreach (var subroom in room.Subrooms)
                {
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        foreach (CRoomRObj channel in GetChannels(config, channelType))
                        {
                            var nodes = channel.LocationID.IDNode;
                            if (nodes.Length > 1 && GetFwDidFromModelID(nodes[0].ObjectID, kernel) == did && nodes[nodes.Length - 1].ObjectID + 1 == epaChannelNumber)
                            {
                                return channel.ModelID;
                            }
                        }
                    }
                }
            }
            return UInt32.MaxValue;
        }

        private IEnumerable<CRoomRObj> GetChannels(CAudioConfiguration config, EDataType channelType)
        {
            switch (channelType)
            {
                case EDataType.CMicrophone: return config.Microphones;
                case EDataType.CBasicMicrophone: return config.BasicMicrophones;
                case EDataType.CStandardMicrophone: return config.StandardMicrophone;
                case EDataType.CBeamFormingMicrophone: return config.BeamFormingMicrophones;
                case EDataType.CDialogMicrophone: return config.DialogMicrophones;
                case EDataType.CUsbReceive: return config.UsbReceives;
                case EDataType.CUsbReceiveExp: return config.UsbReceiveExps;
                case EDataType.CTelcoReceive: return config.TelcoReceives;
                case EDataType.CVoipReceive: return config.VoipReceives;
                case EDataType.CProcBlock: return config.ProcBlocks;
                case EDataType.CFader: return config.Faders;
                case EDataType.COutput: return config.Outputs;
                case EDataType.CSpeakerOutput: return config.SpeakerOutput;
                case EDataType.CUsbTransmit: return config.UsbTransmits;
                case EDataType.CUsbTransmitExp: return config.UsbTransmitExps;
                case EDataType.CTelcoTransmit: return config.TelcoTransmits;
                case EDataType.CVoipTransmit: return config.VoipTransmits;
                default: return new CRoomRObj[0];
            }
        }

        /// <summary>
        /// The kernel object at a location, or with getParent the one count nodes above it.
        /// </summary>
        internal object GetRoomRObjectFromLocationId(CLocationID locationId, CKernel kernel, bool getParent, int count = 1)
        {
            CLocationID location = new CLocationID(locationId);
            if (getParent)
            {
                var nodes = location.IDNode;
                Array.Resize(ref nodes, Math.Max(0, nodes.Length - count));
                location.IDNode = nodes;
            }
            return kernel.GetLocalObject(location);
        }

        /// <summary>
        /// Fills the endpoint type texts of the version-4 endpoint types (the numbers of
        /// <see cref="ZalviVio.CTIMPDefine"/>).
        /// </summary>
        private void InitEPTTextToEPTMapping()
        {
            _EPTTextToEPTMapping.Clear();
            string[] texts =
            {
                "1:MIC", "2:INPUT", "3:TELCO_RX", "4:TELCO_TX", "5:VOIP_RX", "6:VOIP_TX", "7:OUTPUT", "8:SPEAKER",
                "9:PROC", "10:FADER", "13:BFM", "14:USB_RX", "15:USB_TX", "16:VIRTUAL_REF", "17:AEC_REF",
                "18:PLINKIN", "19:PLINKOUT", "20:UA", "21:GPIO", "23:PLINK_REF", "24:SRMIC", "25:DANTE_RX",
                "26:DANTE_TX", "27:SFBUA", "28:D20MIC", "29:USBE_RX", "30:USBE_TX", "31:GPIOE_IN", "32:GPIOE_OUT",
                "33:EXP_D20MIC", "34:EXP_USB", "35:EXP_GPIO",
            };
            foreach (string text in texts)
            {
                string[] parts = text.Split(':');
                _EPTTextToEPTMapping.Add(ushort.Parse(parts[0], CultureInfo.InvariantCulture), parts[1]);
            }
        }

        /// <summary>
        /// The endpoint type an endpoint type text names, or the text's own number.
        /// </summary>
        internal ushort GetRoomRObjectEnumFromEPA(string ept)
        {
            foreach (KeyValuePair<ushort, string> kvp in _EPTTextToEPTMapping)
            {
                if (kvp.Value == ept)
                {
                    return kvp.Key;
                }
            }
            return MyConvert.ToUInt16(ept);
        }

        /// <summary>
        /// The serial number of the linked device a channel location sits under: the second node
        /// names the device props whose serial number is taken.
        /// </summary>
        internal string GetSerialNumberFromParent(CLocationID locationID, CKernel kernel)
        {
            if (locationID.IDNode.Length > 1)
            {
                CLocationID parent = new CLocationID(locationID);
                parent.IDNode = locationID.IDNode.Take(2).ToArray();
                object device = kernel.GetLocalObject(parent);
                var property = device == null ? null : device.GetType().GetProperty("SerialNumber");
                if (property != null)
                {
                    return (string)property.GetValue(device);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves a group name to an endpoint type and system number: a component group gives its
        /// channel kind's endpoint type, a channel of a subroom its own type, number and location.
        /// </summary>
        internal ushort ConvertGroupNameToSystemNumbering(CKernel kernel, CVTable vtable, string groupname, ref decimal epn, out bool gotLocId, ref bool subObj, ref CLocationID locId)
        {
            ushort ept = 0;
            gotLocId = false;
            if (groupname == string.Empty || kernel == null)
            {
                return ept;
            }
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CComponentGroup group in room.ComponentGroups)
                {
                    if (group.Name == groupname)
                    {
                        return GetEPAEndPointTypeFromRoomr((uint)ConvertRoutableTypeToEObject(group.RoutableComponentGrpType));
                    }
                }
                if (LookThroughSubrooms(room.Subrooms, groupname, ref ept, ref epn, kernel, ref gotLocId, ref locId))
                {
                    break;
                }
            }
            return ept;
        }

        #endregion

        /// <summary>
        /// The model ID of the device with firmware DID did; 0 when there is none.
        /// </summary>
        internal uint GetModelIDFromFwDid(uint did, CKernel kernel)
        {
            foreach (var dev in kernel.TimpDevicePropObjs)
            {
                if (dev.DID == did)
                {
                    return dev.ID;
                }
            }
            return 0;
        }

        /// <summary>
        /// The gated microphones of a subroom's configuration, each with its endpoint type and
        /// system endpoint number: microphones (1), standard microphones (24), beamforming
        /// microphones (13) and dialog microphones (28), in that order.
        /// </summary>
        private IEnumerable<Tuple<IRChannel, ushort, ushort>> GetGatedMicrophones(string subroomName, string configName, CKernel kernel)
        {
            foreach (CPhysicalRoom room in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in room.Subrooms)
                {
                    if (subroom.Name != subroomName)
                    {
                        continue;
                    }
                    foreach (CAudioConfiguration config in subroom.AudioConfigurations)
                    {
                        if (config.Name != configName)
                        {
                            continue;
                        }
                        var kinds = new[]
                        {
                            Tuple.Create((IEnumerable<IRChannel>)config.Microphones, CTIMPDefine.eMicrophone),
                            Tuple.Create((IEnumerable<IRChannel>)config.StandardMicrophone, CTIMPDefine.eCTelco_SR_Mic),
                            Tuple.Create((IEnumerable<IRChannel>)config.BeamFormingMicrophones, CTIMPDefine.eIURObjBeamforming_Mic),
                            Tuple.Create((IEnumerable<IRChannel>)config.DialogMicrophones, CTIMPDefine.eCDialog_Mic),
                        };
                        foreach (var kind in kinds)
                        {
                            foreach (IRChannel mic in kind.Item1)
                            {
                                CLocationID loc = mic.LocationID;
                                ushort sepn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc.IDNode[0].ObjectID, kernel), loc.IDNode[1].ObjectID + 1));
                                yield return Tuple.Create(mic, (ushort)kind.Item2, sepn);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The (endpoint type, system endpoint number) of each gated microphone of the
        /// configuration that a crosspoint of the list takes as its input.
        /// </summary>
        internal List<Tuple<ushort, ushort>> GetSepnsFromList(string subroomName, string configName, COutputRefCpt[] micIDs, CKernel kernel)
        {
            return GetGatedMicrophones(subroomName, configName, kernel)
                .Where(mic => micIDs.Any(cpt => cpt.InputChannelID == mic.Item1.ModelID))
                .Select(mic => Tuple.Create(mic.Item2, mic.Item3)).ToList();
        }

        /// <summary>
        /// The (endpoint type, system endpoint number) of each gated microphone of the
        /// configuration whose model ID the list holds.
        /// </summary>
        internal List<Tuple<ushort, decimal>> GetSepnsFromList(string subroomName, string configName, CIDList[] micIDs, CKernel kernel)
        {
            return GetGatedMicrophones(subroomName, configName, kernel)
                .Where(mic => micIDs.Any(id => id.ID == mic.Item1.ModelID))
                .Select(mic => Tuple.Create(mic.Item2, (decimal)mic.Item3)).ToList();
        }

        /// <summary>
        /// The gating group's "last microphone" value: "1" when it is disabled (uint.MaxValue),
        /// "0" when it is free (uint.MaxValue - 1), else the channel name of the microphone with
        /// that model ID in any configuration; empty when there is none.
        /// </summary>
        internal string GetLastMicProperty(CKernel kernel, string subroomName, string configName, uint lastMic)
        {
            if (lastMic == uint.MaxValue)
            {
                return "1";
            }
            if (lastMic == uint.MaxValue - 1)
            {
                return "0";
            }
            var mic = GetGatedMicrophones(subroomName, configName, kernel).FirstOrDefault(m => m.Item1.ModelID == lastMic);
            return mic == null ? string.Empty : mic.Item1.ChannelName;
        }

        /// <summary>
        /// Resolves a filter command's group name against the channels of the subrooms and, on a
        /// match, addresses the filter by the channel's endpoint type and number as well.
        /// </summary>
        private bool LookThroughSubrooms(CSubroom[] subrooms, ref CFILTERCmd eobj, CKernel kernel)
        {
            ushort ept = 0;
            decimal epn = 0;
            bool gotLocId = false;
            CLocationID locId = null;
            if (!LookThroughSubrooms(subrooms, eobj.FILTER.FILTER_GN, ref ept, ref epn, kernel, ref gotLocId, ref locId))
            {
                return false;
            }
            eobj.FILTER.FILTER_EPT = ept;
            eobj.FILTER.FILTER_EPN = epn;
            return true;
        }
    }
}
