using System;

namespace RmrProtocol_V10
{
    // RoomRWrappers: the properties and children of the RoomR objects that the wrappers read and
    // write, declared through CRoomRObj so that they travel in the payload and the XML, answer
    // SetValue by their property ID and raise PropertyChanged when set. Their property IDs are this
    // library's own numbering.

    /// <summary>
    /// A line input channel: its gain and mute, the limits its gain is kept within, and its automatic gain control.
    /// </summary>
    public partial class CInput
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00012201, 0m);
            Property<Byte>("Mute", 0x00012202, (Byte)0);
            Property<Decimal>("GainMax", 0x00012203, 0m);
            Property<Decimal>("GainMin", 0x00012204, 0m);
            Child<CAutomaticGainControl>("AGC");
            // VellaRel: what the file up-converter reads and converts.
            ChildArray<CFilter>("Filter");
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

        public Byte Mute
        {
            get { return Get<Byte>("Mute"); }
            set { Set("Mute", value); }
        }

        public static UInt32 Mute_PropertyID
        {
            get { return 0x00012202; }
        }

        public Decimal GainMax
        {
            get { return Get<Decimal>("GainMax"); }
            set { Set("GainMax", value); }
        }

        public static UInt32 GainMax_PropertyID
        {
            get { return 0x00012203; }
        }

        public Decimal GainMin
        {
            get { return Get<Decimal>("GainMin"); }
            set { Set("GainMin", value); }
        }

        public static UInt32 GainMin_PropertyID
        {
            get { return 0x00012204; }
        }

        public CAutomaticGainControl AGC
        {
            get { return GetChild<CAutomaticGainControl>("AGC"); }
            set { SetChild("AGC", value); }
        }
    }

    /// <summary>
    /// Automatic gain control, with the ranges and steps its wrapper shows.
    /// </summary>
    public partial class CAutomaticGainControl
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00012205, 0m, -65m, 20m, 0.5m);
            Property<Decimal>("Threshold", 0x00012206, -25m, -50m, 0m, 0.5m);
            Property<Decimal>("Target", 0x00012207, 0m, -30m, 20m, 0.5m);
            Property<UInt16>("Attack", 0x00012208, (UInt16)2000, (UInt16)100, (UInt16)10000, (UInt16)1);
            Property<Byte>("Enable", 0x00012209, (Byte)0);
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x00012205; }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public static UInt32 Threshold_PropertyID
        {
            get { return 0x00012206; }
        }

        public Decimal Target
        {
            get { return Get<Decimal>("Target"); }
            set { Set("Target", value); }
        }

        public static UInt32 Target_PropertyID
        {
            get { return 0x00012207; }
        }

        public UInt16 Attack
        {
            get { return Get<UInt16>("Attack"); }
            set { Set("Attack", value); }
        }

        public static UInt32 Attack_PropertyID
        {
            get { return 0x00012208; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00012209; }
        }
    }

    /// <summary>
    /// A compressor with its delay.
    /// </summary>
    public partial class CCompressor
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x0001220A, 0m);
            Property<Decimal>("Threshold", 0x0001220B, 0m);
            Property<Byte>("CompressorRatio", 0x0001220C, (Byte)0);
            Property<UInt16>("Attack", 0x0001220D, (UInt16)0);
            Property<UInt16>("Release", 0x0001220E, (UInt16)0);
            Property<Byte>("Enable", 0x0001220F, (Byte)0);
            Property<Byte>("DelayEnable", 0x00012210, (Byte)0);
            Property<Decimal>("DelayTime", 0x00012211, 0m);
            Property<Byte>("CompressorGroup", 0x00012212, (Byte)0);
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x0001220A; }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public static UInt32 Threshold_PropertyID
        {
            get { return 0x0001220B; }
        }

        public Byte CompressorRatio
        {
            get { return Get<Byte>("CompressorRatio"); }
            set { Set("CompressorRatio", value); }
        }

        public static UInt32 CompressorRatio_PropertyID
        {
            get { return 0x0001220C; }
        }

        public UInt16 Attack
        {
            get { return Get<UInt16>("Attack"); }
            set { Set("Attack", value); }
        }

        public static UInt32 Attack_PropertyID
        {
            get { return 0x0001220D; }
        }

        public UInt16 Release
        {
            get { return Get<UInt16>("Release"); }
            set { Set("Release", value); }
        }

        public static UInt32 Release_PropertyID
        {
            get { return 0x0001220E; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x0001220F; }
        }

        public Byte DelayEnable
        {
            get { return Get<Byte>("DelayEnable"); }
            set { Set("DelayEnable", value); }
        }

        public static UInt32 DelayEnable_PropertyID
        {
            get { return 0x00012210; }
        }

        public Decimal DelayTime
        {
            get { return Get<Decimal>("DelayTime"); }
            set { Set("DelayTime", value); }
        }

        public static UInt32 DelayTime_PropertyID
        {
            get { return 0x00012211; }
        }

        public Byte CompressorGroup
        {
            get { return Get<Byte>("CompressorGroup"); }
            set { Set("CompressorGroup", value); }
        }

        public static UInt32 CompressorGroup_PropertyID
        {
            get { return 0x00012212; }
        }
    }

    /// <summary>
    /// A huddle room's compressor.
    /// </summary>
    public partial class CHuddleCompressor
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("Gain", 0x00012213, 0m);
            Property<Decimal>("Threshold", 0x00012214, 0m);
            Property<Byte>("CompressorRatio", 0x00012215, (Byte)0);
            Property<UInt16>("Attack", 0x00012216, (UInt16)0);
            Property<UInt16>("Release", 0x00012217, (UInt16)0);
            Property<Byte>("Enable", 0x00012218, (Byte)0);
            Property<Byte>("CompressorGroup", 0x00012219, (Byte)0);
        }

        public Decimal Gain
        {
            get { return Get<Decimal>("Gain"); }
            set { Set("Gain", value); }
        }

        public static UInt32 Gain_PropertyID
        {
            get { return 0x00012213; }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public static UInt32 Threshold_PropertyID
        {
            get { return 0x00012214; }
        }

        public Byte CompressorRatio
        {
            get { return Get<Byte>("CompressorRatio"); }
            set { Set("CompressorRatio", value); }
        }

        public static UInt32 CompressorRatio_PropertyID
        {
            get { return 0x00012215; }
        }

        public UInt16 Attack
        {
            get { return Get<UInt16>("Attack"); }
            set { Set("Attack", value); }
        }

        public static UInt32 Attack_PropertyID
        {
            get { return 0x00012216; }
        }

        public UInt16 Release
        {
            get { return Get<UInt16>("Release"); }
            set { Set("Release", value); }
        }

        public static UInt32 Release_PropertyID
        {
            get { return 0x00012217; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00012218; }
        }

        public Byte CompressorGroup
        {
            get { return Get<Byte>("CompressorGroup"); }
            set { Set("CompressorGroup", value); }
        }

        public static UInt32 CompressorGroup_PropertyID
        {
            get { return 0x00012219; }
        }
    }

    /// <summary>
    /// One filter slot, with the ranges and steps its wrapper keeps to.
    /// </summary>
    public partial class CFilter
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("FilterType", 0x0001221A, (Byte)0);
            Property<Byte>("Enable", 0x0001221B, (Byte)0);
            Property<Decimal>("Frequency", 0x0001221C, 1000m, 20m, 20000m, 0.01m);
            Property<Decimal>("FilterGain", 0x0001221D, 0m, -16m, 16m, 0.01m);
            Property<Decimal>("Bandwidth", 0x0001221E, 0.33m, 0.05m, 5m, 0.001m);
            Property<Byte>("FilterSlope", 0x0001221F, (Byte)0);
            Property<Byte>("FilterSubType", 0x00012220, (Byte)0);
        }

        public Byte FilterType
        {
            get { return Get<Byte>("FilterType"); }
            set { Set("FilterType", value); }
        }

        public static UInt32 FilterType_PropertyID
        {
            get { return 0x0001221A; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x0001221B; }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public static UInt32 Frequency_PropertyID
        {
            get { return 0x0001221C; }
        }

        public Decimal FilterGain
        {
            get { return Get<Decimal>("FilterGain"); }
            set { Set("FilterGain", value); }
        }

        public static UInt32 FilterGain_PropertyID
        {
            get { return 0x0001221D; }
        }

        public Decimal Bandwidth
        {
            get { return Get<Decimal>("Bandwidth"); }
            set { Set("Bandwidth", value); }
        }

        public static UInt32 Bandwidth_PropertyID
        {
            get { return 0x0001221E; }
        }

        public Byte FilterSlope
        {
            get { return Get<Byte>("FilterSlope"); }
            set { Set("FilterSlope", value); }
        }

        public static UInt32 FilterSlope_PropertyID
        {
            get { return 0x0001221F; }
        }

        public Byte FilterSubType
        {
            get { return Get<Byte>("FilterSubType"); }
            set { Set("FilterSubType", value); }
        }

        // PropertyChannels: whether another filter has the same settings, so a panel over
        // several channels can show a mixed value
        public bool FilterEquals(CFilter other)
        {
            return other != null && FilterType == other.FilterType && Enable == other.Enable
                && Frequency == other.Frequency && FilterGain == other.FilterGain && Bandwidth == other.Bandwidth
                && FilterSlope == other.FilterSlope && FilterSubType == other.FilterSubType;
        }

        public static UInt32 FilterSubType_PropertyID
        {
            get { return 0x00012220; }
        }

        public static Decimal Frequency_Increment
        {
            get { return 0.01m; }
        }

        public static Decimal FilterGain_Increment
        {
            get { return 0.01m; }
        }
    }

    /// <summary>
    /// A gate.
    /// </summary>
    public partial class CGate
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("GateRatio", 0x00012221, (Byte)0);
            Property<Byte>("GateMode", 0x00012222, (Byte)0);
            Property<Decimal>("GateHold", 0x00012223, 0m);
            Property<Byte>("OverrideEnable", 0x00012224, (Byte)0);
            Property<Decimal>("OffAttenuation", 0x00012225, 0m);
            Property<Byte>("DecayRate", 0x00012226, (Byte)0);
            Property<Decimal>("AmbientLevel", 0x00012227, 0m);
            Property<Byte>("AdaptiveAmbientEnable", 0x00012228, (Byte)0);
            Property<Byte>("ChairmanOverrideEnable", 0x00012229, (Byte)0);
        }

        public Byte GateRatio
        {
            get { return Get<Byte>("GateRatio"); }
            set { Set("GateRatio", value); }
        }

        public static UInt32 GateRatio_PropertyID
        {
            get { return 0x00012221; }
        }

        public Byte GateMode
        {
            get { return Get<Byte>("GateMode"); }
            set { Set("GateMode", value); }
        }

        public static UInt32 GateMode_PropertyID
        {
            get { return 0x00012222; }
        }

        public Decimal GateHold
        {
            get { return Get<Decimal>("GateHold"); }
            set { Set("GateHold", value); }
        }

        public static UInt32 GateHold_PropertyID
        {
            get { return 0x00012223; }
        }

        public Byte OverrideEnable
        {
            get { return Get<Byte>("OverrideEnable"); }
            set { Set("OverrideEnable", value); }
        }

        public static UInt32 OverrideEnable_PropertyID
        {
            get { return 0x00012224; }
        }

        public Decimal OffAttenuation
        {
            get { return Get<Decimal>("OffAttenuation"); }
            set { Set("OffAttenuation", value); }
        }

        public static UInt32 OffAttenuation_PropertyID
        {
            get { return 0x00012225; }
        }

        public Byte DecayRate
        {
            get { return Get<Byte>("DecayRate"); }
            set { Set("DecayRate", value); }
        }

        public static UInt32 DecayRate_PropertyID
        {
            get { return 0x00012226; }
        }

        public Decimal AmbientLevel
        {
            get { return Get<Decimal>("AmbientLevel"); }
            set { Set("AmbientLevel", value); }
        }

        public static UInt32 AmbientLevel_PropertyID
        {
            get { return 0x00012227; }
        }

        public Byte AdaptiveAmbientEnable
        {
            get { return Get<Byte>("AdaptiveAmbientEnable"); }
            set { Set("AdaptiveAmbientEnable", value); }
        }

        public static UInt32 AdaptiveAmbientEnable_PropertyID
        {
            get { return 0x00012228; }
        }

        public Byte ChairmanOverrideEnable
        {
            get { return Get<Byte>("ChairmanOverrideEnable"); }
            set { Set("ChairmanOverrideEnable", value); }
        }

        public static UInt32 ChairmanOverrideEnable_PropertyID
        {
            get { return 0x00012229; }
        }
    }

    /// <summary>
    /// A limiter.
    /// </summary>
    public partial class CLimiter
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("Enable", 0x0001222A, (Byte)0);
            Property<Byte>("EnableSoftClip", 0x0001222B, (Byte)0);
            Property<Decimal>("Threshold", 0x0001222C, 0m);
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x0001222A; }
        }

        public Byte EnableSoftClip
        {
            get { return Get<Byte>("EnableSoftClip"); }
            set { Set("EnableSoftClip", value); }
        }

        public static UInt32 EnableSoftClip_PropertyID
        {
            get { return 0x0001222B; }
        }

        public Decimal Threshold
        {
            get { return Get<Decimal>("Threshold"); }
            set { Set("Threshold", value); }
        }

        public static UInt32 Threshold_PropertyID
        {
            get { return 0x0001222C; }
        }
    }

    /// <summary>
    /// A microphone's delay.
    /// </summary>
    public partial class CMicDelay
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("DelayTiming", 0x0001222D, 0m);
            Property<Byte>("Enable", 0x0001222E, (Byte)0);
        }

        public Decimal DelayTiming
        {
            get { return Get<Decimal>("DelayTiming"); }
            set { Set("DelayTiming", value); }
        }

        public static UInt32 DelayTiming_PropertyID
        {
            get { return 0x0001222D; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x0001222E; }
        }
    }

    /// <summary>
    /// Noise cancellation.
    /// </summary>
    public partial class CNoiseCancellation
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("NoiseCancellationLevel", 0x0001222F, (Byte)0);
            Property<Byte>("Enable", 0x00012230, (Byte)0);
        }

        public Byte NoiseCancellationLevel
        {
            get { return Get<Byte>("NoiseCancellationLevel"); }
            set { Set("NoiseCancellationLevel", value); }
        }

        public static UInt32 NoiseCancellationLevel_PropertyID
        {
            get { return 0x0001222F; }
        }

        // PropertyChannels' noise-canceller panel: the level's range, as IxteLix's CNoiseCancellation gives it
        public Byte Level_Min
        {
            get { return 6; }
        }

        public Byte Level_Max
        {
            get { return 15; }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00012230; }
        }
    }

    /// <summary>
    /// A beamforming zone.
    /// </summary>
    public partial class CBFZone
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("Enable", 0x00012231, (Byte)0);
            // RenroNor: the further properties and blocks its converter reads and writes
            Property<Byte>("BeamWidth", 0x000300F4, 0);
            Property<Byte>("Mute", 0x00030004, 0);
            Property<Byte>("TalkerHeight", 0x000300F5, 0);
            Property<Decimal>("X", 0x000300F6, 0m);
            Property<Decimal>("Y", 0x000300F7, 0m);
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00012231; }
        }
    }

    /// <summary>
    /// One band of a graphic equalizer: its gain.
    /// </summary>
    public partial class CEQBand
    {
        protected override void DeclareProperties()
        {
            Property<Decimal>("EqFilter", 0x00012232, 0m);
        }

        public Decimal EqFilter
        {
            get { return Get<Decimal>("EqFilter"); }
            set { Set("EqFilter", value); }
        }

        public static UInt32 EqFilter_PropertyID
        {
            get { return 0x00012232; }
        }
    }

    /// <summary>
    /// A graphic equalizer and its bands.
    /// </summary>
    public partial class CGraphicEqualizer
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("EqAction", 0x00012233, (Byte)0);
            ChildArray<CEQBand>("EQBand");
        }

        public Byte EqAction
        {
            get { return Get<Byte>("EqAction"); }
            set { Set("EqAction", value); }
        }

        public static UInt32 EqAction_PropertyID
        {
            get { return 0x00012233; }
        }

        public CEQBand[] EQBand
        {
            get { return GetArray<CEQBand>("EQBand"); }
            set { SetArray("EQBand", value); }
        }
    }

    /// <summary>
    /// Feedback elimination, its settings and the notches it has set.
    /// </summary>
    public partial class CFeedbackElimination
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("FeedbackEnable", 0x00012234, (Byte)0);
            Property<Decimal>("FeedbackGain", 0x00012235, 0m);
            Property<Byte>("NumberFixedFeedbackNodes", 0x00012236, (Byte)0);
            Property<Byte>("FeedbackBandwidth", 0x00012237, (Byte)0);
            Property<Byte>("FeedbackDepth", 0x00012238, (Byte)0);
            Property<Byte>("FeedbackMode", 0x00012239, (Byte)0);
            Property<Byte>("FeedbackRingEnable", 0x0001223A, (Byte)0);
            Property<Decimal>("FeedbackElimGainLevel", 0x0001223B, 0m);
            Property<Int16>("FeedbackElimNodes", 0x0001223C, (Int16)0);
            Property<Int16>("FixedNodeCount", 0x0001223D, (Int16)0);
            Property<Int16>("DynamicNodeCount", 0x0001223E, (Int16)0);
            Property<Byte>("FeedbackSetupComplete", 0x0001223F, (Byte)0);
            ChildArray<CFeedbackNotch>("FeedbackNotch");
        }

        public Byte FeedbackEnable
        {
            get { return Get<Byte>("FeedbackEnable"); }
            set { Set("FeedbackEnable", value); }
        }

        public static UInt32 FeedbackEnable_PropertyID
        {
            get { return 0x00012234; }
        }

        public Decimal FeedbackGain
        {
            get { return Get<Decimal>("FeedbackGain"); }
            set { Set("FeedbackGain", value); }
        }

        public static UInt32 FeedbackGain_PropertyID
        {
            get { return 0x00012235; }
        }

        public Byte NumberFixedFeedbackNodes
        {
            get { return Get<Byte>("NumberFixedFeedbackNodes"); }
            set { Set("NumberFixedFeedbackNodes", value); }
        }

        public static UInt32 NumberFixedFeedbackNodes_PropertyID
        {
            get { return 0x00012236; }
        }

        public Byte FeedbackBandwidth
        {
            get { return Get<Byte>("FeedbackBandwidth"); }
            set { Set("FeedbackBandwidth", value); }
        }

        public static UInt32 FeedbackBandwidth_PropertyID
        {
            get { return 0x00012237; }
        }

        public Byte FeedbackDepth
        {
            get { return Get<Byte>("FeedbackDepth"); }
            set { Set("FeedbackDepth", value); }
        }

        public static UInt32 FeedbackDepth_PropertyID
        {
            get { return 0x00012238; }
        }

        public Byte FeedbackMode
        {
            get { return Get<Byte>("FeedbackMode"); }
            set { Set("FeedbackMode", value); }
        }

        public static UInt32 FeedbackMode_PropertyID
        {
            get { return 0x00012239; }
        }

        public Byte FeedbackRingEnable
        {
            get { return Get<Byte>("FeedbackRingEnable"); }
            set { Set("FeedbackRingEnable", value); }
        }

        public static UInt32 FeedbackRingEnable_PropertyID
        {
            get { return 0x0001223A; }
        }

        public Decimal FeedbackElimGainLevel
        {
            get { return Get<Decimal>("FeedbackElimGainLevel"); }
            set { Set("FeedbackElimGainLevel", value); }
        }

        public static UInt32 FeedbackElimGainLevel_PropertyID
        {
            get { return 0x0001223B; }
        }

        public Int16 FeedbackElimNodes
        {
            get { return Get<Int16>("FeedbackElimNodes"); }
            set { Set("FeedbackElimNodes", value); }
        }

        public static UInt32 FeedbackElimNodes_PropertyID
        {
            get { return 0x0001223C; }
        }

        public Int16 FixedNodeCount
        {
            get { return Get<Int16>("FixedNodeCount"); }
            set { Set("FixedNodeCount", value); }
        }

        public static UInt32 FixedNodeCount_PropertyID
        {
            get { return 0x0001223D; }
        }

        public Int16 DynamicNodeCount
        {
            get { return Get<Int16>("DynamicNodeCount"); }
            set { Set("DynamicNodeCount", value); }
        }

        public static UInt32 DynamicNodeCount_PropertyID
        {
            get { return 0x0001223E; }
        }

        public Byte FeedbackSetupComplete
        {
            get { return Get<Byte>("FeedbackSetupComplete"); }
            set { Set("FeedbackSetupComplete", value); }
        }

        public static UInt32 FeedbackSetupComplete_PropertyID
        {
            get { return 0x0001223F; }
        }

        public CFeedbackNotch[] FeedbackNotch
        {
            get { return GetArray<CFeedbackNotch>("FeedbackNotch"); }
            set { SetArray("FeedbackNotch", value); }
        }
    }

    /// <summary>
    /// A gating group's settings.
    /// </summary>
    public partial class CGatingGroupProps
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("LastMic", 0x0000007C, (UInt32)0);
            Property<Byte>("MaxMics", 0x0000007D, (Byte)0);
            Property<Byte>("GatingGroupMode", 0x0000007E, (Byte)0);
            Property<Byte>("FirstMicPriorityEnable", 0x0001009A, (Byte)0);
            Property<bool>("NOM", 0x000101EA, false);
            // RenroNor: the further properties and blocks its converter reads and writes
            Property<Decimal>("DuckerAttenuation", 0x0003008B, 0m);
            Property<Byte>("DuckerChairmanEnable", 0x0003008C, 0);
        }

        public UInt32 LastMic
        {
            get { return Get<UInt32>("LastMic"); }
            set { Set("LastMic", value); }
        }

        public static UInt32 LastMic_PropertyID
        {
            get { return 0x0000007C; }
        }

        public Byte MaxMics
        {
            get { return Get<Byte>("MaxMics"); }
            set { Set("MaxMics", value); }
        }

        public static UInt32 MaxMics_PropertyID
        {
            get { return 0x0000007D; }
        }

        public Byte GatingGroupMode
        {
            get { return Get<Byte>("GatingGroupMode"); }
            set { Set("GatingGroupMode", value); }
        }

        public static UInt32 GatingGroupMode_PropertyID
        {
            get { return 0x0000007E; }
        }

        public Byte FirstMicPriorityEnable
        {
            get { return Get<Byte>("FirstMicPriorityEnable"); }
            set { Set("FirstMicPriorityEnable", value); }
        }

        public static UInt32 FirstMicPriorityEnable_PropertyID
        {
            get { return 0x0001009A; }
        }

        public bool NOM
        {
            get { return Get<bool>("NOM"); }
            set { Set("NOM", value); }
        }

        public static UInt32 NOM_PropertyID
        {
            get { return 0x000101EA; }
        }
    }

    /// <summary>
    /// A level meter: what it measures and its level.
    /// </summary>
    public partial class CMeter
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("MeterType", 0x00012245, (Byte)0);
            Property<Decimal>("Level", 0x00012246, 0m);
        }

        public Byte MeterType
        {
            get { return Get<Byte>("MeterType"); }
            set { Set("MeterType", value); }
        }

        public static UInt32 MeterType_PropertyID
        {
            get { return 0x00012245; }
        }

        public Decimal Level
        {
            get { return Get<Decimal>("Level"); }
            set { Set("Level", value); }
        }

        public static UInt32 Level_PropertyID
        {
            get { return 0x00012246; }
        }
    }

    /// <summary>
    /// Whether audio is present on a channel.
    /// </summary>
    public partial class CAudioPresence
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("PresenceValue", 0x00012247, (Byte)0);
        }

        public Byte PresenceValue
        {
            get { return Get<Byte>("PresenceValue"); }
            set { Set("PresenceValue", value); }
        }

        public static UInt32 PresenceValue_PropertyID
        {
            get { return 0x00012247; }
        }
    }

    /// <summary>
    /// Whether a channel's gate is open.
    /// </summary>
    public partial class CGatePresence
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("PresenceValue", 0x00012248, (Byte)0);
        }

        public Byte PresenceValue
        {
            get { return Get<Byte>("PresenceValue"); }
            set { Set("PresenceValue", value); }
        }

        public static UInt32 PresenceValue_PropertyID
        {
            get { return 0x00012248; }
        }
    }

    /// <summary>
    /// One crosspoint of an output reference: the input, whether it is routed, which list it belongs to and the output reference's location.
    /// </summary>
    public partial class COutputRefCpt
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("InputChannelID", 0x00012249, (UInt32)0);
            Property<Int16>("InputRoutableType", 0x0001224A, (Int16)0);
            Property<bool>("Route", 0x0001224B, false);
            Property<UInt16>("OutputRefCrosspointType", 0x0001224C, (UInt16)0);
            Child<CLocationID>("OutputRefPropsLocID");
        }

        public UInt32 InputChannelID
        {
            get { return Get<UInt32>("InputChannelID"); }
            set { Set("InputChannelID", value); }
        }

        public static UInt32 InputChannelID_PropertyID
        {
            get { return 0x00012249; }
        }

        public Int16 InputRoutableType
        {
            get { return Get<Int16>("InputRoutableType"); }
            set { Set("InputRoutableType", value); }
        }

        public static UInt32 InputRoutableType_PropertyID
        {
            get { return 0x0001224A; }
        }

        public bool Route
        {
            get { return Get<bool>("Route"); }
            set { Set("Route", value); }
        }

        public static UInt32 Route_PropertyID
        {
            get { return 0x0001224B; }
        }

        public UInt16 OutputRefCrosspointType
        {
            get { return Get<UInt16>("OutputRefCrosspointType"); }
            set { Set("OutputRefCrosspointType", value); }
        }

        public static UInt32 OutputRefCrosspointType_PropertyID
        {
            get { return 0x0001224C; }
        }

        public CLocationID OutputRefPropsLocID
        {
            get { return GetChild<CLocationID>("OutputRefPropsLocID"); }
            set { SetChild("OutputRefPropsLocID", value); }
        }
    }

    /// <summary>
    /// An output reference built from microphone references.
    /// </summary>
    public partial class COutputRefProps
    {
        protected override void DeclareProperties()
        {
            Property<UInt32>("OutputRefID", 0x0001224D, (UInt32)0);
            Child<CLocationID>("OutputChannelLocationID");
            ChildArray<COutputRefCpt>("MicRefOutputRefCpts");
        }

        public UInt32 OutputRefID
        {
            get { return Get<UInt32>("OutputRefID"); }
            set { Set("OutputRefID", value); }
        }

        public static UInt32 OutputRefID_PropertyID
        {
            get { return 0x0001224D; }
        }

        public CLocationID OutputChannelLocationID
        {
            get { return GetChild<CLocationID>("OutputChannelLocationID"); }
            set { SetChild("OutputChannelLocationID", value); }
        }

        public COutputRefCpt[] MicRefOutputRefCpts
        {
            get { return GetArray<COutputRefCpt>("MicRefOutputRefCpts"); }
            set { SetArray("MicRefOutputRefCpts", value); }
        }
    }

    /// <summary>
    /// A matrix command for an output reference crosspoint.
    /// </summary>
    public partial class CMatrixCmd
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("MatrixCmdType", 0x0001224E, (Byte)0);
            Child<COutputRefCpt>("OutputRefCpt");
            // EPATimp2RoomRV3: whether the crosspoint's mute and attenuation go with it; the
            // attenuation does unless told otherwise, as RenroNor's converter reads an MTX packet
            Property<Boolean>("UseMute", 0x00026030, false);
            Property<Boolean>("UseAttenuation", 0x00026031, true);
            // VellaRel: what the file up-converter reads and converts.
            Property<UInt32>("InputGroupID", 0x0005101E, (UInt32)0);
            Property<UInt32>("OutputGroupID", 0x0005101F, (UInt32)0);
            // MacroCommandCompiler: the routable types of the groups a route joins
            Property<UInt32>("InputGroupType", 0x00083001, (UInt32)0);
            Property<UInt32>("OutputGroupType", 0x00083002, (UInt32)0);
        }

        public UInt32 InputGroupType
        {
            get { return Get<UInt32>("InputGroupType"); }
            set { Set("InputGroupType", value); }
        }

        public UInt32 OutputGroupType
        {
            get { return Get<UInt32>("OutputGroupType"); }
            set { Set("OutputGroupType", value); }
        }

        public Byte MatrixCmdType
        {
            get { return Get<Byte>("MatrixCmdType"); }
            set { Set("MatrixCmdType", value); }
        }

        public static UInt32 MatrixCmdType_PropertyID
        {
            get { return 0x0001224E; }
        }

        public COutputRefCpt OutputRefCpt
        {
            get { return GetChild<COutputRefCpt>("OutputRefCpt"); }
            set { SetChild("OutputRefCpt", value); }
        }
    }

    /// <summary>
    /// A constant-directivity horn filter command.
    /// </summary>
    public partial class CHornFilterCmd : ISingleOperandGroupCommand
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("Enable", 0x0001224F, (Byte)0);
            Property<Decimal>("Frequency", 0x00012250, 0m);
            Property<UInt32>("GroupID", 0x00012251, (UInt32)0);
            Property<String>("GroupName", 0x00012252, "");
            // MacroCommandCompiler: the routable type of the group the filter is set on, as
            // on the other filter commands
            Property<UInt32>("GroupType", 0x00083003, (UInt32)0);
        }

        public UInt32 GroupType
        {
            get { return Get<UInt32>("GroupType"); }
            set { Set("GroupType", value); }
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x0001224F; }
        }

        public Decimal Frequency
        {
            get { return Get<Decimal>("Frequency"); }
            set { Set("Frequency", value); }
        }

        public static UInt32 Frequency_PropertyID
        {
            get { return 0x00012250; }
        }

        public UInt32 GroupID
        {
            get { return Get<UInt32>("GroupID"); }
            set { Set("GroupID", value); }
        }

        public static UInt32 GroupID_PropertyID
        {
            get { return 0x00012251; }
        }

        public String GroupName
        {
            get { return Get<String>("GroupName"); }
            set { Set("GroupName", value); }
        }

        public static UInt32 GroupName_PropertyID
        {
            get { return 0x00012252; }
        }
    }

    /// <summary>
    /// A Dante card: its channel count, and its firmware and two network ports.
    /// </summary>
    public partial class CDanteCardInfo
    {
        protected override void DeclareProperties()
        {
            Property<UInt16>("ChannelCount", 0x00012253, (UInt16)0);
            // GRCommMgr: what a unit's table tells of its main board's and expansion card's
            // Dante identity, under the property IDs EPPT2RoomRV3's block of the card reads them by
            Property<String>("Version", 0x000000A6, "");
            Property<String>("PrimaryMacAddress", 0x00000076, "");
            Property<String>("SecondaryMacAddress", 0x0001014E, "");
            Property<String>("PrimaryIPAddress", 0x00000024, "");
            Property<String>("SecondaryIPAddress", 0x0001014D, "");
        }

        public UInt16 ChannelCount
        {
            get { return Get<UInt16>("ChannelCount"); }
            set { Set("ChannelCount", value); }
        }

        public static UInt32 ChannelCount_PropertyID
        {
            get { return 0x00012253; }
        }

        public String Version
        {
            get { return Get<String>("Version"); }
            set { Set("Version", value); }
        }

        public static UInt32 Version_PropertyID
        {
            get { return 0x000000A6; }
        }

        public String PrimaryMacAddress
        {
            get { return Get<String>("PrimaryMacAddress"); }
            set { Set("PrimaryMacAddress", value); }
        }

        public static UInt32 PrimaryMacAddress_PropertyID
        {
            get { return 0x00000076; }
        }

        public String SecondaryMacAddress
        {
            get { return Get<String>("SecondaryMacAddress"); }
            set { Set("SecondaryMacAddress", value); }
        }

        public static UInt32 SecondaryMacAddress_PropertyID
        {
            get { return 0x0001014E; }
        }

        public String PrimaryIPAddress
        {
            get { return Get<String>("PrimaryIPAddress"); }
            set { Set("PrimaryIPAddress", value); }
        }

        public static UInt32 PrimaryIPAddress_PropertyID
        {
            get { return 0x00000024; }
        }

        public String SecondaryIPAddress
        {
            get { return Get<String>("SecondaryIPAddress"); }
            set { Set("SecondaryIPAddress", value); }
        }

        public static UInt32 SecondaryIPAddress_PropertyID
        {
            get { return 0x0001014D; }
        }
    }

    /// <summary>
    /// Whether the serial port is on, besides its settings.
    /// </summary>
    public partial class CSerialPort
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("Enable", 0x00012254, (Byte)0);
        }

        public Byte Enable
        {
            get { return Get<Byte>("Enable"); }
            set { Set("Enable", value); }
        }

        public static UInt32 Enable_PropertyID
        {
            get { return 0x00012254; }
        }
    }

    /// <summary>
    /// Whether DNS is used, besides the network settings.
    /// </summary>
    public partial class CEthernetValues
    {
        protected override void DeclareProperties()
        {
            Property<bool>("DNSEnable", 0x00012255, false);
            Property<String>("CurrentIP", 0x000102C1, "");
        }

        public bool DNSEnable
        {
            get { return Get<bool>("DNSEnable"); }
            set { Set("DNSEnable", value); }
        }

        public static UInt32 DNSEnable_PropertyID
        {
            get { return 0x00012255; }
        }

        public String CurrentIP
        {
            get { return Get<String>("CurrentIP"); }
            set { Set("CurrentIP", value); }
        }

        public static UInt32 CurrentIP_PropertyID
        {
            get { return 0x000102C1; }
        }
    }

    /// <summary>
    /// A GreenRiver device's identity, ports, network, serial port and Dante cards.
    /// </summary>
    public partial class CGRDevice
    {
        protected override void DeclareProperties()
        {
            Property<String>("SerialNumber", 0x00012256, "");
            Property<String>("MacAddress", 0x00012257, "");
            Property<Byte>("Index", 0x00012258, (Byte)0);
            Property<UInt16>("TelnetPort", 0x00012259, (UInt16)0);
            Property<UInt16>("DanteChannelCount", 0x0001225A, (UInt16)0);
            Property<String>("DanteCustEvtMulticastIPAddress", 0x0001225B, "");
            Property<UInt16>("DanteCustEvtListenPort", 0x0001225C, (UInt16)0);
            Property<UInt16>("DanteCustEvtDestinationPort", 0x0001225D, (UInt16)0);
            Child<CSerialPort>("SerialPort");
            Child<CEthernetValues>("EthernetValuesObject");
            ChildArray<CDanteCardInfo>("DanteCardInfo");
            // EPPT2RoomRV3: the redundant port's network values, which its block 14 names.
            Child<CRedundantDevInfo>("RedundantDevInfo");
            // Model: the product the model made the device as
            Property<UInt16>("ModelProductID", 0x0004709B, (UInt16)0);
            // GRHandler: the device's type and ID, and the virtual ID a push stamps on it
            Property<UInt32>("DeviceType", 0x00013113, 0u);
            Property<UInt32>("DeviceID", 0x00013112, 0u);
            Property<String>("VirtualDID", 0x0003006A, "");
            // GRCommMgr: whether the unit runs as one of a redundant pair (053 toggles it)
            Property<bool>("Redundant", 0x00055001, false);
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x00012256; }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public static UInt32 MacAddress_PropertyID
        {
            get { return 0x00012257; }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00012258; }
        }

        public UInt16 TelnetPort
        {
            get { return Get<UInt16>("TelnetPort"); }
            set { Set("TelnetPort", value); }
        }

        public static UInt32 TelnetPort_PropertyID
        {
            get { return 0x00012259; }
        }

        public UInt16 DanteChannelCount
        {
            get { return Get<UInt16>("DanteChannelCount"); }
            set { Set("DanteChannelCount", value); }
        }

        public static UInt32 DanteChannelCount_PropertyID
        {
            get { return 0x0001225A; }
        }

        public String DanteCustEvtMulticastIPAddress
        {
            get { return Get<String>("DanteCustEvtMulticastIPAddress"); }
            set { Set("DanteCustEvtMulticastIPAddress", value); }
        }

        public static UInt32 DanteCustEvtMulticastIPAddress_PropertyID
        {
            get { return 0x0001225B; }
        }

        public UInt16 DanteCustEvtListenPort
        {
            get { return Get<UInt16>("DanteCustEvtListenPort"); }
            set { Set("DanteCustEvtListenPort", value); }
        }

        public static UInt32 DanteCustEvtListenPort_PropertyID
        {
            get { return 0x0001225C; }
        }

        public UInt16 DanteCustEvtDestinationPort
        {
            get { return Get<UInt16>("DanteCustEvtDestinationPort"); }
            set { Set("DanteCustEvtDestinationPort", value); }
        }

        public static UInt32 DanteCustEvtDestinationPort_PropertyID
        {
            get { return 0x0001225D; }
        }

        public bool Redundant
        {
            get { return Get<bool>("Redundant"); }
            set { Set("Redundant", value); }
        }

        public static UInt32 Redundant_PropertyID
        {
            get { return 0x00055001; }
        }

        public CSerialPort SerialPort
        {
            get { return GetChild<CSerialPort>("SerialPort"); }
            set { SetChild("SerialPort", value); }
        }

        public CEthernetValues EthernetValuesObject
        {
            get { return GetChild<CEthernetValues>("EthernetValuesObject"); }
            set { SetChild("EthernetValuesObject", value); }
        }

        public CDanteCardInfo[] DanteCardInfo
        {
            get { return GetArray<CDanteCardInfo>("DanteCardInfo"); }
            set { SetArray("DanteCardInfo", value); }
        }

        /// <summary>
        /// Puts a Dante card in the slot at index, adding empty slots up to it.
        /// </summary>
        public void SetDanteCardInfo(int index, CDanteCardInfo info)
        {
            CDanteCardInfo[] cards = DanteCardInfo;
            if (cards.Length <= index)
            {
                Array.Resize(ref cards, index + 1);
                for (int i = 0; i < cards.Length; i++)
                {
                    if (cards[i] == null)
                    {
                        cards[i] = new CDanteCardInfo { ID = (UInt32)i };
                    }
                }
            }
            cards[index] = info;
            DanteCardInfo = cards;
        }
    }

    /// <summary>
    /// A huddle device's identity, network and whether a Bluetooth expander is attached.
    /// </summary>
    public partial class CHuddleDeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<UInt16>("ProductID", 0x0001225E, (UInt16)0);
            Property<UInt16>("DeviceType", 0x0001225F, (UInt16)0);
            Property<UInt32>("DID", 0x00012260, (UInt32)0);
            Property<String>("SerialNumber", 0x00012261, "");
            Property<String>("MacAddress", 0x00012262, "");
            Property<String>("CurrentIPAddress", 0x00012263, "");
            Property<Byte>("Index", 0x00012264, (Byte)0);
            Property<bool>("HasBluetoothExpander", 0x00012265, false);
            ChildArray<CEthernetValues>("EthernetValues");
            SetArray("EthernetValues", new CEthernetValues[] { new CEthernetValues { ID = 0 } });
            // VellaRel: what the file up-converter reads and converts.
            Child<CCommunicationTestProps>("CommunicationTestProps");
        }

        public UInt16 ProductID
        {
            get { return Get<UInt16>("ProductID"); }
            set { Set("ProductID", value); }
        }

        public static UInt32 ProductID_PropertyID
        {
            get { return 0x0001225E; }
        }

        public UInt16 DeviceType
        {
            get { return Get<UInt16>("DeviceType"); }
            set { Set("DeviceType", value); }
        }

        public static UInt32 DeviceType_PropertyID
        {
            get { return 0x0001225F; }
        }

        public UInt32 DID
        {
            get { return Get<UInt32>("DID"); }
            set { Set("DID", value); }
        }

        public static UInt32 DID_PropertyID
        {
            get { return 0x00012260; }
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x00012261; }
        }

        public String MacAddress
        {
            get { return Get<String>("MacAddress"); }
            set { Set("MacAddress", value); }
        }

        public static UInt32 MacAddress_PropertyID
        {
            get { return 0x00012262; }
        }

        public String CurrentIPAddress
        {
            get { return Get<String>("CurrentIPAddress"); }
            set { Set("CurrentIPAddress", value); }
        }

        public static UInt32 CurrentIPAddress_PropertyID
        {
            get { return 0x00012263; }
        }

        public Byte Index
        {
            get { return Get<Byte>("Index"); }
            set { Set("Index", value); }
        }

        public static UInt32 Index_PropertyID
        {
            get { return 0x00012264; }
        }

        public bool HasBluetoothExpander
        {
            get { return Get<bool>("HasBluetoothExpander"); }
            set { Set("HasBluetoothExpander", value); }
        }

        public static UInt32 HasBluetoothExpander_PropertyID
        {
            get { return 0x00012265; }
        }

        public CEthernetValues[] EthernetValues
        {
            get { return GetArray<CEthernetValues>("EthernetValues"); }
            set { SetArray("EthernetValues", value); }
        }
    }

    /// <summary>
    /// A Beamforming Mic Array 2 on a P-Link chain.
    /// </summary>
    public partial class CBeamForm2DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<String>("SerialNumber", 0x00012266, "");
            Property<Byte>("PLinkOrder", 0x00012267, (Byte)0);
            Property<Byte>("FWPLinkOrder", 0x00012268, (Byte)0);
            Property<UInt16>("VirtualConnectorIndex", 0x00012269, (UInt16)0);
            Property<Int16>("BeamConfiguration", 0x0001226A, (Int16)0);
            // VellaRel: what the file up-converter reads and converts.
            Child<CBeamFormingMicrophone>("BeamFormingMicrophone");
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x00012266; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public static UInt32 PLinkOrder_PropertyID
        {
            get { return 0x00012267; }
        }

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public static UInt32 FWPLinkOrder_PropertyID
        {
            get { return 0x00012268; }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public static UInt32 VirtualConnectorIndex_PropertyID
        {
            get { return 0x00012269; }
        }

        public Int16 BeamConfiguration
        {
            get { return Get<Int16>("BeamConfiguration"); }
            set { Set("BeamConfiguration", value); }
        }

        public static UInt32 BeamConfiguration_PropertyID
        {
            get { return 0x0001226A; }
        }
    }

    /// <summary>
    /// A GPIO expander on a P-Link chain.
    /// </summary>
    public partial class CCP2GPIOExpanderDeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<String>("SerialNumber", 0x0001226B, "");
            Property<Byte>("PLinkOrder", 0x0001226C, (Byte)0);
            Property<Byte>("FWPLinkOrder", 0x0001226D, (Byte)0);
            Property<UInt16>("VirtualConnectorIndex", 0x0001226E, (UInt16)0);
            Child<CSerialPort>("SerialPort");
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x0001226B; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public static UInt32 PLinkOrder_PropertyID
        {
            get { return 0x0001226C; }
        }

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public static UInt32 FWPLinkOrder_PropertyID
        {
            get { return 0x0001226D; }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public static UInt32 VirtualConnectorIndex_PropertyID
        {
            get { return 0x0001226E; }
        }

        public CSerialPort SerialPort
        {
            get { return GetChild<CSerialPort>("SerialPort"); }
            set { SetChild("SerialPort", value); }
        }
    }

    /// <summary>
    /// A BMA CT on a P-Link chain.
    /// </summary>
    public partial class CCTBeamForm2DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<String>("SerialNumber", 0x0001226F, "");
            Property<Byte>("PLinkOrder", 0x00012270, (Byte)0);
            Property<Byte>("FWPLinkOrder", 0x00012271, (Byte)0);
            Property<UInt16>("VirtualConnectorIndex", 0x00012272, (UInt16)0);
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x0001226F; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public static UInt32 PLinkOrder_PropertyID
        {
            get { return 0x00012270; }
        }

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public static UInt32 FWPLinkOrder_PropertyID
        {
            get { return 0x00012271; }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public static UInt32 VirtualConnectorIndex_PropertyID
        {
            get { return 0x00012272; }
        }
    }

    /// <summary>
    /// A BMA CTD on a P-Link chain.
    /// </summary>
    public partial class CCTDanteBeamForm2DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<String>("SerialNumber", 0x00012273, "");
            Property<Byte>("PLinkOrder", 0x00012274, (Byte)0);
            Property<Byte>("FWPLinkOrder", 0x00012275, (Byte)0);
            Property<UInt16>("VirtualConnectorIndex", 0x00012276, (UInt16)0);
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x00012273; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public static UInt32 PLinkOrder_PropertyID
        {
            get { return 0x00012274; }
        }

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public static UInt32 FWPLinkOrder_PropertyID
        {
            get { return 0x00012275; }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public static UInt32 VirtualConnectorIndex_PropertyID
        {
            get { return 0x00012276; }
        }
    }

    /// <summary>
    /// A BMA CTH on a P-Link chain (its serial number and order are its own properties).
    /// </summary>
    public partial class CCTHBeamForm2DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<Byte>("FWPLinkOrder", 0x00012295, (Byte)0);
            Property<UInt16>("VirtualConnectorIndex", 0x00012296, (UInt16)0);
        }

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public static UInt32 FWPLinkOrder_PropertyID
        {
            get { return 0x00012295; }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public static UInt32 VirtualConnectorIndex_PropertyID
        {
            get { return 0x00012296; }
        }
    }

    /// <summary>
    /// The SIP certificates of the VoIP settings; the five CA certificates, as CTransferVoipCerts carries them, stay out of the payload.
    /// </summary>
    public partial class CVoipBase
    {
        protected override void DeclareProperties()
        {
            Property<String>("SipPrivateCert", 0x00012277, "");
            Property<String>("SipPublicCert", 0x00012278, "");
            // VellaRel: the DNS, TLS and auto-configuration settings the file up-converter merges.
            Property<String>("FQDN", 0x00051001, "");
            Property<Byte>("NumCACerts", 0x00051002, (Byte)0);
            Property<Byte>("DnsTransportType", 0x00051006, (Byte)0);
            Property<Boolean>("VoipAutoConfigEnable", 0x00051007, false);
            Property<String>("VoipAutoConfigUserName", 0x00051008, "");
            Property<String>("VoipAutoConfigPassword", 0x00051009, "");
            Property<Boolean>("VoipAutoConfigOnBoot", 0x0005100A, false);
            Property<Byte>("AutoConfigOption", 0x0005100B, (Byte)0);
        }

        public String SipPrivateCert
        {
            get { return Get<String>("SipPrivateCert"); }
            set { Set("SipPrivateCert", value); }
        }

        public static UInt32 SipPrivateCert_PropertyID
        {
            get { return 0x00012277; }
        }

        public String SipPublicCert
        {
            get { return Get<String>("SipPublicCert"); }
            set { Set("SipPublicCert", value); }
        }

        public static UInt32 SipPublicCert_PropertyID
        {
            get { return 0x00012278; }
        }

        private readonly String[] _SipCACerts = { "", "", "", "", "" };

        public String[] SipCACerts
        {
            get { return _SipCACerts; }
        }
    }

    /// <summary>
    /// A DIALOG 20 receiver on a P-Link chain, its two slots and its two transmitters.
    /// </summary>
    public partial class CDialog20DeviceProps
    {
        protected override void DeclareProperties()
        {
            Property<String>("SerialNumber", 0x00012279, "");
            Property<Byte>("PLinkOrder", 0x0001227A, (Byte)0);
            Property<Byte>("FWPLinkOrder", 0x0001227B, (Byte)0);
            Property<UInt16>("VirtualConnectorIndex", 0x0001227C, (UInt16)0);
            Property<String>("ReceiverName", 0x0001227D, "");
            Property<String>("Slot1Name", 0x0001227E, "");
            Property<String>("Slot2Name", 0x0001227F, "");
            Property<Byte>("OLEDDisplayMode", 0x00012280, (Byte)0);
            Property<Byte>("OLEDTimeout", 0x00012281, (Byte)0);
            Property<Int16>("MixedOutputLevel", 0x00012282, (Int16)0);
            Property<Byte>("MixedOutputMute", 0x00012283, (Byte)0);
            Property<bool>("GPIOInputPin1State", 0x00012284, false);
            Property<bool>("GPIOInputPin2State", 0x00012285, false);
            Property<bool>("GPIOOutputPin1State", 0x00012286, false);
            Property<bool>("GPIOOutputPin2State", 0x00012287, false);
            Property<Byte>("Slot1ChannelNumber", 0x00012288, (Byte)0);
            Property<Byte>("Slot2ChannelNumber", 0x00012289, (Byte)0);
            Property<Int16>("Slot1TransmitterOutputLevel", 0x0001228A, (Int16)0);
            Property<Int16>("Slot2TransmitterOutputLevel", 0x0001228B, (Int16)0);
            Property<Byte>("Slot1TransmitterOutputMute", 0x0001228C, (Byte)0);
            Property<Byte>("Slot2TransmitterOutputMute", 0x0001228D, (Byte)0);
            Property<Byte>("Slot1TourMode", 0x0001228E, (Byte)0);
            Property<Byte>("Slot2TourMode", 0x0001228F, (Byte)0);
            Property<String>("Slot1TourModeKey", 0x00012290, "");
            Property<String>("Slot2TourModeKey", 0x00012291, "");
            Property<Byte>("LEDMode", 0x00012292, (Byte)0);
            Property<Byte>("RFBandMode", 0x00012293, (Byte)0);
            Property<bool>("RedundancyMode", 0x00012294, false);
            ChildArray<CDialog20Transmitter>("Dialog20Transmitter");
            SetArray("Dialog20Transmitter", new CDialog20Transmitter[] { new CDialog20Transmitter { ID = 0 }, new CDialog20Transmitter { ID = 1 } });
            // RenroNor: the further properties and blocks its converter reads and writes
            ChildArray<CDialogMicrophone>("DialogMicrophone");
        }

        public String SerialNumber
        {
            get { return Get<String>("SerialNumber"); }
            set { Set("SerialNumber", value); }
        }

        public static UInt32 SerialNumber_PropertyID
        {
            get { return 0x00012279; }
        }

        public Byte PLinkOrder
        {
            get { return Get<Byte>("PLinkOrder"); }
            set { Set("PLinkOrder", value); }
        }

        public static UInt32 PLinkOrder_PropertyID
        {
            get { return 0x0001227A; }
        }

        public Byte FWPLinkOrder
        {
            get { return Get<Byte>("FWPLinkOrder"); }
            set { Set("FWPLinkOrder", value); }
        }

        public static UInt32 FWPLinkOrder_PropertyID
        {
            get { return 0x0001227B; }
        }

        public UInt16 VirtualConnectorIndex
        {
            get { return Get<UInt16>("VirtualConnectorIndex"); }
            set { Set("VirtualConnectorIndex", value); }
        }

        public static UInt32 VirtualConnectorIndex_PropertyID
        {
            get { return 0x0001227C; }
        }

        public String ReceiverName
        {
            get { return Get<String>("ReceiverName"); }
            set { Set("ReceiverName", value); }
        }

        public static UInt32 ReceiverName_PropertyID
        {
            get { return 0x0001227D; }
        }

        public String Slot1Name
        {
            get { return Get<String>("Slot1Name"); }
            set { Set("Slot1Name", value); }
        }

        public static UInt32 Slot1Name_PropertyID
        {
            get { return 0x0001227E; }
        }

        public String Slot2Name
        {
            get { return Get<String>("Slot2Name"); }
            set { Set("Slot2Name", value); }
        }

        public static UInt32 Slot2Name_PropertyID
        {
            get { return 0x0001227F; }
        }

        public Byte OLEDDisplayMode
        {
            get { return Get<Byte>("OLEDDisplayMode"); }
            set { Set("OLEDDisplayMode", value); }
        }

        public static UInt32 OLEDDisplayMode_PropertyID
        {
            get { return 0x00012280; }
        }

        public Byte OLEDTimeout
        {
            get { return Get<Byte>("OLEDTimeout"); }
            set { Set("OLEDTimeout", value); }
        }

        public static UInt32 OLEDTimeout_PropertyID
        {
            get { return 0x00012281; }
        }

        public Int16 MixedOutputLevel
        {
            get { return Get<Int16>("MixedOutputLevel"); }
            set { Set("MixedOutputLevel", value); }
        }

        public static UInt32 MixedOutputLevel_PropertyID
        {
            get { return 0x00012282; }
        }

        public Byte MixedOutputMute
        {
            get { return Get<Byte>("MixedOutputMute"); }
            set { Set("MixedOutputMute", value); }
        }

        public static UInt32 MixedOutputMute_PropertyID
        {
            get { return 0x00012283; }
        }

        public bool GPIOInputPin1State
        {
            get { return Get<bool>("GPIOInputPin1State"); }
            set { Set("GPIOInputPin1State", value); }
        }

        public static UInt32 GPIOInputPin1State_PropertyID
        {
            get { return 0x00012284; }
        }

        public bool GPIOInputPin2State
        {
            get { return Get<bool>("GPIOInputPin2State"); }
            set { Set("GPIOInputPin2State", value); }
        }

        public static UInt32 GPIOInputPin2State_PropertyID
        {
            get { return 0x00012285; }
        }

        public bool GPIOOutputPin1State
        {
            get { return Get<bool>("GPIOOutputPin1State"); }
            set { Set("GPIOOutputPin1State", value); }
        }

        public static UInt32 GPIOOutputPin1State_PropertyID
        {
            get { return 0x00012286; }
        }

        public bool GPIOOutputPin2State
        {
            get { return Get<bool>("GPIOOutputPin2State"); }
            set { Set("GPIOOutputPin2State", value); }
        }

        public static UInt32 GPIOOutputPin2State_PropertyID
        {
            get { return 0x00012287; }
        }

        public Byte Slot1ChannelNumber
        {
            get { return Get<Byte>("Slot1ChannelNumber"); }
            set { Set("Slot1ChannelNumber", value); }
        }

        public static UInt32 Slot1ChannelNumber_PropertyID
        {
            get { return 0x00012288; }
        }

        public Byte Slot2ChannelNumber
        {
            get { return Get<Byte>("Slot2ChannelNumber"); }
            set { Set("Slot2ChannelNumber", value); }
        }

        public static UInt32 Slot2ChannelNumber_PropertyID
        {
            get { return 0x00012289; }
        }

        public Int16 Slot1TransmitterOutputLevel
        {
            get { return Get<Int16>("Slot1TransmitterOutputLevel"); }
            set { Set("Slot1TransmitterOutputLevel", value); }
        }

        public static UInt32 Slot1TransmitterOutputLevel_PropertyID
        {
            get { return 0x0001228A; }
        }

        public Int16 Slot2TransmitterOutputLevel
        {
            get { return Get<Int16>("Slot2TransmitterOutputLevel"); }
            set { Set("Slot2TransmitterOutputLevel", value); }
        }

        public static UInt32 Slot2TransmitterOutputLevel_PropertyID
        {
            get { return 0x0001228B; }
        }

        public Byte Slot1TransmitterOutputMute
        {
            get { return Get<Byte>("Slot1TransmitterOutputMute"); }
            set { Set("Slot1TransmitterOutputMute", value); }
        }

        public static UInt32 Slot1TransmitterOutputMute_PropertyID
        {
            get { return 0x0001228C; }
        }

        public Byte Slot2TransmitterOutputMute
        {
            get { return Get<Byte>("Slot2TransmitterOutputMute"); }
            set { Set("Slot2TransmitterOutputMute", value); }
        }

        public static UInt32 Slot2TransmitterOutputMute_PropertyID
        {
            get { return 0x0001228D; }
        }

        public Byte Slot1TourMode
        {
            get { return Get<Byte>("Slot1TourMode"); }
            set { Set("Slot1TourMode", value); }
        }

        public static UInt32 Slot1TourMode_PropertyID
        {
            get { return 0x0001228E; }
        }

        public Byte Slot2TourMode
        {
            get { return Get<Byte>("Slot2TourMode"); }
            set { Set("Slot2TourMode", value); }
        }

        public static UInt32 Slot2TourMode_PropertyID
        {
            get { return 0x0001228F; }
        }

        public String Slot1TourModeKey
        {
            get { return Get<String>("Slot1TourModeKey"); }
            set { Set("Slot1TourModeKey", value); }
        }

        public static UInt32 Slot1TourModeKey_PropertyID
        {
            get { return 0x00012290; }
        }

        public String Slot2TourModeKey
        {
            get { return Get<String>("Slot2TourModeKey"); }
            set { Set("Slot2TourModeKey", value); }
        }

        public static UInt32 Slot2TourModeKey_PropertyID
        {
            get { return 0x00012291; }
        }

        public Byte LEDMode
        {
            get { return Get<Byte>("LEDMode"); }
            set { Set("LEDMode", value); }
        }

        public static UInt32 LEDMode_PropertyID
        {
            get { return 0x00012292; }
        }

        public Byte RFBandMode
        {
            get { return Get<Byte>("RFBandMode"); }
            set { Set("RFBandMode", value); }
        }

        public static UInt32 RFBandMode_PropertyID
        {
            get { return 0x00012293; }
        }

        public bool RedundancyMode
        {
            get { return Get<bool>("RedundancyMode"); }
            set { Set("RedundancyMode", value); }
        }

        public static UInt32 RedundancyMode_PropertyID
        {
            get { return 0x00012294; }
        }

        public CDialog20Transmitter[] Dialog20Transmitter
        {
            get { return GetArray<CDialog20Transmitter>("Dialog20Transmitter"); }
            set { SetArray("Dialog20Transmitter", value); }
        }
    }
}
