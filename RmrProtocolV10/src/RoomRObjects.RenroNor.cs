using System;

namespace RmrProtocol_V10
{
    // The members and classes of the RoomR objects that the version 8 converter (RenroNor) names;
    // values, XML and payloads follow the declarations as in RoomRObjects.cs. Property IDs that no line
    // gives are numbered from 0x00030000. Where another piece of a class declares its properties
    // (ChannelObjects.cs, RoomRObjects.Converters.cs, .Eppt.cs, .Wrapped.cs), the further properties
    // of this piece are declared there, and the members that piece has stand there once; so do the
    // members RoomRObjects.cs and the EvveTor pieces already declare.

    public partial class CBFZone
    {
        public Byte BeamWidth
        {
            get { return Get<Byte>("BeamWidth"); }
            set { Set("BeamWidth", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte TalkerHeight
        {
            get { return Get<Byte>("TalkerHeight"); }
            set { Set("TalkerHeight", value); }
        }

        public Decimal X
        {
            get { return Get<Decimal>("X"); }
            set { Set("X", value); }
        }

        public Decimal Y
        {
            get { return Get<Decimal>("Y"); }
            set { Set("Y", value); }
        }
    }

    /// <summary>
    /// RoomR object BeamReport of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CBeamReport : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3101; } }

        public CBeamReport()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CBeamReport(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            ChildArray<CBFZone>("BFZone");
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }
    }

    public partial class CBeamReportCmd
    {
        protected override void DeclareProperties()
        {
            ChildArray<CBeamReport>("BeamReport");
            Property<UInt16>("Count", 0x00030010, 0);
        }

        public CBeamReport[] BeamReport
        {
            get { return GetArray<CBeamReport>("BeamReport"); }
            set { SetArray("BeamReport", value); }
        }

        public UInt16 Count
        {
            get { return Get<UInt16>("Count"); }
            set { Set("Count", value); }
        }
    }

    public partial class CCP2USBExpanderDeviceProps
    {
        public CUsbReceiveExp[] UsbReceiveExp { get; set; } = new CUsbReceiveExp[0];

        public CUsbTransmitExp[] UsbTransmitExp { get; set; } = new CUsbTransmitExp[0];
    }

    public partial class CCT2BeamFormingMicrophone
    {
        protected override void DeclareProperties()
        {
            Child<CAutomaticGainControl>("AGC");
            Property<Byte>("AgcAlcMode", 0x00030012, 0);
            Property<UInt32>("AllocatedCustomBeams", 0x00030013, 0u);
            ChildArray<CBFZone>("BFZone");
            Property<Int16>("BeamRotation", 0x00030014, (Int16)0);
            Property<Decimal>("CeilingHeight", 0x00030015, 0m);
            Property<UInt16>("CoveragePattern", 0x00030016, (UInt16)0);
            Property<Byte>("CoverageSize", 0x00030017, 0);
            Property<Boolean>("CustomBeam", 0x00030018, false);
            Property<UInt32>("EnabledCustomBeams", 0x00030019, 0u);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("HDEchoCancelEnable", 0x0003000B, 0);
            Property<Byte>("HDEchoCancelMode", 0x00093001, 0);
            Property<Decimal>("HoldTime", 0x0003001A, 0m);
            Property<Boolean>("LastBeamOn", 0x0003001B, false);
            Property<Byte>("MaxActiveBeams", 0x0003001C, 0);
            // PropertyChannels: the units the beam panels show lengths in (EMeasurementUnits)
            Property<Byte>("MeasurementUnits", 0x00093002, 0);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("MuteBrightness", 0x0003001D, 0);
            Property<Byte>("MuteColor", 0x0003001E, 0);
            Property<Byte>("MuteLedBlinkMode", 0x0003001F, 0);
            Child<CNoiseCancellation>("NoiseCancellation");
            Property<Byte>("NonLinearProcessing", 0x0003000F, 0);
            Property<Decimal>("OffAttenuation", 0x00030020, 0m);
            Property<Byte>("PoeSwitchPosition", 0x00030021, 0);
            Property<Decimal>("RefGain", 0x00030022, 0m);
            Property<Byte>("Sensitivity", 0x00030023, 0);
            Property<Byte>("SetHighPass", 0x00030024, 0);
            Property<Byte>("SetHumFilter", 0x00030025, 0);
            Property<Byte>("SetLowPass", 0x00030026, 0);
            Property<Byte>("UnMuteBrightness", 0x00030027, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x00030028, 0);
            Property<Byte>("UnmuteColor", 0x00030029, 0);
        }

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public Byte AgcAlcMode
        {
            get { return Get<Byte>("AgcAlcMode"); }
            set { Set("AgcAlcMode", value); }
        }

        public UInt32 AllocatedCustomBeams
        {
            get { return Get<UInt32>("AllocatedCustomBeams"); }
            set { Set("AllocatedCustomBeams", value); }
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public Int16 BeamRotation
        {
            get { return Get<Int16>("BeamRotation"); }
            set { Set("BeamRotation", value); }
        }

        public Decimal CeilingHeight
        {
            get { return Get<Decimal>("CeilingHeight"); }
            set { Set("CeilingHeight", value); }
        }

        public UInt16 CoveragePattern
        {
            get { return Get<UInt16>("CoveragePattern"); }
            set { Set("CoveragePattern", value); }
        }

        public Byte CoverageSize
        {
            get { return Get<Byte>("CoverageSize"); }
            set { Set("CoverageSize", value); }
        }

        public Boolean CustomBeam
        {
            get { return Get<Boolean>("CustomBeam"); }
            set { Set("CustomBeam", value); }
        }

        public UInt32 EnabledCustomBeams
        {
            get { return Get<UInt32>("EnabledCustomBeams"); }
            set { Set("EnabledCustomBeams", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public Decimal HoldTime
        {
            get { return Get<Decimal>("HoldTime"); }
            set { Set("HoldTime", value); }
        }

        public Boolean LastBeamOn
        {
            get { return Get<Boolean>("LastBeamOn"); }
            set { Set("LastBeamOn", value); }
        }

        public Byte MaxActiveBeams
        {
            get { return Get<Byte>("MaxActiveBeams"); }
            set { Set("MaxActiveBeams", value); }
        }

        /// <summary>
        /// The range the beam panel offers for MaxActiveBeams; the project's own choice.
        /// </summary>
        public const Byte MaxActiveBeams_Min = 1;

        public const Byte MaxActiveBeams_Max = 8;

        public const Byte MaxActiveBeams_Default = 8;

        public const Boolean LastBeamOn_Default = true;

        /// <summary>
        /// The hold time's range, step and default in seconds; the project's own choice.
        /// </summary>
        public const Double HoldTime_Min = 0.1;

        public const Double HoldTime_Max = 3.0;

        public const Double HoldTime_Increment = 0.1;

        public const Double HoldTime_Default = 0.5;

        public Byte MeasurementUnits
        {
            get { return Get<Byte>("MeasurementUnits"); }
            set { Set("MeasurementUnits", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }

        // PropertyChannels: the HD echo canceller's mono or stereo mode (the property ID is
        // the project's own)
        public Byte HDEchoCancelMode
        {
            get { return Get<Byte>("HDEchoCancelMode"); }
            set { Set("HDEchoCancelMode", value); }
        }

        public Decimal OffAttenuation
        {
            get { return Get<Decimal>("OffAttenuation"); }
            set { Set("OffAttenuation", value); }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }

        public Byte Sensitivity
        {
            get { return Get<Byte>("Sensitivity"); }
            set { Set("Sensitivity", value); }
        }

        public Byte SetHighPass
        {
            get { return Get<Byte>("SetHighPass"); }
            set { Set("SetHighPass", value); }
        }

        public Byte SetHumFilter
        {
            get { return Get<Byte>("SetHumFilter"); }
            set { Set("SetHumFilter", value); }
        }

        public Byte SetLowPass
        {
            get { return Get<Byte>("SetLowPass"); }
            set { Set("SetLowPass", value); }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }
    }

    public partial class CCT2DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<bool>("Bridge", 0x0003002A, false);
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<Byte>("PLinkOrder", 0x00030007, 0);
            Property<String>("SerialNumber", 0x00030008, "");
        }

        public bool Bridge
        {
            get { return Get<bool>("Bridge"); }
            set { Set("Bridge", value); }
        }

        public static UInt32 Bridge_PropertyID
        {
            get { return 0x0003002A; }
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public static UInt32 LocateTimeout_PropertyID
        {
            get { return 0x00030006; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    public partial class CCT2SpeakerOutput
    {
        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }
    }

    /// <summary>
    /// PropertyChannels: the ceiling-tile beamformer's HD echo canceller mode and reference
    /// gain, as the CTH's (the same property IDs), which its panel reads and writes.
    /// </summary>
    public partial class CCTBeamFormingMicrophone
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("HDEchoCancelMode", 0x00093001, 0);
            Property<Decimal>("RefGain", 0x00030022, 0m);
        }

        public Byte HDEchoCancelMode
        {
            get { return Get<Byte>("HDEchoCancelMode"); }
            set { Set("HDEchoCancelMode", value); }
        }

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }
    }

    /// <summary>
    /// The Dante ceiling-tile beamformer's channel settings, as its CT sibling declares them
    /// (the same property IDs), which its panel reads and writes.
    /// </summary>
    public partial class CCTDBeamFormingMicrophone
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("AutomaticLevelControlEnable", 0x29000109, 0);
            Property<Decimal>("Gain", 0x29000102, 0m);
            Property<Decimal>("GainMax", 0x29000103, 0m);
            Property<Decimal>("GainMin", 0x29000104, 0m);
            Property<Byte>("HDEchoCancelEnable", 0x2900010B, 0);
            Property<Byte>("Mute", 0x29000105, 0);
            Property<Byte>("NonLinearProcessing", 0x2900010F, 0);
            Property<Byte>("HDEchoCancelMode", 0x00093001, 0);
        }

        // PropertyChannels: the HD echo canceller's mono or stereo mode, as the CTH's
        public Byte HDEchoCancelMode
        {
            get { return Get<Byte>("HDEchoCancelMode"); }
            set { Set("HDEchoCancelMode", value); }
        }

        public Byte AutomaticLevelControlEnable
        {
            get { return Get<Byte>("AutomaticLevelControlEnable"); }
            set { Set("AutomaticLevelControlEnable", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte HDEchoCancelEnable
        {
            get { return Get<Byte>("HDEchoCancelEnable"); }
            set { Set("HDEchoCancelEnable", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte NonLinearProcessing
        {
            get { return Get<Byte>("NonLinearProcessing"); }
            set { Set("NonLinearProcessing", value); }
        }
    }

    public partial class CCTHBeamFormingMicrophone
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("RefGain", 0x00030022, 0m);
            Property<Byte>("HDEchoCancelMode", 0x00093001, 0);
        }

        // PropertyChannels: the HD echo canceller's mono or stereo mode (the property ID is
        // the project's own)
        public Byte HDEchoCancelMode
        {
            get { return Get<Byte>("HDEchoCancelMode"); }
            set { Set("HDEchoCancelMode", value); }
        }

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }
    }

    public partial class CCameraPreset
    {
        protected override void DeclareProperties()
        {
            Property<String>("HexString", 0x0003002D, "");
            Property<bool>("IsEnabled", 0x0003002E, false);
        }

        public String HexString
        {
            get { return Get<String>("HexString"); }
            set { Set("HexString", value); }
        }

        public bool IsEnabled
        {
            get { return Get<bool>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }
    }

    /// <summary>
    /// Command CameraPresetCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCameraPresetCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CameraPresetCmd; } }

        public CCameraPresetCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCameraPresetCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CCameraPresetCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CameraPresetCmd; }
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<String>("ConfigName", 0x0003002F, "");
            Property<Byte>("Enable", 0x00030030, 0);
            Property<String>("Message", 0x00030031, "");
            Property<String>("PresetString", 0x00030032, "");
            Property<UInt32>("PropertyID", 0x00000000, 0);
            Property<bool>("SuccessStatus", 0x00030011, false);
        }

        public String ConfigName
        {
            get { return Get<String>("ConfigName"); }
            set { Set("ConfigName", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public String PresetString
        {
            get { return Get<String>("PresetString"); }
            set { Set("PresetString", value); }
        }

        public UInt32 PropertyID
        {
            get { return Get<UInt32>("PropertyID"); }
            set { Set("PropertyID", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }
    }

    public partial class CCameraProps
    {
        protected override void DeclareProperties()
        {
            Child<CCamera>("Camera");
            ChildArray<CCameraPreset>("CameraPreset");
            Child<CDelay>("Delay");
            Property<UInt32>("GatingGroupID", 0x00030034, 0);
            Property<String>("IPAddress", 0x00030035, "");
            Property<bool>("IsEnabled", 0x0003002E, false);
            Property<Byte>("Port", 0x00030036, 0);
            Property<Byte>("ViscaID", 0x00030037, 0);
            Property<Byte>("ViscaMode", 0x00030038, 0);
            // Model: what the project model keeps of a camera besides its settings
            Property<UInt32>("ModelID", 0x00047096, 0u);
            Property<Boolean>("IsClearoneCamera", 0x00047097, false);
            Property<UInt32>("DeviceID", 0x00047098, 0u);
            Property<String>("ClipboardFormatString", 0x00047099, "");
            Property<UInt32>("LastRanPresetID", 0x0004709A, 0u);
        }

        public CCamera Camera
        {
            get { return GetChild<CCamera>("Camera"); }
            set { SetChild("Camera", value); }
        }

        public CCameraPreset[] CameraPreset
        {
            get { return GetArray<CCameraPreset>("CameraPreset"); }
            set { SetArray("CameraPreset", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public UInt32 GatingGroupID
        {
            get { return Get<UInt32>("GatingGroupID"); }
            set { Set("GatingGroupID", value); }
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public bool IsEnabled
        {
            get { return Get<bool>("IsEnabled"); }
            set { Set("IsEnabled", value); }
        }

        public Byte Port
        {
            get { return Get<Byte>("Port"); }
            set { Set("Port", value); }
        }

        public Byte ViscaID
        {
            get { return Get<Byte>("ViscaID"); }
            set { Set("ViscaID", value); }
        }

        public Byte ViscaMode
        {
            get { return Get<Byte>("ViscaMode"); }
            set { Set("ViscaMode", value); }
        }
    }

    /// <summary>
    /// Command CameraTruthTableCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCameraTruthTableCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CameraTruthTableCmd; } }

        public CCameraTruthTableCmd()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCameraTruthTableCmd(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public CCameraTruthTableCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Constants.EPayloadType PayloadType
        {
            get { return Constants.EPayloadType.CameraTruthTableCmd; }
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<String>("ConfigName", 0x0003002F, "");
            Property<String>("Message", 0x00030031, "");
            Property<bool>("SuccessStatus", 0x00030011, false);
            Property<Byte>("Enable", 0x2900016F, 0);
            Child<CTruthConfig>("TruthConfig");
        }

        public String ConfigName
        {
            get { return Get<String>("ConfigName"); }
            set { Set("ConfigName", value); }
        }

        public String Message
        {
            get { return Get<String>("Message"); }
            set { Set("Message", value); }
        }

        public bool SuccessStatus
        {
            get { return Get<bool>("SuccessStatus"); }
            set { Set("SuccessStatus", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public CTruthConfig TruthConfig
        {
            get { return GetChild<CTruthConfig>("TruthConfig"); }
            set { SetChild("TruthConfig", value); }
        }
    }

    /// <summary>
    /// Command CommitProjectFile of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCommitProjectFile : CRoomRObj, IRCommand
    {
        public CCommitProjectFile(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    /// <summary>
    /// Command CommunicationTestCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCommunicationTestCmd : CRoomRObj, IRCommand
    {
        public CCommunicationTestCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        protected override void DeclareProperties()
        {
            Property<String>("FQDN", 0x0003003B, "");
            Property<Byte>("Hops", 0x0003003C, 0);
            Property<Byte>("MaxSeconds", 0x0003003D, 0);
            Property<Byte>("NetworkPort", 0x0003003E, 0);
            Property<UInt16>("Port", 0x00030036, 0);
            Property<UInt32>("Type", 0x0003003F, 0);
        }

        public String FQDN
        {
            get { return Get<String>("FQDN"); }
            set { Set("FQDN", value); }
        }

        public Byte Hops
        {
            get { return Get<Byte>("Hops"); }
            set { Set("Hops", value); }
        }

        public Byte MaxSeconds
        {
            get { return Get<Byte>("MaxSeconds"); }
            set { Set("MaxSeconds", value); }
        }

        public Byte NetworkPort
        {
            get { return Get<Byte>("NetworkPort"); }
            set { Set("NetworkPort", value); }
        }

        public UInt16 Port
        {
            get { return Get<UInt16>("Port"); }
            set { Set("Port", value); }
        }

        public UInt32 Type
        {
            get { return Get<UInt32>("Type"); }
            set { Set("Type", value); }
        }
    }

    public partial class CDialog20DeviceProps
    {
        public CDialogMicrophone[] DialogMicrophone
        {
            get { return GetArray<CDialogMicrophone>("DialogMicrophone"); }
            set { SetArray("DialogMicrophone", value); }
        }
    }

    public partial class CDialog360DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("DID", 0x00030068, 0);
            Property<Byte>("EnableFTP", 0x00030069, 0);
            ChildArray<CEthernetValues>("EthernetValues");
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<String>("SerialNumber", 0x00030008, "");
            Property<String>("VirtualDID", 0x0003006A, "");
            // Model: the IP address a DIALOG 360 is reached at
            Property<String>("CurrentIPAddress", 0x00047094, "");
        }

        public UInt32 DID
        {
            get { return Get<UInt32>("DID"); }
            set { Set("DID", value); }
        }

        public Byte EnableFTP
        {
            get { return Get<Byte>("EnableFTP"); }
            set { Set("EnableFTP", value); }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return GetArray<CEthernetValues>("EthernetValues"); }
            set { SetArray("EthernetValues", value); }
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public String VirtualDID
        {
            get { return Get<String>("VirtualDID"); }
            set { Set("VirtualDID", value); }
        }
    }

    public partial class CDialog360MicDeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            Property<String>("SerialNumber", 0x00030008, "");
        }

        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }
    }

    public partial class CDialog360Microphone
    {
        protected override void DeclareProperties()
        {
            ChildArray<CBFZone>("BFZone");
            Property<Byte>("BeamPattern", 0x0003006B, 0);
            Property<Byte>("BeamRotation", 0x00030014, 0);
            Property<Byte>("CeilingHeight", 0x00030015, 0);
            Property<Byte>("CoverageSize", 0x00030017, 0);
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Decimal>("HoldTime", 0x0003001A, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("MuteBrightness", 0x0003001D, 0);
            Property<Byte>("MuteColor", 0x0003001E, 0);
            Property<Byte>("MuteLedBlinkMode", 0x0003001F, 0);
            Property<Decimal>("OffAttenuation", 0x00030020, 0m);
            Property<Byte>("PoeSwitchPosition", 0x00030021, 0);
            Property<Byte>("Sensitivity", 0x00030023, 0);
            Property<Byte>("SetHighPass", 0x00030024, 0);
            Property<Byte>("SetHumFilter", 0x00030025, 0);
            Property<Byte>("SetLowPass", 0x00030026, 0);
            Property<Byte>("UnMuteBrightness", 0x00030027, 0);
            Property<Byte>("UnMuteLedBlinkMode", 0x00030028, 0);
            Property<Byte>("UnmuteColor", 0x00030029, 0);
        }

        public CBFZone[] BFZone
        {
            get { return GetArray<CBFZone>("BFZone"); }
            set { SetArray("BFZone", value); }
        }

        public Byte BeamPattern
        {
            get { return Get<Byte>("BeamPattern"); }
            set { Set("BeamPattern", value); }
        }

        public Byte BeamRotation
        {
            get { return Get<Byte>("BeamRotation"); }
            set { Set("BeamRotation", value); }
        }

        public Byte CeilingHeight
        {
            get { return Get<Byte>("CeilingHeight"); }
            set { Set("CeilingHeight", value); }
        }

        public Byte CoverageSize
        {
            get { return Get<Byte>("CoverageSize"); }
            set { Set("CoverageSize", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Decimal HoldTime
        {
            get { return Get<Decimal>("HoldTime"); }
            set { Set("HoldTime", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte MuteBrightness
        {
            get { return Get<Byte>("MuteBrightness"); }
            set { Set("MuteBrightness", value); }
        }

        public Byte MuteColor
        {
            get { return Get<Byte>("MuteColor"); }
            set { Set("MuteColor", value); }
        }

        public Byte MuteLedBlinkMode
        {
            get { return Get<Byte>("MuteLedBlinkMode"); }
            set { Set("MuteLedBlinkMode", value); }
        }

        public Decimal OffAttenuation
        {
            get { return Get<Decimal>("OffAttenuation"); }
            set { Set("OffAttenuation", value); }
        }

        public Byte PoeSwitchPosition
        {
            get { return Get<Byte>("PoeSwitchPosition"); }
            set { Set("PoeSwitchPosition", value); }
        }

        public Byte Sensitivity
        {
            get { return Get<Byte>("Sensitivity"); }
            set { Set("Sensitivity", value); }
        }

        public Byte SetHighPass
        {
            get { return Get<Byte>("SetHighPass"); }
            set { Set("SetHighPass", value); }
        }

        public Byte SetHumFilter
        {
            get { return Get<Byte>("SetHumFilter"); }
            set { Set("SetHumFilter", value); }
        }

        public Byte SetLowPass
        {
            get { return Get<Byte>("SetLowPass"); }
            set { Set("SetLowPass", value); }
        }

        public Byte UnMuteBrightness
        {
            get { return Get<Byte>("UnMuteBrightness"); }
            set { Set("UnMuteBrightness", value); }
        }

        public Byte UnMuteLedBlinkMode
        {
            get { return Get<Byte>("UnMuteLedBlinkMode"); }
            set { Set("UnMuteLedBlinkMode", value); }
        }

        public Byte UnmuteColor
        {
            get { return Get<Byte>("UnmuteColor"); }
            set { Set("UnmuteColor", value); }
        }
    }

    public partial class CDialog360SpeakerOutput
    {
        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("Polarity", 0x0003002B, 0);
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte Polarity
        {
            get { return Get<Byte>("Polarity"); }
            set { Set("Polarity", value); }
        }
    }

    /// <summary>
    /// RoomR object DotOneX of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CDotOneX : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3100; } }

        public CDotOneX()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CDotOneX(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<String>("AnonymousIdentity", 0x000300FD, "");
            Child<CCertificate>("CaCert");
            Child<CCertificate>("ClientCert");
            Property<Byte>("DotOneXAuthType", 0x000300FE, 0);
            Property<Byte>("Enable", 0x00030030, 0);
            Property<String>("Identity", 0x000300FF, "");
            Property<Byte>("InnerAuthentication", 0x00030100, 0);
            Property<Byte>("PEAPVersion", 0x00030101, 0);
            Property<String>("Password", 0x00030040, "");
            Child<CCertificate>("PrivateKey");
            Property<String>("PrivateKeyPassword", 0x00030102, "");
            Property<String>("Username", 0x00030103, "");
        }

        public String AnonymousIdentity
        {
            get { return Get<String>("AnonymousIdentity"); }
            set { Set("AnonymousIdentity", value); }
        }

        public CCertificate CaCert
        {
            get { return GetChild<CCertificate>("CaCert"); }
            set { SetChild("CaCert", value); }
        }

        public CCertificate ClientCert
        {
            get { return GetChild<CCertificate>("ClientCert"); }
            set { SetChild("ClientCert", value); }
        }

        public Byte DotOneXAuthType
        {
            get { return Get<Byte>("DotOneXAuthType"); }
            set { Set("DotOneXAuthType", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public String Identity
        {
            get { return Get<String>("Identity"); }
            set { Set("Identity", value); }
        }

        public Byte InnerAuthentication
        {
            get { return Get<Byte>("InnerAuthentication"); }
            set { Set("InnerAuthentication", value); }
        }

        public Byte PEAPVersion
        {
            get { return Get<Byte>("PEAPVersion"); }
            set { Set("PEAPVersion", value); }
        }

        public String Password
        {
            get { return Get<String>("Password"); }
            set { Set("Password", value); }
        }

        public CCertificate PrivateKey
        {
            get { return GetChild<CCertificate>("PrivateKey"); }
            set { SetChild("PrivateKey", value); }
        }

        public String PrivateKeyPassword
        {
            get { return Get<String>("PrivateKeyPassword"); }
            set { Set("PrivateKeyPassword", value); }
        }

        public String Username
        {
            get { return Get<String>("Username"); }
            set { Set("Username", value); }
        }
    }

    /// <summary>
    /// Command EthernetUpdateCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CEthernetUpdateCmd : CRoomRObj, IRCommand
    {
        public CEthernetUpdateCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    /// <summary>
    /// RoomR object EventCommand of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CEventCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3107; } }

        public CEventCommand()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CEventCommand(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<Byte>("CmdLength", 0x00030104, 0);
        }

        public Byte CmdLength
        {
            get { return Get<Byte>("CmdLength"); }
            set { Set("CmdLength", value); }
        }

        public Byte[] Cmd { get; set; } = new Byte[0];
    }

    /// <summary>
    /// Command FullEraseCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CFullEraseCmd : CRoomRObj, IRCommand
    {
        public CFullEraseCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }
    }

    public partial class CGatingGroupProps
    {
        public Decimal DuckerAttenuation
        {
            get { return Get<Decimal>("DuckerAttenuation"); }
            set { Set("DuckerAttenuation", value); }
        }

        public Byte DuckerChairmanEnable
        {
            get { return Get<Byte>("DuckerChairmanEnable"); }
            set { Set("DuckerChairmanEnable", value); }
        }
    }

    public partial class CHuddleMicrophone
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("RefGain", 0x00030022, 0m);
            Property<bool>("LineInput", 0x00050001, false);
        }

        public Decimal RefGain
        {
            get { return Get<Decimal>("RefGain"); }
            set { Set("RefGain", value); }
        }

        // FileAudit: whether the microphone input takes a line-level source, which its audit
        // compares across presets (the property ID is the project's own)
        public bool LineInput
        {
            get { return Get<bool>("LineInput"); }
            set { Set("LineInput", value); }
        }
    }

    public partial class CIdentify
    {
        public UInt32 LocateTimeout
        {
            get { return Get<UInt32>("LocateTimeout"); }
            set { Set("LocateTimeout", value); }
        }
    }

    public partial class CManualCameraCmd
    {
        public CManualCameraCmd(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public Byte CameraControlEnum { get; set; }

        public Byte Number { get; set; }
    }

    /// <summary>
    /// What a manual camera command's CameraControlEnum asks the camera to do (MacroCommandCompiler:
    /// recalling a stored location, the project's own number).
    /// </summary>
    public enum ECameraControl : byte
    {
        CAMERACONTROL_LOCATIONRECALL = 1
    }

    public partial class CMatrixCmd
    {
        public enum ECptType : byte
        {
            CPT = 1,
        }

        public enum ESwcType : byte
        {
            SWC = 2,
        }

        // A plain crosspoint command is type 0 and a reference command type 1, as the converters
        // of version 8 write and read them.
        public enum EMatrixCmdType : byte
        {
            MTX = 0,
        }

        public enum EMatrixCmd : byte
        {
            ReferenceChange = 1,
        }
    }

    /// <summary>
    /// Command NetworkUpdateCmd of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CNetworkUpdate : CRoomRObj, IRCommand
    {
        public CNetworkUpdate(C1Packet.SPacket packet) : this(packet.Payload)
        {
        }

        public enum ENetworkType : byte
        {
            WIRED = 1,
            WIRELESS = 2,
            LTE = 3,
        }
    }

    public partial class CStackSettings
    {
        protected override void DeclareProperties()
        {
            Child<CDotOneX>("DotOneX");
            // Model: a stack's safety mute
            Property<Byte>("SafetyMute", 0x00047095, (Byte)0);
            // VellaRel: whether the stack takes its clock from the network
            Property<Boolean>("UseNetworkTime", 0x00051018, false);
        }

        public CDotOneX DotOneX
        {
            get { return GetChild<CDotOneX>("DotOneX"); }
            set { SetChild("DotOneX", value); }
        }
    }

    public partial class CTruthConfig
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("TruthConfigState", 0x000300DD, 0);
            // VellaRel: the file up-converter carries both locations in the payload
            Child<CLocationID>("ControllerLocationID");
            Child<CLocationID>("CameraPresetLocationID");
        }

        public Byte TruthConfigState
        {
            get { return Get<Byte>("TruthConfigState"); }
            set { Set("TruthConfigState", value); }
        }
    }

    public partial class CVTable
    {
        public bool Offline { get; set; }

        /// <summary>
        /// The kind of Dialog 20 receiver a P-Link's D20Type names (ObbeTo's firmware checks); the
        /// numbers are the project's own choice.
        /// </summary>
        public enum EDialogType : uint
        {
            NanoExpander = 1,
            USBC = 2,
        }
    }

    public partial class CVTablePlink
    {
        public UInt32 D20Type { get; set; }
    }

    public partial class CVoiceLift
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00030001, 0m);
            Property<Decimal>("GainMax", 0x00030002, 0m);
            Property<Decimal>("GainMin", 0x00030003, 0m);
            Child<CGate>("Gate");
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("RouteType", 0x000300E1, 0);
            ChildArray<CZone>("Zone");
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public Byte RouteType
        {
            get { return Get<Byte>("RouteType"); }
            set { Set("RouteType", value); }
        }

        public CZone[] Zone
        {
            get { return GetArray<CZone>("Zone"); }
            set { SetArray("Zone", value); }
        }
    }

    /// <summary>
    /// RoomR object Zone of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CZone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3102; } }

        public CZone()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CZone(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }

        protected override void DeclareProperties()
        {
            Property<Decimal>("Attenuation", 0x00030042, 0m);
            Property<Byte>("Enable", 0x00030030, 0);
        }

        public Decimal Attenuation
        {
            get { return Get<Decimal>("Attenuation"); }
            set { Set("Attenuation", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Attenuation_PropertyID
        {
            get { return 0x00030042; }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00030030; }
        }

        /// <summary>
        /// The attenuation's range and step in dB; the project's own choice.
        /// </summary>
        public const Decimal Attenuation_Min = -100m;

        public const Decimal Attenuation_Max = 0m;

        public const Decimal Attenuation_Increment = 0.5m;
    }

    /// <summary>
    /// RoomR object CTSpeaker of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCTSpeaker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3103; } }

        public CCTSpeaker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCTSpeaker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }
    }

    /// <summary>
    /// RoomR object CTHSpeaker of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCTHSpeaker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3104; } }

        public CCTHSpeaker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCTHSpeaker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }
    }

    /// <summary>
    /// RoomR object CT2Speaker of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCT2Speaker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3105; } }

        public CCT2Speaker()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCT2Speaker(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }
    }

    /// <summary>
    /// RoomR object Camera of the protocol library, as the converter reads and writes it.
    /// </summary>
    public partial class CCamera : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return 3106; } }

        public CCamera()
        {
            Property<UInt32>("ID", 0x0000009A, 0);
            Property<String>("Name", 0x00000000, "");
        }

        public CCamera(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 ID
        {
            get { return Get<UInt32>("ID"); }
            set { Set("ID", value); }
        }

        public String Name
        {
            get { return Get<String>("Name"); }
            set { Set("Name", value); }
        }
    }

}
