/*
 * Declares the value sets that the wrappers use for device settings. Each member's integer is the
 * number kept for that setting. Description attributes carry display text that often differs from
 * the member name, such as a dB figure or a color. Many of these enums have no member at 0, so
 * default(T) matches no name. The filter-type enums share EFilterType's numbering, and a few enums
 * add alias members that reuse another member's number.
 */
using System;
using System.ComponentModel;
namespace RoomRWrappers.Enumerations
{
    /// <summary>
    /// LoopDropCallProgress (3) is numerically LoopDrop (1) OR CallProgress (2), but the enum has
    /// no Flags attribute, so the combination is its own named member.
    /// </summary>
    public enum EAutoDisconnect
    {
        [Description("Off")]
        Off = 0,
        [Description("LoopDrop")]
        LoopDrop = 1,
        [Description("CallProgress")]
        CallProgress = 2,
        [Description("LoopDropCallProgress")]
        LoopDropCallProgress = 3
    }
    /// <summary>
    /// Uses the same numbers as the EFilterType members of the same name, so a cast between the two
    /// lands on the matching member; the numbers 4, 5 and 7 through 10 are left out here.
    /// </summary>
    public enum EBasicMicFilterType
    {
        [Description("--None--")]
        None = 0,
        [Description("AllPass")]
        AllPass = 1,
        [Description("LowPass")]
        LowPass = 2,
        [Description("HighPass")]
        HighPass = 3,
        [Description("PEQ")]
        PEQ = 6,
        [Description("Notch")]
        Notch = 11
    }
    /// <summary>
    /// Same numbering as EBasicMicFilterType and EFilterType; for example,
    /// (int)EBeamformerFilterType.Notch is 11, which casts to EFilterType.Notch.
    /// </summary>
    public enum EBeamformerFilterType
    {
        [Description("--None--")]
        None = 0,
        [Description("AllPass")]
        AllPass = 1,
        [Description("LowPass")]
        LowPass = 2,
        [Description("HighPass")]
        HighPass = 3,
        [Description("PEQ")]
        PEQ = 6,
        [Description("Notch")]
        Notch = 11
    }
    /// <summary>
    /// Off is 0, and the labelled levels run from High = 1 down to Low = 3, so a larger number goes
    /// with a dimmer label.
    /// </summary>
    public enum EBFMBrightness
    {
        [Description("Off")]
        Off = 0,
        [Description("High")]
        High = 1,
        [Description("Medium")]
        Medium = 2,
        [Description("Low")]
        Low = 3
    }
    /// <summary>
    /// EBFMMountStyle 
    /// </summary>
    public enum EBFMMountStyle
    {
        /// <summary>
        /// Values start at 1 with no member at 0, so default(EBFMMountStyle) is unnamed.
        /// </summary>
        [Description("Auto-Select")]
        Auto = 1,
        [Description("Table")]
        Table = 2,
        [Description("Ceiling")]
        Ceiling = 3,
        [Description("Wall")]
        Wall= 4,
        // Model: the mount styles the model's beamforming devices name
        FactoryPreset = Auto,
        /// <summary>
        /// FactoryPreset, TableTop, CelingDown and BFM_MOUNT_ON_WALL reuse the numbers of Auto,
        /// Table, Ceiling and Wall, so Enum.GetValues returns each shared value twice, and ToString
        /// on a shared value may give either name.
        /// </summary>
        TableTop = Table,
        /// <summary>
        /// CeilingUp is the one member of this second block with a number of its own (5) rather
        /// than a copy of an earlier member, and it has no Description attribute.
        /// </summary>
        CeilingUp = 5,
        CelingDown = Ceiling,
        BFM_MOUNT_ON_WALL = Wall,
    }
    /// <summary>
    /// EBFMMuteLEDMode 
    /// </summary>
    public enum EBFMMuteLEDMode
    {
        [Description("Off")]
        Off = 0,
        [Description("On-Steady")]
        On = 1,
        [Description("On-Blink")]
        Blinking = 2
    }
    public enum EBFMode
    {
        /// <summary>
        /// Values are 0x02 and 0x03 with nothing at 0 or 1, so default(EBFMode), which is 0,
        /// matches no member; only the Description gives the mode's label.
        /// </summary>
        [Description("Wide Angle Mode")]
        Mode1 = 0x02,
        [Description("Standard Mode")]
        Mode2 = 0x03
    }
    /// <summary>
    /// EBoolean
    /// </summary>
    public enum EBoolean
    {
        [Description("False")]
        False = 0,
        [Description("True")]
        True = 1
    }
    /// <summary>
    /// EBooleanToggle 
    /// </summary>
    public enum EBooleanToggle
    {
        /// <summary>
        /// Keeps EBoolean's 0 and 1 and adds Toggle = 2, so an EBoolean value cast to this enum
        /// keeps its name.
        /// </summary>
        [Description("False")]
        False = 0,
        [Description("True")]
        True = 1,
        [Description("Toggle")]
        Toggle = 2
    }
    public enum ECTBFMMuteLEDMode
    {
        [Description("On-Steady")]
        Off = 0,
        [Description("On-Blink")]
        On = 1
    }
    public enum ECTSpeakerFilterType
    {
        [Description("--None--")]
        None = 0,
        [Description("AllPass")]
        AllPass = 1,
        [Description("LowPass")]
        LowPass = 2,
        [Description("HighPass")]
        HighPass = 3,
        [Description("PEQ")]
        PEQ = 6,
        [Description("Notch")]
        Notch = 11
    }
    
