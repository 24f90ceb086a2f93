using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Microphone endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneLEVEL : CParameterBlock
    {
        public CTIMP013MicrophoneLEVEL() : base(1)
        {
            Parameter("LEVEL_GAIN_FINE", 1, 8, 0m);
            Parameter("LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("LEVEL_PHAN_PWR", 3, 8, (byte)0);
            Parameter("LEVEL_GAIN_COARSE", 4, 8, (byte)0);
            Parameter("LEVEL_MAX_GAIN", 7, 8, 0m);
            Parameter("LEVEL_MIN_GAIN", 8, 8, 0m);
            Parameter("LEVEL_DIG_SRC", 9, 129, String.Empty);
        }

        public CTIMP013MicrophoneLEVEL(CTIMP013MicrophoneLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_GAIN_FINE
        {
            get { return Get<decimal>("LEVEL_GAIN_FINE"); }
            set { Set("LEVEL_GAIN_FINE", value); }
        }

        public byte LEVEL_MUTE
        {
            get { return Get<byte>("LEVEL_MUTE"); }
            set { Set("LEVEL_MUTE", value); }
        }

        public byte LEVEL_PHAN_PWR
        {
            get { return Get<byte>("LEVEL_PHAN_PWR"); }
            set { Set("LEVEL_PHAN_PWR", value); }
        }

        public byte LEVEL_GAIN_COARSE
        {
            get { return Get<byte>("LEVEL_GAIN_COARSE"); }
            set { Set("LEVEL_GAIN_COARSE", value); }
        }

        public decimal LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("LEVEL_MAX_GAIN"); }
            set { Set("LEVEL_MAX_GAIN", value); }
        }

        public decimal LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("LEVEL_MIN_GAIN"); }
            set { Set("LEVEL_MIN_GAIN", value); }
        }

        public string LEVEL_DIG_SRC
        {
            get { return Get<string>("LEVEL_DIG_SRC"); }
            set { Set("LEVEL_DIG_SRC", value); }
        }
    }

    /// <summary>
    /// Block AEC of the TIMP013Microphone endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneAEC : CParameterBlock
    {
        public CTIMP013MicrophoneAEC() : base(2)
        {
            Parameter("AEC_ENABLE", 1, 8, (byte)0);
            Parameter("AEC_NLP", 2, 8, (byte)0);
            Parameter("AEC_PTT", 3, 8, (byte)0);
            Parameter("AEC_PTT_THR", 4, 8, 0m);
        }

        public CTIMP013MicrophoneAEC(CTIMP013MicrophoneAEC other) : this()
        {
            SetValues(other);
        }

        public byte AEC_ENABLE
        {
            get { return Get<byte>("AEC_ENABLE"); }
            set { Set("AEC_ENABLE", value); }
        }

        public byte AEC_NLP
        {
            get { return Get<byte>("AEC_NLP"); }
            set { Set("AEC_NLP", value); }
        }

        public byte AEC_PTT
        {
            get { return Get<byte>("AEC_PTT"); }
            set { Set("AEC_PTT", value); }
        }

        public decimal AEC_PTT_THR
        {
            get { return Get<decimal>("AEC_PTT_THR"); }
            set { Set("AEC_PTT_THR", value); }
        }
    }

    /// <summary>
    /// Block AGC of the TIMP013Microphone endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneAGC : CParameterBlock
    {
        public CTIMP013MicrophoneAGC() : base(4)
        {
            Parameter("AGC_GAIN", 1, 8, 0m);
            Parameter("AGC_TARGET_LEVEL", 2, 8, 0m);
            Parameter("AGC_RESPONSE_TIME", 3, 8, 0m);
            Parameter("AGC_THRESHOLD", 4, 8, 0m);
        }

        public CTIMP013MicrophoneAGC(CTIMP013MicrophoneAGC other) : this()
        {
            SetValues(other);
        }

        public decimal AGC_GAIN
        {
            get { return Get<decimal>("AGC_GAIN"); }
            set { Set("AGC_GAIN", value); }
        }

        public decimal AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("AGC_TARGET_LEVEL"); }
            set { Set("AGC_TARGET_LEVEL", value); }
        }

        public decimal AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("AGC_RESPONSE_TIME"); }
            set { Set("AGC_RESPONSE_TIME", value); }
        }

        public decimal AGC_THRESHOLD
        {
            get { return Get<decimal>("AGC_THRESHOLD"); }
            set { Set("AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block AGC_ALC of the TIMP013Microphone endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneAGC_ALC : CParameterBlock
    {
        public CTIMP013MicrophoneAGC_ALC() : base(5)
        {
            Parameter("AGC_ALC_MODE", 1, 8, (byte)0);
        }

        public CTIMP013MicrophoneAGC_ALC(CTIMP013MicrophoneAGC_ALC other) : this()
        {
            SetValues(other);
        }

        public byte AGC_ALC_MODE
        {
            get { return Get<byte>("AGC_ALC_MODE"); }
            set { Set("AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// Block GATING of the TIMP013Microphone endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneGATING : CParameterBlock
    {
        public CTIMP013MicrophoneGATING() : base(6)
        {
            Parameter("GATING_GROUP", 1, 8, (byte)0);
            Parameter("GATING_NONE", 2, 8, (byte)0);
            Parameter("GATING_MODE", 3, 8, (byte)0);
            Parameter("GATING_CHAIRMAN", 4, 8, (byte)0);
            Parameter("GATING_PA_ADAPT", 5, 8, (byte)0);
            Parameter("GATING_ADAPT_AMB", 6, 8, (byte)0);
            Parameter("GATING_AMB_LEVEL", 7, 8, 0m);
            Parameter("GATING_OFF_ATTEN", 8, 8, 0m);
            Parameter("GATING_GATE_RATIO", 9, 8, 0m);
            Parameter("GATING_HOLD_TIME", 10, 8, 0m);
            Parameter("GATING_DECAY_RATE", 11, 8, 0m);
        }

        public CTIMP013MicrophoneGATING(CTIMP013MicrophoneGATING other) : this()
        {
            SetValues(other);
        }

        public byte GATING_GROUP
        {
            get { return Get<byte>("GATING_GROUP"); }
            set { Set("GATING_GROUP", value); }
        }

        public byte GATING_NONE
        {
            get { return Get<byte>("GATING_NONE"); }
            set { Set("GATING_NONE", value); }
        }

        public byte GATING_MODE
        {
            get { return Get<byte>("GATING_MODE"); }
            set { Set("GATING_MODE", value); }
        }

        public byte GATING_CHAIRMAN
        {
            get { return Get<byte>("GATING_CHAIRMAN"); }
            set { Set("GATING_CHAIRMAN", value); }
        }

        public byte GATING_PA_ADAPT
        {
            get { return Get<byte>("GATING_PA_ADAPT"); }
            set { Set("GATING_PA_ADAPT", value); }
        }

        public byte GATING_ADAPT_AMB
        {
            get { return Get<byte>("GATING_ADAPT_AMB"); }
            set { Set("GATING_ADAPT_AMB", value); }
        }

        public decimal GATING_AMB_LEVEL
        {
            get { return Get<decimal>("GATING_AMB_LEVEL"); }
            set { Set("GATING_AMB_LEVEL", value); }
        }

        public decimal GATING_OFF_ATTEN
        {
            get { return Get<decimal>("GATING_OFF_ATTEN"); }
            set { Set("GATING_OFF_ATTEN", value); }
        }

        public decimal GATING_GATE_RATIO
        {
            get { return Get<decimal>("GATING_GATE_RATIO"); }
            set { Set("GATING_GATE_RATIO", value); }
        }

        public decimal GATING_HOLD_TIME
        {
            get { return Get<decimal>("GATING_HOLD_TIME"); }
            set { Set("GATING_HOLD_TIME", value); }
        }

        public decimal GATING_DECAY_RATE
        {
            get { return Get<decimal>("GATING_DECAY_RATE"); }
            set { Set("GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the TIMP013Microphone endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_1 : CParameterBlock
    {
        public CTIMP013MicrophoneFILTER_1() : base(7)
        {
            Parameter("FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("FILTER_1_BW", 6, 129, String.Empty);
            Parameter("FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013MicrophoneFILTER_1(CTIMP013MicrophoneFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_1_TYPE
        {
            get { return Get<byte>("FILTER_1_TYPE"); }
            set { Set("FILTER_1_TYPE", value); }
        }

        public string FILTER_1_FCY
        {
            get { return Get<string>("FILTER_1_FCY"); }
            set { Set("FILTER_1_FCY", value); }
        }

        public string FILTER_1_GAIN
        {
            get { return Get<string>("FILTER_1_GAIN"); }
            set { Set("FILTER_1_GAIN", value); }
        }

        public string FILTER_1_SLOPE
        {
            get { return Get<string>("FILTER_1_SLOPE"); }
            set { Set("FILTER_1_SLOPE", value); }
        }

        public string FILTER_1_SFT
        {
            get { return Get<string>("FILTER_1_SFT"); }
            set { Set("FILTER_1_SFT", value); }
        }

        public string FILTER_1_BW
        {
            get { return Get<string>("FILTER_1_BW"); }
            set { Set("FILTER_1_BW", value); }
        }

        public byte FILTER_1_ENABLE
        {
            get { return Get<byte>("FILTER_1_ENABLE"); }
            set { Set("FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_2 of the TIMP013Microphone endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_2 : CParameterBlock
    {
        public CTIMP013MicrophoneFILTER_2() : base(8)
        {
            Parameter("FILTER_2_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_2_FCY", 2, 129, String.Empty);
            Parameter("FILTER_2_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_2_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_2_SFT", 5, 129, String.Empty);
            Parameter("FILTER_2_BW", 6, 129, String.Empty);
            Parameter("FILTER_2_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013MicrophoneFILTER_2(CTIMP013MicrophoneFILTER_2 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_2_TYPE
        {
            get { return Get<byte>("FILTER_2_TYPE"); }
            set { Set("FILTER_2_TYPE", value); }
        }

        public string FILTER_2_FCY
        {
            get { return Get<string>("FILTER_2_FCY"); }
            set { Set("FILTER_2_FCY", value); }
        }

        public string FILTER_2_GAIN
        {
            get { return Get<string>("FILTER_2_GAIN"); }
            set { Set("FILTER_2_GAIN", value); }
        }

        public string FILTER_2_SLOPE
        {
            get { return Get<string>("FILTER_2_SLOPE"); }
            set { Set("FILTER_2_SLOPE", value); }
        }

        public string FILTER_2_SFT
        {
            get { return Get<string>("FILTER_2_SFT"); }
            set { Set("FILTER_2_SFT", value); }
        }

        public string FILTER_2_BW
        {
            get { return Get<string>("FILTER_2_BW"); }
            set { Set("FILTER_2_BW", value); }
        }

        public byte FILTER_2_ENABLE
        {
            get { return Get<byte>("FILTER_2_ENABLE"); }
            set { Set("FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the TIMP013Microphone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_3 : CParameterBlock
    {
        public CTIMP013MicrophoneFILTER_3() : base(9)
        {
            Parameter("FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("FILTER_3_BW", 6, 129, String.Empty);
            Parameter("FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013MicrophoneFILTER_3(CTIMP013MicrophoneFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_3_TYPE
        {
            get { return Get<byte>("FILTER_3_TYPE"); }
            set { Set("FILTER_3_TYPE", value); }
        }

        public string FILTER_3_FCY
        {
            get { return Get<string>("FILTER_3_FCY"); }
            set { Set("FILTER_3_FCY", value); }
        }

        public string FILTER_3_GAIN
        {
            get { return Get<string>("FILTER_3_GAIN"); }
            set { Set("FILTER_3_GAIN", value); }
        }

        public string FILTER_3_SLOPE
        {
            get { return Get<string>("FILTER_3_SLOPE"); }
            set { Set("FILTER_3_SLOPE", value); }
        }

        public string FILTER_3_SFT
        {
            get { return Get<string>("FILTER_3_SFT"); }
            set { Set("FILTER_3_SFT", value); }
        }

        public string FILTER_3_BW
        {
            get { return Get<string>("FILTER_3_BW"); }
            set { Set("FILTER_3_BW", value); }
        }

        public byte FILTER_3_ENABLE
        {
            get { return Get<byte>("FILTER_3_ENABLE"); }
            set { Set("FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the TIMP013Microphone endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_4 : CParameterBlock
    {
        public CTIMP013MicrophoneFILTER_4() : base(10)
        {
            Parameter("FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("FILTER_4_BW", 6, 129, String.Empty);
            Parameter("FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013MicrophoneFILTER_4(CTIMP013MicrophoneFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_4_TYPE
        {
            get { return Get<byte>("FILTER_4_TYPE"); }
            set { Set("FILTER_4_TYPE", value); }
        }

        public string FILTER_4_FCY
        {
            get { return Get<string>("FILTER_4_FCY"); }
            set { Set("FILTER_4_FCY", value); }
        }

        public string FILTER_4_GAIN
        {
            get { return Get<string>("FILTER_4_GAIN"); }
            set { Set("FILTER_4_GAIN", value); }
        }

        public string FILTER_4_SLOPE
        {
            get { return Get<string>("FILTER_4_SLOPE"); }
            set { Set("FILTER_4_SLOPE", value); }
        }

        public string FILTER_4_SFT
        {
            get { return Get<string>("FILTER_4_SFT"); }
            set { Set("FILTER_4_SFT", value); }
        }

        public string FILTER_4_BW
        {
            get { return Get<string>("FILTER_4_BW"); }
            set { Set("FILTER_4_BW", value); }
        }

        public byte FILTER_4_ENABLE
        {
            get { return Get<byte>("FILTER_4_ENABLE"); }
            set { Set("FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP013Microphone endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013MicrophoneEBUSS : CParameterBlock
    {
        public CTIMP013MicrophoneEBUSS() : base(11)
        {
            Parameter("EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CTIMP013MicrophoneEBUSS(CTIMP013MicrophoneEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort EBUSS_CHAN
        {
            get { return Get<ushort>("EBUSS_CHAN"); }
            set { Set("EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// The TIMP013Microphone endpoint (endpoint type 1) and its blocks.
    /// </summary>
    public class CTIMP013Microphone : CEndPoint
    {
        public CTIMP013Microphone() : base(1)
        {
            TIMP013MicrophoneLEVEL = Block(new CTIMP013MicrophoneLEVEL());
            TIMP013MicrophoneAEC = Block(new CTIMP013MicrophoneAEC());
            TIMP013MicrophoneNC = Block(new CTIMP013MicrophoneNC());
            TIMP013MicrophoneAGC = Block(new CTIMP013MicrophoneAGC());
            TIMP013MicrophoneAGC_ALC = Block(new CTIMP013MicrophoneAGC_ALC());
            TIMP013MicrophoneGATING = Block(new CTIMP013MicrophoneGATING());
            TIMP013MicrophoneFILTER_1 = Block(new CTIMP013MicrophoneFILTER_1());
            TIMP013MicrophoneFILTER_2 = Block(new CTIMP013MicrophoneFILTER_2());
            TIMP013MicrophoneFILTER_3 = Block(new CTIMP013MicrophoneFILTER_3());
            TIMP013MicrophoneFILTER_4 = Block(new CTIMP013MicrophoneFILTER_4());
            TIMP013MicrophoneEBUSS = Block(new CTIMP013MicrophoneEBUSS());
            TIMP013MicrophoneSIG_GEN = Block(new CTIMP013MicrophoneSIG_GEN());
        }

        public CTIMP013Microphone(CTIMP013Microphone other) : this()
        {
            SetValues(other);
        }

        public CTIMP013MicrophoneLEVEL TIMP013MicrophoneLEVEL { get; private set; }

        public CTIMP013MicrophoneAEC TIMP013MicrophoneAEC { get; private set; }

        public CTIMP013MicrophoneNC TIMP013MicrophoneNC { get; private set; }

        public CTIMP013MicrophoneAGC TIMP013MicrophoneAGC { get; private set; }

        public CTIMP013MicrophoneAGC_ALC TIMP013MicrophoneAGC_ALC { get; private set; }

        public CTIMP013MicrophoneGATING TIMP013MicrophoneGATING { get; private set; }

        public CTIMP013MicrophoneFILTER_1 TIMP013MicrophoneFILTER_1 { get; private set; }

        public CTIMP013MicrophoneFILTER_2 TIMP013MicrophoneFILTER_2 { get; private set; }

        public CTIMP013MicrophoneFILTER_3 TIMP013MicrophoneFILTER_3 { get; private set; }

        public CTIMP013MicrophoneFILTER_4 TIMP013MicrophoneFILTER_4 { get; private set; }

        public CTIMP013MicrophoneEBUSS TIMP013MicrophoneEBUSS { get; private set; }

        public CTIMP013MicrophoneSIG_GEN TIMP013MicrophoneSIG_GEN { get; private set; }
    }
}
