using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Beamforming_Mic, endpoint type 13.
    /// </summary>
    public class CTIMP013Beamforming_Mic : CEPABlock
    {
        public CTIMP013Beamforming_Mic() : base(13)
        {
        }

        public CTIMP013Beamforming_MicLEVEL TIMP013Beamforming_MicLEVEL { get; set; } = new CTIMP013Beamforming_MicLEVEL();

        public CTIMP013Beamforming_MicNC TIMP013Beamforming_MicNC { get; set; } = new CTIMP013Beamforming_MicNC();

        public CTIMP013Beamforming_MicALC TIMP013Beamforming_MicALC { get; set; } = new CTIMP013Beamforming_MicALC();

        public CTIMP013Beamforming_MicNLP TIMP013Beamforming_MicNLP { get; set; } = new CTIMP013Beamforming_MicNLP();

        public CTIMP013Beamforming_MicAEC TIMP013Beamforming_MicAEC { get; set; } = new CTIMP013Beamforming_MicAEC();

        public CTIMP013Beamforming_MicREFGAIN TIMP013Beamforming_MicREFGAIN { get; set; } = new CTIMP013Beamforming_MicREFGAIN();

        public CTIMP013Beamforming_MicBF TIMP013Beamforming_MicBF { get; set; } = new CTIMP013Beamforming_MicBF();

        public CTIMP013Beamforming_MicINPUT_CHANNEL TIMP013Beamforming_MicINPUT_CHANNEL { get; set; } = new CTIMP013Beamforming_MicINPUT_CHANNEL();

        public CTIMP013Beamforming_MicOUTPUT_CHANNEL TIMP013Beamforming_MicOUTPUT_CHANNEL { get; set; } = new CTIMP013Beamforming_MicOUTPUT_CHANNEL();

        public CTIMP013Beamforming_MicFILTER_1 TIMP013Beamforming_MicFILTER_1 { get; set; } = new CTIMP013Beamforming_MicFILTER_1();

        public CTIMP013Beamforming_MicFILTER_2 TIMP013Beamforming_MicFILTER_2 { get; set; } = new CTIMP013Beamforming_MicFILTER_2();

        public CTIMP013Beamforming_MicFILTER_3 TIMP013Beamforming_MicFILTER_3 { get; set; } = new CTIMP013Beamforming_MicFILTER_3();

        public CTIMP013Beamforming_MicFILTER_4 TIMP013Beamforming_MicFILTER_4 { get; set; } = new CTIMP013Beamforming_MicFILTER_4();

        public CTIMP013Beamforming_MicGATING TIMP013Beamforming_MicGATING { get; set; } = new CTIMP013Beamforming_MicGATING();

        public CTIMP013Beamforming_MicEBUSS TIMP013Beamforming_MicEBUSS { get; set; } = new CTIMP013Beamforming_MicEBUSS();

        public CTIMP013Beamforming_MicUNIT TIMP013Beamforming_MicUNIT { get; set; } = new CTIMP013Beamforming_MicUNIT();

        public CTIMP013Beamforming_MicVERSION TIMP013Beamforming_MicVERSION { get; set; } = new CTIMP013Beamforming_MicVERSION();

        public CTIMP013Beamforming_MicLOCATE TIMP013Beamforming_MicLOCATE { get; set; } = new CTIMP013Beamforming_MicLOCATE();

        public CTIMP013Beamforming_MicEXP TIMP013Beamforming_MicEXP { get; set; } = new CTIMP013Beamforming_MicEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicLEVEL : CEPAParameters
    {
        public CTIMP013Beamforming_MicLEVEL() : base(1,
            P(nameof(TIMP013Beamforming_MicLEVEL_LEVEL_GAIN), 1, 8),
            P(nameof(TIMP013Beamforming_MicLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN), 5, 6),
            P(nameof(TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN), 6, 6),
            P(nameof(LEVEL_LOCATE), 7, 3),
            P(nameof(TIMP013Beamforming_MicLEVEL_LEVEL_LABEL), 8, 129))
        {
        }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP013Beamforming_MicLEVEL_LEVEL_MUTE { get; set; }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN { get; set; }

        public byte LEVEL_LOCATE { get; set; }

        public string TIMP013Beamforming_MicLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block NC (2) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicNC : CEPAParameters
    {
        public CTIMP013Beamforming_MicNC() : base(2,
            P(nameof(TIMP013Beamforming_MicNC_NC_ENABLE), 1, 3),
            P(nameof(TIMP013Beamforming_MicNC_NC_DEPTH), 2, 6))
        {
        }

        public byte TIMP013Beamforming_MicNC_NC_ENABLE { get; set; }

        public byte TIMP013Beamforming_MicNC_NC_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block ALC (3) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicALC : CEPAParameters
    {
        public CTIMP013Beamforming_MicALC() : base(3,
            P(nameof(TIMP013Beamforming_MicALC_ALC_ENABLE), 1, 3))
        {
        }

        public byte TIMP013Beamforming_MicALC_ALC_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block NLP (4) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicNLP : CEPAParameters
    {
        public CTIMP013Beamforming_MicNLP() : base(4,
            P(nameof(NLP_SETTING), 1, 3))
        {
        }

        public byte NLP_SETTING { get; set; }
    }

    /// <summary>
    /// Sub-block AEC (5) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicAEC : CEPAParameters
    {
        public CTIMP013Beamforming_MicAEC() : base(5,
            P(nameof(TIMP013Beamforming_MicAEC_AEC_ENABLE), 1, 3))
        {
        }

        public byte TIMP013Beamforming_MicAEC_AEC_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block REFGAIN (6) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicREFGAIN : CEPAParameters
    {
        public CTIMP013Beamforming_MicREFGAIN() : base(6,
            P(nameof(REFGAIN_GAIN), 1, 3))
        {
        }

        public byte REFGAIN_GAIN { get; set; }
    }

    /// <summary>
    /// Sub-block BF (7) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicBF : CEPAParameters
    {
        public CTIMP013Beamforming_MicBF() : base(7,
            P(nameof(BF_BF_LED), 1, 3),
            P(nameof(BF_DIR), 2, 3),
            P(nameof(BF_DIR_ENABLE), 3, 3),
            P(nameof(BF_BF_MODE), 4, 3),
            P(nameof(BF_ZONE_1), 5, 3),
            P(nameof(BF_ZONE_2), 6, 3),
            P(nameof(BF_ZONE_3), 7, 3),
            P(nameof(BF_ZONE_4), 8, 3),
            P(nameof(BF_ZONE_5), 9, 3),
            P(nameof(BF_ZONE_6), 10, 3),
            P(nameof(BF_MUTE_ON), 11, 200),
            P(nameof(BF_MUTE_OFF), 12, 200),
            P(nameof(BF_SER_NUMBER), 13, 13),
            P(nameof(BF_PCB_NUMBER), 14, 13))
        {
        }

        public byte BF_BF_LED { get; set; }

        public byte BF_DIR { get; set; }

        public byte BF_DIR_ENABLE { get; set; }

        public byte BF_BF_MODE { get; set; }

        public byte BF_ZONE_1 { get; set; }

        public byte BF_ZONE_2 { get; set; }

        public byte BF_ZONE_3 { get; set; }

        public byte BF_ZONE_4 { get; set; }

        public byte BF_ZONE_5 { get; set; }

        public byte BF_ZONE_6 { get; set; }

        public string BF_MUTE_ON { get; set; }

        public string BF_MUTE_OFF { get; set; }

        public string BF_SER_NUMBER { get; set; }

        public string BF_PCB_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block INPUT_CHANNEL (8) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicINPUT_CHANNEL : CEPAParameters
    {
        public CTIMP013Beamforming_MicINPUT_CHANNEL() : base(8,
            P(nameof(INPUT_CHANNEL_NUMBER), 1, 6))
        {
        }

        public byte INPUT_CHANNEL_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block OUTPUT_CHANNEL (9) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicOUTPUT_CHANNEL : CEPAParameters
    {
        public CTIMP013Beamforming_MicOUTPUT_CHANNEL() : base(9,
            P(nameof(OUTPUT_CHANNEL_NUMBER), 1, 3))
        {
        }

        public byte OUTPUT_CHANNEL_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_1 (10) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_1 : CEPAParameters
    {
        public CTIMP013Beamforming_MicFILTER_1() : base(10,
            P(nameof(TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE), 1, 3),
            P(nameof(TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY), 2, 10),
            P(nameof(TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN), 3, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE), 4, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_1_FILTER_1_BW), 6, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY { get; set; }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN { get; set; }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_BW { get; set; }

        public byte TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_2 (11) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_2 : CEPAParameters
    {
        public CTIMP013Beamforming_MicFILTER_2() : base(11,
            P(nameof(TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE), 1, 3),
            P(nameof(TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY), 2, 10),
            P(nameof(TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN), 3, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE), 4, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_2_FILTER_2_BW), 6, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY { get; set; }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN { get; set; }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_BW { get; set; }

        public byte TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_3 (12) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_3 : CEPAParameters
    {
        public CTIMP013Beamforming_MicFILTER_3() : base(12,
            P(nameof(TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE), 1, 3),
            P(nameof(TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY), 2, 10),
            P(nameof(TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN), 3, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE), 4, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_3_FILTER_3_BW), 6, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY { get; set; }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN { get; set; }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_BW { get; set; }

        public byte TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_4 (13) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_4 : CEPAParameters
    {
        public CTIMP013Beamforming_MicFILTER_4() : base(13,
            P(nameof(TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE), 1, 3),
            P(nameof(TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY), 2, 10),
            P(nameof(TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN), 3, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE), 4, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_4_FILTER_4_BW), 6, 7),
            P(nameof(TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE), 7, 6))
        {
        }

        public byte TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY { get; set; }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN { get; set; }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE { get; set; }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_BW { get; set; }

        public byte TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block GATING (14) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicGATING : CEPAParameters
    {
        public CTIMP013Beamforming_MicGATING() : base(14,
            P(nameof(TIMP013Beamforming_MicGATING_GATING_GROUP), 1, 2),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_NONE), 2, 5),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_MODE), 3, 5),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_CHAIRMAN), 4, 5),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_PA_ADAPT), 5, 5),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB), 6, 5),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL), 7, 7),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN), 8, 7),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_GATE_RATIO), 9, 7),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_HOLD_TIME), 10, 7),
            P(nameof(TIMP013Beamforming_MicGATING_GATING_DECAY_RATE), 11, 5))
        {
        }

        public byte TIMP013Beamforming_MicGATING_GATING_GROUP { get; set; }

        public byte TIMP013Beamforming_MicGATING_GATING_NONE { get; set; }

        public byte TIMP013Beamforming_MicGATING_GATING_MODE { get; set; }

        public byte TIMP013Beamforming_MicGATING_GATING_CHAIRMAN { get; set; }

        public byte TIMP013Beamforming_MicGATING_GATING_PA_ADAPT { get; set; }

        public byte TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB { get; set; }

        public decimal TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL { get; set; }

        public decimal TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN { get; set; }

        public decimal TIMP013Beamforming_MicGATING_GATING_GATE_RATIO { get; set; }

        public decimal TIMP013Beamforming_MicGATING_GATING_HOLD_TIME { get; set; }

        public byte TIMP013Beamforming_MicGATING_GATING_DECAY_RATE { get; set; }
    }

    /// <summary>
    /// Sub-block EBUSS (15) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicEBUSS : CEPAParameters
    {
        public CTIMP013Beamforming_MicEBUSS() : base(15,
            P(nameof(TIMP013Beamforming_MicEBUSS_EBUSS_CHAN), 1, 8))
        {
        }

        public decimal TIMP013Beamforming_MicEBUSS_EBUSS_CHAN { get; set; }
    }

    /// <summary>
    /// Sub-block UNIT (16) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicUNIT : CEPAParameters
    {
        public CTIMP013Beamforming_MicUNIT() : base(16,
            P(nameof(UNIT_MODEL), 1, 32),
            P(nameof(UNIT_SN), 2, 32),
            P(nameof(UNIT_PCB_NUMBER), 3, 32))
        {
        }

        public string UNIT_MODEL { get; set; }

        public string UNIT_SN { get; set; }

        public string UNIT_PCB_NUMBER { get; set; }
    }

    /// <summary>
    /// Sub-block VERSION (17) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicVERSION : CEPAParameters
    {
        public CTIMP013Beamforming_MicVERSION() : base(17,
            P(nameof(VERSION_MDO), 1, 128),
            P(nameof(VERSION_APP), 2, 128),
            P(nameof(VERSION_FPGA), 3, 128))
        {
        }

        public string VERSION_MDO { get; set; }

        public string VERSION_APP { get; set; }

        public string VERSION_FPGA { get; set; }
    }

    /// <summary>
    /// Sub-block LOCATE (18) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicLOCATE : CEPAParameters
    {
        public CTIMP013Beamforming_MicLOCATE() : base(18,
            P(nameof(LOCATE_MODE), 1, 3),
            P(nameof(LOCATE_TIMEOUT), 2, 5))
        {
        }

        public byte LOCATE_MODE { get; set; }

        public byte LOCATE_TIMEOUT { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (19) of TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicEXP : CEPAParameters
    {
        public CTIMP013Beamforming_MicEXP() : base(19,
            P(nameof(EXP_SN), 1, 32))
        {
        }

        public string EXP_SN { get; set; }
    }
}
