using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001HMicrophone endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneLEVEL : CParameterBlock
    {
        public CHUD001HMicrophoneLEVEL() : base(1)
        {
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE", 1, 8, 0m);
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR", 3, 8, (byte)0);
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE", 4, 8, (byte)0);
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN", 7, 8, 0m);
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN", 8, 8, 0m);
            Parameter("HUD001HMicrophoneLEVEL_LEVEL_DIG_SRC", 9, 129, String.Empty);
        }

        public CHUD001HMicrophoneLEVEL(CHUD001HMicrophoneLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE", value); }
        }

        public byte HUD001HMicrophoneLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001HMicrophoneLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_MUTE", value); }
        }

        public byte HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR
        {
            get { return Get<byte>("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR", value); }
        }

        public byte HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE
        {
            get { return Get<byte>("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE", value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD001HMicrophoneLEVEL_LEVEL_DIG_SRC
        {
            get { return Get<string>("HUD001HMicrophoneLEVEL_LEVEL_DIG_SRC"); }
            set { Set("HUD001HMicrophoneLEVEL_LEVEL_DIG_SRC", value); }
        }
    }

    /// <summary>
    /// Block AEC of the HUD001HMicrophone endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneAEC : CParameterBlock
    {
        public CHUD001HMicrophoneAEC() : base(2)
        {
            Parameter("HUD001HMicrophoneAEC_AEC_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001HMicrophoneAEC_AEC_NLP", 2, 8, (byte)0);
            Parameter("HUD001HMicrophoneAEC_AEC_PTT", 3, 8, (byte)0);
            Parameter("HUD001HMicrophoneAEC_AEC_PTT_THR", 4, 8, 0m);
        }

        public CHUD001HMicrophoneAEC(CHUD001HMicrophoneAEC other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneAEC_AEC_ENABLE
        {
            get { return Get<byte>("HUD001HMicrophoneAEC_AEC_ENABLE"); }
            set { Set("HUD001HMicrophoneAEC_AEC_ENABLE", value); }
        }

        public byte HUD001HMicrophoneAEC_AEC_NLP
        {
            get { return Get<byte>("HUD001HMicrophoneAEC_AEC_NLP"); }
            set { Set("HUD001HMicrophoneAEC_AEC_NLP", value); }
        }

        public byte HUD001HMicrophoneAEC_AEC_PTT
        {
            get { return Get<byte>("HUD001HMicrophoneAEC_AEC_PTT"); }
            set { Set("HUD001HMicrophoneAEC_AEC_PTT", value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_PTT_THR
        {
            get { return Get<decimal>("HUD001HMicrophoneAEC_AEC_PTT_THR"); }
            set { Set("HUD001HMicrophoneAEC_AEC_PTT_THR", value); }
        }
    }

    /// <summary>
    /// Block NC of the HUD001HMicrophone endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneNC : CParameterBlock
    {
        public CHUD001HMicrophoneNC() : base(3)
        {
            Parameter("HUD001HMicrophoneNC_NC_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001HMicrophoneNC_NC_DEPTH", 2, 8, (byte)0);
        }

        public CHUD001HMicrophoneNC(CHUD001HMicrophoneNC other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneNC_NC_ENABLE
        {
            get { return Get<byte>("HUD001HMicrophoneNC_NC_ENABLE"); }
            set { Set("HUD001HMicrophoneNC_NC_ENABLE", value); }
        }

        public byte HUD001HMicrophoneNC_NC_DEPTH
        {
            get { return Get<byte>("HUD001HMicrophoneNC_NC_DEPTH"); }
            set { Set("HUD001HMicrophoneNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block AGC of the HUD001HMicrophone endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneAGC : CParameterBlock
    {
        public CHUD001HMicrophoneAGC() : base(4)
        {
            Parameter("HUD001HMicrophoneAGC_AGC_GAIN", 1, 8, 0m);
            Parameter("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL", 2, 8, 0m);
            Parameter("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME", 3, 8, 0m);
            Parameter("HUD001HMicrophoneAGC_AGC_THRESHOLD", 4, 8, 0m);
        }

        public CHUD001HMicrophoneAGC(CHUD001HMicrophoneAGC other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneAGC_AGC_GAIN
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_GAIN"); }
            set { Set("HUD001HMicrophoneAGC_AGC_GAIN", value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL"); }
            set { Set("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL", value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME"); }
            set { Set("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME", value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_THRESHOLD
        {
            get { return Get<decimal>("HUD001HMicrophoneAGC_AGC_THRESHOLD"); }
            set { Set("HUD001HMicrophoneAGC_AGC_THRESHOLD", value); }
        }
    }

    /// <summary>
    /// Block AGC_ALC of the HUD001HMicrophone endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneAGC_ALC : CParameterBlock
    {
        public CHUD001HMicrophoneAGC_ALC() : base(5)
        {
            Parameter("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE", 1, 8, (byte)0);
        }

        public CHUD001HMicrophoneAGC_ALC(CHUD001HMicrophoneAGC_ALC other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return Get<byte>("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE"); }
            set { Set("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the HUD001HMicrophone endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_1 : CParameterBlock
    {
        public CHUD001HMicrophoneFILTER_1() : base(7)
        {
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HMicrophoneFILTER_1(CHUD001HMicrophoneFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_1_FILTER_1_BW"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_BW", value); }
        }

        public byte HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_2 of the HUD001HMicrophone endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_2 : CParameterBlock
    {
        public CHUD001HMicrophoneFILTER_2() : base(8)
        {
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_FCY", 2, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_SFT", 5, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_BW", 6, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HMicrophoneFILTER_2(CHUD001HMicrophoneFILTER_2 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneFILTER_2_FILTER_2_TYPE
        {
            get { return Get<byte>("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_2_FILTER_2_BW"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_BW", value); }
        }

        public byte HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<byte>("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the HUD001HMicrophone endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_3 : CParameterBlock
    {
        public CHUD001HMicrophoneFILTER_3() : base(9)
        {
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_BW", 6, 129, String.Empty);
            Parameter("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HMicrophoneFILTER_3(CHUD001HMicrophoneFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return Get<byte>("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD001HMicrophoneFILTER_3_FILTER_3_BW"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_BW", value); }
        }

        public byte HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<byte>("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the HUD001HMicrophone endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneEBUSS : CParameterBlock
    {
        public CHUD001HMicrophoneEBUSS() : base(11)
        {
            Parameter("HUD001HMicrophoneEBUSS_EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CHUD001HMicrophoneEBUSS(CHUD001HMicrophoneEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort HUD001HMicrophoneEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("HUD001HMicrophoneEBUSS_EBUSS_CHAN"); }
            set { Set("HUD001HMicrophoneEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// Block SIG_GEN of the HUD001HMicrophone endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HMicrophoneSIG_GEN : CParameterBlock
    {
        public CHUD001HMicrophoneSIG_GEN() : base(12)
        {
            Parameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY", 2, 8, (ushort)0);
            Parameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE", 3, 8, (byte)0);
            Parameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN", 4, 8, (byte)0);
        }

        public CHUD001HMicrophoneSIG_GEN(CHUD001HMicrophoneSIG_GEN other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<byte>("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE", value); }
        }

        public ushort HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<ushort>("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY", value); }
        }

        public byte HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<byte>("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public byte HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<byte>("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN", value); }
        }
    }

    /// <summary>
    /// The HUD001HMicrophone endpoint (endpoint type 38) and its blocks.
    /// </summary>
    public class CHUD001HMicrophone : CEndPoint
    {
        public CHUD001HMicrophone() : base(38)
        {
            HUD001HMicrophoneLEVEL = Block(new CHUD001HMicrophoneLEVEL());
            HUD001HMicrophoneAEC = Block(new CHUD001HMicrophoneAEC());
            HUD001HMicrophoneNC = Block(new CHUD001HMicrophoneNC());
            HUD001HMicrophoneAGC = Block(new CHUD001HMicrophoneAGC());
            HUD001HMicrophoneAGC_ALC = Block(new CHUD001HMicrophoneAGC_ALC());
            HUD001HMicrophoneGATING = Block(new CHUD001HMicrophoneGATING());
            HUD001HMicrophoneFILTER_1 = Block(new CHUD001HMicrophoneFILTER_1());
            HUD001HMicrophoneFILTER_2 = Block(new CHUD001HMicrophoneFILTER_2());
            HUD001HMicrophoneFILTER_3 = Block(new CHUD001HMicrophoneFILTER_3());
            HUD001HMicrophoneFILTER_4 = Block(new CHUD001HMicrophoneFILTER_4());
            HUD001HMicrophoneEBUSS = Block(new CHUD001HMicrophoneEBUSS());
            HUD001HMicrophoneSIG_GEN = Block(new CHUD001HMicrophoneSIG_GEN());
        }

        public CHUD001HMicrophone(CHUD001HMicrophone other) : this()
        {
            SetValues(other);
        }

        public CHUD001HMicrophoneLEVEL HUD001HMicrophoneLEVEL { get; private set; }

        public CHUD001HMicrophoneAEC HUD001HMicrophoneAEC { get; private set; }

        public CHUD001HMicrophoneNC HUD001HMicrophoneNC { get; private set; }

        public CHUD001HMicrophoneAGC HUD001HMicrophoneAGC { get; private set; }

        public CHUD001HMicrophoneAGC_ALC HUD001HMicrophoneAGC_ALC { get; private set; }

        public CHUD001HMicrophoneGATING HUD001HMicrophoneGATING { get; private set; }

        public CHUD001HMicrophoneFILTER_1 HUD001HMicrophoneFILTER_1 { get; private set; }

        public CHUD001HMicrophoneFILTER_2 HUD001HMicrophoneFILTER_2 { get; private set; }

        public CHUD001HMicrophoneFILTER_3 HUD001HMicrophoneFILTER_3 { get; private set; }

        public CHUD001HMicrophoneFILTER_4 HUD001HMicrophoneFILTER_4 { get; private set; }

        public CHUD001HMicrophoneEBUSS HUD001HMicrophoneEBUSS { get; private set; }

        public CHUD001HMicrophoneSIG_GEN HUD001HMicrophoneSIG_GEN { get; private set; }
    }
}