    /// <summary>
    /// None is 0, and each group member's value equals its group number; for example, Group3 = 3.
    /// </summary>
    public enum ECompressorGroup
    {
        [Description("None")]
        None = 0,
        [Description("Group 1")]
        Group1 = 1,
        [Description("Group 2")]
        Group2 = 2,
        [Description("Group 3")]
        Group3 = 3,
        [Description("Group 4")]
        Group4 = 4
    }
    /// <summary>
    /// Numbering runs from US = 1 to ARGENTINA = 16 without gaps, and there is no member at 0.
    /// </summary>
    public enum ECountryCodes
    {   [Description("US")]
        US= 1,
        [Description("Europe")]
        EUROPE= 2,
        [Description("Mexico")]
        MEXICO= 3,
        [Description("Australia")]
        AUSTRALIA= 4,
        [Description("South Africa")]
        SOUTHAFRICA= 5,
        [Description("Japan")]
        JAPAN= 6,
        [Description("Brazil")]
        BRAZIL= 7,
        [Description("South Korea")]
        SOUTHKOREA= 8,
        [Description("China")]
        CHINA= 9,
        [Description("Singapore")]
        SINGAPORE= 10,
        [Description("Taiwan")]
        TAIWAN= 11,
        [Description("New Zealand")]
        NEWZEALAND= 12,
        [Description("India")]
        INDIA= 13,
        [Description("Hong Kong")]
        HONGKONG= 14,
        [Description("Malaysia")]
        MALAYSIA= 15,
        [Description("Argentina")]
        ARGENTINA= 16
    }
    /// <summary>
    /// The value is a step from 1 to 3; the decay rate exists only in the Description, for example
    /// Medium = 2 is labelled -25db/s.
    /// </summary>
    public enum EDecayRate
    {
        [Description("-12db/s")]
        Slow = 1,
        [Description("-25db/s")]
        Medium = 2,
        [Description("-50db/s")]
        Fast = 3
    }
    /// <summary>
    /// Each value equals the Q in its Description: Unlocked = 5 is Q=5 and Locked = 10 is Q=10.
    /// </summary>
    public enum EFeedbackBandWidth
    {
        [Description("Q=5")]
        Unlocked = 5,
        [Description("Q=10")]
        Locked = 10
    }
    /// <summary>
    /// Command codes run from 0x01 to 0x0B without gaps and carry no Description attributes.
    /// </summary>
    public enum EFeedbackCommand
    {
        RunSetup = 0x01,
        StartUpdate = 0x02,
        StopUpdate = 0x03,
        ResetAllNodesQuery = 0x04,
        ResetAllDynamicNodesQuery = 0x05,
        NodeReport = 0x06,
        SetupCompleteQuery = 0x07,
        FeedbackGainQuery = 0x08,
        TotalNodesUsedQuery = 0x09,
        FixedNodeCountQuery = 0x0A,
        DynamicNodeCountQuery = 0x0B
    }
    public enum EFeedbackDepth
    {
        [Description("Unlocked")]
        Unlocked = 0,
        [Description("Locked")]
        Locked = 1
    }
    public enum EFeedbackMode
    {
        [Description("Voice")]
        Voice = 0,
        [Description("Music")]
        Music = 1
    }
    public enum EFeedbackSetupState
    {
        Off = 0,
        Running = 1,
        Complete = 2,
        // PropertyChannels' feedback panel: the setup ended without completing
        Cancelled = 3
    }
    /// <summary>
    /// EFilterType - Filter Type to microphone filters
    /// </summary>
    public enum EFilterType
    {
        [Description("--None--")]
        None = 0,
        [Description("AllPass")]
        AllPass = 1,
        [Description("LowPass")]
        LowPass = 2,
        /// <summary>
        /// LowShelving (4) is declared before HighPass (3); Enum.GetValues sorts by value, so a
        /// list built from it puts HighPass ahead of LowShelving.
        /// </summary>
        [Description("LowShelving")]
        LowShelving = 4,
        [Description("HighPass")]
        HighPass = 3,
        [Description("HighShelving")]
        HighShelving = 5,
        [Description("PEQ")]
        PEQ = 6,
        [Description("CDHorn")]
        CDHorn = 7,
        /// <summary>
        /// The Descriptions of the three crossover types drop the Crossover suffix of their member
        /// names.
        /// </summary>
        [Description("Bessel")]
        BesselCrossover = 8,
        [Description("Butterworth")]
        ButterworthCrossover = 9,
        [Description("LinkwitzRiley")]
        LinkwitzRileyCrossover = 10,
        [Description("Notch")]
        Notch = 11
    }
    /// <summary>
    /// EGRCoarseGainValues
    /// </summary>
    public enum EGRCoarseGainValues
    {
        /// <summary>
        /// The stored value is a step index from 0 to 8, not a gain in dB; the dB figure is only in
        /// the Description, for example dB21 = 3 is labelled 21dB.
        /// </summary>
        [Description("0dB")]
        dB0 = 0,
        [Description("7dB")]
        dB7 = 1,
        [Description("14dB")]
        dB14 = 2,
        [Description("21dB")]
        dB21 = 3,
        [Description("28dB")]
        dB28 = 4,
        [Description("35dB")]
        dB35 = 5,
        [Description("41dB")]
        dB41 = 6,
        [Description("50dB")]
        dB50 = 7,
        [Description("56dB")]
        dB56 = 8
    }
    public enum EGateMode
    {
        /// <summary>
        /// Starts at 1, so 0 is not a gate mode.
        /// </summary>
        [Description("Auto")]
        Auto = 1,
        [Description("ManualOn")]
        ManualOn = 2,
        [Description("ManualOff")]
        ManualOff = 3
    }
    /// <summary>
    /// Whether a channel's automatic gain block controls gain (AGC) or level (ALC); MacroCommandCompiler's macro
    /// compiler reads a property AgcAlcMode by it (the numbers are the project's own).
    /// </summary>
    public enum EAGC_ALCMode
    {
        [Description("AGC")]
        AGC = 0,
        [Description("ALC")]
        ALC = 1
    }
    public enum EGatingGroupMode
    {
        [Description("Traditional")]
        Traditional = 0,
        [Description("Proportional")]
        Proportional = 1
    }
    public enum EHDEchoCancelMode
    {
        [Description("Mono")]
        Mono = 0,
        [Description("Stereo")]
        Stereo = 1
    }
    public enum EHighOrLowPassType
    {
        /// <summary>
        /// LowPass and HighPass take EFilterType's numbers (2 and 3), so a cast to EFilterType
        /// gives the member of the same name; SinglePole = 8300 matches no EFilterType member, and
        /// the same cast yields an unnamed value.
        /// </summary>
        [Description("LowPass")]
        LowPass = (int)EFilterType.LowPass,
        [Description("HighPass")]
        HighPass = (int)EFilterType.HighPass,
        // MacroCommandCompiler: a single-pole pass filter, the default its command editor offers
        [Description("SinglePole")]
        SinglePole = 8300
    }
    /// <summary>
    /// EMeterType
    /// </summary>
    public enum EMeterType
    {
        /// <summary>
        /// Meter kinds are numbered 1 to 13 with no member at 0 and no Description text.
        /// </summary>
        PreGain = 1,
        PostGain = 2,
        PostProcess = 3,
        AgcGain = 4,
        Compressor = 5,
        ERL = 6,
        ERLE = 7,
        PostGate = 8,
        LevelIn = 9,
        LevelOut = 10,
        ProcLevel = 11,
        FaderLevel = 12,
        PostLimiter = 13
    }
    /// <summary>
    /// EMicFilterType - Filter Type to microphone filters
    /// </summary>
    public enum EMicFilterType
    {   [Description("--None--")]
        None = 0,
        [Description("AllPass")]
        AllPass = 1,
        [Description("LowPass")]
        LowPass = 2,
        [Description("HighPass")]
        HighPass = 3,
        [Description("PEQ")]
        PEQ = 6,
        [Description("Notch")]
        Notch = 11
    }
    public enum EMicLineSwitchState
    {
        Line = 0,
        Mic = 1
    }
    public enum EMuteColor
    {
        /// <summary>
        /// The names only number the colors from Color1 to Color8; the color itself is in the
        /// Description, for example Color5 = 5 is Blue.
        /// </summary>
        [Description("Red")]
        Color1 = 1,
        [Description("Orange")]
        Color2 = 2,
        [Description("Yellow")]
        Color3 = 3,
        [Description("Green")]
        Color4 = 4,
        [Description("Blue")]
        Color5 = 5,
        [Description("Indigo")]
        Color6 = 6,
        [Description("Violet")]
        Color7 = 7,
        [Description("White")]
        Color8 = 8
    }
    public enum ENode_Slope
    {
        /// <summary>
        /// Each value equals the dB figure in its name, for example dB18 = 18; the alias below
        /// shares 12 with dB12.
        /// </summary>
        [Description("12dB")]
        dB12 = 12,
        [Description("18dB")]
        dB18 = 18,
        [Description("24dB")]
        dB24 = 24,
        // MacroCommandCompiler: the 12 dB slope under the name its command editor gives it
        SLOPE_12dB_Per_Octave = dB12
    }
    /// <summary>
    /// ENonLinearProcessing - Circuits Processing for EC
    /// </summary>
    public enum ENonLinearProcessing
    {
        /// <summary>
        /// Values 0 to 3 follow the label order Off, Soft, Medium, Aggressive.
        /// </summary>
        [Description("Off")]
        Off = 0,
        [Description("Soft")]
        Soft = 1,
        [Description("Medium")]
        Medium = 2,
        [Description("Aggressive")]
        Aggresive = 3
    }
    public enum EOnOff
    {
        [Description("Off")]
        Off = 0,
        [Description("On")]
        On = 1
    }
    /// <summary>
    /// EOnOffToggle - Added toggle option to OnOff Dropdowns
    /// </summary>
    public enum EOnOffToggle
    {
        /// <summary>
        /// Keeps EOnOff's 0 and 1 and adds Toggle = 2, so EOnOff values cast across unchanged.
        /// </summary>
        [Description("Off")]
        Off = 0,
        [Description("On")]
        On = 1,
        [Description("Toggle")]
        Toggle = 2
    }
    /// <summary>
    /// EOutputGRFilterType - enum for dropdown fill and push to devices for output GR filter types
    /// </summary>
    public enum EOutputGRFilterType
    {
        /// <summary>
        /// Keeps EFilterType's numbers for the nine members listed and leaves out the crossover
        /// types 8, 9 and 10; as in EFilterType, LowShelving is declared before HighPass.
        /// </summary>
        [Description("--None--")]
        None = 0,
        [Description("AllPass")]
        AllPass = 1,
        [Description("LowPass")]
        LowPass = 2,
        [Description("LowShelving")]
        LowShelving = 4,
        [Description("HighPass")]
        HighPass = 3,
        [Description("HighShelving")]
        HighShelving = 5,
        [Description("PEQ")]
        PEQ = 6,
        [Description("CDHorn")]
        CDHorn = 7,
        [Description("Notch")]
        Notch = 11
    }
    public enum EPoeSwitchPosition
    {
        /// <summary>
        /// Poe is 0 and Plink is 1; the Plink Description is P-Link.
        /// </summary>
        [Description("PoE")]
        Poe = 0,
        [Description("P-Link")]
        Plink = 1
    }
    public enum ERingOffTime
    {
        /// <summary>
        /// The value is an index from 0 to 15; except at index 0 (80ms), each label is 128 ms times
        /// the index, for example ms640 = 5 gives 5 × 128 = 640.
        /// </summary>
        [Description("80ms")]
        ms80 = 0,
        [Description("128ms")]
        ms128 = 1,
        [Description("256ms")]
        ms256 = 2,
        [Description("384ms")]
        ms384 = 3,
        [Description("512ms")]
        ms512 = 4,
        [Description("640ms")]
        ms640 = 5,
        [Description("768ms")]
        ms768 = 6,
        [Description("896ms")]
        ms896 = 7,
        [Description("1024ms")]
        ms1024 = 8,
        [Description("1152ms")]
        ms1152 = 9,
        [Description("1280ms")]
        ms1280 = 10,
        [Description("1408ms")]
        ms1408 = 11,
        [Description("1536ms")]
        ms1536 = 12,
        [Description("1664ms")]
        ms1664 = 13,
        [Description("1792ms")]
        ms1792 = 14,
        [Description("1920ms")]
        ms1920 = 15
    }
    public enum ERingOnTime
    {
        /// <summary>
        /// The labels for indexes 0 to 7 are spaced unevenly (100, 150, 200, then 256 and up), so
        /// the time can't be worked out from the index and has to be read from the Description.
        /// </summary>
        [Description("100ms")]
        ms100 = 0,
        [Description("150ms")]
        ms150 = 1,
        [Description("200ms")]
        ms200 = 2,
        [Description("256ms")]
        ms256 = 3,
        [Description("384ms")]
        ms384 = 4,
        [Description("512ms")]
        ms512 = 5,
        [Description("640ms")]
        ms640 = 6,
        [Description("1024ms")]
        ms1024 = 7
    }
    public enum ESignalGeneratorType
    {
        /// <summary>
        /// Generator kinds are numbered 1 to 5, with no member at 0.
        /// </summary>
        [Description("Tone")]
        Tone = 1,
        [Description("White")]
        WhiteNoise = 2,
        [Description("Pink")]
        PinkNoise = 3,
        [Description("Logarithmic Swept Sine Wave")]
        Logarithmic = 4,
        [Description("Linear Swept Sine Wave")]
        Linear = 5
    }
    public enum ESweepRepeat
    {
        Off = 0,
        On = 1
    }
    public enum ETelcoAdaptMode
    {
        [Description("Auto")]
        Auto = 0,
        [Description("Burst")]
        Burst = 1
    }
    /// <summary>
    /// The underlying type is uint so that 0xFFFFFFFE and 0xFFFFFFFF, the two largest uint values,
    /// fit; an unchecked cast to int turns them into -2 and -1, and Off equals None.
    /// </summary>
    public enum LastPriorityMicValue : uint
    {
        None = 0xFFFFFFFE,
        LastOn = 0xFFFFFFFF,
        // MacroCommandCompiler: the macro language's name for no last-on mic
        Off = None
    }
}
