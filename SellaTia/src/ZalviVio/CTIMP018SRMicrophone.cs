using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP018SRMicrophone, endpoint type 24.
    /// </summary>
    public class CTIMP018SRMicrophone : CEPABlock
    {
        public CTIMP018SRMicrophone() : base(24)
        {
        }

        public CTIMP018SRMicrophoneLEVEL TIMP018SRMicrophoneLEVEL { get; set; } = new CTIMP018SRMicrophoneLEVEL();

        public CTIMP018SRMicrophoneAGC TIMP018SRMicrophoneAGC { get; set; } = new CTIMP018SRMicrophoneAGC();

        public CTIMP018SRMicrophoneAGC_ALC TIMP018SRMicrophoneAGC_ALC { get; set; } = new CTIMP018SRMicrophoneAGC_ALC();

        public CTIMP018SRMicrophoneGATING TIMP018SRMicrophoneGATING { get; set; } = new CTIMP018SRMicrophoneGATING();

        public CTIMP018SRMicrophoneFILTER_1 TIMP018SRMicrophoneFILTER_1 { get; set; } = new CTIMP018SRMicrophoneFILTER_1();

        public CTIMP018SRMicrophoneFILTER_2 TIMP018SRMicrophoneFILTER_2 { get; set; } = new CTIMP018SRMicrophoneFILTER_2();

        public CTIMP018SRMicrophoneFILTER_3 TIMP018SRMicrophoneFILTER_3 { get; set; } = new CTIMP018SRMicrophoneFILTER_3();

        public CTIMP018SRMicrophoneFILTER_4 TIMP018SRMicrophoneFILTER_4 { get; set; } = new CTIMP018SRMicrophoneFILTER_4();

        public CTIMP018SRMicrophoneEBUSS TIMP018SRMicrophoneEBUSS { get; set; } = new CTIMP018SRMicrophoneEBUSS();

        public CTIMP018SRMicrophoneSIG_GEN TIMP018SRMicrophoneSIG_GEN { get; set; } = new CTIMP018SRMicrophoneSIG_GEN();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneLEVEL : CEPAParameters
    {
        public CTIMP018SRMicrophoneLEVEL() : base(1,
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE), 1, 8),
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR), 3, 6),
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE), 4, 6),
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN), 8, 6),
            P(nameof(TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC), 9, 129))
        {
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE { get; set; }

        public byte TIMP018SRMicrophoneLEVEL_LEVEL_MUTE { get; set; }

        public byte TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR { get; set; }

        public byte TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE { get; set; }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN { get; set; }

        public string TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC { get; set; }
    }

    /// <summary>
    /// Sub-block AGC (4) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC : CEPAParameters
    {
        public CTIMP018SRMicrophoneAGC() : base(4,
            P(nameof(TIMP018SRMicrophoneAGC_AGC_GAIN), 1, 8),
            P(nameof(TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL), 2, 8),
            P(nameof(TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME), 3, 8),
            P(nameof(TIMP018SRMicrophoneAGC_AGC_THRESHOLD), 4, 8))
        {
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_GAIN { get; set; }

        public decimal TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL { get; set; }

        public decimal TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME { get; set; }

        public decimal TIMP018SRMicrophoneAGC_AGC_THRESHOLD { get; set; }
    }

    /// <summary>
    /// Sub-block AGC_ALC (5) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC_ALC : CEPAParameters
    {
        public CTIMP018SRMicrophoneAGC_ALC() : base(5,
            P(nameof(TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE), 1, 8))
        {
        }

        public decimal TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block GATING (6) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneGATING : CEPAParameters
    {
        public CTIMP018SRMicrophoneGATING() : base(6,
            P(nameof(TIMP018SRMicrophoneGATING_GATING_GROUP), 1, 5),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_NONE), 2, 5),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_MODE), 3, 5),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_CHAIRMAN), 4, 5),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_PA_ADAPT), 5, 5),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB), 6, 5),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL), 7, 7),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN), 8, 7),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_GATE_RATIO), 9, 7),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_HOLD_TIME), 10, 7),
            P(nameof(TIMP018SRMicrophoneGATING_GATING_DECAY_RATE), 11, 5))
        {
        }

        public byte TIMP018SRMicrophoneGATING_GATING_GROUP { get; set; }

        public byte TIMP018SRMicrophoneGATING_GATING_NONE { get; set; }

        public byte TIMP018SRMicrophoneGATING_GATING_MODE { get; set; }

        public byte TIMP018SRMicrophoneGATING_GATING_CHAIRMAN { get; set; }

        public byte TIMP018SRMicrophoneGATING_GATING_PA_ADAPT { get; set; }

        public byte TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB { get; set; }

        public decimal TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL { get; set; }

        public decimal TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN { get; set; }

        public decimal TIMP018SRMicrophoneGATING_GATING_GATE_RATIO { get; set; }

        public decimal TIMP018SRMicrophoneGATING_GATING_HOLD_TIME { get; set; }

        public byte TIMP018SRMicrophoneGATING_GATING_DECAY_RATE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_1 (7) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_1 : CEPAParameters
    {
        public CTIMP018SRMicrophoneFILTER_1() : base(7,
            P(nameof(TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE), 1, 3),
            P(nameof(TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY), 2, 10),
            P(nameof(TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN), 3, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE), 4, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_1_FILTER_1_BW), 6, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE), 7, 6))
        {
        }

        public byte TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE { get; set; }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY { get; set; }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN { get; set; }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE { get; set; }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_BW { get; set; }

        public byte TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_2 (8) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_2 : CEPAParameters
    {
        public CTIMP018SRMicrophoneFILTER_2() : base(8,
            P(nameof(TIMP018SRMicrophoneFILTER_2_FILTER_2_BW), 1, 32),
            P(nameof(TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE), 2, 3),
            P(nameof(TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY), 3, 32),
            P(nameof(TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN), 4, 32),
            P(nameof(TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE), 5, 32),
            P(nameof(TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE), 6, 3))
        {
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_BW { get; set; }

        public byte TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE { get; set; }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY { get; set; }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN { get; set; }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE { get; set; }

        public byte TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_3 (9) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_3 : CEPAParameters
    {
        public CTIMP018SRMicrophoneFILTER_3() : base(9,
            P(nameof(TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE), 1, 3),
            P(nameof(TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY), 2, 10),
            P(nameof(TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN), 3, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE), 4, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_3_FILTER_3_BW), 6, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE), 7, 6))
        {
        }

        public byte TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE { get; set; }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY { get; set; }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN { get; set; }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE { get; set; }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_BW { get; set; }

        public byte TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_4 (10) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_4 : CEPAParameters
    {
        public CTIMP018SRMicrophoneFILTER_4() : base(10,
            P(nameof(TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE), 1, 3),
            P(nameof(TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY), 2, 10),
            P(nameof(TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN), 3, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE), 4, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_4_FILTER_4_BW), 6, 7),
            P(nameof(TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE), 7, 6))
        {
        }

        public byte TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE { get; set; }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY { get; set; }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN { get; set; }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE { get; set; }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_BW { get; set; }

        public byte TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block EBUSS (11) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneEBUSS : CEPAParameters
    {
        public CTIMP018SRMicrophoneEBUSS() : base(11,
            P(nameof(TIMP018SRMicrophoneEBUSS_EBUSS_CHAN), 1, 8))
        {
        }

        public decimal TIMP018SRMicrophoneEBUSS_EBUSS_CHAN { get; set; }
    }

    /// <summary>
    /// Sub-block SIG_GEN (12) of TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneSIG_GEN : CEPAParameters
    {
        public CTIMP018SRMicrophoneSIG_GEN() : base(12,
            P(nameof(TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE), 1, 3),
            P(nameof(TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY), 2, 5),
            P(nameof(TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN), 3, 8),
            P(nameof(TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE), 4, 3))
        {
        }

        public byte TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE { get; set; }

        public ushort TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY { get; set; }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN { get; set; }

        public byte TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE { get; set; }
    }
}
