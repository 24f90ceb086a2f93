using System;

namespace RmrProtocol_V10
{
    // EPATimp2RoomRV3: the properties and blocks of the RoomR objects that the version-3
    // converter reads and writes; the IDs from 0x00026001 are the project's own, and a microphone's
    // gain and mute take an input's IDs.
    /// <summary>
    /// A microphone: its level, and the blocks its endpoint carries.
    /// </summary>
    public partial class CMicrophone
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00012201, 0m);
            Property<Byte>("Mute", 0x00012202, (Byte)0);
            Child<CAutomaticGainControl>("AGC");
            ChildArray<CFilter>("Filter");
            Child<CGate>("Gate");
            Child<CNoiseCancellation>("NoiseCancellation");
            Child<CSignalGenerator>("SignalGenerator");
            // VellaRel: what the file up-converter reads and converts.
            Child<CCompressor>("Compressor");
            Property<bool>("LineInput", 0x00050001, false);
            // PropertyChannels' panels: the echo canceller's reference gain, as the huddle microphone's
            Property<Decimal>("RefGain", 0x00030022, 0m);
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

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x00012201; }
        }

        // MacroCommandCompiler: the range, step and precision its macro compiler reads for
        // the gain (dB)
        public static Decimal Gain_Min { get { return -100m; } }
        public static Decimal Gain_Max { get { return 12m; } }
        public static Decimal Gain_Default { get { return 0m; } }
        public static Decimal Gain_Increment { get { return 0.5m; } }
        public static Byte Gain_Precision { get { return 1; } }

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x00012202; }
        }

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }
    }

    /// <summary>
    /// A standard microphone and the blocks its endpoint carries.
    /// </summary>
    public partial class CStandardMicrophone
    {
        protected override void DeclareProperties()
        {
            Child<CAutomaticGainControl>("AGC");
            ChildArray<CFilter>("Filter");
            Child<CGate>("Gate");
            Child<CSignalGenerator>("SignalGenerator");
            Property<bool>("LineInput", 0x00050001, false);
        }

        // FileAudit: whether the microphone input takes a line-level source, which its audit
        // compares across presets (the property ID is the project's own)
        public bool LineInput
        {
            get { return Get<bool>("LineInput"); }
            set { Set("LineInput", value); }
        }

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public CGate Gate
        {
            get { return GetChild<CGate>("Gate"); }
            set { SetChild("Gate", value); }
        }

        public CSignalGenerator SignalGenerator
        {
            get { return GetChild<CSignalGenerator>("SignalGenerator"); }
            set { SetChild("SignalGenerator", value); }
        }
    }

    /// <summary>
    /// A telephone receive channel and its noise cancellation.
    /// </summary>
    public partial class CTelcoReceive
    {
        protected override void DeclareProperties()
        {
            Child<CNoiseCancellation>("NoiseCancellation");
        }

        public CNoiseCancellation NoiseCancellation
        {
            get { return GetChild<CNoiseCancellation>("NoiseCancellation"); }
            set { SetChild("NoiseCancellation", value); }
        }
    }

    /// <summary>
    /// An output and the blocks its endpoint carries.
    /// </summary>
    public partial class COutput
    {
        protected override void DeclareProperties()
        {
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter");
            Child<CDelay>("Delay");
            Child<CCompressor>("Compressor");
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return GetChild<CGraphicEqualizer>("GraphicEqualizer"); }
            set { SetChild("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return GetChild<CLimiter>("Limiter"); }
            set { SetChild("Limiter", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public CCompressor Compressor
        {
            get { return GetChild<CCompressor>("Compressor"); }
            set { SetChild("Compressor", value); }
        }
    }

    /// <summary>
    /// A speaker output and the blocks its endpoint carries.
    /// </summary>
    public partial class CSpeakerOutput
    {
        protected override void DeclareProperties()
        {
            Child<CGraphicEqualizer>("GraphicEqualizer");
            Child<CLimiter>("Limiter");
            ChildArray<CFilter>("Filter");
            Child<CDelay>("Delay");
            Child<CCompressor>("Compressor");
        }

        public CGraphicEqualizer GraphicEqualizer
        {
            get { return GetChild<CGraphicEqualizer>("GraphicEqualizer"); }
            set { SetChild("GraphicEqualizer", value); }
        }

        public CLimiter Limiter
        {
            get { return GetChild<CLimiter>("Limiter"); }
            set { SetChild("Limiter", value); }
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public CDelay Delay
        {
            get { return GetChild<CDelay>("Delay"); }
            set { SetChild("Delay", value); }
        }

        public CCompressor Compressor
        {
            get { return GetChild<CCompressor>("Compressor"); }
            set { SetChild("Compressor", value); }
        }
    }

    /// <summary>
    /// A processing block and the blocks its endpoint carries.
    /// </summary>
    public partial class CProcBlock
    {
        protected override void DeclareProperties()
        {
            ChildArray<CFilter>("Filter");
            Child<CFeedbackElimination>("FeedbackElimination");
            Child<CDelay>("DelayObject");
            Child<CCompressor>("CompressorObject");
        }

        public CFilter[] Filter
        {
            get { return GetArray<CFilter>("Filter"); }
            set { SetArray("Filter", value); }
        }

        public CFeedbackElimination FeedbackElimination
        {
            get { return GetChild<CFeedbackElimination>("FeedbackElimination"); }
            set { SetChild("FeedbackElimination", value); }
        }

        public CDelay DelayObject
        {
            get { return GetChild<CDelay>("DelayObject"); }
            set { SetChild("DelayObject", value); }
        }

        public CCompressor CompressorObject
        {
            get { return GetChild<CCompressor>("CompressorObject"); }
            set { SetChild("CompressorObject", value); }
        }
    }

    /// <summary>
    /// A notch the feedback eliminator has set, and its filter.
    /// </summary>
    public partial class CFeedbackNotch
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("Index", 0x00026001, (Byte)0);
            Property<Boolean>("FixedNode", 0x00026002, false);
            Child<CFilter>("Filter");
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public Boolean FixedNode
        {
            get { return Get<Boolean>("FixedNode"); }
            set { Set("FixedNode", value); }
        }

        public CFilter Filter
        {
            get { return GetChild<CFilter>("Filter"); }
            set { SetChild("Filter", value); }
        }
    }

    /// <summary>
    /// A relative change of a value: its group, value type and value.
    /// </summary>
    public partial class CSetRelativeValue
    {
        protected override void DeclareProperties()
        {
            Property<String>("GroupName", 0x00026003, "");
            Property<Byte>("PropertyTypeID", 0x00026004, (Byte)0);
            Property<UInt32>("ValueArrayLength", 0x00026005, (UInt32)0);
            // Model: the group a relative value stands for
            Property<UInt32>("GroupID", 0x0004706D, 0u);
            // MacroCommandCompiler: that group's routable type
            Property<UInt32>("GroupType", 0x00083004, 0u);
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public Byte PropertyTypeID
        {
            get { return Get<Byte>("PropertyTypeID"); }
            set { Set("PropertyTypeID", value); }
        }

        public UInt32 ValueArrayLength
        {
            get { return Get<UInt32>("ValueArrayLength"); }
            set { Set("ValueArrayLength", value); }
        }

        public Byte[] ValueArray { get; set; } = new Byte[0];
    }

    /// <summary>
    /// A room's divider state and its GPIO override.
    /// </summary>
    public partial class CDividerStateChange
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("RoomID", 0x00026006, (UInt32)0);
            Property<String>("DividerState", 0x00026007, "");
            Property<Boolean>("DividerGpioOverride", 0x00026008, false);
        }

        public UInt32 RoomID
        {
            get { return Get<UInt32>("RoomID"); }
            set { Set("RoomID", value); }
        }

        public String DividerState
        {
            get { return Get<String>("DividerState"); }
            set { Set("DividerState", value); }
        }

        public Boolean DividerGpioOverride
        {
            get { return Get<Boolean>("DividerGpioOverride"); }
            set { Set("DividerGpioOverride", value); }
        }
    }

    /// <summary>
    /// The device to identify and whether its light is on.
    /// </summary>
    public partial class CIdentify
    {
        protected override void DeclareProperties()
        {
            Property<String>("DeviceName", 0x00026009, "");
            Property<Byte>("Enable", 0x0002600A, (Byte)0);
            // RenroNor: the further properties and blocks its converter reads and writes
            Property<UInt32>("LocateTimeout", 0x00030006, 0);
            // SolvaNex: the address of the unit a client asks the locator service to identify
            Property<String>("IPAddress", 0x00044001, "");
        }

        public String IPAddress
        {
            get { return Get<String>("IPAddress"); }
            set { Set("IPAddress", value); }
        }

        public String DeviceName
        {
            get { return Get<String>("DeviceName"); }
            set { Set("DeviceName", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }
    }

    public partial class CEventAction
    {
        /// <summary>
        /// What an event action acts on: a GPIO input or a GPIO output.
        /// </summary>
        public enum EEventType
        {
            Input,
            Output,
        }

        protected override void DeclareProperties()
        {
            Property<EEventType>("EventType", 0x0002600B, EEventType.Input);
            // Model: the command text of an event action
            Property<String>("Cmd", 0x00047072, "");
        }

        public EEventType EventType
        {
            get { return Get<EEventType>("EventType"); }
            set { Set("EventType", value); }
        }
    }

    /// <summary>
    /// A beamforming microphone's filters and zones as arrays.
    /// </summary>
    public partial class CBeamFormingMicrophone
    {
        public CFilter[] Filter
        {
            get { return _Filters; }
        }

        public CBFZone[] BFZone
        {
            get { return _BFZones; }
        }
    }

    public partial class CMatrixCmd
    {
        /// <summary>
        /// Whether the command carries the crosspoint's mute.
        /// </summary>
        public Boolean UseMute
        {
            get { return Get<Boolean>("UseMute"); }
            set { Set("UseMute", value); }
        }

        /// <summary>
        /// Whether the command carries the crosspoint's attenuation.
        /// </summary>
        public Boolean UseAttenuation
        {
            get { return Get<Boolean>("UseAttenuation"); }
            set { Set("UseAttenuation", value); }
        }
    }
}
