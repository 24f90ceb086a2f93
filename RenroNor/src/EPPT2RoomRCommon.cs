/*
 * Holds the shared lookup tables and per-key object collections of the partial class
 * EPPT2RoomRCommon, plus the constructor that fills the lookup tables. The constructor calls a
 * static initializer on Constants and then a fixed sequence of Init methods on the instance. Of
 * these, only InitCameraCommands is shown: it fills _CammaraCommands with verbatim command
 * strings, two of which are composite-format templates taking one argument. The string-keyed
 * dictionaries of lists start empty, and nothing in the constructor adds to them.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;

using DaldaVan;
using Constants = RmrProtocol_V10.Constants;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Verbatim string, so each backslash stays a literal character rather than an escape; the
        /// text equals everything before the placeholder in the Preset_Set template below.
        /// </summary>
        internal const string _PresetSetPrefix = @"\x01\x04\x3F\x01";
        /// <summary>
        /// Equals everything before the placeholder in the Preset_Recall template below, and
        /// differs from _PresetSetPrefix only in its last four characters.
        /// </summary>
        internal const string _PresetRecallPrefix = @"\x01\x04\x3F\x02";

        /// <summary>
        /// Maps a triple of UInt16 values to two EDataType values and two UInt32 values.
        /// </summary>
        internal Dictionary<Tuple<UInt16, UInt16, UInt16>, Tuple<Constants.EDataType, Constants.EDataType, UInt32, UInt32>> _PropertyMappingE2R = new Dictionary<Tuple<UInt16, UInt16, UInt16>, Tuple<Constants.EDataType, Constants.EDataType, UInt32, UInt32>>();
        /// <summary>
        /// Keyed by the same tuple type that _PropertyMappingE2R stores as values, giving the
        /// lookup in the opposite direction; since keys are unique, two entries sharing one value
        /// tuple cannot both be stored here.
        /// </summary>
        internal Dictionary<Tuple<Constants.EDataType, Constants.EDataType, UInt32, UInt32>, Tuple<UInt16, UInt16, UInt16>> _PropertyMappingR2E = new Dictionary<Tuple<Constants.EDataType, Constants.EDataType, UInt32, UInt32>, Tuple<UInt16, UInt16, UInt16>>();
        /// <summary>
        /// Maps a pair of UInt16 values to a pair of EDataType values.
        /// </summary>
        internal Dictionary<Tuple<UInt16, UInt16>, Tuple<Constants.EDataType, Constants.EDataType>> _EndpointMapping = new Dictionary<Tuple<UInt16, UInt16>, Tuple<Constants.EDataType, Constants.EDataType>>();
        /// <summary>
        /// Forward half of a pair of maps between ERoutableType and EDataType;
        /// _ObjectToRoutableMapping has the reverse key and value types.
        /// </summary>
        internal Dictionary<ERoutableType, Constants.EDataType> _RoutableToObjectMapping = new Dictionary<ERoutableType, Constants.EDataType>();
        internal Dictionary<Constants.EDataType, ERoutableType> _ObjectToRoutableMapping = new Dictionary<Constants.EDataType, ERoutableType>();
        /// <summary>
        /// Maps a logical component type from Common.Utahsystem to an EDataType.
        /// </summary>
        internal Dictionary<Common.Utahsystem.ELogicalComponentType, Constants.EDataType> _LogicalToObjectMapping = new Dictionary<Common.Utahsystem.ELogicalComponentType, Constants.EDataType>();
        /// <summary>
        /// Maps a UInt16 number to a text value.
        /// </summary>
        internal Dictionary<UInt16, string> _EPTTextToEPTMapping = new Dictionary<ushort, string>();
        /// <summary>
        /// Keyed by a pair of EDataType values, the same shape as the values of _EndpointMapping,
        /// and yields a UInt16.
        /// </summary>
        internal Dictionary<Tuple<Constants.EDataType, Constants.EDataType>, UInt16> _ObjectToBlockNumberMapping = new Dictionary<Tuple<Constants.EDataType, Constants.EDataType>, UInt16>();

        /// <summary>
        /// Each dictionary from here through _Dialog360Speakers groups objects of one class under a
        /// string key, so one key can hold several objects; all of them are empty after
        /// construction.
        /// </summary>
        internal Dictionary<string, List<CTIMP013Output_Line>> _Outputs = new Dictionary<string, List<CTIMP013Output_Line>>();
        internal Dictionary<string, List<CTIMP017Speaker>> _Speakers = new Dictionary<string, List<CTIMP017Speaker>>();
        internal Dictionary<string, List<CTIMP013Virtual_Reference>> _VirtualRefs = new Dictionary<string, List<CTIMP013Virtual_Reference>>();

        internal Dictionary<string, List<CTIMP013Microphone>> _Microphones = new Dictionary<string, List<CTIMP013Microphone>>();
        internal Dictionary<string, List<CTIMP013D20Microphone>> _DialogMicrophones = new Dictionary<string, List<CTIMP013D20Microphone>>();
        internal Dictionary<string, List<CTIMP018SRMicrophone>> _SRMicrophones = new Dictionary<string, List<CTIMP018SRMicrophone>>();
        internal Dictionary<string, List<CTIMP013Beamforming_Mic>> _BeamFormingMicrophones = new Dictionary<string, List<CTIMP013Beamforming_Mic>>();
        internal Dictionary<string, List<CTIMP013CT_Beamforming_Mic>> _CTBeamFormingMicrophones = new Dictionary<string, List<CTIMP013CT_Beamforming_Mic>>();
        internal Dictionary<string, List<CTIMP013CT_Beamforming_Speaker>> _CTSpeakers = new Dictionary<string, List<CTIMP013CT_Beamforming_Speaker>>();

        internal Dictionary<string, List<CHUD001CTH_Beamforming_Mic>> _CTHBeamFormingMicrophones = new Dictionary<string, List<CHUD001CTH_Beamforming_Mic>>();
        internal Dictionary<string, List<CHUD001CTH_Beamforming_Speaker>> _CTHSpeakers = new Dictionary<string, List<CHUD001CTH_Beamforming_Speaker>>();
        internal Dictionary<string, List<CTIMP013Bma360_Mic>> _CT2BeamFormingMicrophones = new Dictionary<string, List<CTIMP013Bma360_Mic>>();
        internal Dictionary<string, List<CTIMP013Bma360_Speaker>> _CT2Speakers = new Dictionary<string, List<CTIMP013Bma360_Speaker>>();
        internal Dictionary<string, List<CTIMP013Bma360_Voice_Lift>> _CT2SoundReinforcements = new Dictionary<string, List<CTIMP013Bma360_Voice_Lift>>();
        internal Dictionary<string, List<CHUD001Bluetooth_Exp_Rx>> _BluetoothRxs = new Dictionary<string, List<CHUD001Bluetooth_Exp_Rx>>();
        internal Dictionary<string, List<CHUD001Bluetooth_Exp_Tx>> _BluetoothTxs = new Dictionary<string, List<CHUD001Bluetooth_Exp_Tx>>();
        internal Dictionary<string, List<CHUD001Bluetooth_Exp>> _BluetoothExps = new Dictionary<string, List<CHUD001Bluetooth_Exp>>();
        internal Dictionary<string, List<CMTX>> _Crosspoints = new Dictionary<string, List<CMTX>>();
        internal Dictionary<string, List<CTIMP013D20Microphone_Exp>> _D20Receivers = new Dictionary<string, List<CTIMP013D20Microphone_Exp>>();
        internal Dictionary<string, List<CTIMP013GPIO_Exp>> _GPIODevices = new Dictionary<string, List<CTIMP013GPIO_Exp>>();
        internal Dictionary<string, List<CTIMP013USB_Exp>> _USBDevices = new Dictionary<string, List<CTIMP013USB_Exp>>();
        internal Dictionary<string, List<CHUD001Mobile_Rx>> _HuddleAuxRxs = new Dictionary<string, List<CHUD001Mobile_Rx>>();
        internal Dictionary<string, List<CHUD001Mobile_Tx>> _HuddleAuxTxs = new Dictionary<string, List<CHUD001Mobile_Tx>>();
        internal Dictionary<string, List<CHUD001Input_Line>> _HuddleInputs = new Dictionary<string, List<CHUD001Input_Line>>();
        internal Dictionary<string, List<CHUD001HMicrophone>> _HuddleMics = new Dictionary<string, List<CHUD001HMicrophone>>();
        internal Dictionary<string, List<CHUD001HOutput_Line>> _HuddleOuts = new Dictionary<string, List<CHUD001HOutput_Line>>();
        internal Dictionary<string, List<CHUD001HProcessing>> _HuddleProcs = new Dictionary<string, List<CHUD001HProcessing>>();
        internal Dictionary<string, List<CHUD001HSpeaker>> _HuddleSpeakers = new Dictionary<string, List<CHUD001HSpeaker>>();
        internal Dictionary<string, List<CTIMP013Fader>> _Faders = new Dictionary<string, List<CTIMP013Fader>>();
        internal Dictionary<string, List<CTIMP013Processing>> _ProcBlocks = new Dictionary<string, List<CTIMP013Processing>>();
        internal Dictionary<string, List<CTIMP013Telco_Rx>> _TelcoRxs = new Dictionary<string, List<CTIMP013Telco_Rx>>();
        internal Dictionary<string, List<CTIMP013Telco_Tx>> _TelcoTxs = new Dictionary<string, List<CTIMP013Telco_Tx>>();
        internal Dictionary<string, List<CTIMP013USB_Rx>> _UsbRxs = new Dictionary<string, List<CTIMP013USB_Rx>>();
        internal Dictionary<string, List<CTIMP013USB_Tx>> _UsbTxs = new Dictionary<string, List<CTIMP013USB_Tx>>();
        internal Dictionary<string, List<CTIMP013USB_Exp_Rx>> _UsbExpRxs = new Dictionary<string, List<CTIMP013USB_Exp_Rx>>();
        internal Dictionary<string, List<CTIMP013USB_Exp_Tx>> _UsbExpTxs = new Dictionary<string, List<CTIMP013USB_Exp_Tx>>();
        internal Dictionary<string, List<CTIMP014User_Agent>> _UserAgents = new Dictionary<string, List<CTIMP014User_Agent>>();
        internal Dictionary<string, List<CTIMP014VoIP_Rx>> _VoipRxs = new Dictionary<string, List<CTIMP014VoIP_Rx>>();
        internal Dictionary<string, List<CTIMP014VoIP_Tx>> _VoipTxs = new Dictionary<string, List<CTIMP014VoIP_Tx>>();
        internal Dictionary<string, List<CTIMP013Dante_Rx>> _DanteRxs = new Dictionary<string, List<CTIMP013Dante_Rx>>();
        internal Dictionary<string, List<CTIMP013Dante_Tx>> _DanteTxs = new Dictionary<string, List<CTIMP013Dante_Tx>>();
        internal Dictionary<string, List<CGGMIC>> _GatingGroups = new Dictionary<string, List<CGGMIC>>();
        internal Dictionary<string, List<CHUD002Dialog360_Bma>> _Dialog360Mics = new Dictionary<string, List<CHUD002Dialog360_Bma>>();
        internal Dictionary<string, List<CHUD002Dialog360_Speaker>> _Dialog360Speakers = new Dictionary<string, List<CHUD002Dialog360_Speaker>>();

        /// <summary>
        /// Text looked up by an EEPT value together with a UInt16 number.
        /// </summary>
        internal Dictionary<Tuple<EEPT, UInt16>, string> _BlockNumberToText = new Dictionary<Tuple<EEPT, UInt16>, string>();
        /// <summary>
        /// Like _BlockNumberToText but with a string between the EEPT value and the number, so the
        /// same number can carry different text under different strings.
        /// </summary>
        internal Dictionary<Tuple<EEPT, string, UInt16>, string> _ParameterNumberToText = new Dictionary<Tuple<EEPT, string, UInt16>, string>();
        /// <summary>
        /// Two-level table: the outer string selects an inner dictionary whose key is a six-part
        /// tuple ending in a bool, and whose value is a string.
        /// </summary>
        internal Dictionary<string, Dictionary<Tuple<string, UInt32, UInt16, UInt32, string, bool>, string>> _TruthTableEntries = new Dictionary<string, Dictionary<Tuple<string, UInt32, UInt16, UInt32, string, bool>, string>>();

        /// <summary>
        /// Filled by InitCameraCommands; each value is a verbatim string, so its escape-like
        /// sequences stay as plain text.
        /// </summary>
        internal Dictionary<ECameraCommand, string> _CammaraCommands = new Dictionary<ECameraCommand, string>();

        /// <summary>
        /// A list, not a dictionary, so it keeps insertion order and allows the same pair of
        /// strings more than once.
        /// </summary>
        internal List<Tuple<string, string>> _ActivePresets = new List<Tuple<string, string>>();

        /// <summary>
        /// Constructing an instance fills every lookup table, so the maps are ready to read once
        /// the constructor returns.
        /// </summary>
        public EPPT2RoomRCommon()
        {
            // A static member of Constants, yet it is called again each time an instance is
            // constructed.
            Constants.InitPropertyTypeMapping();
            InitEndpointMapping();
            InitLogicalToObjectMapping();
            InitObjectToRoutableMapping();
            InitEPTTextToEPTMapping();
            InitObjectToBlockNumberMapping();
            InitEPA2RoomRPropertyMapping();
            InitTextMapping();
            InitCameraCommands();
        }

        /// <summary>
        /// Uses Dictionary.Add, which throws ArgumentException for a key that is already present,
        /// so calling this a second time on the same instance throws at the first entry.
        /// </summary>
        internal void InitCameraCommands()
        {
            // Each "\x.." sequence here is four literal characters, such as a backslash, "x" and
            // two hex digits, not a single byte; no conversion to bytes happens in this method.
            _CammaraCommands.Add(ECameraCommand.Brightness_Inquiry, @"\x01\x04\x07\x27\xFF");
            _CammaraCommands.Add(ECameraCommand.Contrast_Inquiry, @"\x01\x04\x07\x37\xFF");
            _CammaraCommands.Add(ECameraCommand.Brightness, @"\x01\x04\x07\x00\xFF");
            _CammaraCommands.Add(ECameraCommand.Sharpness_Inquiry, @"\x01\x04\x08\x27\xFF");
            _CammaraCommands.Add(ECameraCommand.Saturation_Inquiry, @"\x01\x04\x08\x37\xFF");
            _CammaraCommands.Add(ECameraCommand.Sharpness, @"\x01\x04\x08\x00\xFF");
            _CammaraCommands.Add(ECameraCommand.AutoWhiteBalance_Inquiry, @"\x01\x04\x38\x02\xFF");
            _CammaraCommands.Add(ECameraCommand.OnePushWhiteBalance_Trigger, @"\x01\x04\x38\x03\xFF");
            _CammaraCommands.Add(ECameraCommand.Reset, @"\x09\x04\x38\x10\xFF");
            // "{0:X}" is a composite-format item that writes its argument in uppercase
            // hexadecimal, appended after the literal "\x0"; for example, 5 gives "\x05" and 12
            // gives "\x0C", while any value from 16 upward writes two digits, so 16 gives "\x010".
            _CammaraCommands.Add(ECameraCommand.Preset_Set, @"\x01\x04\x3F\x01\x0{0:X}\xFF");
            // Built from the same kind of template as Preset_Set, so the same single-hex-digit
            // range applies to its argument.
            _CammaraCommands.Add(ECameraCommand.Preset_Recall, @"\x01\x04\x3F\x02\x0{0:X}\xFF");
            _CammaraCommands.Add(ECameraCommand.PanLeft, @"\x01\x06\x01\x18\x17\x03\x01\xFF");
            _CammaraCommands.Add(ECameraCommand.PanRight, @"\x01\x06\x01\x18\x17\x03\x02\xFF");
            _CammaraCommands.Add(ECameraCommand.TiltUp, @"\x01\x06\x01\x18\x17\x01\x03\xFF");
            _CammaraCommands.Add(ECameraCommand.TiltDown, @"\x01\x06\x01\x18\x17\x02\x03\xFF");
            _CammaraCommands.Add(ECameraCommand.FocusFar, @"\x01\x06\x01\x10\x10\x03\x03\xFF");
            _CammaraCommands.Add(ECameraCommand.FocusNear, @"\x01\x06\x04\xFF");
        }
    }
}
