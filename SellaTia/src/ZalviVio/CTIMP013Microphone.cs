using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013Microphone, endpoint type 1.
    /// </summary>
    public class CTIMP013Microphone : CEPABlock
    {
        public CTIMP013Microphone() : base(1)
        {
        }

        public CTIMP013MicrophoneLEVEL TIMP013MicrophoneLEVEL { get; set; } = new CTIMP013MicrophoneLEVEL();

        public CTIMP013MicrophoneAEC TIMP013MicrophoneAEC { get; set; } = new CTIMP013MicrophoneAEC();

        public CTIMP013MicrophoneNC TIMP013MicrophoneNC { get; set; } = new CTIMP013MicrophoneNC();

        public CTIMP013MicrophoneAGC TIMP013MicrophoneAGC { get; set; } = new CTIMP013MicrophoneAGC();

        public CTIMP013MicrophoneAGC_ALC TIMP013MicrophoneAGC_ALC { get; set; } = new CTIMP013MicrophoneAGC_ALC();

        public CTIMP013MicrophoneGATING TIMP013MicrophoneGATING { get; set; } = new CTIMP013MicrophoneGATING();

        public CTIMP013MicrophoneFILTER_1 TIMP013MicrophoneFILTER_1 { get; set; } = new CTIMP013MicrophoneFILTER_1();

        public CTIMP013MicrophoneFILTER_2 TIMP013MicrophoneFILTER_2 { get; set; } = new CTIMP013MicrophoneFILTER_2();

        public CTIMP013MicrophoneFILTER_3 TIMP013MicrophoneFILTER_3 { get; set; } = new CTIMP013MicrophoneFILTER_3();

        public CTIMP013MicrophoneFILTER_4 TIMP013MicrophoneFILTER_4 { get; set; } = new CTIMP013MicrophoneFILTER_4();

        public CTIMP013MicrophoneEBUSS TIMP013MicrophoneEBUSS { get; set; } = new CTIMP013MicrophoneEBUSS();

        public CTIMP013MicrophoneSIG_GEN TIMP013MicrophoneSIG_GEN { get; set; } = new CTIMP013MicrophoneSIG_GEN();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneLEVEL : CEPAParameters
    {
        public CTIMP013MicrophoneLEVEL() : base(1,
            P(nameof(LEVEL_GAIN_FINE), 1, 8),
            P(nameof(LEVEL_MUTE), 2, 3),
            P(nameof(LEVEL_PHAN_PWR), 3, 6),
            P(nameof(LEVEL_GAIN_COARSE), 4, 6),
            P(nameof(LEVEL_MAX_GAIN), 7, 6),
            P(nameof(LEVEL_MIN_GAIN), 8, 6),
            P(nameof(LEVEL_DIG_SRC), 9, 129))
        {
        }

        public decimal LEVEL_GAIN_FINE { get; set; }

        public byte LEVEL_MUTE { get; set; }

        public byte LEVEL_PHAN_PWR { get; set; }

        public byte LEVEL_GAIN_COARSE { get; set; }

        public decimal LEVEL_MAX_GAIN { get; set; }

        public decimal LEVEL_MIN_GAIN { get; set; }

        public string LEVEL_DIG_SRC { get; set; }
    }

    /// <summary>
    /// Sub-block AEC (2) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAEC : CEPAParameters
    {
        public CTIMP013MicrophoneAEC() : base(2,
            P(nameof(AEC_ENABLE), 1, 3),
            P(nameof(AEC_NLP), 2, 6),
            P(nameof(AEC_PTT), 3, 6),
            P(nameof(AEC_PTT_THR), 4, 8))
        {
        }

        public byte AEC_ENABLE { get; set; }

        public byte AEC_NLP { get; set; }

        public byte AEC_PTT { get; set; }

        public decimal AEC_PTT_THR { get; set; }
    }

    /// <summary>
    /// Sub-block NC (3) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneNC : CEPAParameters
    {
        public CTIMP013MicrophoneNC() : base(3,
            P(nameof(NC_ENABLE), 1, 3),
            P(nameof(NC_DEPTH), 2, 3))
        {
        }

        public byte NC_ENABLE { get; set; }

        public byte NC_DEPTH { get; set; }
    }

    /// <summary>
    /// Sub-block AGC (4) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAGC : CEPAParameters
    {
        public CTIMP013MicrophoneAGC() : base(4,
            P(nameof(AGC_GAIN), 1, 8),
            P(nameof(AGC_TARGET_LEVEL), 2, 8),
            P(nameof(AGC_RESPONSE_TIME), 3, 8),
            P(nameof(AGC_THRESHOLD), 4, 8))
        {
        }

        public decimal AGC_GAIN { get; set; }

        public decimal AGC_TARGET_LEVEL { get; set; }

        public decimal AGC_RESPONSE_TIME { get; set; }

        public decimal AGC_THRESHOLD { get; set; }
    }

    /// <summary>
    /// Sub-block AGC_ALC (5) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAGC_ALC : CEPAParameters
    {
        public CTIMP013MicrophoneAGC_ALC() : base(5,
            P(nameof(AGC_ALC_MODE), 1, 8))
        {
        }

        public decimal AGC_ALC_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block GATING (6) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneGATING : CEPAParameters
    {
        public CTIMP013MicrophoneGATING() : base(6,
            P(nameof(GATING_GROUP), 1, 3),
            P(nameof(GATING_NONE), 2, 3),
            P(nameof(GATING_MODE), 3, 3),
            P(nameof(GATING_CHAIRMAN), 4, 3),
            P(nameof(GATING_PA_ADAPT), 5, 3),
            P(nameof(GATING_ADAPT_AMB), 6, 3),
            P(nameof(GATING_AMB_LEVEL), 7, 8),
            P(nameof(GATING_OFF_ATTEN), 8, 8),
            P(nameof(GATING_GATE_RATIO), 9, 8),
            P(nameof(GATING_HOLD_TIME), 10, 8),
            P(nameof(GATING_DECAY_RATE), 11, 3))
        {
        }

        public byte GATING_GROUP { get; set; }

        public byte GATING_NONE { get; set; }

        public byte GATING_MODE { get; set; }

        public byte GATING_CHAIRMAN { get; set; }

        public byte GATING_PA_ADAPT { get; set; }

        public byte GATING_ADAPT_AMB { get; set; }

        public decimal GATING_AMB_LEVEL { get; set; }

        public decimal GATING_OFF_ATTEN { get; set; }

        public decimal GATING_GATE_RATIO { get; set; }

        public decimal GATING_HOLD_TIME { get; set; }

        public byte GATING_DECAY_RATE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_1 (7) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_1 : CEPAParameters
    {
        public CTIMP013MicrophoneFILTER_1() : base(7,
            P(nameof(FILTER_1_TYPE), 1, 3),
            P(nameof(FILTER_1_FCY), 2, 10),
            P(nameof(FILTER_1_GAIN), 3, 7),
            P(nameof(FILTER_1_SLOPE), 4, 7),
            P(nameof(FILTER_1_BW), 6, 7),
            P(nameof(FILTER_1_ENABLE), 7, 6))
        {
        }

        public byte FILTER_1_TYPE { get; set; }

        public string FILTER_1_FCY { get; set; }

        public string FILTER_1_GAIN { get; set; }

        public string FILTER_1_SLOPE { get; set; }

        public string FILTER_1_BW { get; set; }

        public byte FILTER_1_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_2 (8) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_2 : CEPAParameters
    {
        public CTIMP013MicrophoneFILTER_2() : base(8,
            P(nameof(FILTER_2_TYPE), 1, 3),
            P(nameof(FILTER_2_FCY), 2, 10),
            P(nameof(FILTER_2_GAIN), 3, 7),
            P(nameof(FILTER_2_SLOPE), 4, 7),
            P(nameof(FILTER_2_BW), 6, 7),
            P(nameof(FILTER_2_ENABLE), 7, 6))
        {
        }

        public byte FILTER_2_TYPE { get; set; }

        public string FILTER_2_FCY { get; set; }

        public string FILTER_2_GAIN { get; set; }

        public string FILTER_2_SLOPE { get; set; }

        public string FILTER_2_BW { get; set; }

        public byte FILTER_2_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_3 (9) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_3 : CEPAParameters
    {
        public CTIMP013MicrophoneFILTER_3() : base(9,
            P(nameof(FILTER_3_TYPE), 1, 3),
            P(nameof(FILTER_3_FCY), 2, 10),
            P(nameof(FILTER_3_GAIN), 3, 7),
            P(nameof(FILTER_3_SLOPE), 4, 7),
            P(nameof(FILTER_3_BW), 6, 7),
            P(nameof(FILTER_3_ENABLE), 7, 6))
        {
        }

        public byte FILTER_3_TYPE { get; set; }

        public string FILTER_3_FCY { get; set; }

        public string FILTER_3_GAIN { get; set; }

        public string FILTER_3_SLOPE { get; set; }

        public string FILTER_3_BW { get; set; }

        public byte FILTER_3_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_4 (10) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_4 : CEPAParameters
    {
        public CTIMP013MicrophoneFILTER_4() : base(10,
            P(nameof(FILTER_4_TYPE), 1, 3),
            P(nameof(FILTER_4_FCY), 2, 32),
            P(nameof(FILTER_4_GAIN), 3, 32),
            P(nameof(FILTER_4_SLOPE), 4, 32),
            P(nameof(FILTER_4_BW), 6, 32),
            P(nameof(FILTER_4_ENABLE), 7, 3))
        {
        }

        public byte FILTER_4_TYPE { get; set; }

        public string FILTER_4_FCY { get; set; }

        public string FILTER_4_GAIN { get; set; }

        public string FILTER_4_SLOPE { get; set; }

        public string FILTER_4_BW { get; set; }

        public byte FILTER_4_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block EBUSS (11) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneEBUSS : CEPAParameters
    {
        public CTIMP013MicrophoneEBUSS() : base(11,
            P(nameof(EBUSS_CHAN), 1, 8))
        {
        }

        public decimal EBUSS_CHAN { get; set; }
    }

    /// <summary>
    /// Sub-block SIG_GEN (12) of TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneSIG_GEN : CEPAParameters
    {
        public CTIMP013MicrophoneSIG_GEN() : base(12,
            P(nameof(SIG_GEN_TYPE), 1, 3),
            P(nameof(SIG_GEN_FCY), 2, 5),
            P(nameof(SIG_GEN_ENABLE), 3, 3),
            P(nameof(SIG_GEN_GAIN), 4, 8))
        {
        }

        public byte SIG_GEN_TYPE { get; set; }

        public ushort SIG_GEN_FCY { get; set; }

        public byte SIG_GEN_ENABLE { get; set; }

        public decimal SIG_GEN_GAIN { get; set; }
    }
}
