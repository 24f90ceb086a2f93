/*
 * Holds the console application's shared definitions: feature switches, default and display names,
 * a large set of enums and the static helpers that translate between them. Most enums alias
 * numbers from RmrProtocol_V10 (ERoutableType and others) and add numbered ranges of their own, so
 * one number often carries several names. The title, folder and registry-key properties read the
 * WPF main window as IMainWindow and pick a product-specific string only when its AllowedApps
 * names a single product; otherwise they return the generic string. The converters are plain
 * switches: a routable, property, physical-component or allocation type goes in, and a mapped
 * type, a name, a requirement count or a sort key comes out, with a fixed fallback for anything
 * unlisted. Apart from one instance's name, all state is static and is set once when the type
 * initializes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Common.Interfaces;
using RmrProtocol_V10;
using Common.ValidationRules;
using Common.Enumerations;

namespace Common
{
    public class Utahsystem
    {
        /// <summary>
        /// These switches are const, not static readonly, so every assembly that reads one compiles
        /// the value in: changing one reaches a caller only after that caller is rebuilt. The
        /// compiler also treats a branch on a false const as unreachable and warns about the
        /// statements behind it.
        /// </summary>
        public const bool IsCommTestAvailable = true;
        public const bool IsVoIPAutoConfigAvailable = false;

        /// <summary>
        /// Same const rule as the two switches above: the value is copied into each compiled
        /// caller.
        /// </summary>
        public const bool IsNAPTRAvailable = true;
        public const bool IsTLSAvailable = true;

        /// <summary>
        /// Unlike the consts above, these static readonly strings are read at run time, so a
        /// changed value reaches other assemblies without rebuilding them. They are plain strings,
        /// not Uri objects, and nothing here parses or checks their form.
        /// </summary>
        public static readonly string GainStructureDocURL = "https://www.audiovendor.example/sites/default/files/2019-05/Optimizing%20Gain%20Structure%20CP2.pdf";
        public static readonly string SerialCommandGuideURL = "https://www.audiovendor.example/sites/default/files/2020-10/DOC-0293-001v1.9_serial_cmd_ref_manual_2020_10_22.pdf";
        public static readonly string AECAssignmentDocURL = "https://www.audiovendor.example/sites/default/files/2019-05/CP2%20AEC%20Referencing.pdf";
        public static readonly string VoipWorkSheetURL = "https://www.audiovendor.example/sites/default/files/2019-05/CP2%20VoIP%20SIP%20Worksheet.pdf";

        /// <summary>
        /// Three fixed serial-number strings that differ only in their last two characters, so a
        /// match against them has to use the full text, dashes included.
        /// </summary>
        public static readonly string DIALOG360_SERIALNUMBER = "0000-0000-05";
        public static readonly string CTHBMA_SERIALNUMBER = "0000-0000-04";
        public static readonly string BLUETOOTH_SERIALNUMBER = "0000-0000-03";

        /// <summary>
        /// HDLCommMgr: the firmware versions a unit must not run, which a push refuses; none is
        /// known here (the project's own choice).
        /// </summary>
        public static readonly string[] BadFirmwareVersion = { };

        /// <summary>
        /// static readonly rather than const, so unlike the switches at the top it can't appear in
        /// a case label or an attribute, and a branch on it is never removed at compile time.
        /// </summary>
        public static readonly bool USE_WEB_HELP = true;
        public static readonly string WEB_HELP_URL = "https://www.audiovendor.example/console-ai-documents";

        //************************************************************************************
        // Strings for config file.
        public const string GPIOControlTypeName = "Control"; // Display string referenced in config file; do not change.
        /// <summary>
        /// The GPIO type names must stay const: EGPIOPinType passes them to DescriptionAttribute,
        /// and attribute arguments have to be compile-time constants. Editing one changes the
        /// stored config string and the pin type's description together.
        /// </summary>
        public const string GPIOStatusTypeName = "Status"; // Display string referenced in config file; do not change.
        public const string GPIOOpenCollectorOutputTypeName = "Open Collector Output"; // Display string referenced in config file; do not change.
        public const string GPIOPoweredLogicTypeName = "Powered Logic Output"; // Display string referenced in config file; do not change.
        public const string GPIOLogicInputTypeName = "Logic Input"; // Display string referenced in config file; do not change.
        public const string GenericGPIOPinName = "Pin"; // BaseName for any new GPIO; used only when another source doesn't have a default BaseName to use.

        // Default naming patterns for standard configuration.
        public const string GPIOControlBaseName = "Control";
        /// <summary>
        /// For three of the five kinds the base name differs from the type name above (GPIO_OC_Out
        /// against "Open Collector Output", and so on), so a base name can't stand in for a type
        /// string. Only Control and Status use the same text for both.
        /// </summary>
        public const string GPIOStatusBaseName = "Status";
        public const string GPIOOpenCollectorOutputBaseName = "GPIO_OC_Out";
        public const string GPIOPoweredLogicBaseName = "GPIO_PL_Out";
        public const string GPIOLogicInputBaseName = "GPIO_LogicIn";

        //************************************************************************************

        // These are also the default names.
        public static readonly string[] PhysicalComponentNames = {
                                                                     Properties.Resources.UtahsystemMicrophone,               // Index: 0
                                                                     Properties.Resources.UtahsystemBasicMicrophone,          // Index: 1
                                                                     Properties.Resources.UtahsystemBeamformingMic,           // Index: 2
                                                                     Properties.Resources.UtahsystemLineInput,                // Index: 3
                                                                     Properties.Resources.UtahsystemTelco,                    // Index: 4
                                                                     Properties.Resources.UtahsystemOutput,                   // Index: 5
                                                                     Properties.Resources.UtahsystemDanteLineInput,           // Index: 6
                                                                     Properties.Resources.UtahsystemDanteOutput,              // Index: 7
                                                                     Properties.Resources.UtahOutputGR,                       // Index: 8
                                                                     Properties.Resources.UtahsystemUSB,                      // Index: 9
                                                                     Properties.Resources.UtahsystemVOIP,                     // Index: 10
                                                                     Properties.Resources.UtahsystemSpeakerOutput,            // Index: 11
                                                                     Properties.Resources.UtahsystemStandardMicrophone,       // Index: 12
                                                                     Properties.Resources.UtahsystemDialogMicrophone,         // Index: 13
                                                                     Properties.Resources.UtahsystemSkype,                    // Index: 14
                                                                     Properties.Resources.UtahsystemXUSB,                     // Index: 15
                                                                     Properties.Resources.UtahsystemHuddleMic,                // Index: 16
                                                                     Properties.Resources.UtahsystemHuddleOutput,             // Index: 17
                                                                     Properties.Resources.UtahsystemHuddleSpeaker,            // Index: 18
                                                                     Properties.Resources.UtahsystemHuddleAux,                // Index: 19
                                                                     Properties.Resources.UtahsystemHuddleLineInput,          // Index: 20
                                                                     Properties.Resources.UtahsystemBlueTooth,                // Index: 21
                                                                     Properties.Resources.UtahsystemBeamformingMicCT,         // Index: 22
                                                                     Properties.Resources.UtahsystemBeamformingMicCTD,        // Index: 23
                                                                     Properties.Resources.UtahsystemCTSpeaker,                // Index: 24
                                                                     Properties.Resources.MixerBlock,                         // Index: 25
                                                                     Properties.Resources.UtahsystemBeamformingMicCTH,        // Index: 26
                                                                     Properties.Resources.UtahsystemCTHSpeaker,               // Index: 27
                                                                     Properties.Resources.UtahsystemBeamformingMicCT2,        // Index: 28
                                                                     Properties.Resources.UtahsystemCT2Speaker,               // Index: 29
                                                                     Properties.Resources.UtahsystemCT2SRSubmix               // Index: 30
                                                                 };

        // These names are read from the config database; do not change.
        public static readonly string[] PhysicalComponentDefaultBaseName = {
                                                                               Properties.Resources.UtahSysDefaultNameMic,                // Index: 0
                                                                               Properties.Resources.UtahSysDefaultNameBasicMic,           // Index: 1
                                                                               Properties.Resources.UtahSysDefaultNameBFMic,              // Index: 2
                                                                               Properties.Resources.UtahSysDefaultNameLineInput,          // Index: 3
                                                                               Properties.Resources.UtahSysDefaultNameTelco,              // Index: 4
                                                                               Properties.Resources.UtahSysDefaultNameOutput,             // Index: 5
                                                                               Properties.Resources.UtahSysDefaultNameDanteLineInput,     // Index: 6
                                                                               Properties.Resources.UtahSysDefaultNameDanteOutput,        // Index: 7
                                                                               Properties.Resources.UtahSysDefaultNameOutputGR,           // Index: 8
                                                                               Properties.Resources.UtahSysDefaultNameUSB,                // Index: 9
                                                                               Properties.Resources.UtahSysDefaultNameVOIP,               // Index: 10
                                                                               Properties.Resources.UtahSysDefaultSpeakerOutput,          // Index: 11
                                                                               Properties.Resources.UtahSysDefaultStandardMicrophone,     // Index: 12
                                                                               Properties.Resources.UtahSysDefaultDialogMicrophone,       // Index: 13
                                                                               Properties.Resources.UtahSysDefaultNameSkype,              // Index: 14
                                                                               Properties.Resources.UtahSysDefaultNameXUSB,               // Index: 15
                                                                               Properties.Resources.UtahSysDefaultNameHuddleMic,          // Index: 16
                                                                               Properties.Resources.UtahSysDefaultNameHuddleOutput,       // Index: 17
                                                                               Properties.Resources.UtahSysDefaultNameHuddleSpeaker,      // Index: 18
                                                                               Properties.Resources.UtahSysDefaultNameHuddleAux,          // Index: 19
                                                                               Properties.Resources.UtahSysDefaultNameHuddleLineInput,    // Index: 20
                                                                               Properties.Resources.UtahSysDefaultNameBluetooth,          // Index: 21
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCT,            // Index: 22
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCTD,           // Index: 23
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCTSpeaker,     // Index: 24
                                                                               Properties.Resources.UtahSysDefaultNameMixerBlock,         // Index: 25
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCTH,           // Index: 26
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCTHSpeaker,    // Index: 27
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCT2,           // Index: 28
                                                                               Properties.Resources.UtahSysDefaultNameBFMicCT2Speaker,    // Index: 29
                                                                               Properties.Resources.UtahSysDefaultNameCT2SRSubmix         // Index: 30
                                                                           };

        // Above two arrays must stay in sync.

        // These names are read from the config database; do not change.
        public static readonly string[] DeviceResourceTypeName = {
                                                                     "",
                                                                     Properties.Resources.ProcBlockTypeName,
                                                                     Properties.Resources.FaderTypeName
                                                                 };
        /// <summary>
        /// DeviceResourceTypeName has three entries, while this array has five, with empty strings
        /// at indices 0 and 3. An index of 3 or 4 is valid here but throws IndexOutOfRangeException
        /// on the type-name array, so the two can't be indexed by the same value past 2.
        /// </summary>
        public static readonly string[] DeviceResourceDefaultBaseName = {
                                                                            "", // Not used; See: ModelResourceBase.Name_Set()
                                                                            Properties.Resources.ProcBlockDefaultName,
                                                                            Properties.Resources.FaderDefaultName,
                                                                            "", // Not used; See: ModelResourceBase.Name_Set()
                                                                            Properties.Resources.HuddleProcBlockDefaultName
                                                                        };

        /// <summary>
        /// The keys are decimals, and decimal equality ignores scale: 4.0m finds the same entry as
        /// 4m and returns 8. A key that isn't listed (3m, say) makes the indexer throw
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<decimal, int> GATING_GROUPS_MAX_GROUPS = new Dictionary<decimal, int>() { { 4m, 8 }, { 2m, 7 } };

        /// <summary>
        /// Two entries: index 0 is the receive-channel type name and index 1 the transmit one. The
        /// resource text is copied in once, when the type's static fields initialize, so a later
        /// change of UI culture doesn't alter it.
        /// </summary>
        public static readonly string[] RoomChannelTypeNames = {
                                                                   Properties.Resources.UtahsystemRoomReceiveChannelTypeName,
                                                                   Properties.Resources.UtahsystemRoomTransmitChannelTypeName
                                                               };
        /// <summary>
        /// Parallel to RoomChannelTypeNames: index 0 is receive and index 1 is transmit, so both
        /// arrays must keep the same order.
        /// </summary>
        public static readonly string[] RoomChannelDefaultBaseName = {
                                                                         Properties.Resources.UtahsystemRoomReceiveChannelDefaultName,
                                                                         Properties.Resources.UtahsystemRoomTransmitChannelDefaultName
                                                                     };
        /// <summary>
        /// The order matches EPartitionResourceType's values 0 to 4 (None, MixerBlock,
        /// RoutingGroup, ControlGroup, ColoredBox), so the value cast to int picks its base name:
        /// RoutingGroup, 2, picks the routing-group name. The "Mixer Block" entry is a literal, not
        /// a resource, so it is not localized.
        /// </summary>
        public static readonly string[] PartitionResourceDefaultBaseName = {
                                                                              "",
                                                                              "Mixer Block",
                                                                              Properties.Resources.UtahsystemRoutingGroupDefaultBaseName,
                                                                              Properties.Resources.UtahsystemControlGroupDefaultBaseName,
                                                                              Properties.Resources.UtahsystemColoredBoxDefaultBaseName
                                                                          };
        /// <summary>
        /// Both camera names are literals, not resources, so they stay the same in every culture,
        /// unlike the names below.
        /// </summary>
        public static readonly string CameraDefaultBaseName = "Camera";
        public static readonly string CameraName = "Camera";
        /// <summary>
        /// These four come from resources and are captured once, when the type's static fields
        /// initialize. Later changes to the resource culture don't reach them.
        /// </summary>
        public static readonly string GatingGroupDefaultBaseName = Properties.Resources.UtahsystemGatingGroupDefaultBaseName;
        public static readonly string GatingGroupName = Properties.Resources.UtahsystemGatingGroupName;
        public static readonly string ProcBlockDefaultBaseName = Properties.Resources.UtahsystemProcBlockDefaultBaseName;
        public static readonly string FaderDefaultBaseName = Properties.Resources.UtahsystemFaderDefaultBaseName;
        public static readonly string RoutingGroupDefaultBaseName = Properties.Resources.UtahsystemRoutingGroupDefaultBaseName;

        /// <summary>
        /// The only instance state. It starts empty, not null, so the parameterless constructor
        /// gives a Name of "".
        /// </summary>
        private string _systemName = string.Empty;

        /// <summary>
        /// Leaves the name empty; it can be set later through Name.
        /// </summary>
        public Utahsystem()
        {
        }

        /// <summary>
        /// Stores sysName without the blank check the Name setter applies, so new
        /// Utahsystem(null).Name is null, and Utahsystem(" ") keeps the spaces.
        /// </summary>
        public Utahsystem(string sysName)
        {
            _systemName = sysName;
        }

        public string Name
        {
            get
            {
                return _systemName;
            }
            set
            {
                // A null, empty or whitespace-only value is ignored and the previous name kept, so
                // through the setter Name can never become blank. Assigning " " to a name of
                // "Room" leaves "Room".
                if (string.IsNullOrWhiteSpace(value))
                    return;
                _systemName = value;
            }
        }

        /// <summary>
        /// The routable type of a channel as the console's model and editors name it. A name that
        /// RmrProtocol_V10.ERoutableType also holds has its value, so a protocol's routable-type
        /// field casts to either enum alike; the others take values from 100 up. The Huddle and
        /// Bluetooth kinds and the USB receive and transmit the protocol names twice take the short
        /// name's value (HuddleMicrophone is HuddleMic, UsbTransmit USBTx ...), the one the kind
        /// names read.
        /// </summary>
        public enum RoutableType
        {
            /// <summary>
            /// The numbers this enum gives itself start here: 100 to 111 for the kinds in this
            /// first block and 114 to 122 for Well through GPIO. No member takes 112 or 113.
            /// </summary>
            MICROPHONE = 100,
            /// <summary>
            /// Aliases such as this one copy the protocol's number at compile time. If
            /// RmrProtocol_V10 changes ERoutableType.LineInput, this member keeps the old number
            /// until this assembly is rebuilt.
            /// </summary>
            LineInput = ERoutableType.LineInput,
            StandardMicrophone = ERoutableType.StandardMicrophone,
            BeamFormingMicrophone = 101,
            CTBeamFormingMicrophone = ERoutableType.CTBeamFormingMicrophone,
            CTDBeamFormingMicrophone = 102,
            DialogMicrophone = ERoutableType.DialogMicrophone,
            AuxInput = 103,
            UsbReceive = ERoutableType.UsbReceive,
            UsbReceiveExp = 104,
            TelcoReceive = ERoutableType.TelcoReceive,
            VoipReceive = ERoutableType.VoipReceive,
            SkypeReceive = 105,
            ProcBlock = ERoutableType.ProcBlock,
            Fader = ERoutableType.Fader,
            OUTPUT = 106,
            SpeakerOutput = ERoutableType.SpeakerOutput,
            CTSpeakerOutput = 107,
            // BelveZa: the speaker the HDL flow refuses a microphone's route to (the project's own
            // number; no channel of this version is one)
            MVSpeaker = 7360,
            LineOutput = 108,
            /// <summary>
            /// The names differ across the two enums: UsbTransmit here carries the protocol's USBTx
            /// number, while UsbTransmitExp just below is this enum's own 109.
            /// </summary>
            UsbTransmit = ERoutableType.USBTx,
            UsbTransmitExp = 109,
            TelcoTransmit = ERoutableType.TelcoTransmit,
            VoipTransmit = ERoutableType.VoipTransmit,
            SkypeTransmit = 110,
            AuxOutput = 111,
            HuddleMicrophone = ERoutableType.HuddleMic,
            HuddleLineInput = ERoutableType.HuddleLineInput,
            HuddleAuxReceive = ERoutableType.HuddleAuxRx,
            BluetoothReceive = ERoutableType.BluetoothRx,
            HuddleProcBlock = ERoutableType.HuddleProcBlk,
            HuddleOutput = ERoutableType.HuddleOutput,
            HuddleSpeakerOutput = ERoutableType.HuddleSpeakerOutput,
            HuddleAuxTransmit = ERoutableType.HuddleAuxTx,
            BluetoothTransmit = ERoutableType.BluetoothTx,
            /// <summary>
            /// Well through GPIO run from 114 to 122 with no gap and without an alias of the
            /// protocol's values.
            /// </summary>
            Well = 114,
            Filter = 115,
            Constant = 116,
            Mux = 117,
            Converge = 118,
            System = 119,
            Function = 120,
            PowerAmp = 121,
            GPIO = 122,
            // EPATimp2RoomRV3: the routable types its version-3 converter maps to object types
            INPUT = 2600,
            AECREF = 2601,
            MNRI = 2602,
            AIC = 2603,
            MIC = 2604,
            SPEAKER = 2605,
            AVC = 2606,
            VREF = 2607,
            CSC = 2608,
            PLINKIN = 2609,
            PLINKOUT = 2610,
            SGEN = 2611,
            TELCOTX = 2612,
            TELCORX = 2613,
            PROCESS = 2614,
            BFM = 2615,
            USBMEDIA = 2616,
            USBTX = 2617,
            // Model: the kinds of the channel wrappers the model's configurations hold
            BasicMicrophone = ERoutableType.BasicMicrophone,
            OutputGR = ERoutableType.OutputGR,
            CT2BeamFormingMicrophone = ERoutableType.CT2BeamFormingMicrophone,
            CTHBeamFormingMicrophone = ERoutableType.CTHBeamFormingMicrophone,
            CTHSpeaker = ERoutableType.CTHSpeaker,
            CT2Speaker = ERoutableType.CT2Speaker,
            Dialog360Microphone = ERoutableType.Dialog360Microphone,
            Dialog360SpeakerOutput = ERoutableType.Dialog360SpeakerOutput,
            MixerBlock = ERoutableType.MixerBlock,
            CT2VoiceLift = ERoutableType.CT2VoiceLift,
            // TNAudioConfigProperties: Invalid is the unset type; the kinds its channel sort orders, from 10600 up
            // (its analog input, analog output and speaker are the microphone, output and speaker TN's channels are)
            Invalid = ERoutableType.Unknown,
            eProcBlock = ERoutableType.eProcBlock,
            eFader = ERoutableType.eFader,
            eMic = ERoutableType.eMic,
            eOutputGR = ERoutableType.eOutputGR,
            /// <summary>
            /// Each member of this block takes the next number from 10600 unless it aliases a
            /// protocol value. The aliases eAnalogIn, eAnalogOut and eSpeaker stand where 10607,
            /// 10613 and 10616 would be, so no member here takes those three numbers.
            /// </summary>
            ePhysicalTalkbackInput = 10600,
            ePhysicalTalkbackOutput = 10601,
            eDARComponent = 10602,
            eBasicMicrophoneComponent = 10603,
            eDialogMicrophoneComponent = 10604,
            eBeamformingMicrophoneComponent = 10605,
            eCommBlock = 10606,
            /// <summary>
            /// eAnalogIn, AecMicrophone and Microphone all hold ERoutableType.Microphone. A switch
            /// can't list two of them, since two case labels with one constant don't compile, and
            /// ToString of that value may print any of the three names.
            /// </summary>
            eAnalogIn = ERoutableType.Microphone,
            eAES3In = 10608,
            eEmbedderIn = 10609,
            eDialNormInput = 10610,
            eCommBlockIn = 10611,
            ePhysicalTalkbackIn = 10612,
            eAnalogOut = ERoutableType.Output,
            ePhysicalTalkbackOut = 10614,
            eDARComponentOut = 10615,
            eSpeaker = ERoutableType.SpeakerOutput,
            eAES3Out = 10617,
            eEmbedderOut = 10618,
            eCommBlockOut = 10619,
            eDialNorm = 10620,
            eDialNormDetector = 10621,
            eDialNormExporter = 10622,
            ePhysicalConsole = 10623,
            // TNComponentGroupMgr: the group kinds its add-group dialog offers, each the routable type of the channels its label names
            AecMicrophone = ERoutableType.Microphone,
            /// <summary>
            /// BeamformingMicrophone (lowercase f) holds the protocol's Beamforming2Mic, while
            /// BeamFormingMicrophone further up is this enum's own 101. The two differ in value as
            /// well as in one letter's case.
            /// </summary>
            BeamformingMicrophone = ERoutableType.Beamforming2Mic,
            CTBeamformerOutput = ERoutableType.CTBeamFormingMicrophone,
            CT2FBeamformerOutput = ERoutableType.CT2BeamFormingMicrophone,
            Dante = ERoutableType.DanteLineInput,
            AudioOutput = ERoutableType.Output,
            Speaker = ERoutableType.SpeakerOutput,
            DanteOutput = ERoutableType.DanteOutput,
            CTSpeaker = ERoutableType.CTSpeaker,
            /// <summary>
            /// Fixed and Adjustable have the same values as ProcBlock and Fader, so code that
            /// compares numbers can't tell the group-kind names from the channel names.
            /// </summary>
            Fixed = ERoutableType.ProcBlock,
            Adjustable = ERoutableType.Fader,
            // MacroCommandCompiler: the names its macro walker gives the routable types
            Microphone = ERoutableType.Microphone,
            /// <summary>
            /// These aliases name other members of this enum, not protocol values, so USBReceive
            /// follows UsbReceive whatever number that member has.
            /// </summary>
            USBReceive = UsbReceive,
            USBReceiveExp = UsbReceiveExp,
            VoIPReceive = VoipReceive,
            DanteInput = ERoutableType.DanteInput,
            Output = ERoutableType.Output,
            USBTransmit = UsbTransmit,
            VoIPTransmit = ERoutableType.VoipTransmit,
            /// <summary>
            /// USBTransmitExp is 8300, while UsbTransmitExp, which differs only in the case of its
            /// letters, is 109. A case-sensitive name lookup such as Enum.Parse picks one or the
            /// other.
            /// </summary>
            USBTransmitExp = 8300,
            // DanteControllerFlow: the kinds the Dante flow view names (the project's own numbers)
            AEC_ref_in = 1200,
            AEC_ref_out = 1201,
            ALL = 1202,
            Amixer = 1203,
            AnnotationObject = 1204,
            AudioInput = 1205,
            AudioLevel = 1206,
            AudioOutputDante = 1207,
            Belvirix = 1208,
            D2Way16Io = 1209,
            D2Way32Io = 1210,
            D2Way8Analog = 1211,
            D2Way8Io = 1212,
            Dante500 = 1213,
            DanteRxChannel = 1214,
            DanteTxChannel = 1215,
            Default = 1216,
            Device_Input = 1217,
            Device_Output = 1218,
            DigitalMic = 1219,
            Embedded = 1220,
            /// <summary>
            /// GatingGroup here is the flow view's 1221 and bears no relation to
            /// ESystemPoolResourceType.GatingGroup or EModelResourceType.GatingGroup, which are
            /// separate enums with other values.
            /// </summary>
            GatingGroup = 1221,
            HardwareInputs = 1222,
            HardwareOutputs = 1223,
            InoutAudio = 1224,
            InoutMix = 1225,
            Input = 1226,
            LocalMixes = 1227,
            MICIN = 1228,
            Macro = 1229,
            Matrix = 1230,
            Mic = 1231,
            MicDante = 1232,
            MicDante500 = 1233,
            Mix2 = 1234,
            Mix4 = 1235,
            /// <summary>
            /// NONE is the flow view's 1236, an ordinary member, not an empty or zero value.
            /// </summary>
            NONE = 1236,
            OutputGainReduction = 1237,
            ProcBlk = 1238,
            RtBasicMicChannel = 1239,
            RtBeamForming = 1240,
            RtDanteRxChannel = 1241,
            RtDanteTxChannel = 1242,
            RtFader = 1243,
            RtGRChannel = 1244,
            RtGatingGroup = 1245,
            RtLineInput = 1246,
            RtMicChannel = 1247,
            RtOutputChannel = 1248,
            RtProcBlock = 1249,
            RtSpeakerChannel = 1250,
            RtStandardMicChannel = 1251,
            RtTelcoRxChannel = 1252,
            RtTelcoTxChannel = 1253,
            RtUSBRxChannel = 1254,
            RtUSBTxChannel = 1255,
            RtVoIPRxChannel = 1256,
            RtVoIPTxChannel = 1257,
            SPEAKEROUT = 1258,
            Softphone = 1259,
            SoftphoneRecv2Chan = 1260,
            StandMicrophone = 1261,
            Telco = 1262,
            TelcoRx = 1263,
            TelcoTx = 1264,
            Telephone_Go = 1265,
            Telephone_Gr = 1266,
            UAudioOut = 1267,
            UAudioVideoRouter = 1268,
            UChannel = 1269,
            UDevice = 1270,
            UDfgInput = 1271,
            UDharmaDevice = 1272,
            UDiscreteOutput = 1273,
            UDisplay = 1274,
            UDistributionAmplifier = 1275,
            UFader = 1276,
            UFlasher = 1277,
            UGenericRouter = 1278,
            UHVAC = 1279,
            UIrDevice = 1280,
            ULatchingDiscreteOutput = 1281,
            ULatchingSwitch = 1282,
            ULightbulb = 1283,
            UMotorMovableDevice = 1284,
            UMotorizedPanel = 1285,
            UPercentageAnalogControl = 1286,
            UPercentageAnalogInput = 1287,
            UProcessor = 1288,
            URelay = 1289,
            USB = 1290,
            USBplayback = 1291,
            USBrecord = 1292,
            UShade = 1293,
            USwitch = 1294,
            UThermoStatModel = 1295,
            UVideoOut = 1296,
            UWattageAnalogControl = 1297,
            UsbRx = 1298,
            UsbTx = 1299,
            UserDefined = 1300,
            VideoInput = 1301,
            VideoOutput = 1302,
            VoIP = 1303,
            VoIPOutputs = 1304,
            /// <summary>
            /// VoIP (1303), Voip (1305) and the flow's VoipRx and VoipTx (1306, 1307) are distinct
            /// numbers, unlike the VoipReceive and VoipTransmit aliases above, which carry protocol
            /// values.
            /// </summary>
            Voip = 1305,
            VoipRx = 1306,
            VoipTx = 1307,
            // BelveZa: the user microphone the HDL flow leaves out while a macro is recorded
            // (the project's own number; no channel of this version is one)
            UserMicrophone = 7350,
            // MibeVelManager: the paging microphone the TN flow leaves out while a macro is
            // recorded (the project's own number; no channel of this version is one)
            PagingMicrophone = 10910,
            // FileAudit: the media library entry its audit leaves out of a configuration's
            // channels, which no channel here is (the project's own number)
            eLibrary = 5000,
            // BelveZa: the kinds the HDL flow's property pane lists that no channel of this
            // model is (the project's own numbers)
            HDMI_Video_Tx = 7320,
            /// <summary>
            /// The property pane's kinds run from 7320 to 7333. They sit beside the two 7350 and
            /// 7360 members but don't overlap them.
            /// </summary>
            ISDN = 7321,
            Handset = 7322,
            LCD_Projector_CODEC = 7323,
            Huddle_USB_Tx = 7324,
            Fader_Input = 7325,
            HDMI_Video_Rx = 7326,
            HDMI_Video_Switch = 7327,
            RX_Video_Switch = 7328,
            RX_Audio_Switch = 7329,
            TX_Audio_Switch = 7330,
            Telephony_Output_Switch = 7331,
            Telephony_Input_Switch = 7332,
            SourceSelector = 7333,
        }

        // ******** Order of values is important. ********
        public enum CrosspointType
        {
            /// <summary>
            /// Values are written out, so moving a line doesn't renumber it. No member takes 2:
            /// Crosspoint is 1 and Gated is 3.
            /// </summary>
            None = 0x00000000,
            Crosspoint = 0x00000001,
            Gated = 0x00000003,
            NonGated = 0x00000004,
            PreAEC = 0x00000005,
            /// <summary>
            /// Clear is 6, right after PreAEC, and the subscription states follow from 7 to 10
            /// before the other parts' ranges begin.
            /// </summary>
            Clear = 0x00000006,
            DanteSubscribing = 0x00000007,
            DanteSubscribeSucccess = 0x00000008,
            DanteSubscribedError = 0x00000009,
            Unresolved = 0x0000000A,
            // TNMatrix: a preset's crosspoint that the TN matrix shows disabled (the project's own
            // number)
            Unavailable = 11300,
            // HDLModelWrappers: the type the macro recorder gives a crosspoint's mute change (a
            // number of the project's own)
            eRoomValue = 7701,
            // SyteVel: the crosspoint types its wizards route with (numbers of the project's own)
            Inverse = 7040,
            ContinuousAttributes = 7041,
            SpecialRouting = 7042,
            // ZalviVio: the crosspoint types of the macro editor's platforms, from 1100 up
            AesEbuToPackets = 1100,
            AnalogToPackets = 1101,
            Aes18ToPackets = 1102,
            Aes42ToPackets = 1103,
            Aoip67R = 1104,
            AudioAnalogPrecisionDac = 1105,
            AudioAnalogPrecisionAdc = 1106,
            AudioAnalogHighPerformanceDac = 1107,
            DtmfToPackets = 1108,
            MicLevelToPackets = 1109,
            PacketsToAesEbu = 1110,
            PacketsToAnalog = 1111,
            PacketsToAes18 = 1112,
            PacketsToAes42 = 1113,
            PacketsToDtmf = 1114,
            PacketsToNetmonAlert = 1115,
            PacketsToRds = 1116,
            PacketsToGpio = 1117,
            PacketsToXDisplay = 1118,
            RdsToPackets = 1119,
            GpioToPackets = 1120,
            ConvergeMatrix = 1121,
            MuxMatrix = 1122,
            TonegenMatrix = 1123,
            SilGenMatrix = 1124,
            FilterMatrix = 1125,
            MeterMatrix = 1126,
            Generic1 = 1127,
            // EPATimp2RoomRV3: the crosspoint types its version-3 converter maps to the device's
            Ethernet = 2600,
            SiliconImage = 2601,
            AscDsp = 2602,
            ProcDsp = 2603,
            Us = 2604,
            UsAndThem = 2605,
            // RenroNor: the crosspoint types its converter names, from 3000 up
            Camera = 3000,
            Control = 3001,
            Mic = 3002,
            NoRouting = 3003,
            UsbAudio = 3004,
            VideoAudio = 3005,
            // ZenteZo: a crosspoint type its converter sends as None, with no number of its own here
            Crosspoint_Digital_Both_0dB = 4800,
            // MacroCommandCompiler: the crosspoint states its matrix text names: a crosspoint on or
            // off, and the GreenRiver matrices' one crosspoint per type
            Connect = Crosspoint,
            Disconnect = None,
            OnePerType = 8300,
            // DanteControllerMatrix: the crosspoint types the Dante matrix maps to its cells (the
            // project's own numbers)
            Analog = 1400,
            AudioUDP = 1401,
            DeviceManaged = 1402,
            Muted = 1403,
            DanteSubscribed = 1404,
            DanteAirSubscribed = 1405,
            DanteUnresolved = 1406,
            DanteNotExist = 1407,
            Undefined = 1408,
            Unknown = 1409,
            // DanteControllerFlow: the crosspoint types the Dante flow's routes take (the
            // project's own numbers)
            Couple = 1200,
            Input = 1201,
            LinkArray = 1202,
            Forward = 1203,
            External_Digital = 1204,
        }

        // ******** Order of values is important. ********
        public enum ECommonAction
        {
            /// <summary>
            /// Add is 0, so default(ECommonAction) and an unset field mean Add, not None. None is
            /// 3.
            /// </summary>
            Add,
            Delete,
            Update,
            None,
            // Model: the names the model gives the actions, and a reorder
            eAdd = Add,
            eDelete = Delete,
            /// <summary>
            /// ReOder is 4701, so it doesn't follow the order of the first four values.
            /// </summary>
            ReOder = 4701,
        }

        // ******** Order of values is important. ********
        public enum EConfigGroupingMode
        {
            /// <summary>
            /// Components is 0 and so is the default; Groups is 1 and All is 2. The three later
            /// modes carry their own numbers.
            /// </summary>
            Components,
            Groups,
            All,
            // TNMatrix: the TN matrix's audio routing (the project's own number)
            Audio = 11300,
            // DanteControllerMatrix: the mode that keeps a bundle's channels together
            Bundle = 1400,
            // PCMatrix: the mode its matrix starts in, by subroom (the project's own number)
            BySubrooms = 8900
        }

        public enum EDividerOrientationType
        {
            /// <summary>
            /// Vertical is 0, the default orientation.
            /// </summary>
            Vertical,
            Horizontal
        }

        public enum EDividerType
        {
            /// <summary>
            /// GPIODivider is 0 and NonGPIODivider is 1; the two Model names below are aliases with
            /// the same values.
            /// </summary>
            GPIODivider,
            NonGPIODivider,
            // Model: the names the model gives the divider kinds
            EDT_GPIO = GPIODivider,
            EDT_Manual = NonGPIODivider,
        }

        // ******** Order of values is important. ********
        public enum EEventType
        {
            None,	        //0 Supports GUI multi-select. Represents "<<Multiple>>". Not an action.
            GPIOHigh,    //1
            GPIOLow,     //2	
            Timer,			//3
            Logical,         //4
            // RenroNor: the names its converter gives the event types
            NONE = None,
            High = GPIOHigh,
            Low = GPIOLow,
            TIMER = Timer,
            CUSTOM = Logical,
            /// <summary>
            /// INPUT and OUTPUT here are 3000 and 3001, unlike RoutableType's INPUT (2600) and
            /// OUTPUT (106). The names match across the two enums but the numbers don't.
            /// </summary>
            INPUT = 3000,
            OUTPUT = 3001,
            // EvveTor: the names its converter gives the event types
            Contact = GPIOHigh,
            ControlCommand = GPIOLow,
            Trigger = Timer,
            TriggerConditional = Logical,
            /// <summary>
            /// ProgrammerDefined is 0, the same value as None, the "&lt;&lt;Multiple&gt;&gt;"
            /// entry.
            /// </summary>
            ProgrammerDefined = None,
            // ZenteZo: the names its converter gives the event types
            Asserted = GPIOHigh,
            Deasserted = GPIOLow,
            /// <summary>
            /// GpioFallingEdge and Deasserted are both 2 (GPIOLow), and both rising names are 1.
            /// The edge names carry no value of their own.
            /// </summary>
            GpioFallingEdge = GPIOLow,
            GpioRisingEdge = GPIOHigh,
            Module = Logical,
            Unknown = None,
            // Model: the names the model gives the event types
            eGPORising = GPIOHigh,
            eGPOFalling = GPIOLow,
            TimerInput = Timer,
            /// <summary>
            /// The Model's two inputs start at 4701, clear of 0 to 4 and of the converter's 3000s.
            /// </summary>
            GPIInput = 4701,
            GPOInput = 4702,
        }

        public enum EFileTypes
        {
            /// <summary>
            /// Values are single bits, but the enum has no [Flags] attribute. Huddle | Chat (0x0C)
            /// is still a legal value, yet its ToString prints "12" rather than the names, and
            /// membership has to be tested with a mask or HasFlag.
            /// </summary>
            None = 0x00,
            ConvergeMatrix = 0x01,
            TimpNR = 0x02,
            Huddle = 0x04,
            Chat = 0x08,
            Dialog360 = 0x10,
            // ProductUpdateViewer: the CP2 solution file (.PCCP2X)
            SolutionFile = 0x20
        }

        // Display strings are referenced in config file; do not change.
        // ******** Order of values is important. ********
        public enum EGPIOPinType
        {
            /// <summary>
            /// Each description is the const declared near the top, so the attribute text and the
            /// const can't drift apart. Values 0 to 4 are written out.
            /// </summary>
            [System.ComponentModel.Description(GPIOControlTypeName)] // Display string referenced in config file; do not change.
            Control = 0x00,
            [System.ComponentModel.Description(GPIOStatusTypeName)] // Display string referenced in config file; do not change.
            Status = 0x01,
            [System.ComponentModel.Description(GPIOOpenCollectorOutputTypeName)] // Display string referenced in config file; do not change.
            Open_Collector_Output = 0x02,
            [System.ComponentModel.Description(GPIOPoweredLogicTypeName)] // Display string referenced in config file; do not change.
            Powered_Logic_Output = 0x03,
            [System.ComponentModel.Description(GPIOLogicInputTypeName)] // Display string referenced in config file; do not change.
            Logic_Input = 0x04,
            // RenroNor: the names its converter gives the pin types
            LogicInput = Logic_Input,
            /// <summary>
            /// Aliases like this carry no Description attribute; only the five original fields do.
            /// A lookup that goes from a name to its field finds a description only when that name
            /// is one of those five.
            /// </summary>
            OpenCollector = Open_Collector_Output,
            PoweredLogicOutput = Powered_Logic_Output,
            /// <summary>
            /// Horn_Usage is 3000, a number of its own, not an alias of any pin type above.
            /// </summary>
            Horn_Usage = 3000,
            // EvveTor: the names its converter gives the pin types
            PIN_INPUT = Logic_Input,
            PIN_OUTPUT_OPENCOLLECTOR = Open_Collector_Output,
            PIN_OUTPUT_POWERED_LOGIC = Powered_Logic_Output,
            // ZenteZo: the names its converter gives the pin types
            OpenCollectorOutput = Open_Collector_Output,
            // Model: the names the model gives the pin types, and the pin kinds of its device descriptors
            OpenCollector_Output = Open_Collector_Output,
            PwrLimited_Output = Powered_Logic_Output,
            ePinType_Control = Control,
            /// <summary>
            /// The descriptor pin kinds ePinType_Audio and ePinType_Both are 4701 and 4702.
            /// ePinType_Control is an alias of Control, 0.
            /// </summary>
            ePinType_Audio = 4701,
            ePinType_Both = 4702,
            // FileAudit: the interlocked pin kinds whose commands its audit checks, which no
            // device here has (from 5000, the project's own numbers)
            Interlocked = 5000,
            IrqInterlocked = 5001,
        }

        public enum EKernelType
        {
            /// <summary>
            /// Values 0 to 3 are written out; None is 0 and so is the default.
            /// </summary>
            None = 0x00000000,
            Planning = 0x00000001,
            RunningValues = 0x00000002,
            MacroRecorder = 0x00000003,
            // GRKernelManager: a component's kernel, which gets no wrapper (the project's own number)
            KERNEL_TYPE_COMPONENT = 6000
        }

        public enum ELogicalComponentType : ulong
        {
            /// <summary>
            /// None is 0x7FFFFFFFFFFFFFFF (long.MaxValue), every bit but the top one, so it
            /// contains each single-bit kind below: (None &amp; TelcoRx) equals TelcoRx. The enum
            /// has no [Flags] attribute, and its zero value is Invalid, further down.
            /// </summary>
            None                    = 0x7FFFFFFFFFFFFFFF,
            /// <summary>
            /// From Microphone (bit 0) up, the channel kinds take one bit each, ending at
            /// CT2VoiceLift (bit 34). The run is broken by a few members whose values aren't single
            /// bits.
            /// </summary>
            Microphone              = 0x0000000000000001,
            BasicMicrophone         = 0x0000000000000002,
            BeamformingMic2         = 0x0000000000000004,
            LineInput               = 0x0000000000000008,
            Output                  = 0x0000000000000010,
            TelcoRx                 = 0x0000000000000020,
            TelcoTx                 = 0x0000000000000040,
            DanteLineInput          = 0x0000000000000080,
            DanteOutput             = 0x0000000000000100,
            // DanteControllerMatrix: a Dante device's receive and transmit channels in the Dante
            // matrix (the project's own numbers)
            DanteReceiver           = 1400,
            /// <summary>
            /// These two are 1400 (0x578) and 1401 (0x579), not single bits: 0x578 holds the bits
            /// of LineInput, Output, TelcoRx, TelcoTx, the 0x100 output kind and USBRx. A mask test
            /// against any of those kinds therefore also matches them.
            /// </summary>
            DanteTransmitter        = 1401,
            // HDLMatrix: the director and conference microphones its echo references take (the
            // project's own numbers)
            Director                = 7600,
            /// <summary>
            /// The director and conference microphones are 7600 and 7601.
            /// </summary>
            ConferenceMic           = 7601,
            // TNMatrix: the noise suppressor a microphone may take as its source (the project's
            // own number)
            NoiseSuppressor         = 11300,
            /// <summary>
            /// OutputGR resumes the single-bit run at 0x200, after the members whose values aren't
            /// single bits.
            /// </summary>
            OutputGR                = 0x0000000000000200,
            USBRx                   = 0x0000000000000400,
            USBTx                   = 0x0000000000000800,
            VoipRx                  = 0x0000000000001000,
            VoipTx                  = 0x0000000000002000,
            SpeakerOutput           = 0x0000000000004000,
            StandardMicrophone      = 0x0000000000008000,
            DialogMicrophone        = 0x0000000000010000,
            SkypeRx                 = 0x0000000000020000,
            SkypeTx                 = 0x0000000000040000,
            XUSBRx                  = 0x0000000000080000,
            XUSBTx                  = 0x0000000000100000,
            HuddleMic               = 0x0000000000200000,
            HuddleOutput            = 0x0000000000400000,
            HuddleSpeakerOutput     = 0x0000000000800000,
            HuddleAuxRx              = 0x0000000001000000,
            HuddleAuxTx              = 0x0000000002000000,
            HuddleLineInput         = 0x0000000004000000,
            BluetoothRx             = 0x0000000008000000,
            BluetoothTx             = 0x0000000010000000,
            CTBeamFormingMicrophone = 0x0000000020000000,
            CTDBeamFormingMicrophone = 0x0000000040000000,
            /// <summary>
            /// Written with fifteen hex digits, this is 0x80000000 (bit 31), the bit right after
            /// CTDBeamFormingMicrophone's 0x40000000 and before CT2Speaker's 0x100000000.
            /// </summary>
            CTSpeaker = 0x000000080000000,
            CT2Speaker = 0x0000000100000000,
            CT2BeamFormingMicrophone = 0x0000000200000000,
            /// <summary>
            /// CT2VoiceLift, bit 34 (0x400000000), is the highest single-bit kind. It needs the
            /// ulong base type, since it lies past 32 bits.
            /// </summary>
            CT2VoiceLift = 0x0000000400000000,

            /// <summary>
            /// MixerBlock is 1 + 2 = 3, the sum of the Microphone and BasicMicrophone bits, not a
            /// bit of its own.
            /// </summary>
            MixerBlock              = Microphone + BasicMicrophone,
            /// <summary>
            /// CTHBeamFormingMicrophone (5 = Microphone | BeamformingMic2), CTHSpeaker (6 =
            /// BasicMicrophone | BeamformingMic2), Dialog360Microphone (7) and
            /// Dialog360SpeakerOutput (9 = Microphone | LineInput) are built from existing bits. A
            /// test for the Microphone bit therefore also matches MixerBlock,
            /// CTHBeamFormingMicrophone, Dialog360Microphone and Dialog360SpeakerOutput. 8 is
            /// skipped because it is LineInput.
            /// </summary>
            CTHBeamFormingMicrophone = 0x0000000000000005,
            CTHSpeaker = 0x0000000000000006,
            Dialog360Microphone = 0x0000000000000007,
            Dialog360SpeakerOutput = 0x0000000000000009,
            // EPATimp2RoomRV3: the logical component types its version-3 converter maps to
            // object types, as the channel kinds above where there is one, else from 2600 up
            INPUT = LineInput,
            OUTPUT = Output,
            AIC = Microphone,
            SPEAKER = SpeakerOutput,
            TELCOTX = TelcoTx,
            TELCORX = TelcoRx,
            BFM = BeamformingMic2,
            USBRX = USBRx,
            USBTX = USBTx,
            AECREF = 2600,
            MNRI = 2601,
            AVC = 2602,
            VREF = 2603,
            GPIO = 2604,
            SGEN = 2605,
            PROCESS = 2606,
            OTHER = 2607,
            // RenroNor: the logical component types its converter names, from 3000 up
            ACT = 3000,
            AEC = 3001,
            ALC = 3002,
            AUDIO_GENERATOR = 3003,
            AUDIO_IN_CONN_GROUP = 3004,
            AUDIO_IN_CONN_GROUP_EXP = 3005,
            AUDIO_OUT_CONN_GROUP_EXP = 3006,
            AUDIO_PLAY_VOLTAGE = 3007,
            BFM_BLOCKS = 3008,
            BFM_V2_BLOCKS = 3009,
            BI_QUAD = 3010,
            COMPRESSOR = 3011,
            CROSS_POINT = 3012,
            DELAY = 3013,
            DRC = 3014,
            ENERGY_CHANGE_DETECT = 3015,
            FADER = 3016,
            GEQ = 3017,
            IIR3_PROC = 3018,
            INVERT = 3019,
            LIMITER = 3020,
            LINE_OUT = 3021,
            LINE_OUT_CONN_GROUP = 3022,
            LOG_IN = 3023,
            LOG_OUT = 3024,
            MIC = 3025,
            MIXER = 3026,
            NR = 3027,
            OBA_CROSS_POINT = 3028,
            PEQ = 3029,
            PROC_COEFF = 3030,
            SIDE_TONE = 3031,
            SPKR = 3032,
            TALVITRA_OBA_PROC = 3033,
            WARNING = 3034,
            // ZenteZo: the logical component types its converter names, from 4800 up
            eLC_AEC_REF = 4800,
            eLC_AUX_RX = 4801,
            eLC_AUX_TX = 4802,
            eLC_BFM = 4803,
            eLC_BLUETOOTH_RX = 4804,
            eLC_BLUETOOTH_TX = 4805,
            eLC_D20MIC = 4806,
            eLC_DANTE_RX = 4807,
            eLC_DANTE_TX = 4808,
            eLC_EXP_D20MIC = 4809,
            eLC_EXP_GPIO = 4810,
            eLC_EXP_USB = 4811,
            eLC_FADER = 4812,
            eLC_GPIO = 4813,
            eLC_GPIOE_IN = 4814,
            eLC_GPIOE_OUT = 4815,
            eLC_HOUTPUT = 4816,
            eLC_HSPEAKER = 4817,
            eLC_IN = 4818,
            eLC_MIC = 4819,
            eLC_OUT = 4820,
            eLC_PLINK_REF = 4821,
            eLC_SFBUA = 4822,
            eLC_SPEAKER = 4823,
            eLC_SRMIC = 4824,
            eLC_UA = 4825,
            eLC_USBE_RX = 4826,
            eLC_USBE_TX = 4827,
            eLC_USB_RX = 4828,
            eLC_USB_TX = 4829,
            eLC_VOIP_RX = 4830,
            eLC_VOIP_TX = 4831,
            // Model: every logical component type, the model's lookups' default filter
            All = None,
            // Model: the names the model gives the logical component types; Invalid is the unset type; past 4799 they go on from 47000
            Invalid = 0,
            /// <summary>
            /// Invalid and INVALID are 0, the enum's default, which is distinct from None and All
            /// (long.MaxValue). A "no type" test has to name which of the two it means.
            /// </summary>
            INVALID = Invalid,
            ALL = All,
            eALL = All,
            CBasicMicrophone = BasicMicrophone,
            COutputGR = OutputGR,
            DanteInput = DanteLineInput,
            /// <summary>
            /// The Model's names take 4701 up to 4799, with no member at 4750, then go on from
            /// 47000.
            /// </summary>
            AMPLIFIER = 4701,
            AMPLIFI_3_VIRTUAL_IN = 4702,
            AMP_IN = 4703,
            AMP_OUT = 4704,
            ANALOG_RX = 4705,
            ANALOG_TX = 4706,
            ANALOG_TX_32CH = 4707,
            AUDIOOUT_AEC = 4708,
            AUDIO_AES_STEREO_IN = 4709,
            AUDIO_AES_STEREO_OUT = 4710,
            AUDIO_DANTE_IN = 4711,
            AUDIO_DANTE_OUT = 4712,
            AUDIO_DANTE_STEREO_IN = 4713,
            AUDIO_DANTE_STEREO_OUT = 4714,
            AUDIO_DI16 = 4715,
            AUDIO_IN = 4716,
            AUDIO_INTERNAL_IN = 4717,
            AUDIO_IN_ADC = 4718,
            AUDIO_MDII_STEREO_IN = 4719,
            AUDIO_MDII_STEREO_OUT = 4720,
            AUDIO_OUT = 4721,
            AUDIO_PLINK_INPUT = 4722,
            AUDIO_PLINK_OUTPUT = 4723,
            AudioConnector = 4724,
            AudioConnectorTx = 4725,
            BLUETOOTH_IN = 4726,
            BMA360Speaker1 = 4727,
            CARD_IN = 4728,
            CARD_OUT = 4729,
            CTSpeaker1 = 4730,
            CTSpeaker2 = 4731,
            CustomGpio = 4732,
            CustomGpioOutput = 4733,
            DAD_AMP_OUT = 4734,
            DAD_TLP_OUT = 4735,
            DELIVERY = 4736,
            DEVICE = 4737,
            DIALOG360Speaker1 = 4738,
            DiscreteMic = 4739,
            DiscreteMicOutput = 4740,
            ELCType_MixerBlock = 4741,
            FarEndInput = 4742,
            Gpio = 4743,
            GpioOutput = 4744,
            HEADSET_IN = 4745,
            IO_GROUP = 4746,
            Line = 4747,
            LineInputAuto = 4748,
            LineOutput = 4749,
            MatrixAudioConnector = 4751,
            MatrixVideoConnector = 4752,
            Mic = 4753,
            MicLineIn = 4754,
            MicLineInAEC = 4755,
            MicLineInput = 4756,
            MicLineInputAuto = 4757,
            MicLineOut = 4758,
            NoWireLineOutAT = 4759,
            NoWireMicAT = 4760,
            NoWireMicATNA = 4761,
            NoWireMicBT = 4762,
            NoWireMicPC = 4763,
            NoWireSpeakerAT = 4764,
            NoWireSpeakerBT = 4765,
            PLINK_AUDIOOUT_AEC = 4766,
            PLINK_AUDIO_IN = 4767,
            PLINK_ICON_TOUCHPANEL = 4768,
            PLINK_REL_ACT1_AUTO = 4769,
            PLINK_REL_ACT2_OPTION = 4770,
            PLINK_SOUND_MASK4 = 4771,
            PLINK_SP500_VIRTUAL = 4772,
            PLINK_TG1_IN = 4773,
            PLINK_TG1_OUT = 4774,
            Programmer = 4775,
            RECORDER = 4776,
            RSIG_140_IN = 4777,
            SOURCE = 4778,
            SP500_INPUT = 4779,
            Skype = 4780,
            SkypeInput = 4781,
            SkypeNA = 4782,
            SkypeOutput = 4783,
            Speaker = 4784,
            SpeakerInput = 4785,
            Telco = 4786,
            TelcoNA = 4787,
            USB = 4788,
            USBNA = 4789,
            VCROVPConnector = 4790,
            VIRTUAL_DELIVERY = 4791,
            VIRTUAL_DEVICE = 4792,
            VIRTUAL_IN_L = 4793,
            VIRTUAL_OUT_L = 4794,
            VIRTUAL_RECORDER = 4795,
            VIRTUAL_SOURCE = 4796,
            VOIP = 4797,
            VOIPNA = 4798,
            VOLUME = 4799,
            /// <summary>
            /// VideoConnector restarts the count at 47000 and the rest run in order to 47024.
            /// </summary>
            VideoConnector = 47000,
            VideoInput = 47001,
            VideoOutput = 47002,
            VoiceLift = 47003,
            e360BMAMic = 47004,
            e360BMASpeaker = 47005,
            e360BMAVL = 47006,
            e360DialogMicrophone = 47007,
            e360DialogSpeakerOutput = 47008,
            eBMASound = 47009,
            eBeamformingArray = 47010,
            eBeamformingSpeaker = 47011,
            eBeamformingTracker = 47012,
            eCTBeamFormingMicrophone = 47013,
            eCTHSpeaker = 47014,
            eCTSpeaker = 47015,
            eExpansionRack = 47016,
            eHubRack = 47017,
            eLineCodec = 47018,
            eMicrophone = 47019,
            eSpeaker = 47020,
            eTelco = 47021,
            eVoip = 47022,
            xUSBNA = 47023,
            xUSBPC = 47024,
            // VellaRel: the block kinds its file up-converter maps routable types to and from, from
            // 1600 up (the project's own numbers), and the GreenRiver names of the channel kinds above
            AC = 1600,
            /// <summary>
            /// The up-converter's block kinds run from AC at 1600 to C_Hpf at 1640. The
            /// LOGICAL_COMPONENT_TYPE names after them are aliases of the channel bits.
            /// </summary>
            AC2 = 1601,
            AMP2 = 1602,
            AMP4 = 1603,
            AMPM = 1604,
            DSP2 = 1605,
            DSP4 = 1606,
            IO = 1607,
            UDI = 1608,
            UDO = 1609,
            RS232 = 1610,
            Trigger = 1611,
            Relay = 1612,
            Volume = 1613,
            Fader = 1614,
            LCD = 1615,
            LED = 1616,
            Button = 1617,
            Dante = 1618,
            Stereo = 1619,
            Mono = 1620,
            Undefined = 1621,
            C_Ref = 1622,
            C_Ctrl = 1623,
            C_Out = 1624,
            C_Comb = 1625,
            C_Beam = 1626,
            C_Amp = 1627,
            C_Abvi = 1628,
            C_ROBO = 1629,
            C_Eq4 = 1630,
            C_Limit = 1631,
            C_AGC = 1632,
            C_NG = 1633,
            C_Mix = 1634,
            C_MatrixMix = 1635,
            C_Comp = 1636,
            C_Gain = 1637,
            C_BQ = 1638,
            C_Lpf = 1639,
            C_Hpf = 1640,
            LOGICAL_COMPONENT_TYPE_BASIC_MICROPHONE = BasicMicrophone,
            LOGICAL_COMPONENT_TYPE_BEAMFORMING_MIC = BeamformingMic2,
            DANTE_INPUT = DanteLineInput,
            DANTE_OUTPUT = DanteOutput,
            LOGICAL_COMPONENT_TYPE_LINE_INPUT = LineInput,
            LOGICAL_COMPONENT_TYPE_MICROPHONE = Microphone,
            LOGICAL_COMPONENT_TYPE_OUTPUT = Output,
            /// <summary>
            /// LineLevel is an alias of OutputGR (0x200), not of LineInput.
            /// </summary>
            LineLevel = OutputGR,
            LOGICAL_COMPONENT_TYPE_TELCO_RECEIVE = TelcoRx,
            LOGICAL_COMPONENT_TYPE_TELCO_TRANSMIT = TelcoTx,
            // MacroCommandCompiler: the names its compiler and macro walker give the logical
            // component types; the sets of types are every type (the model's lookups take one type
            // or all), the kinds above are theirs, the others go on from 8300
            Any = All,
            /// <summary>
            /// Each of these set names equals All (long.MaxValue), so input, output and room sets
            /// can't be told apart by value. Each selects every type the None mask covers.
            /// </summary>
            All_Routable_Component_Types = All,
            All_Logical_Input_Components = All,
            All_Logical_Output_Components = All,
            All_Logical_Input_Components_no_Dante = All,
            All_Logical_Output_Components_no_Dante = All,
            All_Logical_Input_Components_ignore_alldevices = All,
            AllOriginalComponentTypesMask = All,
            RoomRoutableIns = All,
            RoomRoutableOuts = All,
            /// <summary>
            /// These compiler names are aliases of the channel bits: AudioInput is LineInput (8),
            /// AudioOutput is Output (0x10).
            /// </summary>
            AudioInput = LineInput,
            AudioOutput = Output,
            AudioInputDante = DanteLineInput,
            AudioOutputDante = DanteOutput,
            DanteReceive = DanteLineInput,
            DanteTransmit = DanteOutput,
            BluetoothIn = BluetoothRx,
            BluetoothOut = BluetoothTx,
            /// <summary>
            /// The compiler's own names take 8300 to 8366 in order.
            /// </summary>
            AecRefInput = 8300,
            AudioInputFeedback = 8301,
            AudioInputFeedbackVoiceLift = 8302,
            AudioInputLiveAudio = 8303,
            AudioInputQNet = 8304,
            AudioOutputDisabled = 8305,
            AudioOutputMonitorOut = 8306,
            AudioOutputQnet = 8307,
            AudioOutputSCU = 8308,
            AudioOutputVoiceLift = 8309,
            CameraInput = 8310,
            CameraOutput = 8311,
            ConferenceEchoSuppressor = 8312,
            GatingGroup = 8313,
            Group = 8314,
            InputAddon = 8315,
            OutputAddon = 8316,
            VideoOutputHDCP = 8317,
            VideoOutputHDMI = 8318,
            VoiceLiftAudioOut = 8319,
            SummatingAmplifier = 8320,
            LogicalInput = 8321,
            LogicalOutput = 8322,
            LogicalSource = 8323,
            LogicalMasterOnlyInput = 8324,
            LogicalMasterOnlyOutput = 8325,
            LogicalSourceEvent = 8326,
            LogicalSourceEventSpeaker = 8327,
            LogicalSourceEventCTBooth = 8328,
            AUDIO_INPUT = 8329,
            AUDIO_IO = 8330,
            AUDIO_OUTPUT = 8331,
            AUDIO_SWITCHER_INPUT = 8332,
            AUDIO_SWITCHER_OUTPUT = 8333,
            CAMERA_PRESET_CONTROLLER = 8334,
            CAMERA_SWITCHER = 8335,
            DANTE_AUDIO_INPUT_16_I = 8336,
            DANTE_AUDIO_INPUT_4_I = 8337,
            DANTE_AUDIO_INPUT_8_I = 8338,
            DANTE_INPUT_I = 8339,
            DANTE_INPUT_O = 8340,
            DANTE_ROUTE = 8341,
            DANTE_VIDEO_IN = 8342,
            DANTE_VIDEO_OUT = 8343,
            DISPLAY = 8344,
            EMG_ALARM = 8345,
            ROOM_COMBINE = 8346,
            SCALER = 8347,
            SWITCHER = 8348,
            USER_DEFINED = 8349,
            VID_INPUT_8X1 = 8350,
            VID_MIXER = 8351,
            VID_OUTPUT_1X8 = 8352,
            VID_SWITCHER = 8353,
            VIRT_SWITCHER = 8354,
            eControlInProps = 8355,
            eControlOutProps = 8356,
            eGPIETLProps = 8357,
            eIRProps = 8358,
            eLogicLogicProps = 8359,
            eLogicTimerProps = 8360,
            eRelayProps = 8361,
            eSAPDirProps = 8362,
            eTilIORS232Props = 8363,
            eTilIORS485Props = 8364,
            eUSBStreamProps = 8365,
            eVOIPLineProps = 8366,
            // PCAudioConfigProperties: the logical component kinds its Properties tab lists, from
            // 8800 up (the project's own numbers)
            eCombinedAudioSource = 8800,
            /// <summary>
            /// The Properties tab's kinds take 8800 to 8834 in order.
            /// </summary>
            eCombinedCrosspointControlSource = 8801,
            eLogicSource = 8802,
            eLogicRouting = 8803,
            eLogicDestination = 8804,
            ePromptingSourcePlayer = 8805,
            ePromptingSourceSimulcasting = 8806,
            ePromptingSourceInterpretation = 8807,
            eFaxSource = 8808,
            eHeadsetInSource = 8809,
            eHeadsetInDestination = 8810,
            eFaxOut = 8811,
            eNonAudioSource = 8812,
            eNonAudioDestination = 8813,
            eImmersiveAudioSource = 8814,
            eImmersiveAudioDestination = 8815,
            ePrivacyMicSource = 8816,
            ePhoneMonitorSource = 8817,
            eGPI = 8818,
            eWhiteLogicSource = 8819,
            eWhiteLogicDestination = 8820,
            eWhiteLogicRouting = 8821,
            eWhiteLogicSourceInhibit = 8822,
            eWhiteLogicDestinationInhibit = 8823,
            eWhiteLogicRoutingInhibit = 8824,
            eGPO = 8825,
            eGPIO = 8826,
            ePhoneSource = 8827,
            ePhoneDestination = 8828,
            ePhoneOut = 8829,
            eProgram2Destination = 8830,
            eProgram2Source = 8831,
            eMusicSource = 8832,
            eMusicDestination = 8833,
            eVideoMonitorDestination = 8834,
            // SyteVel: the Huddle's TUC microphone and telephone input (the project's own numbers)
            TUC_MIC = 7050,
            /// <summary>
            /// The Huddle and expander kinds take 7050 to 7054.
            /// </summary>
            CONVERGE_TEL_IN = 7051,
            // SyteVel: the Bluetooth expander's stereo output and its input, and a CTH array's
            // amplifier channel, which its P-Link devices' routing joins (the project's own numbers)
            BLUETOOTH_OUTPUT = 7052,
            GENERIC_INPUT = 7053,
            AMP_OUTPUT_CHANNEL = 7054,
            // DanteControllerFlow: the kinds the Dante flow view names, and MaxValue, its
            // "no logical component" (the project's own numbers)
            MaxValue = 1200,
            /// <summary>
            /// MaxValue, just above, is 1200. It is neither the enum's largest value nor related to
            /// None, so it marks "no component" only for code that compares against it. The flow's
            /// other kinds follow at 1201 to 1210.
            /// </summary>
            BfMic = 1201,
            GainReduction = 1202,
            VoIPRx = 1203,
            VoIPTx = 1204,
            StandMicrophone = 1205,
            UserDefined = 1206,
            ioDanteAudioDevicesForInput = 1207,
            ioDanteAudioDevicesForOutput = 1208,
            DanteNetworkAudioIn = 1209,
            DanteNetworkAudioOut = 1210,
        }

        /// <summary>
        /// Gives the title text for the product the main window allows. Any failure while reading
        /// the main window yields the generic title rather than an exception.
        /// </summary>
        public static string ConsoleName
        {
            get
            {
                try
                {
                    // An explicit cast. A null MainWindow casts to null and gets "" on the next
                    // line, while a window that doesn't implement IMainWindow throws
                    // InvalidCastException, which the empty catch turns into the generic title. A
                    // null Application.Current also ends in that catch.
                    IMainWindow mwindow = (IMainWindow)System.Windows.Application.Current.MainWindow;
                    if (mwindow == null)
                        return "";
                    // Whenever GetSetBitCount doesn't report exactly 1, the switch is skipped and
                    // the generic title below is returned. A single product the switch doesn't
                    // list gets the same title through default.
                    if (CommonMethods.GetSetBitCount((int)mwindow.AllowedApps) == 1)
                    {
                        switch (mwindow.AllowedApps)
                        {
                            case EActiveProduct.ConvergeMatrix:
                                return "CONVERGE® Matrix";
                            case EActiveProduct.TimpNR:
                                return "CONVERGE® Pro 2 CONSOLE®";
                            case EActiveProduct.Huddle:
                                return "CONVERGE® Huddle CONSOLE®";
                            case EActiveProduct.Dialog360:
                                return "CONVERGE® DIALOG360 CONSOLE®";
                            default:
                                return "CONSOLE® AI";
                        }
                    }
                }
                catch { }

                // Reached after a multi-product value or any exception. Only a missing main window
                // gives "" instead.
                return "CONSOLE® AI";
            }
        }

        public static string DataPath
        {
            get
            {
                // WPF's Application is asked only where WPF is loaded; elsewhere (under Mono) the
                // generic folder serves.
                if (Array.Exists(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == "PresentationFramework"))
                {
                    // DataPathOfMainWindow is NoInlining, so its body, which names WPF types,
                    // stays a separate method that the JIT compiles only when this line runs. If
                    // it were inlined into DataPath, those types would have to resolve as soon as
                    // DataPath was compiled.
                    return DataPathOfMainWindow();
                }
                // GetAssemblies lists only assemblies already loaded, so a process that hasn't
                // loaded PresentationFramework yet also gets this generic folder.
                return "\\LorneDex\\ConsoleAI\\";
            }
        }

        /// <summary>
        /// DataPath as the main window's allowed applications name it; it names WPF's types, so it
        /// is compiled only where WPF is loaded.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string DataPathOfMainWindow()
        {
                // Both nulls are tested up front and give the generic folder, but there is no
                // catch: a main window that doesn't implement IMainWindow throws
                // InvalidCastException out of DataPath.
                if (System.Windows.Application.Current != null && System.Windows.Application.Current.MainWindow != null)
                {
                    IMainWindow mwindow = (IMainWindow)System.Windows.Application.Current.MainWindow;
                    if (CommonMethods.GetSetBitCount((int)mwindow.AllowedApps) == 1)
                    {
                        switch (mwindow.AllowedApps)
                        {
                            case EActiveProduct.ConvergeMatrix:
                                return "\\LorneDex\\Converge Matrix\\";
                            case EActiveProduct.TimpNR:
                                return "\\LorneDex\\CP2_Console\\";
                            case EActiveProduct.Huddle:
                                return "\\LorneDex\\Huddle_Console\\";
                            case EActiveProduct.Dialog360:
                                return "\\LorneDex\\DIALOG360_Console\\";
                            default:
                                return "\\LorneDex\\ConsoleAI\\";
                        }
                    }
                }

                // Reached when there is no application or main window, or when AllowedApps doesn't
                // name exactly one product.
                return "\\LorneDex\\ConsoleAI\\";
        }
		
		/// <summary>
		/// Needs a running WPF application whose main window implements IMainWindow. With a null
		/// Current or MainWindow, reading AllowedApps throws NullReferenceException, and no catch
		/// guards it.
		/// </summary>
		public static string ProjectPath
        {
            get
            {
                IMainWindow mwindow = (IMainWindow)System.Windows.Application.Current.MainWindow;
                if (CommonMethods.GetSetBitCount((int)mwindow.AllowedApps) == 1)
                {
                    switch (mwindow.AllowedApps)
                    {
                        case EActiveProduct.ConvergeMatrix:
                            // These relative paths have no leading separator, while DataPath's
                            // start with one. Path.Combine treats a part with a leading backslash
                            // as rooted and drops what comes before it, so the two families don't
                            // join in the same way.
                            return "LorneDex\\Converge Matrix\\Projects\\";
                        case EActiveProduct.TimpNR:
                            return "LorneDex\\CP2_Console\\Projects\\";
                        case EActiveProduct.Huddle:
                            // For Huddle and Dialog360 this is the bare product folder, while
                            // DataPath uses one with a _Console suffix, so these products'
                            // projects and logs don't sit under DataPath. ConvergeMatrix and
                            // TimpNR use the same folder in both.
                            return "LorneDex\\Huddle\\Projects\\";
                        case EActiveProduct.Dialog360:
                            return "LorneDex\\DIALOG360\\Projects\\";
                        default:
                            return "LorneDex\\ConsoleAI\\Projects\\";
                    }
                }

                // Reached for a multi-product AllowedApps, the same generic fallback as the
                // default case.
                return "LorneDex\\ConsoleAI\\Projects\\";
            }
        }
		
		/// <summary>
		/// Mirrors ProjectPath case by case, with Logs in place of Projects, and has the same
		/// main-window precondition.
		/// </summary>
		public static string LogsPath
        {
            get
            {
                IMainWindow mwindow = (IMainWindow)System.Windows.Application.Current.MainWindow;
                if (CommonMethods.GetSetBitCount((int)mwindow.AllowedApps) == 1)
                {
                    switch (mwindow.AllowedApps)
                    {
                        case EActiveProduct.ConvergeMatrix:
                            return "LorneDex\\Converge Matrix\\Logs\\";
                        case EActiveProduct.TimpNR:
                            return "LorneDex\\CP2_Console\\Logs\\";
                        case EActiveProduct.Huddle:
                            return "LorneDex\\Huddle\\Logs\\";
                        case EActiveProduct.Dialog360:
                            return "LorneDex\\DIALOG360\\Logs\\";
                        default:
                            return "LorneDex\\ConsoleAI\\Logs\\";
                    }
                }

                return "LorneDex\\ConsoleAI\\Logs\\";
            }
        }

        /// <summary>
        /// Passes AllowedApps through CommonMethods.ActiveAppsHasFiles before counting bits, where
        /// RegKeyInstallerPackageName counts the bits of AllowedApps itself. The two can differ
        /// when that call changes the value; for any single product that reaches a switch, both
        /// return the same key text.
        /// </summary>
        public static string RegKeyInstallerVersion
        {
            get
            {
                // Like ProjectPath, it reads MainWindow without a null test, so it needs a running
                // application whose main window implements IMainWindow.
                EActiveProduct has = CommonMethods.ActiveAppsHasFiles(((IMainWindow)System.Windows.Application.Current.MainWindow).AllowedApps);
                if (CommonMethods.GetSetBitCount((int)has) == 1)
                {
                    switch (has)
                    {
                        case EActiveProduct.ConvergeMatrix:
                            return "Software\\LorneDex\\Converge_Matrix";
                        case EActiveProduct.TimpNR:
                            return "Software\\LorneDex\\CP2_Console";
                        case EActiveProduct.Huddle:
                            return "Software\\LorneDex\\Converge_Huddle";
                        case EActiveProduct.Dialog360:
                            return "Software\\LorneDex\\Converge_DIALOG360";
                        default:
                            return "Software\\LorneDex\\ConsoleAI";
                    }
                }

                return "Software\\LorneDex\\ConsoleAI";
            }
            
        }

        /// <summary>
        /// Returns the same subkey strings as RegKeyInstallerVersion, but chooses among them from
        /// AllowedApps directly.
        /// </summary>
        public static string RegKeyInstallerPackageName
        {
            get
            {
                IMainWindow mwindow = (IMainWindow)System.Windows.Application.Current.MainWindow;
                if (CommonMethods.GetSetBitCount((int)mwindow.AllowedApps) == 1)
                {
                    switch (mwindow.AllowedApps)
                    {
                        case EActiveProduct.ConvergeMatrix:
                            return "Software\\LorneDex\\Converge_Matrix";
                        case EActiveProduct.TimpNR:
                            return "Software\\LorneDex\\CP2_Console";
                        case EActiveProduct.Huddle:
                            return "Software\\LorneDex\\Converge_Huddle";
                        case EActiveProduct.Dialog360:
                            return "Software\\LorneDex\\Converge_DIALOG360";
                        default:
                            return "Software\\LorneDex\\ConsoleAI";
                    }
                }

                return "Software\\LorneDex\\ConsoleAI";
            }

        }

        /// <summary>
        /// A [Flags] enum, so ToString of a combined value lists names: ProcBlock | Fader (3)
        /// prints two names. Several names share a value (Processor and ProcBlock, FaderBlock and
        /// Fader), so which one appears is unspecified.
        /// </summary>
        [Flags]
        public enum EModelResourceType
        {
            /// <summary>
            /// None is 0xFFFF, every bit from ProcBlock through OutputCrosspoint (0x8000), not
            /// zero. So (None &amp; ProcBlock) != 0 and None.HasFlag(ProcBlock) are true, while
            /// ProcBlock.HasFlag(None) is false. Invalid (0) is the empty value.
            /// </summary>
            None = 0x0000FFFF,
            ProcBlock = 0x00000001,
            Fader = 0x00000002,
            GatingGroup = 0x00000004,
            HuddleProcBlock = 0x00000008,
            /// <summary>
            /// 0x16 is 22 = 0x10 | 0x04 | 0x02, so Camera carries the GatingGroup and Fader bits
            /// too: Camera.HasFlag(GatingGroup) and (Camera &amp; Fader) != 0 both hold.
            /// </summary>
            Camera = 0x00000016,
            // Model: the resource kinds the model names; Invalid is no resource
            Invalid = 0,
            /// <summary>
            /// Undefined and Invalid are both 0, the default. A Flags ToString of 0 prints one of
            /// those names.
            /// </summary>
            Undefined = Invalid,
            FaderBlock = Fader,
            /// <summary>
            /// From AuxProcBlock (0x20) up to OutputGang (0x10000), each Model kind takes the next
            /// single bit.
            /// </summary>
            AuxProcBlock = 0x20,
            EmrDevDantePatch = 0x40,
            EmrDevMicGain = 0x80,
            Gen2200_av_in = 0x100,
            Gen2200_av_out = 0x200,
            INPUTDEVICE = 0x400,
            IRBlasterDevice = 0x800,
            InputCrosspoint = 0x1000,
            NetAvDevice = 0x2000,
            OUTPUTDEVICE = 0x4000,
            OutputCrosspoint = 0x8000,
            OutputGang = 0x10000,
            // MacroCommandCompiler: the resource kinds its compiler names; Processor is the
            // processing block, the others have bits of their own
            Processor = ProcBlock,
            /// <summary>
            /// The compiler's kinds continue the single bits from 0x20000 to 0x1000000, and the
            /// next two groups go on up to 0x20000000.
            /// </summary>
            Device = 0x20000,
            BiAmpBase = 0x40000,
            DANTE_Phycon = 0x80000,
            LOGICAL_COMPONENT = 0x100000,
            eRoutableOut = 0x200000,
            eAnalogDevRes = 0x400000,
            eAvioDevRes = 0x800000,
            eGPDDevRes = 0x1000000,
            // PCAudioConfigProperties: a device's local audio, video and data connectors, which its
            // Properties tab lists (bits of their own, the project's choice)
            LOCAL_AUDIO_CONNECTOR_RESOURCE = 0x2000000,
            LOCAL_VIDEO_CONNECTOR_RESOURCE = 0x4000000,
            LOCAL_DATA_CONNECTOR_RESOURCE = 0x8000000,
            // GRConfigurationView: the router resources its property-action dialog lists (the
            // project's own bits)
            AudioRouter = 0x10000000,
            VideoRouter = 0x20000000,
            // DanteControllerFlow: the kinds the Dante flow view gives its groups and annotations,
            // and MaxValue, its "no resource": never a resource's type, compared only for equality
            // (values of their own, on the sign bit)
            NoType = unchecked((int)0x80000000),
            /// <summary>
            /// The unchecked casts of 0x80000000 and above give negative ints: NoType is
            /// int.MinValue (-2147483648) and MaxValue is -2147483643. In a numeric comparison
            /// these sort below every other member.
            /// </summary>
            DanteController = unchecked((int)0x80000001),
            PhysicalMultMixer = unchecked((int)0x80000002),
            Embedded = unchecked((int)0x80000003),
            Annotation = unchecked((int)0x80000004),
            MaxValue = unchecked((int)0x80000005),
        }

        /// <summary>
        /// Also [Flags], and here None is 0xFFFF as well, while eNoType is the zero value.
        /// </summary>
        [Flags]
        public enum ESystemPoolResourceType
        {
            None = 0x0000FFFF,
            GatingGroup = 0x00000002,
            /// <summary>
            /// Camera is 3, which is GatingGroup (2) | 1, so Camera.HasFlag(GatingGroup) is true.
            /// Event (4) is a bit of its own.
            /// </summary>
            Camera = 0x00000003,
            // MacroCommandCompiler: the pool kinds its compiler names; eNoType is no pool
            GatingGroupBase = GatingGroup,
            ANY_POOL_SYSTEM_RESOURCE_TYPE = None,
            eNoType = 0,
            Event = 0x00000004,
            // SyteVel: the dynamic flow control its new Huddle project reserves (the project's own number)
            FlowCtrlDynamic = 7060,
            // TNCommMgr: the touch panel keys its push check counts (the project's own number)
            TouchpanelKeys = 10700,
        }

        /// <summary>
        /// TNCommMgr: a unit's VoIP setup type (CTimpDeviceProps.VoipSetupType: 0=SIP,
        /// 1=Skype), whose descriptions its push check shows for a change.
        /// </summary>
        public enum VoipSetupTypeEnum
        {
            /// <summary>
            /// Values 0 and 1 are fixed to the unit's setting. A DescriptionAttribute lookup
            /// returns the quoted text, which for the second member differs from its identifier.
            /// </summary>
            [System.ComponentModel.Description("SIP")]
            SIP = 0,
            [System.ComponentModel.Description("Skype for Business")]
            SkypeForBusiness = 1,
        }

        public enum EModifierKeyType
        {
            /// <summary>
            /// Not bit flags: Alt is 3, the same number as Shift | Control, so a Shift+Control
            /// combination stored here can't be told from Alt.
            /// </summary>
            None = 0x00,
            Shift = 0x01,
            Control = 0x02,
            Alt = 0x03
        }

        // ******** Order of values is important. ********
        public enum EMonthlyRecurrenceType
        {
            /// <summary>
            /// First is 0 and so is the default. The Model's None is 4700, so an unset value reads
            /// as First, not None.
            /// </summary>
            First,	    //0
            Second,		//1
            Third,		//2
            Fourth,		//3
            Last,		//4
            Specific,    //5
            // RenroNor: the names its converter gives the recurrences
            FIRST = First,
            SECOND = Second,
            THIRD = Third,
            FOURTH = Fourth,
            LAST = Last,
            /// <summary>
            /// DAY and SCHEDULED_EVENT_MONTHLY_DAY are aliases of Specific (5). MonthlyDayOfMonth,
            /// below, is a separate 4701.
            /// </summary>
            DAY = Specific,
            // ZenteZo: the name its converter gives a recurrence on a day of the month
            SCHEDULED_EVENT_MONTHLY_DAY = Specific,
            // Model: no monthly recurrence, and a recurrence on a day of the month
            None = 4700,
            MonthlyDayOfMonth = 4701,
        }

        // ******** Order of values is important. ********
        // See: NameableObjectTypeToStringConverter
        public enum ENameableObjectType
        {
            /// <summary>
            /// The first twelve values are written out, so reordering lines doesn't renumber them.
            /// The Model aliases reuse these numbers, and a switch can't list an alias with its
            /// original: OutputRef and OutputReference are both 4.
            /// </summary>
            None = 0,
            DeviceResource = 1,
            GatingGroup = 2,
            LogicalComponent = 3,
            OutputReference = 4,
            PhysicalComponent = 5,
            RoutingGroup = 6,
            ControlGroup = 7,
            ComponentGroup = 8,
            ColoredBox = 9,
            Camera = 10,
            CameraConfig = 11,
            // Model: the names the model gives the nameable kinds above, and its other kinds
            OutputRef = OutputReference,
            ComponentBox = ColoredBox,
            CameraPreset = CameraConfig,
            ModelDeviceResource = DeviceResource,
            ModelGatingGroup = GatingGroup,
            RmrGroupType_ComponentGroup = ComponentGroup,
            /// <summary>
            /// The Model's own kinds start at 4701 and FlowView's at 5220 and 5260, well clear of 0
            /// to 11.
            /// </summary>
            AICPhysicalComponent = 4701,
            LogicalGroup = 4702,
            PhysicalGroup = 4703,
            SelfContainedMaxObject = 4704,
            // FlowView: a routing group with a gating area, which the flow shows as a routing
            // group (the project's own number)
            RoutingGroupWithGatingArea = 5220,
            // FlowView: the kinds its naming manager tells apart that no kind above is
            Seat = 5260,
            SubwooferGroup = 5261,
            Controller = 5262,
            Joystick = 5263,
            Subroom = 5264,
            PhysicalRoom = 5265,
        }

        public enum ERoomChannelType
        {
            /// <summary>
            /// RoomInputChannel is 0 and RoomOutputChannel 1. Input is an alias of the first.
            /// </summary>
            RoomInputChannel,
            RoomOutputChannel,
            // Model: the name the model gives a room input channel
            Input = RoomInputChannel,
        }

        // ******** Order of values is important. ********
        public enum EScheduledEventType
        {
            /// <summary>
            /// OneTime is 0 and the default; the four base schedules are 0 to 3 by position.
            /// </summary>
            OneTime,    //0
            Daily,      //1
            Weekly,     //2
            Monthly,     //3
            // RenroNor: the names its converter gives the schedules
            ONCE = OneTime,
            DAILY = Daily,
            WEEKLY = Weekly,
            MONTHLY = Monthly,
            YEARLY = 3000,
            // EvveTor: the names its converter gives the schedules (by the crontab line each writes)
            EspOneTime = OneTime,
            /// <summary>
            /// These converter names are plain aliases by number: AnnualOneTime is 1 (Daily) and
            /// DailyOneTime is 2 (Weekly), so converting by value gives the base name, not the one
            /// written.
            /// </summary>
            AnnualOneTime = Daily,
            DailyOneTime = Weekly,
            MonthlyOneTime = Monthly,
            // ZenteZo: the names its converter gives the schedules
            SCHEDULED_EVENT_DAILY = Daily,
            SCHEDULED_EVENT_MONTHLY = Monthly,
            SCHEDULED_EVENT_ONCE = OneTime,
            SCHEDULED_EVENT_WEEKLY = Weekly,
            // Model: an event every weekday
            EveryWeekday = 4701,
        }

        // ******** Order of values is important. ********
        public enum ETelcoAutoAnswerRing
        {
            /// <summary>
            /// The value is the ring count: Ring3 is 3, and Disabled is 0, the default.
            /// </summary>
            Disabled,   //0
            Ring1,      //1
            Ring2,		//2	
            Ring3,		//3
            Ring4		//4
        }

        public enum ERunCmdType
        {
            /// <summary>
            /// Values are implicit: Macro is 0 through CameraPreset at 5, then the compiler names
            /// from 6 and LiveValues at 12. Inserting a member renumbers every one after it.
            /// </summary>
            Macro,
            Preset,
            Configuration,
            Script,
            GLink,
            CameraPreset,
            // MacroCommandCompiler: the names its compiler and its command text decoder give
            // what a run command runs (each a value of its own, as the decoder writes the names)
            RUN_ROOM_MACRO,
            /// <summary>
            /// RUN_PRESET is 7, not an alias of Preset (1), so the two never compare equal.
            /// </summary>
            RUN_PRESET,
            RUN_AUDIO_CONFIG,
            RUN_PARTITION_MACRO,
            AudioConfig,
            SetPresetManualCamera,
            // GRHandler: the live values a run command can ask for
            LiveValues,
        }

        // ******** Order of values is important. ********
        public enum TelcoRingerSelection
        {
            /// <summary>
            /// Starts at 1, so default(TelcoRingerSelection), 0, matches no member and prints as
            /// "0".
            /// </summary>
            Type1 = 0x01,
            Type2 = 0x02,
            Type3 = 0x03
        }

        // ******** Order of values is important. ********
        public enum TelcoAutoDisconnect
        {
            /// <summary>
            /// LoopDropCallProgress is 3, numerically LoopDrop | CallProgress, but the enum has no
            /// [Flags] attribute. The four values are four distinct settings.
            /// </summary>
            Off,				//0	
            LoopDrop,			//1
            CallProgress,       //2	
            LoopDropCallProgress//3	
        }

        // ******** Order of values is important. ********
        public enum TelcoRingCadence
        {
            /// <summary>
            /// Standard is 0, the default cadence.
            /// </summary>
            Standard,
            Custom
        }

        // ******** Order of values is important. ********
        public enum TelcoTelcoAdaptMode			//Sets the "Pacing" command
        {
            Auto,	        // 0x00	Telco - Auto Adapt (Default)
            Burst		    // 0x01	Telco - Burst
        }

        /// <summary>
        /// How a cell of the TN routing matrix (TNMatrix) is drawn: the crosspoint's kind (gated,
        /// non-gated, pre-AEC, fixed gain …), its copied, unavailable or prohibited looks, and the
        /// audio and video looks of a cell by selection (Empty, Inactive, Selected …). None, Toggle
        /// and Paste are the paint modes' types. The values are the project's own choice.
        /// </summary>
        public enum ViewableCrosspointType
        {
            /// <summary>
            /// Values are implicit, from 0 for None to 54 for VideoAccessSelected, so each depends
            /// on the members listed above it.
            /// </summary>
            None,
            Toggle,
            Paste,
            FilteredOut,
            GatedMicCrosspoint,
            NonGatedMicCrosspoint,
            PreAecCrosspoint,
            FixedGainCrosspoint,
            UnavailableOverrideCrosspoint,
            /// <summary>
            /// Each copied look is five past its original: GatedMicCrosspoint 4 becomes 9, and
            /// UnavailableOverrideCrosspoint 8 becomes 13. This holds only while the two runs stay
            /// in the same order.
            /// </summary>
            GatedMicCrosspointCopied,
            NonGatedMicCrosspointCopied,
            PreAecCrosspointCopied,
            FixedGainCrosspointCopied,
            UnavailableOverrideCrosspointCopied,
            NoiseSuppressorForGated,
            NoiseSuppressorForNonGated,
            DisabledCrosspoint,
            ProhibitedCrosspoint,
            UnavailableCrosspoint,
            AudioNoSelection,
            AudioSelected,
            AudioOutGain,
            AudioOutGainNone,
            AudioOutGainEmpty,
            AudioOutGainEmptySelected,
            AudioOutGainInactive,
            AudioOutGainInactiveSelected,
            AudioOutGainSelected,
            AudioMix,
            AudioMixEmpty,
            AudioMixEmptySelected,
            AudioMixInactive,
            AudioMixInactiveSelected,
            AudioAccess,
            AudioAccessEmpty,
            AudioAccessEmptySelected,
            AudioAccessInactive,
            AudioAccessInactiveSelected,
            AudioAccessSelected,
            Video,
            VideoNone,
            VideoNoSelection,
            VideoSelectedNoSelection,
            VideoDisabled,
            VideoEmpty,
            VideoEmptySelected,
            VideoInactive,
            VideoInactiveSelected,
            VideoSelected,
            VideoAccess,
            VideoAccessEmpty,
            VideoAccessEmptySelected,
            VideoAccessInactive,
            VideoAccessInactiveSelected,
            VideoAccessSelected
        }

        public enum EViewableCrosspointType
        {
            /// <summary>
            /// Gated through Unresolved take 0 to 40 by position; Gated is the default.
            /// </summary>
            Gated,
            NonGated,
            PreAEC,
            Crosspoint,
            Disabled,
            Empty,
            Mixed,
            Gated_Selected,
            NonGated_Selected,
            PreAEC_Selected,
            Crosspoint_Selected,
            Empty_Selected,
            Mixed_Selected,
            Gated_Preset,
            NonGated_Preset,
            PreAEC_Preset,
            Crosspoint_Preset,
            Clear_Preset,
            Mixed_Preset,
            Gated_Preset_Selected,
            NonGated_Preset_Selected,
            PreAEC_Preset_Selected,
            Crosspoint_Preset_Selected,
            Clear_Preset_Selected,
            Mixed_Preset_Selected,
            Mixed_Background,
            Gated_Background,
            NonGated_Background,
            PreAEC_Background,
            Crosspoint_Background,
            Gated_Background_Selected,
            NonGated_Background_Selected,
            PreAEC_Background_Selected,
            Crosspoint_Background_Selected,
            Mixed_Background_Selected,
            Unavailable,
            Undefined,
            Subscribing,
            SubscribeSuccess,
            SubscribedError,
            Unresolved,
            // GRMatrix: the GR matrix's cells (the project's own numbers): no crosspoint, a
            // crosspoint, a preset's crosspoint and tie, a group cell whose members differ (in an
            // audio configuration or a preset) and a cell of a disabled channel. A cell that has no
            // crosspoint (TieOff) or no background crosspoint (NoSource) is Off, a background
            // crosspoint (Audio) a crosspoint.
            cpt_Off = 6100,
            /// <summary>
            /// The GR cells take 6100 to 6106, written out.
            /// </summary>
            cpt_Normal = 6101,
            cpt_PresetNormal = 6102,
            cpt_Tie = 6103,
            cpt_JunctionMute = 6104,
            cpt_JunctionPresetMute = 6105,
            cpt_GroupJunction = 6106,
            /// <summary>
            /// TieOff and NoSource are both 6100 (cpt_Off) and Audio is 6101 (cpt_Normal), so a
            /// switch can't list an alias with its original.
            /// </summary>
            TieOff = cpt_Off,
            NoSource = cpt_Off,
            Audio = cpt_Normal,
            // GRMatrix: the looks its cell takes from these: selected, over a background
            // crosspoint (TieOff) and in a preset (Video), and those of the Hdbt, Sdi, Hdmi and Icon
            // kinds and the muted cells, which no GR cell has
            NoSourceSelected = 6107,
            /// <summary>
            /// The looks after NoSourceSelected have no written values and count on from 6107, so
            /// AudioSelected is 6108 and VideoMutedSelected 6139.
            /// </summary>
            AudioSelected,
            AudioTieOff,
            AudioTieOffSelected,
            AudioVideo,
            AudioVideoSelected,
            Hdbt,
            HdbtSelected,
            HdbtTieOff,
            HdbtTieOffSelected,
            HdbtVideo,
            HdbtVideoSelected,
            Sdi,
            SdiSelected,
            SdiTieOff,
            SdiTieOffSelected,
            SdiVideo,
            SdiVideoSelected,
            Hdmi,
            HdmiSelected,
            HdmiTieOff,
            HdmiTieOffSelected,
            HdmiVideo,
            HdmiVideoSelected,
            Icon,
            IconSelected,
            IconTieOff,
            IconTieOffSelected,
            IconVideo,
            IconVideoSelected,
            Muted,
            VideoMuted,
            VideoMutedSelected,
            // PCMatrix: the PC matrix's cells (empty, unity gain or changed attenuation, muted or
            // not, forbidden; over a preset's background or a group's composite; selected or not)
            NotRouted_Selectable,
            /// <summary>
            /// The PC matrix cells continue the count from 6140 (NotRouted_Selectable, just above)
            /// to 6174 (Composite_NotRouted_Selected). Inserting a look anywhere from
            /// NoSourceSelected on shifts all of these.
            /// </summary>
            NotRouted_NotSelectable,
            Selected_NotRouted,
            UnityGain_Routed_Muted,
            UnityGain_Routed_Muted_Selected,
            UnityGain_Routed_NotMuted,
            UnityGain_Routed_NotMuted_Selected,
            AttenChanged_Routed_Muted,
            AttenChanged_Routed_Muted_Selected,
            AttenChanged_Routed_NotMuted,
            AttenChanged_Routed_NotMuted_Selected,
            Forbidden,
            Forbidden_Selected,
            Forbidden_Routed,
            Forbidden_Routed_Selected,
            Background_UnityGain_Routed_Muted,
            Background_UnityGain_Routed_Muted_Selected,
            Background_UnityGain_Routed_NotMuted,
            Background_UnityGain_Routed_NotMuted_Selected,
            Background_AttenChanged_Routed_Muted,
            Background_AttenChanged_Routed_Muted_Selected,
            Background_AttenChanged_Routed_NotMuted,
            Background_AttenChanged_Routed_NotMuted_Selected,
            Background_Forbidden,
            Background_Forbidden_Selected,
            Composite_UnityGain_Routed_Muted,
            Composite_UnityGain_Routed_Muted_Selected,
            Composite_UnityGain_Routed_NotMuted,
            Composite_UnityGain_Routed_NotMuted_Selected,
            Composite_AttenChanged_Routed_Muted,
            Composite_AttenChanged_Routed_Muted_Selected,
            Composite_AttenChanged_Routed_NotMuted,
            Composite_AttenChanged_Routed_NotMuted_Selected,
            Composite_NotRouted,
            Composite_NotRouted_Selected
        }

        /// <summary>
        /// Built with a collection initializer, which calls Add for each entry. Two entries with
        /// one key throw ArgumentException while the type initializes, and then every static member
        /// of Utahsystem fails with TypeInitializationException. Some texts repeat ("Speaker" for
        /// three kinds), and several differ from RoutableTypeToGroupTypeName's (HuddleOutput is
        /// "Mic/Line Output" here, "Output" there).
        /// </summary>
        public static readonly Dictionary<RmrProtocol_V10.ERoutableType, string> ChannelTypeName = new Dictionary<RmrProtocol_V10.ERoutableType, string>
        {
            { RmrProtocol_V10.ERoutableType.BasicMicrophone, "Mic/Line Input" },
            { RmrProtocol_V10.ERoutableType.Beamforming2Mic, "Beamforming Mic" },

            { RmrProtocol_V10.ERoutableType.CTBeamFormingMicrophone, "BMA CT" },
            { RmrProtocol_V10.ERoutableType.CTHBeamFormingMicrophone, "BMA CTH" },
            { RmrProtocol_V10.ERoutableType.CT2BeamFormingMicrophone, "BMA 360" },
            { RmrProtocol_V10.ERoutableType.Dialog360Microphone, "DIALOG_360" },
            { RmrProtocol_V10.ERoutableType.CTSpeaker, "BMA CT Speaker" },
            { RmrProtocol_V10.ERoutableType.CTHSpeaker, "BMA CTH Speaker" },
            { RmrProtocol_V10.ERoutableType.CT2Speaker, "BMA 360 Speaker" },
            { RmrProtocol_V10.ERoutableType.Dialog360SpeakerOutput, "Speaker" },
            { RmrProtocol_V10.ERoutableType.CT2VoiceLift, "BMA 360 VL" },

            { RmrProtocol_V10.ERoutableType.DialogMicrophone, "Dialog Microphone" },

            { RmrProtocol_V10.ERoutableType.Fader, "Fader" },
            { RmrProtocol_V10.ERoutableType.HuddleAuxRx, "Mobile Phone Rx" },
            { RmrProtocol_V10.ERoutableType.HuddleAuxTx, "Mobile Phone Tx" },
            { RmrProtocol_V10.ERoutableType.BluetoothRx, "Bluetooth Rx" },
            { RmrProtocol_V10.ERoutableType.BluetoothTx, "Bluetooth Tx" },
            { RmrProtocol_V10.ERoutableType.HuddleLineInput, "Line Input" },
            { RmrProtocol_V10.ERoutableType.HuddleMic, "Mic/Line Input(s) AEC" },
            { RmrProtocol_V10.ERoutableType.HuddleOutput, "Mic/Line Output" },
            { RmrProtocol_V10.ERoutableType.HuddleProcBlk, "Processing Block(" },
            { RmrProtocol_V10.ERoutableType.HuddleSpeakerOutput, "Speaker" },

            { RmrProtocol_V10.ERoutableType.LineInput, "Line Input" },
            { RmrProtocol_V10.ERoutableType.Microphone, "Mic/Line Input AEC" },
            { RmrProtocol_V10.ERoutableType.Output, "Mic/Line Output" },
            { RmrProtocol_V10.ERoutableType.OutputGR, "Mic/Line Output" },
            { RmrProtocol_V10.ERoutableType.ProcBlock, "Processing Block" },

            { RmrProtocol_V10.ERoutableType.SkypeRx, "Skype Rx" },
            { RmrProtocol_V10.ERoutableType.SkypeTx, "Skype Tx" },
            { RmrProtocol_V10.ERoutableType.SpeakerOutput, "Speaker" },
            { RmrProtocol_V10.ERoutableType.StandardMicrophone, "Mic/Line Input" },
            { RmrProtocol_V10.ERoutableType.TelcoRx, "Telco Rx" },
            { RmrProtocol_V10.ERoutableType.TelcoTx, "Telco Tx" },
            { RmrProtocol_V10.ERoutableType.USBRx, "USB Rx" },
            { RmrProtocol_V10.ERoutableType.USBTx, "USB Tx" },
            { RmrProtocol_V10.ERoutableType.VoipRx, "VoIP Rx" },
            { RmrProtocol_V10.ERoutableType.VoipTx, "VoIP Tx" },
            { RmrProtocol_V10.ERoutableType.XUSBRx, "xUSB Rx" },
            { RmrProtocol_V10.ERoutableType.XUSBTx, "xUSB Tx" }
        };

        /// <summary>
        /// Each pair is entered both ways, so for every key pairs[pairs[TelcoRx]] is TelcoRx again.
        /// A type with no partner, Microphone say, isn't a key: the indexer throws
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<RmrProtocol_V10.ERoutableType, RmrProtocol_V10.ERoutableType> ValidatableRxTxPairs = new Dictionary<RmrProtocol_V10.ERoutableType, RmrProtocol_V10.ERoutableType>
        {
            // Bluetooth Start
            { RmrProtocol_V10.ERoutableType.BluetoothRx, RmrProtocol_V10.ERoutableType.BluetoothTx },
            { RmrProtocol_V10.ERoutableType.BluetoothTx, RmrProtocol_V10.ERoutableType.BluetoothRx },
            // Bluetooth End |

            // USB Start
            { RmrProtocol_V10.ERoutableType.USBRx, RmrProtocol_V10.ERoutableType.USBTx },
            { RmrProtocol_V10.ERoutableType.USBTx, RmrProtocol_V10.ERoutableType.USBRx },
            // USB End |

            // xUSB Start
            { RmrProtocol_V10.ERoutableType.XUSBRx, RmrProtocol_V10.ERoutableType.XUSBTx },
            { RmrProtocol_V10.ERoutableType.XUSBTx, RmrProtocol_V10.ERoutableType.XUSBRx },
            // xUSB End |

            // Telco Start
            { RmrProtocol_V10.ERoutableType.TelcoRx, RmrProtocol_V10.ERoutableType.TelcoTx },
            { RmrProtocol_V10.ERoutableType.TelcoTx, RmrProtocol_V10.ERoutableType.TelcoRx },
            // Telco End |

            // VOIP Start
            { RmrProtocol_V10.ERoutableType.VoipRx, RmrProtocol_V10.ERoutableType.VoipTx },
            { RmrProtocol_V10.ERoutableType.VoipTx, RmrProtocol_V10.ERoutableType.VoipRx },
            // VOIP End |

            // Skype Start
            { RmrProtocol_V10.ERoutableType.SkypeRx, RmrProtocol_V10.ERoutableType.SkypeTx },
            { RmrProtocol_V10.ERoutableType.SkypeTx, RmrProtocol_V10.ERoutableType.SkypeRx },
            // Skype End |
        };

        /// <summary>
        /// Application.Windows must be read on the application's UI thread. The loop scans the open
        /// windows in order and returns the first whose runtime type is exactly windowType.
        /// </summary>
        public static System.Windows.Window GetWindow(Type windowType)
        {
            Window window = null;
            foreach (Window w in System.Windows.Application.Current.Windows)
            {
                // An exact Type comparison: a window of a subclass of windowType doesn't match,
                // nor does one when a base type or an interface is passed.
                if (w.GetType() == windowType)
                {
                    window = w;
                    break;
                }
            }

            // null when no open window has that type, which includes a null windowType.
            return window;
        }



        /// <summary>
        /// Most channel kinds map to the logical kind with the same name, e.g. TelcoRx to TelcoRx
        /// (0x20).
        /// </summary>
        public static ELogicalComponentType RoutableTypeToLogicalComponentType(ERoutableType routeableType)
        {
            switch (routeableType)
            {
                case ERoutableType.BasicMicrophone:
                    return ELogicalComponentType.BasicMicrophone;
                case ERoutableType.Beamforming2Mic:
                    return ELogicalComponentType.BeamformingMic2;
                case ERoutableType.CTBeamFormingMicrophone:
                    return ELogicalComponentType.CTBeamFormingMicrophone;
                case ERoutableType.CTHBeamFormingMicrophone:
                    return ELogicalComponentType.CTHBeamFormingMicrophone;
                case ERoutableType.CT2BeamFormingMicrophone:
                    return ELogicalComponentType.CT2BeamFormingMicrophone;
                case ERoutableType.CTSpeaker:
                    return ELogicalComponentType.CTSpeaker;
                case ERoutableType.CT2Speaker:
                    return ELogicalComponentType.CT2Speaker;
                case ERoutableType.CT2VoiceLift:
                    return ELogicalComponentType.CT2VoiceLift;
                case ERoutableType.CTHSpeaker:
                    return ELogicalComponentType.CTHSpeaker;
                case ERoutableType.Fader:
                    // Fader, ProcBlock, HuddleProcBlk, DialogRoomMicrophone and the two room
                    // channels return None explicitly. That is the same result as an unlisted
                    // kind, Dialog360Microphone or MixerBlock among them.
                    return ELogicalComponentType.None;
                case ERoutableType.DialogRoomMicrophone:
                    return ELogicalComponentType.None;
                case ERoutableType.LineInput:
                    return ELogicalComponentType.LineInput;
                case ERoutableType.Microphone:
                    return ELogicalComponentType.Microphone;
                case ERoutableType.Output:
                    return ELogicalComponentType.Output;
                case ERoutableType.OutputGR:
                    return ELogicalComponentType.OutputGR;
                case ERoutableType.ProcBlock:
                    return ELogicalComponentType.None;
                case ERoutableType.SpeakerOutput:
                    return ELogicalComponentType.SpeakerOutput;
                case ERoutableType.StandardMicrophone:
                    return ELogicalComponentType.StandardMicrophone;
                case ERoutableType.TelcoRx:
                    return ELogicalComponentType.TelcoRx;
                case ERoutableType.TelcoTx:
                    return ELogicalComponentType.TelcoTx;
                case ERoutableType.USBRx:
                    return ELogicalComponentType.USBRx;
                case ERoutableType.USBTx:
                    return ELogicalComponentType.USBTx;
                case ERoutableType.VoipRx:
                    return ELogicalComponentType.VoipRx;
                case ERoutableType.VoipTx:
                    return ELogicalComponentType.VoipTx;
                case ERoutableType.SkypeRx:
                    return ELogicalComponentType.SkypeRx;
                case ERoutableType.SkypeTx:
                    return ELogicalComponentType.SkypeTx;
                case ERoutableType.RoomInputChannel:
                    return ELogicalComponentType.None;
                case ERoutableType.RoomOutputChannel:
                    return ELogicalComponentType.None;
                case ERoutableType.DialogMicrophone:
                    return ELogicalComponentType.DialogMicrophone;
                case ERoutableType.XUSBRx:
                    return ELogicalComponentType.XUSBRx;
                case ERoutableType.XUSBTx:
                    return ELogicalComponentType.XUSBTx;
                case ERoutableType.HuddleMic:
                    return ELogicalComponentType.HuddleMic;
                case ERoutableType.HuddleOutput:
                    return ELogicalComponentType.HuddleOutput;
                case ERoutableType.HuddleSpeakerOutput:
                    return ELogicalComponentType.HuddleSpeakerOutput;
                case ERoutableType.HuddleAuxRx:
                    return ELogicalComponentType.HuddleAuxRx;
                case ERoutableType.BluetoothRx:
                    return ELogicalComponentType.BluetoothRx;
                case ERoutableType.HuddleProcBlk:
                    return ELogicalComponentType.None;
                case ERoutableType.HuddleAuxTx:
                    return ELogicalComponentType.HuddleAuxTx;
                case ERoutableType.HuddleLineInput:
                    return ELogicalComponentType.HuddleLineInput;
                case ERoutableType.BluetoothTx:
                    return ELogicalComponentType.BluetoothTx;
            }

            // None here is long.MaxValue, not Invalid (0), so a caller testing for "no logical
            // component" has to compare with None.
            return ELogicalComponentType.None;
        }

        /// <summary>
        /// Renames where the two enums spell a kind differently: UsbRx becomes USBRx,
        /// BluetoothReceive becomes BluetoothRx, HuddleSpeaker becomes HuddleSpeakerOutput, and
        /// CT2SoundReinforcement becomes CT2VoiceLift.
        /// </summary>
        public static ERoutableType PropertyResourceTypeToRoutableType(EPropertyResourceType propertyResourceType)
        {
            switch (propertyResourceType)
            {
                case EPropertyResourceType.BeamformingMic2:
                    return ERoutableType.Beamforming2Mic;
                case EPropertyResourceType.CTBeamFormingMicrophone:
                    return ERoutableType.CTBeamFormingMicrophone;
                case EPropertyResourceType.CTHBeamFormingMicrophone:
                    return ERoutableType.CTHBeamFormingMicrophone;
                case EPropertyResourceType.CT2BeamFormingMicrophone:
                    return ERoutableType.CT2BeamFormingMicrophone;
                case EPropertyResourceType.CTSpeaker:
                    return ERoutableType.CTSpeaker;
                case EPropertyResourceType.CTHSpeaker:
                    return ERoutableType.CTHSpeaker;
                case EPropertyResourceType.CT2Speaker:
                    return ERoutableType.CT2Speaker;
                case EPropertyResourceType.CT2SoundReinforcement:
                    return ERoutableType.CT2VoiceLift;
                case EPropertyResourceType.Fader:
                    return ERoutableType.Fader;
                case EPropertyResourceType.LineInput:
                    return ERoutableType.LineInput;
                case EPropertyResourceType.Microphone:
                    return ERoutableType.Microphone;
                case EPropertyResourceType.BasicMicrophone:
                    return ERoutableType.BasicMicrophone;
                case EPropertyResourceType.StandardMicrophone:
                    return ERoutableType.StandardMicrophone;
                case EPropertyResourceType.Output:
                    return ERoutableType.Output;
                case EPropertyResourceType.OutputGR:
                    return ERoutableType.OutputGR;
                case EPropertyResourceType.SpeakerOutput:
                    return ERoutableType.SpeakerOutput;
                case EPropertyResourceType.ProcBlock:
                    return ERoutableType.ProcBlock;
                case EPropertyResourceType.TelcoRx:
                    return ERoutableType.TelcoRx;
                case EPropertyResourceType.TelcoTx:
                    return ERoutableType.TelcoTx;
                case EPropertyResourceType.VoipRx:
                    return ERoutableType.VoipRx;
                case EPropertyResourceType.VoipTx:
                    return ERoutableType.VoipTx;
                case EPropertyResourceType.SkypeRx:
                    return ERoutableType.SkypeRx;
                case EPropertyResourceType.SkypeTx:
                    return ERoutableType.SkypeTx;
                case EPropertyResourceType.UsbRx:
                    return ERoutableType.USBRx;
                case EPropertyResourceType.UsbTx:
                    return ERoutableType.USBTx;
                case EPropertyResourceType.RoomInputChannel:
                    return ERoutableType.RoomInputChannel;
                case EPropertyResourceType.RoomOutputChannel:
                    return ERoutableType.RoomOutputChannel;
                case EPropertyResourceType.DialogMicrophone:
                    return ERoutableType.DialogMicrophone;
                case EPropertyResourceType.XUsbRx:
                    return ERoutableType.XUSBRx;
                case EPropertyResourceType.XUsbTx:
                    return ERoutableType.XUSBTx;
                case EPropertyResourceType.HuddleMic:
                    return ERoutableType.HuddleMic;
                case EPropertyResourceType.HuddleLineInput:
                    return ERoutableType.HuddleLineInput;
                case EPropertyResourceType.HuddleAuxRx:
                    return ERoutableType.HuddleAuxRx;
                case EPropertyResourceType.BluetoothReceive:
                    return ERoutableType.BluetoothRx;
                case EPropertyResourceType.HuddleProcBlock:
                    return ERoutableType.HuddleProcBlk;
                case EPropertyResourceType.HuddleOutput:
                    return ERoutableType.HuddleOutput;
                case EPropertyResourceType.HuddleSpeaker:
                    return ERoutableType.HuddleSpeakerOutput;
                case EPropertyResourceType.HuddleAuxTx:
                    return ERoutableType.HuddleAuxTx;
                case EPropertyResourceType.BluetoothTransmit:
                    return ERoutableType.BluetoothTx;
            }

            // None, GatingGroup, CTDBeamFormingMicrophone and MixerBlock aren't listed and reach
            // this ERoutableType.Unknown.
            return ERoutableType.Unknown;
        }

        /// <summary>
        /// Only four routable kinds have a resource kind; DialogRoomMicrophone maps to GatingGroup.
        /// </summary>
        public static EModelResourceType RoutableTypeToModelResourceType(ERoutableType routableType)
        {
            switch (routableType)
            {
                case ERoutableType.ProcBlock:
                    return EModelResourceType.ProcBlock;
                case ERoutableType.Fader:
                    return EModelResourceType.Fader;
                case ERoutableType.DialogRoomMicrophone:
                    return EModelResourceType.GatingGroup;
                case ERoutableType.HuddleProcBlk:
                    return EModelResourceType.HuddleProcBlock;
            }

            // EModelResourceType.None is 0xFFFF, so the result for an unlisted kind still has the
            // ProcBlock, Fader and other low bits set, and a HasFlag test on it comes out true.
            return EModelResourceType.None;
        }

        /// <summary>
        /// isTemplate changes only the Dialog360 and Huddle kinds, which gain a parenthesized
        /// prefix: HuddleMic gives "(Huddle) Mic/Line Input AEC" against "Mic/Line Input AEC".
        /// Bluetooth returns the same text both ways.
        /// </summary>
        public static string RoutableTypeToGroupTypeName(ERoutableType routableType, bool isTemplate = false)
        {
            switch (routableType)
            {
                case ERoutableType.Microphone:
                    return "Mic/Line Input AEC";
                case ERoutableType.BasicMicrophone:
                case ERoutableType.StandardMicrophone:
                    return "Mic/Line Input";
                case ERoutableType.LineInput:
                    return "Line Input";
                case ERoutableType.Beamforming2Mic:
                    return "Beamforming Mic";
                case ERoutableType.CTBeamFormingMicrophone:
                    return "BMA CT";
                case ERoutableType.CTHBeamFormingMicrophone:
                    return "BMA CTH";
                case ERoutableType.CT2BeamFormingMicrophone:
                    return "BMA 360";
                case ERoutableType.CT2VoiceLift:
                    return "BMA 360 VL";
                case ERoutableType.Dialog360Microphone:
                    // Outside a template this is "DIALOG360", while ChannelTypeName writes the
                    // same kind as "DIALOG_360".
                    if (isTemplate)
                        return "(DIALOG360) Microphone";
                    else
                        return "DIALOG360";
                case ERoutableType.Output:
                case ERoutableType.OutputGR:
                    return "Mic/Line Output";
                case ERoutableType.SpeakerOutput:
                    return "Speaker";
                case ERoutableType.CTSpeaker:
                    return "BMA CT Speaker";
                case ERoutableType.CTHSpeaker:
                    return "BMA CTH Speaker";
                case ERoutableType.CT2Speaker:
                    return "BMA 360 Speaker";
                case ERoutableType.Dialog360SpeakerOutput:
                    if (isTemplate)
                        return "(DIALOG360) Speaker";
                    else
                        return "DIALOG360 Speaker";
                case ERoutableType.TelcoRx:
                    return "Telco Rx";
                case ERoutableType.TelcoTx:
                    return "Telco Tx";
                case ERoutableType.ProcBlock:
                    return "Processing Block";
                case ERoutableType.Fader:
                    return "Fader";
                case ERoutableType.VoipRx:
                    return "VoIP Rx";
                case ERoutableType.VoipTx:
                    return "VoIP Tx";
                case ERoutableType.SkypeRx:
                    return "Skype Rx";
                case ERoutableType.SkypeTx:
                    return "Skype Tx";
                case ERoutableType.USBRx:
                    return "USB Rx";
                case ERoutableType.USBTx:
                    return "USB Tx";
                case ERoutableType.DialogRoomMicrophone:
                    return "Gating Group";
                case ERoutableType.DialogMicrophone:
                    return "Dialog Microphone";
                case ERoutableType.XUSBRx:
                    return "xUSB Rx";
                case ERoutableType.XUSBTx:
                    return "xUSB Tx";
                case ERoutableType.HuddleMic:
                    if (isTemplate)
                        return "(Huddle) Mic/Line Input AEC";
                    else
                        return "Mic/Line Input AEC";
                case ERoutableType.HuddleLineInput:
                    if (isTemplate)
                        return "(Huddle) Line Input";
                    else
                        return "Line Input";
                case ERoutableType.HuddleAuxRx:
                    if (isTemplate)
                        return "(Huddle) Mobile Phone Rx";
                    else
                        return "Mobile Phone Rx";
                case ERoutableType.BluetoothRx:
                    if (isTemplate)
                        return "Bluetooth Rx";
                    else
                        return "Bluetooth Rx";
                case ERoutableType.HuddleProcBlk:
                    if (isTemplate)
                        return "(Huddle) Processing Block";
                    else
                        return "Processing Block";
                case ERoutableType.HuddleOutput:
                    if (isTemplate)
                        return "(Huddle) Output";
                    else
                        return "Output";
                case ERoutableType.HuddleSpeakerOutput:
                    if (isTemplate)
                        return "(Huddle) Speaker";
                    else
                        return "Speaker";
                case ERoutableType.HuddleAuxTx:
                    if (isTemplate)
                        return "(Huddle) Mobile Phone Tx";
                    else
                        return "Mobile Phone Tx";
                case ERoutableType.BluetoothTx:
                    if (isTemplate)
                        return "Bluetooth Tx";
                    else
                        return "Bluetooth Tx";
            }

            // Unlisted kinds, MixerBlock and the room channels among them, return an empty string.
            return "";
        }

        /// <summary>
        /// The name of a kind for a row of the resource lists; a group's row adds " Group".
        /// </summary>
        public static string RoutableTypeToGroupTypeName(ERoutableType routableType, bool isGroup, bool isTemplate)
        {
            // With two arguments, overload resolution binds to the (routableType, isTemplate)
            // method, since this one needs all three, so the call doesn't recurse. An unknown kind
            // with isGroup set returns " Group" alone.
            string name = RoutableTypeToGroupTypeName(routableType, isTemplate);
            return isGroup ? name + " Group" : name;
        }

        /// <summary>
        /// The beamforming and speaker names differ from RoutableTypeToGroupTypeName's
        /// (CTBeamFormingMicrophone is "Beamforming CT Mic" here, "BMA CT" there). The combined
        /// receive/transmit allocations take one name, such as "Telco".
        /// </summary>
        public static string AllocationTypeToGroupTypeName(EAllocationType allocationType)
        {
            switch (allocationType)
            {
                case EAllocationType.Microphone:
                    return "Mic/Line Input AEC";
                case EAllocationType.BasicMicrophone:
                    return "Mic/Line Input";
                case EAllocationType.StandardMicrophone:
                    return "Mic/Line Input";
                case EAllocationType.LineInput:
                    return "Line Input";
                case EAllocationType.Beamforming2Mic:
                    return "Beamforming Mic";
                case EAllocationType.CT2BeamFormingMicrophone:
                    return "Beamforming 360 Mic";
                case EAllocationType.CTBeamFormingMicrophone:
                    return "Beamforming CT Mic";
                case EAllocationType.CTHBeamFormingMicrophone:
                    return "Beamforming CTH Mic";
                case EAllocationType.Dialog360Microphone:
                    return "DIALOG360 Mic";
                case EAllocationType.Output:
                case EAllocationType.OutputGR:
                    return "Mic/Line Output";
                case EAllocationType.SpeakerOutput:
                    return "Speaker";
                case EAllocationType.CTSpeaker:
                    return "BMA CT Speaker";
                case EAllocationType.CTHSpeaker:
                    return "BMA CTH Speaker";
                case EAllocationType.Dialog360SpeakerOutput:
                    return "DIALOG360 Speaker";
                case EAllocationType.CT2Speaker:
                    return "BMA 360 Speaker";
                case EAllocationType.CT2SoundReinforcement:
                    return "BMA 360 VL";
                case EAllocationType.TelcoRxTx:
                    return "Telco";
                case EAllocationType.ProcBlock:
                    return "Processing Block";
                case EAllocationType.Fader:
                    return "Fader";
                case EAllocationType.Voip:
                    return "VoIP";
                case EAllocationType.Skype:
                    return "Skype";
                case EAllocationType.Usb:
                    return "USB";
                case EAllocationType.GatingGroup:
                    return "Gating Group";
                case EAllocationType.DialogMicrophone:
                    return "Dialog Microphone";
                case EAllocationType.XUsb:
                    return "xUSB";
                case EAllocationType.Huddle_Mic:
                    return "Mic/Line Input AEC";
                case EAllocationType.Huddle_LineInput:
                    return "Line Input";
                case EAllocationType.Huddle_Telco:
                    return "Mobile Phone";
                case EAllocationType.Huddle_Bluetooth:
                    return "Bluetooth";
                case EAllocationType.Huddle_ProcBlock:
                    return "Processing Block";
                case EAllocationType.Huddle_Output:
                    return "Output";
                case EAllocationType.Huddle_Speaker:
                    return "Speaker";
                case EAllocationType.DanteInput:
                    return "Dante Input";
                case EAllocationType.DanteOutput:
                    return "Dante Output";
                case EAllocationType.Camera:
                    return "Camera";
            }

            // Unknown, MixerBlock, MicrophoneLine, MicrophoneLineOut, CTBSBeamFormingMicrophone
            // and the split Huddle_TelcoRx and Huddle_TelcoTx aren't listed and return an empty
            // string.
            return "";
        }
        
        #region Allocation Type Conversion Helpers
        /// <summary>
        /// This is an instance method although it reads no instance state, so a caller needs a
        /// Utahsystem object to reach it. Every other converter here is static.
        /// </summary>
        public EAllocationType ConvertChannelTypeToAllocationType(EPhysicalComponentType physCompType = EPhysicalComponentType.Unknown, EDevicePoolResourceType devPoolResourceType = EDevicePoolResourceType.Unknown)
        {
            // With both arguments Unknown the result is Unknown at once. Otherwise the physical
            // type is tried first and the pool type only when that switch found nothing:
            // (Microphone, Fader) gives Microphone, and (Unknown, Fader) gives Fader.
            if (physCompType == EPhysicalComponentType.Unknown && devPoolResourceType == EDevicePoolResourceType.Unknown)
                return EAllocationType.Unknown;

            if (physCompType != EPhysicalComponentType.Unknown)
            {
                switch (physCompType)
                {
                    case EPhysicalComponentType.BasicMicrophone:
                        return EAllocationType.BasicMicrophone;
                    case EPhysicalComponentType.BeamformingMic2:
                        return EAllocationType.Beamforming2Mic;
                    case EPhysicalComponentType.Dialog360Microphone:
                        return EAllocationType.Dialog360Microphone;
                    case EPhysicalComponentType.StandardMicrophone:
                        return EAllocationType.StandardMicrophone;
                    case EPhysicalComponentType.DanteLineInput:
                        return EAllocationType.DanteInput;
                    case EPhysicalComponentType.DanteOutput:
                        return EAllocationType.DanteOutput;
                    case EPhysicalComponentType.DialogRoomMicrophone:
                        return EAllocationType.DialogMicrophone;
                    case EPhysicalComponentType.LineInput:
                        return EAllocationType.LineInput;
                    case EPhysicalComponentType.Microphone:
                        return EAllocationType.Microphone;
                    case EPhysicalComponentType.Output:
                        return EAllocationType.Output;
                    case EPhysicalComponentType.OutputGR:
                        return EAllocationType.OutputGR;
                    case EPhysicalComponentType.SpeakerOutput:
                        return EAllocationType.SpeakerOutput;
                    case EPhysicalComponentType.Telco:
                        return EAllocationType.TelcoRxTx;
                    case EPhysicalComponentType.USB:
                        return EAllocationType.Usb;
                    case EPhysicalComponentType.VOIP:
                        return EAllocationType.Voip;
                    case EPhysicalComponentType.Skype:
                        return EAllocationType.Skype;
                    case EPhysicalComponentType.XUSB:
                        return EAllocationType.XUsb;
                    case EPhysicalComponentType.HuddleMic:
                        return EAllocationType.Huddle_Mic;
                    case EPhysicalComponentType.HuddleLineInput:
                        return EAllocationType.Huddle_LineInput;
                    case EPhysicalComponentType.HuddleBluetooth:
                        return EAllocationType.Huddle_Bluetooth;
                    case EPhysicalComponentType.HuddleOutput:
                        return EAllocationType.Huddle_Output;
                    // The Huddle auxiliary channels split by direction here (HuddleAuxRx to
                    // Huddle_TelcoRx, HuddleAuxTX to Huddle_TelcoTx). The name, requirement and
                    // sort helpers list only the combined Huddle_Telco, so these two get the
                    // fallbacks there: "", 0 and 150.
                    case EPhysicalComponentType.HuddleAuxTX:
                        return EAllocationType.Huddle_TelcoTx;
                    case EPhysicalComponentType.HuddleSpeaker:
                        return EAllocationType.Huddle_Speaker;
                    case EPhysicalComponentType.HuddleAuxRx:
                        return EAllocationType.Huddle_TelcoRx;
                    case EPhysicalComponentType.CTBeamFormingMicrophone:
                        return EAllocationType.CTBeamFormingMicrophone;
                    case EPhysicalComponentType.CTSpeaker:
                        return EAllocationType.CTSpeaker;
                    case EPhysicalComponentType.MixerBlock:
                        return EAllocationType.MixerBlock;
                    case EPhysicalComponentType.CTHBeamFormingMicrophone:
                        return EAllocationType.CTHBeamFormingMicrophone;
                    case EPhysicalComponentType.CTHBeamShareMicrophone:
                        return EAllocationType.CTBSBeamFormingMicrophone;
                    case EPhysicalComponentType.CTHSpeaker:
                        return EAllocationType.CTHSpeaker;
                    case EPhysicalComponentType.CT2BeamFormingMicrophone:
                        return EAllocationType.CT2BeamFormingMicrophone;
                    case EPhysicalComponentType.CT2Speaker:
                        return EAllocationType.CT2Speaker;
                    case EPhysicalComponentType.CT2SubMix:
                        return EAllocationType.CT2SoundReinforcement;
                    default:
                        break;
                }
            }

            // Reached when the physical type is Unknown or unlisted; Dialog360SpeakerOutput is one
            // of the unlisted physical types.
            if (devPoolResourceType != EDevicePoolResourceType.Unknown)
            {
                switch (devPoolResourceType)
                {
                    case EDevicePoolResourceType.ProcBlock:
                        return EAllocationType.ProcBlock;
                    case EDevicePoolResourceType.Fader:
                        return EAllocationType.Fader;
                    case EDevicePoolResourceType.HuddleProcBlk:
                        return EAllocationType.Huddle_ProcBlock;
                    default:
                        break;
                }
            }

            return EAllocationType.Unknown;
        }

        /// <summary>
        /// Mostly the reverse of ConvertChannelTypeToAllocationType, though not an exact inverse.
        /// Huddle_Telco goes to HuddleAuxRx, which comes back as Huddle_TelcoRx, and
        /// Dialog360Microphone goes to DialogRoomMicrophone, which comes back as DialogMicrophone.
        /// MixerBlock, CTBSBeamFormingMicrophone and the split Huddle telco types give Unknown.
        /// </summary>
        public static EPhysicalComponentType ConvertAllocationResourceType(EAllocationType allocType)
        {
            switch (allocType)
            {
                case EAllocationType.Microphone: return EPhysicalComponentType.Microphone;
                case EAllocationType.BasicMicrophone: return EPhysicalComponentType.BasicMicrophone;
                case EAllocationType.Beamforming2Mic: return EPhysicalComponentType.BeamformingMic2;
                // Dialog360Microphone and DialogMicrophone both map to DialogRoomMicrophone, so
                // the physical type alone can't tell which allocation it came from.
                case EAllocationType.Dialog360Microphone: return EPhysicalComponentType.DialogRoomMicrophone;
                case EAllocationType.CTBeamFormingMicrophone: return EPhysicalComponentType.CTBeamFormingMicrophone;
                case EAllocationType.Huddle_Mic: return EPhysicalComponentType.HuddleMic;
                case EAllocationType.DanteInput: return EPhysicalComponentType.DanteLineInput;
                case EAllocationType.DanteOutput: return EPhysicalComponentType.DanteOutput;
                case EAllocationType.TelcoRxTx: return EPhysicalComponentType.Telco;
                case EAllocationType.Huddle_Output: return EPhysicalComponentType.HuddleOutput;
                case EAllocationType.Huddle_Speaker: return EPhysicalComponentType.HuddleSpeaker;
                case EAllocationType.Voip: return EPhysicalComponentType.VOIP;
                case EAllocationType.Usb: return EPhysicalComponentType.USB;
                case EAllocationType.XUsb: return EPhysicalComponentType.XUSB;
                case EAllocationType.LineInput: return EPhysicalComponentType.LineInput;
                case EAllocationType.SpeakerOutput: return EPhysicalComponentType.SpeakerOutput;
                case EAllocationType.StandardMicrophone: return EPhysicalComponentType.StandardMicrophone;
                case EAllocationType.DialogMicrophone: return EPhysicalComponentType.DialogRoomMicrophone;
                case EAllocationType.Skype: return EPhysicalComponentType.Skype;
                case EAllocationType.Output: return EPhysicalComponentType.Output;
                case EAllocationType.OutputGR: return EPhysicalComponentType.OutputGR;
                case EAllocationType.Huddle_LineInput: return EPhysicalComponentType.HuddleLineInput;
                case EAllocationType.Huddle_Telco: return EPhysicalComponentType.HuddleAuxRx;
                case EAllocationType.Huddle_Bluetooth: return EPhysicalComponentType.HuddleBluetooth;
                case EAllocationType.CTSpeaker: return EPhysicalComponentType.CTSpeaker;
                case EAllocationType.CTHBeamFormingMicrophone: return EPhysicalComponentType.CTHBeamFormingMicrophone;
                case EAllocationType.CTHSpeaker: return EPhysicalComponentType.CTHSpeaker;
                case EAllocationType.Dialog360SpeakerOutput: return EPhysicalComponentType.Dialog360SpeakerOutput;
                case EAllocationType.CT2SoundReinforcement: return EPhysicalComponentType.CT2SubMix;
                case EAllocationType.CT2BeamFormingMicrophone: return EPhysicalComponentType.CT2BeamFormingMicrophone;
                case EAllocationType.CT2Speaker: return EPhysicalComponentType.CT2Speaker;
            }

            return EPhysicalComponentType.Unknown;
        }

        /// <summary>
        /// Covers the three pool kinds that ConvertChannelTypeToAllocationType's second switch
        /// produces, so ProcBlock, Fader and Huddle_ProcBlock round-trip. Every other allocation
        /// type gives Unknown.
        /// </summary>
        public static EDevicePoolResourceType ConvertAllocationTypeToDevicePoolResourceType(EAllocationType allocType)
        {
            switch (allocType)
            {
                case EAllocationType.ProcBlock: return EDevicePoolResourceType.ProcBlock;
                case EAllocationType.Fader: return EDevicePoolResourceType.Fader;
                case EAllocationType.Huddle_ProcBlock: return EDevicePoolResourceType.HuddleProcBlk;
            }

            return EDevicePoolResourceType.Unknown;
        }

        /// <summary>
        /// Each of the three requirement tables answers 0 or 1 per allocation type, and default
        /// gives 0, so an unlisted type (MixerBlock, GatingGroup, Camera, Huddle_TelcoRx) needs
        /// nothing in any of them. Across the three tables, a Beamforming2Mic needs 1, 1, 1, an
        /// Output 1, 0, 0, and a CTSpeaker 1, 0, 1.
        /// </summary>
        public static int GetClinkRequirementPerAllocationType(EAllocationType allocType)
        {
            switch (allocType)
            {
                case EAllocationType.Microphone:               return 0;
                case EAllocationType.BasicMicrophone:          return 0;
                case EAllocationType.Beamforming2Mic:          return 1;
                case EAllocationType.CTBeamFormingMicrophone:  return 1;
                case EAllocationType.CTHBeamFormingMicrophone: return 1;
                case EAllocationType.CT2BeamFormingMicrophone: return 1;
                case EAllocationType.Dialog360Microphone:      return 1;
                case EAllocationType.LineInput:                return 0;
                case EAllocationType.Output:                   return 1;
                case EAllocationType.TelcoRxTx:                return 1;
                case EAllocationType.ProcBlock:                return 1;
                case EAllocationType.Fader:                    return 1;
                case EAllocationType.MicrophoneLine:           return 1;
                case EAllocationType.MicrophoneLineOut:        return 1;
                case EAllocationType.DanteInput:               return 0;
                case EAllocationType.DanteOutput:              return 1;
                case EAllocationType.OutputGR:                 return 1;
                case EAllocationType.Voip:                     return 1;
                case EAllocationType.Usb:                      return 1;
                case EAllocationType.SpeakerOutput:            return 1;
                case EAllocationType.CTSpeaker:                return 1;
                case EAllocationType.CTHSpeaker:               return 1;
                case EAllocationType.CT2Speaker:               return 1;
                case EAllocationType.Dialog360SpeakerOutput:   return 1;
                // CT2SoundReinforcement needs 0 here but 1 in the upward table below.
                case EAllocationType.CT2SoundReinforcement:    return 0;
                case EAllocationType.StandardMicrophone:       return 0;
                case EAllocationType.DialogMicrophone:         return 0;
                case EAllocationType.Skype:                    return 1;
                case EAllocationType.XUsb:                     return 1;
                case EAllocationType.Huddle_Mic:               return 0;
                case EAllocationType.Huddle_Output:            return 1;
                case EAllocationType.Huddle_Speaker:           return 1;
                case EAllocationType.Huddle_Telco:             return 1;
                case EAllocationType.Huddle_LineInput:         return 0;
                case EAllocationType.Huddle_Bluetooth:         return 1;
                case EAllocationType.Huddle_ProcBlock:         return 1;
                default:                                       return 0;
            }
        }

        /// <summary>
        /// Only the beamforming and Dialog360 mics, CT2SoundReinforcement, DialogMicrophone, XUsb
        /// and Huddle_Bluetooth need 1 here. Every output kind needs 0.
        /// </summary>
        public static int GetPlinkUpRequirementPerAllocationType(EAllocationType allocType)
        {
            switch (allocType)
            {
                case EAllocationType.Microphone:               return 0;
                case EAllocationType.BasicMicrophone:          return 0;
                case EAllocationType.Beamforming2Mic:          return 1;
                case EAllocationType.CTBeamFormingMicrophone:  return 1;
                case EAllocationType.CTHBeamFormingMicrophone: return 1;
                case EAllocationType.CT2BeamFormingMicrophone: return 1;
                case EAllocationType.Dialog360Microphone:      return 1;
                case EAllocationType.CT2SoundReinforcement:    return 1;
                case EAllocationType.LineInput:                return 0;
                case EAllocationType.Output:                   return 0;
                case EAllocationType.TelcoRxTx:                return 0;
                case EAllocationType.ProcBlock:                return 0;
                case EAllocationType.Fader:                    return 0;
                case EAllocationType.MicrophoneLine:           return 0;
                case EAllocationType.MicrophoneLineOut:        return 0;
                case EAllocationType.DanteInput:               return 0;
                case EAllocationType.DanteOutput:              return 0;
                case EAllocationType.OutputGR:                 return 0;
                case EAllocationType.Voip:                     return 0;
                case EAllocationType.Usb:                      return 0;
                case EAllocationType.SpeakerOutput:            return 0;
                case EAllocationType.CTSpeaker:                return 0;
                case EAllocationType.CTHSpeaker:               return 0;
                case EAllocationType.CT2Speaker:               return 0;
                case EAllocationType.Dialog360SpeakerOutput:   return 0;
                case EAllocationType.StandardMicrophone:       return 0;
                case EAllocationType.DialogMicrophone:         return 1;
                case EAllocationType.Skype:                    return 0;
                case EAllocationType.XUsb:                     return 1;
                case EAllocationType.Huddle_Mic:               return 0;
                case EAllocationType.Huddle_Output:            return 0;
                case EAllocationType.Huddle_Speaker:           return 0;
                case EAllocationType.Huddle_Telco:             return 0;
                case EAllocationType.Huddle_LineInput:         return 0;
                case EAllocationType.Huddle_Bluetooth:         return 1;
                case EAllocationType.Huddle_ProcBlock:         return 0;
                default:                                       return 0;
            }
        }

        /// <summary>
        /// Needs 1 for the beamforming mics, the four array speakers (CT, CTH, CT2, Dialog360),
        /// XUsb and Huddle_Bluetooth. CT2SoundReinforcement and DialogMicrophone, which need 1
        /// upward, need 0 here.
        /// </summary>
        public static int GetPlinkDownRequirementPerAllocationType(EAllocationType allocType)
        {
            switch (allocType)
            {
                case EAllocationType.Microphone:               return 0;
                case EAllocationType.BasicMicrophone:          return 0;
                case EAllocationType.Beamforming2Mic:          return 1;
                case EAllocationType.CTBeamFormingMicrophone:  return 1;
                case EAllocationType.CTHBeamFormingMicrophone: return 1;
                case EAllocationType.CT2BeamFormingMicrophone: return 1;
                case EAllocationType.Dialog360Microphone:      return 1;
                case EAllocationType.LineInput:                return 0;
                case EAllocationType.Output:                   return 0;
                case EAllocationType.TelcoRxTx:                return 0;
                case EAllocationType.ProcBlock:                return 0;
                case EAllocationType.Fader:                    return 0;
                case EAllocationType.MicrophoneLine:           return 0;
                case EAllocationType.MicrophoneLineOut:        return 0;
                case EAllocationType.DanteInput:               return 0;
                case EAllocationType.DanteOutput:              return 0;
                case EAllocationType.OutputGR:                 return 0;
                case EAllocationType.Voip:                     return 0;
                case EAllocationType.Usb:                      return 0;
                case EAllocationType.SpeakerOutput:            return 0;
                // The array speakers are the only outputs needing 1 here; SpeakerOutput and the
                // Huddle speaker need 0.
                case EAllocationType.CTSpeaker:                return 1;
                case EAllocationType.CTHSpeaker:               return 1;
                case EAllocationType.CT2Speaker:               return 1;
                case EAllocationType.Dialog360SpeakerOutput:   return 1;
                case EAllocationType.CT2SoundReinforcement:    return 0;
                case EAllocationType.StandardMicrophone:       return 0;
                case EAllocationType.DialogMicrophone:         return 0;
                case EAllocationType.Skype:                    return 0;
                case EAllocationType.XUsb:                     return 1;
                case EAllocationType.Huddle_Mic:               return 0;
                case EAllocationType.Huddle_Output:            return 0;
                case EAllocationType.Huddle_Speaker:           return 0;
                case EAllocationType.Huddle_Telco:             return 0;
                case EAllocationType.Huddle_LineInput:         return 0;
                case EAllocationType.Huddle_Bluetooth:         return 1;
                case EAllocationType.Huddle_ProcBlock:         return 0;
                default:                                       return 0;
            }
        }

        /// <summary>
        /// Gives each channel kind a sort key, with a group row placed just before its kind's
        /// channels.
        /// </summary>
        public static int ChannelGroupRoutableSortIndex(RmrProtocol_V10.ERoutableType routableType, bool isGroup)
        {
            // Every unlisted kind keeps 300, the mixer-block and line-input kinds not named below
            // among them, and so sorts after all listed outputs. AllocationTypeSortIndex instead
            // puts its unknowns between inputs and outputs.
            int rtype = 300;
            switch (routableType)
            {
                // Inputs
                case ERoutableType.Microphone:
                    rtype = 1;
                    break;
                case ERoutableType.BasicMicrophone:
                    rtype = 2;
                    break;
                case ERoutableType.StandardMicrophone:
                    rtype = 3;
                    break;
                case ERoutableType.Beamforming2Mic:
                    rtype = 4;
                    break;
                case ERoutableType.CTBeamFormingMicrophone:
                    rtype = 5;
                    break;
                case ERoutableType.CTHBeamFormingMicrophone:
                    rtype = 6;
                    break;
                case ERoutableType.CT2BeamFormingMicrophone:
                    rtype = 7;
                    break;
                // Dialog360Microphone and CT2VoiceLift share 8, so between them the key alone sets
                // no order.
                case ERoutableType.Dialog360Microphone:
                case ERoutableType.CT2VoiceLift:
                    rtype = 8;
                    break;
                case ERoutableType.DialogMicrophone:
                    rtype = 9;
                    break;
                case ERoutableType.LineInput:
                    rtype = 10;
                    break;
                case ERoutableType.HuddleMic:
                    rtype = 11;
                    break;
                case ERoutableType.HuddleLineInput:
                    rtype = 12;
                    break;
                case ERoutableType.USBRx:
                    rtype = 13;
                    break;
                case ERoutableType.XUSBRx:
                    rtype = 14;
                    break;
                case ERoutableType.TelcoRx:
                    rtype = 15;
                    break;
                case ERoutableType.VoipRx:
                    rtype = 16;
                    break;
                case ERoutableType.SkypeRx:
                    rtype = 17;
                    break;
                case ERoutableType.HuddleAuxRx:
                    rtype = 18;
                    break;
                case ERoutableType.BluetoothRx:
                    rtype = 19;
                    break;
                case ERoutableType.RoomInputChannel:
                    rtype = 20;
                    break;
                case ERoutableType.ProcBlock:
                    rtype = 125;
                    break;
                case ERoutableType.HuddleProcBlk:
                    rtype = 130;
                    break;
                case ERoutableType.Fader:
                    rtype = 140;
                    break;

                // Outputs
                case ERoutableType.Output:
                    rtype = 200;
                    break;
                // OutputGR's 207 lies past HuddleSpeakerOutput's 206, so it sorts after every
                // speaker, while HuddleOutput at 201 comes right after Output. CT2Speaker and
                // Dialog360SpeakerOutput share 205.
                case ERoutableType.OutputGR:
                    rtype = 207;
                    break;
                case ERoutableType.HuddleOutput:
                    rtype = 201;
                    break;
                case ERoutableType.SpeakerOutput:
                    rtype = 202;
                    break;
                case ERoutableType.CTSpeaker:
                    rtype = 203;
                    break;
                case ERoutableType.CTHSpeaker:
                    rtype = 204;
                    break;
                case ERoutableType.CT2Speaker:
                    rtype = 205;
                    break;
                case ERoutableType.Dialog360SpeakerOutput:
                    rtype = 205;
                    break;
                case ERoutableType.HuddleSpeakerOutput:
                    rtype = 206;
                    break;
                case ERoutableType.USBTx:
                    rtype = 208;
                    break;
                case ERoutableType.XUSBTx:
                    rtype = 209;
                    break;
                case ERoutableType.TelcoTx:
                    rtype = 210;
                    break;
                case ERoutableType.VoipTx:
                    rtype = 211;
                    break;
                case ERoutableType.SkypeTx:
                    rtype = 212;
                    break;
                case ERoutableType.HuddleAuxTx:
                    rtype = 213;
                    break;
                case ERoutableType.BluetoothTx:
                    rtype = 214;
                    break;
                case ERoutableType.RoomOutputChannel:
                    rtype = 215;
                    break;
            }

            // Doubling leaves room for a group key one below each channel key: a Microphone group
            // sorts at 1 and its channels at 2, a BasicMicrophone group at 3 and its channels at
            // 4. Inputs span 1 to 40, blocks and faders 249 to 280, outputs 399 to 430, and
            // unlisted kinds 599 and 600.
            return ((rtype * 2) - (isGroup ? 1 : 0));
        }

        /// <summary>
        /// Fixed keys: inputs 50 to 71 (no type takes 55), processing 100 to 102, and outputs and
        /// the rest 200 to 211.
        /// </summary>
        public static int AllocationTypeSortIndex(EAllocationType allocationType)
        {
            // Inputs are sorted first; outputs sorted last
            switch (allocationType)
            {
                // Inputs
                case EAllocationType.Microphone:
                    return 50;
                case EAllocationType.BasicMicrophone:
                    return 51;
                case EAllocationType.StandardMicrophone:
                    return 52;
                case EAllocationType.Beamforming2Mic:
                    return 53;
                case EAllocationType.CTBeamFormingMicrophone:
                    return 54;
                case EAllocationType.CTHBeamFormingMicrophone:
                    return 56;
                case EAllocationType.CT2BeamFormingMicrophone:
                    return 57;
                case EAllocationType.Dialog360Microphone:
                    // CT2BeamFormingMicrophone and Dialog360Microphone both take 57, so the key
                    // alone doesn't order them.
                    return 57;
                case EAllocationType.CT2SoundReinforcement:
                    return 58;
                case EAllocationType.DialogMicrophone:
                    return 59;
                case EAllocationType.Huddle_Mic:
                    return 60;
                case EAllocationType.LineInput:
                    return 61;
                case EAllocationType.Huddle_LineInput:
                    return 62;
                case EAllocationType.DanteInput:
                    return 63;
                case EAllocationType.Usb:
                    return 64;
                case EAllocationType.XUsb:
                    return 65;
                case EAllocationType.TelcoRxTx:
                    return 66;
                case EAllocationType.Voip:
                    return 67;
                case EAllocationType.Skype:
                    return 68;
                case EAllocationType.Huddle_Telco:
                    return 69;
                case EAllocationType.Huddle_Bluetooth:
                    return 70;
                case EAllocationType.MicrophoneLine:
                    return 71;

                case EAllocationType.ProcBlock:
                    return 100;
                case EAllocationType.Huddle_ProcBlock:
                    return 101;
                case EAllocationType.Fader:
                    return 102;

                // Outputs
                case EAllocationType.Output:
                    return 200;
                case EAllocationType.SpeakerOutput:
                    return 201;
                case EAllocationType.CTSpeaker:
                    return 202;
                case EAllocationType.CTHSpeaker:
                    return 203;
                case EAllocationType.CT2Speaker:
                    return 204;
                case EAllocationType.Dialog360SpeakerOutput:
                    // CT2Speaker and Dialog360SpeakerOutput both take 204.
                    return 204;
                case EAllocationType.OutputGR:
                    return 205;
                case EAllocationType.Huddle_Output:
                    return 206;
                case EAllocationType.Huddle_Speaker:
                    return 207;
                case EAllocationType.DanteOutput:
                    return 208;
                case EAllocationType.MicrophoneLineOut:
                    return 209;
                case EAllocationType.GatingGroup:
                    return 210;
                case EAllocationType.Camera:
                    return 211;
            }

            return 150; // Sort unknown types in between inputs and outputs.
        }

        // Localized display name of a channel type; falls back to ChannelTypeName or the enum name.
        public static string ChannelToCultureString(ERoutableType routableType)
        {
            // Three sources in rising precedence: the enum name, then ChannelTypeName, then the
            // switch, which overwrites both. OutputGR and XUSBRx aren't in the switch and keep the
            // dictionary's text ("Mic/Line Output", "xUSB Rx"). RoomInputChannel is in neither and
            // keeps its enum name.
            string retVal = routableType.ToString();
            if (Utahsystem.ChannelTypeName.ContainsKey(routableType))
                retVal = Utahsystem.ChannelTypeName[routableType];

            // Every case here reads a resource, so these names follow the resource culture at call
            // time, unlike the dictionary's fixed texts.
            switch (routableType)
            {
                case ERoutableType.Microphone: retVal = Properties.Resources.Microphone; break;
                case ERoutableType.BasicMicrophone: retVal = Properties.Resources.UtahsystemBasicMicrophone; break;
                case ERoutableType.Beamforming2Mic: retVal = Properties.Resources.UtahsystemBeamformingMic; break;
                case ERoutableType.LineInput: retVal = Properties.Resources.UtahsystemLineInput; break;
                // Output takes the LineOutput resource rather than the dictionary's "Mic/Line
                // Output". DialogRoomMicrophone, lower down, takes the gating-group name.
                case ERoutableType.Output: retVal = Properties.Resources.LineOutput; break;
                case ERoutableType.TelcoRx: retVal = Properties.Resources.UtahsystemTelcoRx; break;
                case ERoutableType.TelcoTx: retVal = Properties.Resources.UtahsystemTelcoTx; break;
                case ERoutableType.ProcBlock: retVal = Properties.Resources.UtahsystemProcBlock; break;
                case ERoutableType.Fader: retVal = Properties.Resources.UtahsystemFader; break;
				case ERoutableType.DanteLineInput: retVal = Properties.Resources.UtahsystemDanteLineInput; break;
                case ERoutableType.DanteOutput: retVal = Properties.Resources.UtahsystemDanteOutput; break;
                case ERoutableType.VoipRx: retVal = Properties.Resources.GroupHeader_VoipRx; break;
                case ERoutableType.VoipTx: retVal = Properties.Resources.GroupHeader_VoipTx; break;
                case ERoutableType.USBRx: retVal = Properties.Resources.GroupHeader_UsbRx; break;
                case ERoutableType.USBTx: retVal = Properties.Resources.GroupHeader_UsbTx; break;
                case ERoutableType.SpeakerOutput: retVal = Properties.Resources.UtahsystemSpeakerOutput; break;
                case ERoutableType.StandardMicrophone: retVal = Properties.Resources.UtahsystemStandardMicrophone; break;
                case ERoutableType.DialogRoomMicrophone: retVal = Properties.Resources.UtahsystemGatingGroupName; break;
                case ERoutableType.DialogMicrophone: retVal = Properties.Resources.UtahsystemDialogMicrophone; break;
                case ERoutableType.SkypeRx: retVal = Properties.Resources.GroupHeader_SkypeRx; break;
                case ERoutableType.SkypeTx: retVal = Properties.Resources.GroupHeader_SkypeTx; break;

                case ERoutableType.HuddleMic: retVal = Properties.Resources.UtahsystemHuddleMic; break;
                case ERoutableType.HuddleOutput: retVal = Properties.Resources.UtahsystemHuddleOutput; break;
                case ERoutableType.HuddleSpeakerOutput: retVal = Properties.Resources.UtahsystemHuddleSpeaker; break;
                case ERoutableType.HuddleAuxRx: retVal = Properties.Resources.UtahsystemHuddleAuxRx; break;
                case ERoutableType.HuddleAuxTx: retVal = Properties.Resources.UtaysystemHuddleAuxTx; break;
                case ERoutableType.HuddleLineInput: retVal = Properties.Resources.UtahsystemHuddleLineInput; break;
                case ERoutableType.BluetoothRx: retVal = Properties.Resources.Bluetooth_Rx; break;
                case ERoutableType.BluetoothTx: retVal = Properties.Resources.Bluetooth_Tx; break;
                case ERoutableType.HuddleProcBlk: retVal = Properties.Resources.UtahsystemHuddleProcBlk; break;

                // CT and CTH
                case ERoutableType.CTBeamFormingMicrophone: retVal = Properties.Resources.UtahsystemBeamformingMicCT; break;
                case ERoutableType.CTSpeaker: retVal = Properties.Resources.UtahsystemCTSpeaker; break;
                // MixerBlock gets its default base-name resource as a display name; it isn't in
                // ChannelTypeName, so without this case it would show its enum name.
                case ERoutableType.MixerBlock: retVal = Properties.Resources.UtahsystemMixerBlockDefaultBaseName; break;
                case ERoutableType.CTHBeamFormingMicrophone: retVal = Properties.Resources.UtahsystemBeamformingMicCTH; break;
                case ERoutableType.CTHSpeaker: retVal = Properties.Resources.UtahsystemCTHSpeaker; break;
                // CT2
                case ERoutableType.CT2BeamFormingMicrophone: retVal = Properties.Resources.CT2BeamformingMicrophone2; break;
                case ERoutableType.Dialog360Microphone: retVal = Properties.Resources.Dialog360Microphone; break;

                case ERoutableType.CT2Speaker: retVal = Properties.Resources.CT2SpeakerOutput; break;
                case ERoutableType.Dialog360SpeakerOutput: retVal = Properties.Resources.Dialog360Speaker; break;
                case ERoutableType.CT2VoiceLift: retVal = Properties.Resources.CT2VoiceLift; break;
            }

            return retVal;
        }
        #endregion

        /// <summary>
        /// Maps a protocol version number to a release label: 10 gives "7.x", 9 gives "6.x" and 8
        /// gives "5.x".
        /// </summary>
        public static string ConvertRoomRVersion(ushort ver)
        {
            switch(ver)
            {
                case 10:
                    return "7.x";
                case 9:
                    return "6.x";
                case 8:
                    return "5.x";
                // Every other value, 11 and above as well as 7 and below, reads "< 5.x".
                default:
                    return "< 5.x";
            }
        }

        /// <summary>
        /// Builds a new UserNameValidationRule on each call and runs it under the current UI
        /// culture. The WPF ValidationResult returned carries whatever IsValid and ErrorContent the
        /// rule sets.
        /// </summary>
        public static ValidationResult ValidateUserName(string userName)
        {
            return new UserNameValidationRule().Validate(userName, System.Globalization.CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Same pattern as ValidateUserName, with PasswordValidationRule. The password is passed to
        /// the rule as given.
        /// </summary>
        public static ValidationResult ValidatePassword(string pwd)
        {
            return new PasswordValidationRule().Validate(pwd, System.Globalization.CultureInfo.CurrentUICulture);
        }

        [Flags]
        public enum EUtahConsoleApp
        {
            None = 0,
            GreenRiver = 0x00000001,
            TelvevanNR = 0x00000002,
            Sundance = 0x00000004,
            Huddle = 0x00000008,
            Dialog360 = 0x00000010,
            /// <summary>
            /// All is 0xFF, the low eight bits: it covers the five programs above (0x01 to 0x10)
            /// and three bits no member uses. None is 0, so HasFlag(None) is true for any value.
            /// </summary>
            All = 0x000000FF,
            // LocatorUtils: the programs the locator service's client asks the service for,
            // and the families DeviceFamilyMap files device models under; all lie above All
            NoApp = None,
            undefined = None,
            /// <summary>
            /// Console and every later bit start at 0x100, outside All. All.HasFlag(Console) is
            /// false, so a test against All never admits these.
            /// </summary>
            Console = 0x00000100,
            SLF = 0x00000200,
            Access = 0x00000400,
            ManageHD = 0x00000800,
            VSM2 = 0x00001000,
            ceiling_mic = 0x00002000,
            audio_dsp = 0x00004000,
            video_locator = 0x00008000,
            touchpanel = 0x00010000,
            // SolvaNex: the families its locators serve (Converge Pro 2 units speak TIMP EPA,
            // Converge 880 units GreenRiver's EPPT), a new client connection's empty family and the
            // clients that take identify packets
            CONVERGE_PRO2 = TelvevanNR,
            EUtahConsoleApp_Converge880 = GreenRiver,
            EUtahConsoleApp_NullDevice = None,
            /// <summary>
            /// Each later program takes the next free single bit, from 0x20000 for this one up to
            /// 0x100000 for Lectern. The aliases just above reuse the first programs' bits.
            /// </summary>
            eConsoleApp_CableNet = 0x00020000,
            // Selection: the programs of the RoomR products
            RoomR = 0x00040000,
            Roomready = 0x00080000,
            Lectern = 0x00100000
        }

        public enum EMatrixCommandType
        {
            /// <summary>
            /// MatrixCrosspoint is 0, the default; OutputRefCrosspoint is 1.
            /// </summary>
            MatrixCrosspoint,
            OutputRefCrosspoint
        }

        public enum EPartitionResourceType
        {
            /// <summary>
            /// Values 0 to 4 line up with PartitionResourceDefaultBaseName's entries, so a value
            /// cast to int indexes its base name.
            /// </summary>
            None = 0x00000000,
            MixerBlock = 0x00000001,
            RoutingGroup = 0x00000002,
            ControlGroup = 0x00000003,
            ColoredBox = 0x00000004
        }

        public enum EPropertyGroupType
        {
            /// <summary>
            /// None is 0; LogicalComponent, DeviceResource and GatingGroup are 1 to 3 by position.
            /// The later kinds carry their own numbers from 8800 and 5400.
            /// </summary>
            None,
            LogicalComponent,
            DeviceResource,
            GatingGroup,
            // PCAudioConfigProperties: the group kinds its Properties tab sorts resources into
            // (the project's own numbers)
            Standard = 8800,
            Group = 8801,
            Source = 8802,
            // GRAudioConfigPropertiesViewModel: the personal microphones' user buttons (the
            // project's own number)
            UserButtons = 5400
        }

        public enum EPropertyResourceType
        {
            /// <summary>
            /// Only None has a written number. Each member after it is one more than the last, so
            /// Microphone is 1 and CT2SoundReinforcement is 42, and inserting a member renumbers
            /// every one after it.
            /// </summary>
            None = 0,
            Microphone,
            BasicMicrophone,
            LineInput,
            Output,
            OutputGR,
            TelcoRx,
            TelcoTx,
            ProcBlock,
            Fader,
            BeamformingMic2,
            GatingGroup,
            VoipRx,
            VoipTx,
            UsbRx,
            UsbTx,
            SpeakerOutput,
            StandardMicrophone,
            RoomInputChannel,
            RoomOutputChannel,
            DialogMicrophone,
            SkypeRx,
            SkypeTx,
            XUsbRx,
            XUsbTx,
            HuddleMic,
            HuddleOutput,
            HuddleSpeaker,
            HuddleAuxRx,
            HuddleAuxTx,
            HuddleLineInput,
            HuddleProcBlock,
            BluetoothReceive,
            BluetoothTransmit,
            CTBeamFormingMicrophone,
            /// <summary>
            /// CTDBeamFormingMicrophone (35) has no case in PropertyResourceTypeToRoutableType and
            /// maps to ERoutableType.Unknown there.
            /// </summary>
            CTDBeamFormingMicrophone,
            CTSpeaker,
            CTHBeamFormingMicrophone,
            CTHSpeaker,
            CT2BeamFormingMicrophone,
            CT2Speaker,
            MixerBlock,
            CT2SoundReinforcement
        };

        // RoomRWrappers: the names a new DIALOG 20 receiver and its two slots are given.
        public const string DIALOG20_RECEIVER_DEFAULT_NAME = "DIALOG20";
        /// <summary>
        /// These default names are consts, so their text is compiled into every assembly that uses
        /// them.
        /// </summary>
        public const string DIALOG20_SLOT1_DEFAULT_NAME = "Slot 1";
        public const string DIALOG20_SLOT2_DEFAULT_NAME = "Slot 2";

        // RoomRWrappers: the two kinds of output reference settings and the two lists of
        // crosspoints that an output reference keeps.
        public enum OutputRefType
        {
            /// <summary>
            /// ReferenceBased is 0, so a default value reads as reference-based.
            /// </summary>
            OutputRefType_ReferenceBased,
            OutputRefType_Custom
        }

        public enum OutputRefCrosspointType
        {
            /// <summary>
            /// Starts at 1, so default(OutputRefCrosspointType), 0, is neither list and prints as
            /// "0".
            /// </summary>
            OutputRefCrosspoint_MicRef = 1,
            OutputRefCrosspoint_ExclusionList = 2
        }

        // RenroNor: the pin mode its converter checks a GPIO pin against, numbered as
        // EGPIOPinType.Powered_Logic_Output.
        public enum EPinMode
        {
            /// <summary>
            /// The (int) cast gives Logic_Powered the number 3. It equals
            /// EGPIOPinType.Powered_Logic_Output only as a number, so comparing the two types still
            /// needs a cast.
            /// </summary>
            Logic_Powered = (int)EGPIOPinType.Powered_Logic_Output,
        }

        // VelreNex: the console program a locator or a client connection works for; a
        // locator that serves no particular program, and a new connection, start with UNKNOWN.
        public enum UtahConsoleApp
        {
            /// <summary>
            /// UNKNOWN and Unknown are both 0, the default, so a switch can list only one of them.
            /// </summary>
            UNKNOWN = 0,
            Unknown = UNKNOWN,
            // EPADeviceHandler and GRHandler: the programs their connections' temporary
            // folders are kept for
            ePB = 1,
            /// <summary>
            /// ePB is 1 and GRHandler 2, set by position after the two zero names.
            /// </summary>
            GRHandler = 2
        }

        // LocatorUtils: the device models the locator service's client tells apart, by their
        // protocol type
        public enum EUtahDeviceType : ushort
        {
            /// <summary>
            /// The one member copies the protocol's data-type constant at compile time into a
            /// ushort-based enum, so a ushort value casts straight to it. A change to the
            /// protocol's value reaches this member only when this assembly is rebuilt.
            /// </summary>
            EDT_VSM_2 = RmrProtocol_V10.Constants.EDataType.EDT_VSM_2
        }
    }

}
