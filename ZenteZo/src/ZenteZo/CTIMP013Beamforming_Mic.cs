using System;

namespace ZenteZo
{
    /// <summary>
    /// Block NC of the TIMP013Beamforming_Mic endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicNC : CParameterBlock
    {
        public CTIMP013Beamforming_MicNC() : base(2)
        {
            Parameter("TIMP013Beamforming_MicNC_NC_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicNC_NC_DEPTH", 2, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicNC(CTIMP013Beamforming_MicNC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicNC_NC_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicNC_NC_ENABLE"); }
            set { Set("TIMP013Beamforming_MicNC_NC_ENABLE", value); }
        }

        public byte TIMP013Beamforming_MicNC_NC_DEPTH
        {
            get { return Get<byte>("TIMP013Beamforming_MicNC_NC_DEPTH"); }
            set { Set("TIMP013Beamforming_MicNC_NC_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block ALC of the TIMP013Beamforming_Mic endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicALC : CParameterBlock
    {
        public CTIMP013Beamforming_MicALC() : base(3)
        {
            Parameter("TIMP013Beamforming_MicALC_ALC_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicALC(CTIMP013Beamforming_MicALC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicALC_ALC_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicALC_ALC_ENABLE"); }
            set { Set("TIMP013Beamforming_MicALC_ALC_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block NLP of the TIMP013Beamforming_Mic endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicNLP : CParameterBlock
    {
        public CTIMP013Beamforming_MicNLP() : base(4)
        {
            Parameter("NLP_SETTING", 1, 8, 0m);
        }

        public CTIMP013Beamforming_MicNLP(CTIMP013Beamforming_MicNLP other) : this()
        {
            SetValues(other);
        }

        public decimal NLP_SETTING
        {
            get { return Get<decimal>("NLP_SETTING"); }
            set { Set("NLP_SETTING", value); }
        }
    }

    /// <summary>
    /// Block AEC of the TIMP013Beamforming_Mic endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicAEC : CParameterBlock
    {
        public CTIMP013Beamforming_MicAEC() : base(5)
        {
            Parameter("TIMP013Beamforming_MicAEC_AEC_ENABLE", 1, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicAEC(CTIMP013Beamforming_MicAEC other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicAEC_AEC_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicAEC_AEC_ENABLE"); }
            set { Set("TIMP013Beamforming_MicAEC_AEC_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block BF of the TIMP013Beamforming_Mic endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicBF : CParameterBlock
    {
        public CTIMP013Beamforming_MicBF() : base(7)
        {
            Parameter("BF_BF_LED", 1, 8, (byte)0);
            Parameter("BF_DIR", 2, 8, (byte)0);
            Parameter("BF_DIR_ENABLE", 3, 8, (byte)0);
            Parameter("BF_BF_MODE", 4, 8, (byte)0);
            Parameter("BF_ZONE_1", 5, 8, (byte)0);
            Parameter("BF_ZONE_2", 6, 8, (byte)0);
            Parameter("BF_ZONE_3", 7, 8, (byte)0);
            Parameter("BF_ZONE_4", 8, 8, (byte)0);
            Parameter("BF_ZONE_5", 9, 8, (byte)0);
            Parameter("BF_ZONE_6", 10, 8, (byte)0);
            Parameter("BF_MUTE_ON", 11, 129, String.Empty);
            Parameter("BF_MUTE_OFF", 12, 129, String.Empty);
            Parameter("BF_SER_NUMBER", 13, 129, String.Empty);
            Parameter("BF_PCB_NUMBER", 14, 129, String.Empty);
        }

        public CTIMP013Beamforming_MicBF(CTIMP013Beamforming_MicBF other) : this()
        {
            SetValues(other);
        }

        public byte BF_BF_LED
        {
            get { return Get<byte>("BF_BF_LED"); }
            set { Set("BF_BF_LED", value); }
        }

        public byte BF_DIR
        {
            get { return Get<byte>("BF_DIR"); }
            set { Set("BF_DIR", value); }
        }

        public byte BF_DIR_ENABLE
        {
            get { return Get<byte>("BF_DIR_ENABLE"); }
            set { Set("BF_DIR_ENABLE", value); }
        }

        public byte BF_BF_MODE
        {
            get { return Get<byte>("BF_BF_MODE"); }
            set { Set("BF_BF_MODE", value); }
        }

        public byte BF_ZONE_1
        {
            get { return Get<byte>("BF_ZONE_1"); }
            set { Set("BF_ZONE_1", value); }
        }

        public byte BF_ZONE_2
        {
            get { return Get<byte>("BF_ZONE_2"); }
            set { Set("BF_ZONE_2", value); }
        }

        public byte BF_ZONE_3
        {
            get { return Get<byte>("BF_ZONE_3"); }
            set { Set("BF_ZONE_3", value); }
        }

        public byte BF_ZONE_4
        {
            get { return Get<byte>("BF_ZONE_4"); }
            set { Set("BF_ZONE_4", value); }
        }

        public byte BF_ZONE_5
        {
            get { return Get<byte>("BF_ZONE_5"); }
            set { Set("BF_ZONE_5", value); }
        }

        public byte BF_ZONE_6
        {
            get { return Get<byte>("BF_ZONE_6"); }
            set { Set("BF_ZONE_6", value); }
        }

        public string BF_MUTE_ON
        {
            get { return Get<string>("BF_MUTE_ON"); }
            set { Set("BF_MUTE_ON", value); }
        }

        public string BF_MUTE_OFF
        {
            get { return Get<string>("BF_MUTE_OFF"); }
            set { Set("BF_MUTE_OFF", value); }
        }

        public string BF_SER_NUMBER
        {
            get { return Get<string>("BF_SER_NUMBER"); }
            set { Set("BF_SER_NUMBER", value); }
        }

        public string BF_PCB_NUMBER
        {
            get { return Get<string>("BF_PCB_NUMBER"); }
            set { Set("BF_PCB_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the TIMP013Beamforming_Mic endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_1 : CParameterBlock
    {
        public CTIMP013Beamforming_MicFILTER_1() : base(10)
        {
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicFILTER_1(CTIMP013Beamforming_MicFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_BW", value); }
        }

        public byte TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_2 of the TIMP013Beamforming_Mic endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_2 : CParameterBlock
    {
        public CTIMP013Beamforming_MicFILTER_2() : base(11)
        {
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE", 1, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY", 2, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN", 3, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT", 5, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_BW", 6, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicFILTER_2(CTIMP013Beamforming_MicFILTER_2 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY", value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN", value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT", value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_2_FILTER_2_BW"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_BW", value); }
        }

        public byte TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE"); }
            set { Set("TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the TIMP013Beamforming_Mic endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_3 : CParameterBlock
    {
        public CTIMP013Beamforming_MicFILTER_3() : base(12)
        {
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_BW", 6, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicFILTER_3(CTIMP013Beamforming_MicFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_BW", value); }
        }

        public byte TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the TIMP013Beamforming_Mic endpoint (block 13), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_4 : CParameterBlock
    {
        public CTIMP013Beamforming_MicFILTER_4() : base(13)
        {
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicFILTER_4(CTIMP013Beamforming_MicFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP013Beamforming_MicFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_BW", value); }
        }

        public byte TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block GATING of the TIMP013Beamforming_Mic endpoint (block 14), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicGATING : CParameterBlock
    {
        public CTIMP013Beamforming_MicGATING() : base(14)
        {
            Parameter("TIMP013Beamforming_MicGATING_GATING_GROUP", 1, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicGATING_GATING_NONE", 2, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicGATING_GATING_MODE", 3, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicGATING_GATING_CHAIRMAN", 4, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicGATING_GATING_PA_ADAPT", 5, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB", 6, 8, (byte)0);
            Parameter("TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL", 7, 8, 0m);
            Parameter("TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN", 8, 8, 0m);
            Parameter("TIMP013Beamforming_MicGATING_GATING_GATE_RATIO", 9, 8, 0m);
            Parameter("TIMP013Beamforming_MicGATING_GATING_HOLD_TIME", 10, 8, 0m);
            Parameter("TIMP013Beamforming_MicGATING_GATING_DECAY_RATE", 11, 8, 0m);
        }

        public CTIMP013Beamforming_MicGATING(CTIMP013Beamforming_MicGATING other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Beamforming_MicGATING_GATING_GROUP
        {
            get { return Get<byte>("TIMP013Beamforming_MicGATING_GATING_GROUP"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_GROUP", value); }
        }

        public byte TIMP013Beamforming_MicGATING_GATING_NONE
        {
            get { return Get<byte>("TIMP013Beamforming_MicGATING_GATING_NONE"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_NONE", value); }
        }

        public byte TIMP013Beamforming_MicGATING_GATING_MODE
        {
            get { return Get<byte>("TIMP013Beamforming_MicGATING_GATING_MODE"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_MODE", value); }
        }

        public byte TIMP013Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get { return Get<byte>("TIMP013Beamforming_MicGATING_GATING_CHAIRMAN"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_CHAIRMAN", value); }
        }

        public byte TIMP013Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get { return Get<byte>("TIMP013Beamforming_MicGATING_GATING_PA_ADAPT"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_PA_ADAPT", value); }
        }

        public byte TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get { return Get<byte>("TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB", value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get { return Get<decimal>("TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL", value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get { return Get<decimal>("TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN", value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get { return Get<decimal>("TIMP013Beamforming_MicGATING_GATING_GATE_RATIO"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_GATE_RATIO", value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get { return Get<decimal>("TIMP013Beamforming_MicGATING_GATING_HOLD_TIME"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_HOLD_TIME", value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get { return Get<decimal>("TIMP013Beamforming_MicGATING_GATING_DECAY_RATE"); }
            set { Set("TIMP013Beamforming_MicGATING_GATING_DECAY_RATE", value); }
        }
    }

    /// <summary>
    /// Block EBUSS of the TIMP013Beamforming_Mic endpoint (block 15), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicEBUSS : CParameterBlock
    {
        public CTIMP013Beamforming_MicEBUSS() : base(15)
        {
            Parameter("TIMP013Beamforming_MicEBUSS_EBUSS_CHAN", 1, 8, (ushort)0);
        }

        public CTIMP013Beamforming_MicEBUSS(CTIMP013Beamforming_MicEBUSS other) : this()
        {
            SetValues(other);
        }

        public ushort TIMP013Beamforming_MicEBUSS_EBUSS_CHAN
        {
            get { return Get<ushort>("TIMP013Beamforming_MicEBUSS_EBUSS_CHAN"); }
            set { Set("TIMP013Beamforming_MicEBUSS_EBUSS_CHAN", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP013Beamforming_Mic endpoint (block 18), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicLOCATE : CParameterBlock
    {
        public CTIMP013Beamforming_MicLOCATE() : base(18)
        {
            Parameter("LOCATE_MODE", 1, 8, (byte)0);
            Parameter("LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP013Beamforming_MicLOCATE(CTIMP013Beamforming_MicLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte LOCATE_MODE
        {
            get { return Get<byte>("LOCATE_MODE"); }
            set { Set("LOCATE_MODE", value); }
        }

        public byte LOCATE_TIMEOUT
        {
            get { return Get<byte>("LOCATE_TIMEOUT"); }
            set { Set("LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP013Beamforming_Mic endpoint (block 19), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Beamforming_MicEXP : CParameterBlock
    {
        public CTIMP013Beamforming_MicEXP() : base(19)
        {
            Parameter("EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP013Beamforming_MicEXP(CTIMP013Beamforming_MicEXP other) : this()
        {
            SetValues(other);
        }

        public string EXP_SN
        {
            get { return Get<string>("EXP_SN"); }
            set { Set("EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP013Beamforming_Mic endpoint (endpoint type 13) and its blocks.
    /// </summary>
    public class CTIMP013Beamforming_Mic : CEndPoint
    {
        public CTIMP013Beamforming_Mic() : base(13)
        {
            TIMP013Beamforming_MicLEVEL = Block(new CTIMP013Beamforming_MicLEVEL());
            TIMP013Beamforming_MicNC = Block(new CTIMP013Beamforming_MicNC());
            TIMP013Beamforming_MicALC = Block(new CTIMP013Beamforming_MicALC());
            TIMP013Beamforming_MicNLP = Block(new CTIMP013Beamforming_MicNLP());
            TIMP013Beamforming_MicAEC = Block(new CTIMP013Beamforming_MicAEC());
            TIMP013Beamforming_MicREFGAIN = Block(new CTIMP013Beamforming_MicREFGAIN());
            TIMP013Beamforming_MicBF = Block(new CTIMP013Beamforming_MicBF());
            TIMP013Beamforming_MicINPUT_CHANNEL = Block(new CTIMP013Beamforming_MicINPUT_CHANNEL());
            TIMP013Beamforming_MicOUTPUT_CHANNEL = Block(new CTIMP013Beamforming_MicOUTPUT_CHANNEL());
            TIMP013Beamforming_MicFILTER_1 = Block(new CTIMP013Beamforming_MicFILTER_1());
            TIMP013Beamforming_MicFILTER_2 = Block(new CTIMP013Beamforming_MicFILTER_2());
            TIMP013Beamforming_MicFILTER_3 = Block(new CTIMP013Beamforming_MicFILTER_3());
            TIMP013Beamforming_MicFILTER_4 = Block(new CTIMP013Beamforming_MicFILTER_4());
            TIMP013Beamforming_MicGATING = Block(new CTIMP013Beamforming_MicGATING());
            TIMP013Beamforming_MicEBUSS = Block(new CTIMP013Beamforming_MicEBUSS());
            TIMP013Beamforming_MicUNIT = Block(new CTIMP013Beamforming_MicUNIT());
            TIMP013Beamforming_MicVERSION = Block(new CTIMP013Beamforming_MicVERSION());
            TIMP013Beamforming_MicLOCATE = Block(new CTIMP013Beamforming_MicLOCATE());
            TIMP013Beamforming_MicEXP = Block(new CTIMP013Beamforming_MicEXP());
        }

        public CTIMP013Beamforming_Mic(CTIMP013Beamforming_Mic other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Beamforming_MicLEVEL TIMP013Beamforming_MicLEVEL { get; private set; }

        public CTIMP013Beamforming_MicNC TIMP013Beamforming_MicNC { get; private set; }

        public CTIMP013Beamforming_MicALC TIMP013Beamforming_MicALC { get; private set; }

        public CTIMP013Beamforming_MicNLP TIMP013Beamforming_MicNLP { get; private set; }

        public CTIMP013Beamforming_MicAEC TIMP013Beamforming_MicAEC { get; private set; }

        public CTIMP013Beamforming_MicREFGAIN TIMP013Beamforming_MicREFGAIN { get; private set; }

        public CTIMP013Beamforming_MicBF TIMP013Beamforming_MicBF { get; private set; }

        public CTIMP013Beamforming_MicINPUT_CHANNEL TIMP013Beamforming_MicINPUT_CHANNEL { get; private set; }

        public CTIMP013Beamforming_MicOUTPUT_CHANNEL TIMP013Beamforming_MicOUTPUT_CHANNEL { get; private set; }

        public CTIMP013Beamforming_MicFILTER_1 TIMP013Beamforming_MicFILTER_1 { get; private set; }

        public CTIMP013Beamforming_MicFILTER_2 TIMP013Beamforming_MicFILTER_2 { get; private set; }

        public CTIMP013Beamforming_MicFILTER_3 TIMP013Beamforming_MicFILTER_3 { get; private set; }

        public CTIMP013Beamforming_MicFILTER_4 TIMP013Beamforming_MicFILTER_4 { get; private set; }

        public CTIMP013Beamforming_MicGATING TIMP013Beamforming_MicGATING { get; private set; }

        public CTIMP013Beamforming_MicEBUSS TIMP013Beamforming_MicEBUSS { get; private set; }

        public CTIMP013Beamforming_MicUNIT TIMP013Beamforming_MicUNIT { get; private set; }

        public CTIMP013Beamforming_MicVERSION TIMP013Beamforming_MicVERSION { get; private set; }

        public CTIMP013Beamforming_MicLOCATE TIMP013Beamforming_MicLOCATE { get; private set; }

        public CTIMP013Beamforming_MicEXP TIMP013Beamforming_MicEXP { get; private set; }
    }
}
