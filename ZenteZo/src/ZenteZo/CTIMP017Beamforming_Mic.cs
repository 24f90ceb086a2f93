using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017Beamforming_Mic endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicLEVEL : CParameterBlock
    {
        public CTIMP017Beamforming_MicLEVEL() : base(1)
        {
            Parameter("TIMP017Beamforming_MicLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP017Beamforming_MicLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicLEVEL_LEVEL_MAX_GAIN", 5, 8, 0m);
            Parameter("TIMP017Beamforming_MicLEVEL_LEVEL_MIN_GAIN", 6, 8, 0m);
            Parameter("TIMP017Beamforming_MicLEVEL_LEVEL_LABEL", 8, 129, String.Empty);
        }

        public CTIMP017Beamforming_MicLEVEL(CTIMP017Beamforming_MicLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017Beamforming_MicLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP017Beamforming_MicLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP017Beamforming_MicLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP017Beamforming_MicLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP017Beamforming_MicLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP017Beamforming_MicLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP017Beamforming_MicLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP017Beamforming_MicLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP017Beamforming_MicLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP017Beamforming_MicLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP017Beamforming_MicLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP017Beamforming_MicLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP017Beamforming_MicLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP017Beamforming_MicLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP017Beamforming_MicLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block NC of the TIMP017Beamforming_Mic endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicNC : CParameterBlock
    {
        public CTIMP017Beamforming_MicNC() : base(2)
        {
            Parameter("TIMP017Beamforming_MicNC_NC_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicNC_NC_DEPTH", 2, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicNC(CTIMP017Beamforming_MicNC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicNC_NC_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicNC_NC_ENABLE"); }
            set { Set("TIMP017Beamforming_MicNC_NC_ENABLE", value); }
        }

        public byte TIMP017Beamforming_MicNC_NC_DEPTH
        {
            get { return Get<byte>("TIMP017Beamforming_MicNC_NC_DEPTH"); }
            set { Set("TIMP017Beamforming_MicNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block ALC of the TIMP017Beamforming_Mic endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicALC : CParameterBlock
    {
        public CTIMP017Beamforming_MicALC() : base(3)
        {
            Parameter("TIMP017Beamforming_MicALC_ALC_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicALC(CTIMP017Beamforming_MicALC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicALC_ALC_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicALC_ALC_ENABLE"); }
            set { Set("TIMP017Beamforming_MicALC_ALC_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block NLP of the TIMP017Beamforming_Mic endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicNLP : CParameterBlock
    {
        public CTIMP017Beamforming_MicNLP() : base(4)
        {
            Parameter("TIMP017Beamforming_MicNLP_NLP_SETTING", 1, 8, 0m);
        }

        public CTIMP017Beamforming_MicNLP(CTIMP017Beamforming_MicNLP other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP017Beamforming_MicNLP_NLP_SETTING
        {
            get { return Get<decimal>("TIMP017Beamforming_MicNLP_NLP_SETTING"); }
            set { Set("TIMP017Beamforming_MicNLP_NLP_SETTING", value); }
        }
    }

    /// <summary>
    /// Block AEC of the TIMP017Beamforming_Mic endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicAEC : CParameterBlock
    {
        public CTIMP017Beamforming_MicAEC() : base(5)
        {
            Parameter("TIMP017Beamforming_MicAEC_AEC_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicAEC(CTIMP017Beamforming_MicAEC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicAEC_AEC_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicAEC_AEC_ENABLE"); }
            set { Set("TIMP017Beamforming_MicAEC_AEC_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block REFGAIN of the TIMP017Beamforming_Mic endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicREFGAIN : CParameterBlock
    {
        public CTIMP017Beamforming_MicREFGAIN() : base(6)
        {
            Parameter("TIMP017Beamforming_MicREFGAIN_REFGAIN_GAIN", 1, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicREFGAIN(CTIMP017Beamforming_MicREFGAIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicREFGAIN_REFGAIN_GAIN
        {
            get { return Get<byte>("TIMP017Beamforming_MicREFGAIN_REFGAIN_GAIN"); }
            set { Set("TIMP017Beamforming_MicREFGAIN_REFGAIN_GAIN", value); }
        }
    }

    /// <summary>
    /// Block INPUT_CHANNEL of the TIMP017Beamforming_Mic endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicINPUT_CHANNEL : CParameterBlock
    {
        public CTIMP017Beamforming_MicINPUT_CHANNEL() : base(8)
        {
            Parameter("TIMP017Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicINPUT_CHANNEL(CTIMP017Beamforming_MicINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP017Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP017Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the TIMP017Beamforming_Mic endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicOUTPUT_CHANNEL : CParameterBlock
    {
        public CTIMP017Beamforming_MicOUTPUT_CHANNEL() : base(9)
        {
            Parameter("TIMP017Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicOUTPUT_CHANNEL(CTIMP017Beamforming_MicOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return Get<byte>("TIMP017Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER"); }
            set { Set("TIMP017Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the TIMP017Beamforming_Mic endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicFILTER_1 : CParameterBlock
    {
        public CTIMP017Beamforming_MicFILTER_1() : base(10)
        {
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicFILTER_1(CTIMP017Beamforming_MicFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP017Beamforming_MicFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP017Beamforming_MicFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP017Beamforming_MicFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_BW", value); }
        }

        public byte TIMP017Beamforming_MicFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP017Beamforming_MicFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_2 of the TIMP017Beamforming_Mic endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicFILTER_2 : CParameterBlock
    {
        public CTIMP017Beamforming_MicFILTER_2() : base(11)
        {
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_TYPE", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_FCY", 2, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_GAIN", 3, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_SFT", 5, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_BW", 6, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_2_FILTER_2_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicFILTER_2(CTIMP017Beamforming_MicFILTER_2 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_TYPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP017Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP017Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP017Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_BW", value); }
        }

        public byte TIMP017Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP017Beamforming_MicFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the TIMP017Beamforming_Mic endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicFILTER_3 : CParameterBlock
    {
        public CTIMP017Beamforming_MicFILTER_3() : base(12)
        {
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_BW", 6, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_3_FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicFILTER_3(CTIMP017Beamforming_MicFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP017Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP017Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP017Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_BW", value); }
        }

        public byte TIMP017Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP017Beamforming_MicFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the TIMP017Beamforming_Mic endpoint (block 13), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicFILTER_4 : CParameterBlock
    {
        public CTIMP017Beamforming_MicFILTER_4() : base(13)
        {
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("TIMP017Beamforming_MicFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicFILTER_4(CTIMP017Beamforming_MicFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP017Beamforming_MicFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP017Beamforming_MicFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP017Beamforming_MicFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP017Beamforming_MicFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP017Beamforming_MicFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_BW", value); }
        }

        public byte TIMP017Beamforming_MicFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("TIMP017Beamforming_MicFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP017Beamforming_MicFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block GATING of the TIMP017Beamforming_Mic endpoint (block 14), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicGATING : CParameterBlock
    {
        public CTIMP017Beamforming_MicGATING() : base(14)
        {
            Parameter("TIMP017Beamforming_MicGATING_GATING_GROUP", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicGATING_GATING_NONE", 2, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicGATING_GATING_MODE", 3, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicGATING_GATING_CHAIRMAN", 4, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicGATING_GATING_PA_ADAPT", 5, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicGATING_GATING_ADAPT_AMB", 6, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicGATING_GATING_AMB_LEVEL", 7, 8, 0m);
            Parameter("TIMP017Beamforming_MicGATING_GATING_OFF_ATTEN", 8, 8, 0m);
            Parameter("TIMP017Beamforming_MicGATING_GATING_GATE_RATIO", 9, 8, 0m);
            Parameter("TIMP017Beamforming_MicGATING_GATING_HOLD_TIME", 10, 8, 0m);
            Parameter("TIMP017Beamforming_MicGATING_GATING_DECAY_RATE", 11, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicGATING(CTIMP017Beamforming_MicGATING other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicGATING_GATING_GROUP
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_GROUP"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_GROUP", value); }
        }

        public byte TIMP017Beamforming_MicGATING_GATING_NONE
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_NONE"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_NONE", value); }
        }

        public byte TIMP017Beamforming_MicGATING_GATING_MODE
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_MODE"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_MODE", value); }
        }

        public byte TIMP017Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_CHAIRMAN", value); }
        }

        public byte TIMP017Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_PA_ADAPT"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_PA_ADAPT", value); }
        }

        public byte TIMP017Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP017Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("TIMP017Beamforming_MicGATING_GATING_AMB_LEVEL"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal TIMP017Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP017Beamforming_MicGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP017Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP017Beamforming_MicGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP017Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP017Beamforming_MicGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_HOLD_TIME", value); }
        }

        public byte TIMP017Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get { return Get<byte>("TIMP017Beamforming_MicGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP017Beamforming_MicGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP017Beamforming_Mic endpoint (block 15), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicEBUSS : CParameterBlock
    {
        public CTIMP017Beamforming_MicEBUSS() : base(15)
        {
            Parameter("TIMP017Beamforming_MicEBUSS_EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CTIMP017Beamforming_MicEBUSS(CTIMP017Beamforming_MicEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP017Beamforming_MicEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP017Beamforming_MicEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP017Beamforming_MicEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP017Beamforming_Mic endpoint (block 18), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicLOCATE : CParameterBlock
    {
        public CTIMP017Beamforming_MicLOCATE() : base(18)
        {
            Parameter("TIMP017Beamforming_MicLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP017Beamforming_MicLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP017Beamforming_MicLOCATE(CTIMP017Beamforming_MicLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017Beamforming_MicLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP017Beamforming_MicLOCATE_LOCATE_MODE"); }
            set { Set("TIMP017Beamforming_MicLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP017Beamforming_MicLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP017Beamforming_MicLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP017Beamforming_MicLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP017Beamforming_Mic endpoint (block 19), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017Beamforming_MicEXP : CParameterBlock
    {
        public CTIMP017Beamforming_MicEXP() : base(19)
        {
            Parameter("TIMP017Beamforming_MicEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP017Beamforming_MicEXP(CTIMP017Beamforming_MicEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP017Beamforming_MicEXP_EXP_SN
        {
            get { return Get<string>("TIMP017Beamforming_MicEXP_EXP_SN"); }
            set { Set("TIMP017Beamforming_MicEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP017Beamforming_Mic endpoint (endpoint type 13) and its blocks.
    /// </summary>
    public class CTIMP017Beamforming_Mic : CEndPoint
    {
        public CTIMP017Beamforming_Mic() : base(13)
        {
            TIMP017Beamforming_MicLEVEL = Block(new CTIMP017Beamforming_MicLEVEL());
            TIMP017Beamforming_MicNC = Block(new CTIMP017Beamforming_MicNC());
            TIMP017Beamforming_MicALC = Block(new CTIMP017Beamforming_MicALC());
            TIMP017Beamforming_MicNLP = Block(new CTIMP017Beamforming_MicNLP());
            TIMP017Beamforming_MicAEC = Block(new CTIMP017Beamforming_MicAEC());
            TIMP017Beamforming_MicREFGAIN = Block(new CTIMP017Beamforming_MicREFGAIN());
            TIMP017Beamforming_MicBF = Block(new CTIMP017Beamforming_MicBF());
            TIMP017Beamforming_MicINPUT_CHANNEL = Block(new CTIMP017Beamforming_MicINPUT_CHANNEL());
            TIMP017Beamforming_MicOUTPUT_CHANNEL = Block(new CTIMP017Beamforming_MicOUTPUT_CHANNEL());
            TIMP017Beamforming_MicFILTER_1 = Block(new CTIMP017Beamforming_MicFILTER_1());
            TIMP017Beamforming_MicFILTER_2 = Block(new CTIMP017Beamforming_MicFILTER_2());
            TIMP017Beamforming_MicFILTER_3 = Block(new CTIMP017Beamforming_MicFILTER_3());
            TIMP017Beamforming_MicFILTER_4 = Block(new CTIMP017Beamforming_MicFILTER_4());
            TIMP017Beamforming_MicGATING = Block(new CTIMP017Beamforming_MicGATING());
            TIMP017Beamforming_MicEBUSS = Block(new CTIMP017Beamforming_MicEBUSS());
            TIMP017Beamforming_MicUNIT = Block(new CTIMP017Beamforming_MicUNIT());
            TIMP017Beamforming_MicVERSION = Block(new CTIMP017Beamforming_MicVERSION());
            TIMP017Beamforming_MicLOCATE = Block(new CTIMP017Beamforming_MicLOCATE());
            TIMP017Beamforming_MicEXP = Block(new CTIMP017Beamforming_MicEXP());
        }

        public CTIMP017Beamforming_Mic(CTIMP017Beamforming_Mic other) : this()
        {
            SetValues(other);
        }

        public CTIMP017Beamforming_MicLEVEL TIMP017Beamforming_MicLEVEL { get; private set; }

        public CTIMP017Beamforming_MicNC TIMP017Beamforming_MicNC { get; private set; }

        public CTIMP017Beamforming_MicALC TIMP017Beamforming_MicALC { get; private set; }

        public CTIMP017Beamforming_MicNLP TIMP017Beamforming_MicNLP { get; private set; }

        public CTIMP017Beamforming_MicAEC TIMP017Beamforming_MicAEC { get; private set; }

        public CTIMP017Beamforming_MicREFGAIN TIMP017Beamforming_MicREFGAIN { get; private set; }

        public CTIMP017Beamforming_MicBF TIMP017Beamforming_MicBF { get; private set; }

        public CTIMP017Beamforming_MicINPUT_CHANNEL TIMP017Beamforming_MicINPUT_CHANNEL { get; private set; }

        public CTIMP017Beamforming_MicOUTPUT_CHANNEL TIMP017Beamforming_MicOUTPUT_CHANNEL { get; private set; }

        public CTIMP017Beamforming_MicFILTER_1 TIMP017Beamforming_MicFILTER_1 { get; private set; }

        public CTIMP017Beamforming_MicFILTER_2 TIMP017Beamforming_MicFILTER_2 { get; private set; }

        public CTIMP017Beamforming_MicFILTER_3 TIMP017Beamforming_MicFILTER_3 { get; private set; }

        public CTIMP017Beamforming_MicFILTER_4 TIMP017Beamforming_MicFILTER_4 { get; private set; }

        public CTIMP017Beamforming_MicGATING TIMP017Beamforming_MicGATING { get; private set; }

        public CTIMP017Beamforming_MicEBUSS TIMP017Beamforming_MicEBUSS { get; private set; }

        public CTIMP017Beamforming_MicUNIT TIMP017Beamforming_MicUNIT { get; private set; }

        public CTIMP017Beamforming_MicVERSION TIMP017Beamforming_MicVERSION { get; private set; }

        public CTIMP017Beamforming_MicLOCATE TIMP017Beamforming_MicLOCATE { get; private set; }

        public CTIMP017Beamforming_MicEXP TIMP017Beamforming_MicEXP { get; private set; }
    }
}
