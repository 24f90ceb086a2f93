using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP017Speaker, endpoint type 8.
    /// </summary>
    public class CTIMP017Speaker : CEPABlock
    {
        public CTIMP017Speaker() : base(8)
        {
        }

        public CTIMP017SpeakerLEVEL TIMP017SpeakerLEVEL { get; set; } = new CTIMP017SpeakerLEVEL();

        public CTIMP017SpeakerFILTER_1 TIMP017SpeakerFILTER_1 { get; set; } = new CTIMP017SpeakerFILTER_1();

        public CTIMP017SpeakerFILTER_2 TIMP017SpeakerFILTER_2 { get; set; } = new CTIMP017SpeakerFILTER_2();

        public CTIMP017SpeakerFILTER_3 TIMP017SpeakerFILTER_3 { get; set; } = new CTIMP017SpeakerFILTER_3();

        public CTIMP017SpeakerFILTER_4 TIMP017SpeakerFILTER_4 { get; set; } = new CTIMP017SpeakerFILTER_4();

        public CTIMP017SpeakerGRAPHICEQ TIMP017SpeakerGRAPHICEQ { get; set; } = new CTIMP017SpeakerGRAPHICEQ();

        public CTIMP017SpeakerLIMITER TIMP017SpeakerLIMITER { get; set; } = new CTIMP017SpeakerLIMITER();

        public CTIMP017SpeakerDELAY TIMP017SpeakerDELAY { get; set; } = new CTIMP017SpeakerDELAY();

        public CTIMP017SpeakerCOMPRESSOR TIMP017SpeakerCOMPRESSOR { get; set; } = new CTIMP017SpeakerCOMPRESSOR();

        public CTIMP017SpeakerEBUSS TIMP017SpeakerEBUSS { get; set; } = new CTIMP017SpeakerEBUSS();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerLEVEL : CEPAParameters
    {
        public CTIMP017SpeakerLEVEL() : base(1,
            P(nameof(TIMP017SpeakerLEVEL_LEVEL_GAIN), 1, 7),
            P(nameof(TIMP017SpeakerLEVEL_LEVEL_MUTE), 2, 3),
            P(nameof(TIMP017SpeakerLEVEL_LEVEL_POLARITY), 3, 3),
            P(nameof(TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN), 7, 6),
            P(nameof(TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN), 8, 6))
        {
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_GAIN { get; set; }

        public byte TIMP017SpeakerLEVEL_LEVEL_MUTE { get; set; }

        public byte TIMP017SpeakerLEVEL_LEVEL_POLARITY { get; set; }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN { get; set; }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_1 (2) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_1 : CEPAParameters
    {
        public CTIMP017SpeakerFILTER_1() : base(2,
            P(nameof(TIMP017SpeakerFILTER_1_FILTER_1_TYPE), 1, 3),
            P(nameof(TIMP017SpeakerFILTER_1_FILTER_1_FCY), 2, 10),
            P(nameof(TIMP017SpeakerFILTER_1_FILTER_1_GAIN), 3, 7),
            P(nameof(TIMP017SpeakerFILTER_1_FILTER_1_SLOPE), 4, 7),
            P(nameof(TIMP017SpeakerFILTER_1_FILTER_1_BW), 6, 7),
            P(nameof(TIMP017SpeakerFILTER_1_FILTER_1_ENABLE), 7, 6))
        {
        }

        public byte TIMP017SpeakerFILTER_1_FILTER_1_TYPE { get; set; }

        public string TIMP017SpeakerFILTER_1_FILTER_1_FCY { get; set; }

        public string TIMP017SpeakerFILTER_1_FILTER_1_GAIN { get; set; }

        public string TIMP017SpeakerFILTER_1_FILTER_1_SLOPE { get; set; }

        public string TIMP017SpeakerFILTER_1_FILTER_1_BW { get; set; }

        public byte TIMP017SpeakerFILTER_1_FILTER_1_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_2 (3) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_2 : CEPAParameters
    {
        public CTIMP017SpeakerFILTER_2() : base(3,
            P(nameof(TIMP017SpeakerFILTER_2_FILTER_2_TYPE), 1, 3),
            P(nameof(TIMP017SpeakerFILTER_2_FILTER_2_FCY), 2, 10),
            P(nameof(TIMP017SpeakerFILTER_2_FILTER_2_GAIN), 3, 7),
            P(nameof(TIMP017SpeakerFILTER_2_FILTER_2_SLOPE), 4, 7),
            P(nameof(TIMP017SpeakerFILTER_2_FILTER_2_BW), 6, 7),
            P(nameof(TIMP017SpeakerFILTER_2_FILTER_2_ENABLE), 7, 6))
        {
        }

        public byte TIMP017SpeakerFILTER_2_FILTER_2_TYPE { get; set; }

        public string TIMP017SpeakerFILTER_2_FILTER_2_FCY { get; set; }

        public string TIMP017SpeakerFILTER_2_FILTER_2_GAIN { get; set; }

        public string TIMP017SpeakerFILTER_2_FILTER_2_SLOPE { get; set; }

        public string TIMP017SpeakerFILTER_2_FILTER_2_BW { get; set; }

        public byte TIMP017SpeakerFILTER_2_FILTER_2_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_3 (4) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_3 : CEPAParameters
    {
        public CTIMP017SpeakerFILTER_3() : base(4,
            P(nameof(TIMP017SpeakerFILTER_3_FILTER_3_BW), 1, 32),
            P(nameof(TIMP017SpeakerFILTER_3_FILTER_3_ENABLE), 2, 3),
            P(nameof(TIMP017SpeakerFILTER_3_FILTER_3_FCY), 3, 32),
            P(nameof(TIMP017SpeakerFILTER_3_FILTER_3_GAIN), 4, 32),
            P(nameof(TIMP017SpeakerFILTER_3_FILTER_3_SLOPE), 5, 32),
            P(nameof(TIMP017SpeakerFILTER_3_FILTER_3_TYPE), 6, 3))
        {
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_BW { get; set; }

        public byte TIMP017SpeakerFILTER_3_FILTER_3_ENABLE { get; set; }

        public string TIMP017SpeakerFILTER_3_FILTER_3_FCY { get; set; }

        public string TIMP017SpeakerFILTER_3_FILTER_3_GAIN { get; set; }

        public string TIMP017SpeakerFILTER_3_FILTER_3_SLOPE { get; set; }

        public byte TIMP017SpeakerFILTER_3_FILTER_3_TYPE { get; set; }
    }

    /// <summary>
    /// Sub-block FILTER_4 (5) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_4 : CEPAParameters
    {
        public CTIMP017SpeakerFILTER_4() : base(5,
            P(nameof(TIMP017SpeakerFILTER_4_FILTER_4_TYPE), 1, 3),
            P(nameof(TIMP017SpeakerFILTER_4_FILTER_4_FCY), 2, 10),
            P(nameof(TIMP017SpeakerFILTER_4_FILTER_4_GAIN), 3, 7),
            P(nameof(TIMP017SpeakerFILTER_4_FILTER_4_SLOPE), 4, 7),
            P(nameof(TIMP017SpeakerFILTER_4_FILTER_4_BW), 6, 7),
            P(nameof(TIMP017SpeakerFILTER_4_FILTER_4_ENABLE), 7, 6))
        {
        }

        public byte TIMP017SpeakerFILTER_4_FILTER_4_TYPE { get; set; }

        public string TIMP017SpeakerFILTER_4_FILTER_4_FCY { get; set; }

        public string TIMP017SpeakerFILTER_4_FILTER_4_GAIN { get; set; }

        public string TIMP017SpeakerFILTER_4_FILTER_4_SLOPE { get; set; }

        public string TIMP017SpeakerFILTER_4_FILTER_4_BW { get; set; }

        public byte TIMP017SpeakerFILTER_4_FILTER_4_ENABLE { get; set; }
    }

    /// <summary>
    /// Sub-block GRAPHICEQ (6) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerGRAPHICEQ : CEPAParameters
    {
        public CTIMP017SpeakerGRAPHICEQ() : base(6,
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE), 1, 3),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1), 2, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2), 3, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3), 4, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4), 5, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5), 6, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6), 7, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7), 8, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8), 9, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9), 10, 6),
            P(nameof(TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10), 11, 6))
        {
        }

        public byte TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9 { get; set; }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10 { get; set; }
    }

    /// <summary>
    /// Sub-block LIMITER (7) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerLIMITER : CEPAParameters
    {
        public CTIMP017SpeakerLIMITER() : base(7,
            P(nameof(TIMP017SpeakerLIMITER_LIMITER_ENABLE), 1, 8),
            P(nameof(TIMP017SpeakerLIMITER_LIMITER_THRESHOLD), 2, 8))
        {
        }

        public decimal TIMP017SpeakerLIMITER_LIMITER_ENABLE { get; set; }

        public decimal TIMP017SpeakerLIMITER_LIMITER_THRESHOLD { get; set; }
    }

    /// <summary>
    /// Sub-block DELAY (8) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerDELAY : CEPAParameters
    {
        public CTIMP017SpeakerDELAY() : base(8,
            P(nameof(TIMP017SpeakerDELAY_DELAY_ENABLE), 1, 3),
            P(nameof(TIMP017SpeakerDELAY_DELAY_VALUE), 2, 8))
        {
        }

        public byte TIMP017SpeakerDELAY_DELAY_ENABLE { get; set; }

        public decimal TIMP017SpeakerDELAY_DELAY_VALUE { get; set; }
    }

    /// <summary>
    /// Sub-block COMPRESSOR (9) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerCOMPRESSOR : CEPAParameters
    {
        public CTIMP017SpeakerCOMPRESSOR() : base(9,
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE), 1, 3),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP), 2, 5),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN), 3, 6),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD), 4, 7),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK), 5, 7),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO), 6, 6),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE), 7, 8),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE), 8, 3),
            P(nameof(TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY), 9, 8))
        {
        }

        public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE { get; set; }

        public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP { get; set; }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN { get; set; }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD { get; set; }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK { get; set; }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO { get; set; }

        public ushort TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE { get; set; }

        public byte TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE { get; set; }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY { get; set; }
    }

    /// <summary>
    /// Sub-block EBUSS (10) of TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerEBUSS : CEPAParameters
    {
        public CTIMP017SpeakerEBUSS() : base(10,
            P(nameof(TIMP017SpeakerEBUSS_EBUSS_REF_CHAN), 1, 5))
        {
        }

        public ushort TIMP017SpeakerEBUSS_EBUSS_REF_CHAN { get; set; }
    }
}
