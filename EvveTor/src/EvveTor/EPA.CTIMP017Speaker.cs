using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP017Speaker (endpoint type 8): its ID, label and blocks.
    /// Its config lines read "8,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP017Speaker
    {
        public const ushort EndPointType = 8;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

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

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP017SpeakerLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerGRAPHICEQ.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerLIMITER.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerDELAY.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerCOMPRESSOR.GetEPAConfigString(configBeginning, ref configString);
            TIMP017SpeakerEBUSS.GetEPAConfigString(configBeginning, ref configString);
        }

        /// <summary>
        /// Overwrites configString with "&lt;endpoint type&gt;,&lt;ID&gt;".
        /// </summary>
        public virtual void GetEPAGroupConfigString(ref string configString)
        {
            configString = string.Format("{0},{1}", EndPointType, ID);
        }
    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerLEVEL : CEPABlock
    {
        public CTIMP017SpeakerLEVEL()
            : base(1,
                new CEPAParameter("TIMP017SpeakerLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerLEVEL_LEVEL_POLARITY", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerLEVEL_LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CTIMP017SpeakerLEVEL(CTIMP017SpeakerLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_POLARITY
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP017SpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP017SpeakerLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 2) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_1 : CEPABlock
    {
        public CTIMP017SpeakerFILTER_1()
            : base(2,
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerFILTER_1(CTIMP017SpeakerFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP017SpeakerFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP017SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 3) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_2 : CEPABlock
    {
        public CTIMP017SpeakerFILTER_2()
            : base(3,
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerFILTER_2(CTIMP017SpeakerFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP017SpeakerFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP017SpeakerFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 4) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_3 : CEPABlock
    {
        public CTIMP017SpeakerFILTER_3()
            : base(4,
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerFILTER_3(CTIMP017SpeakerFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP017SpeakerFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP017SpeakerFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 5) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerFILTER_4 : CEPABlock
    {
        public CTIMP017SpeakerFILTER_4()
            : base(5,
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP017SpeakerFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerFILTER_4(CTIMP017SpeakerFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP017SpeakerFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP017SpeakerFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block GRAPHICEQ (number 6) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerGRAPHICEQ : CEPABlock
    {
        public CTIMP017SpeakerGRAPHICEQ()
            : base(6,
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8", 9, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9", 10, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10", 11, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerGRAPHICEQ(CTIMP017SpeakerGRAPHICEQ other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal TIMP017SpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block LIMITER (number 7) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerLIMITER : CEPABlock
    {
        public CTIMP017SpeakerLIMITER()
            : base(7,
                new CEPAParameter("TIMP017SpeakerLIMITER_LIMITER_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerLIMITER_LIMITER_THRESHOLD", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerLIMITER(CTIMP017SpeakerLIMITER other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerLIMITER_LIMITER_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP017SpeakerLIMITER_LIMITER_THRESHOLD
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block DELAY (number 8) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerDELAY : CEPABlock
    {
        public CTIMP017SpeakerDELAY()
            : base(8,
                new CEPAParameter("TIMP017SpeakerDELAY_DELAY_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerDELAY_DELAY_VALUE", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerDELAY(CTIMP017SpeakerDELAY other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerDELAY_DELAY_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP017SpeakerDELAY_DELAY_VALUE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block COMPRESSOR (number 9) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerCOMPRESSOR : CEPABlock
    {
        public CTIMP017SpeakerCOMPRESSOR()
            : base(9,
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY", 9, 10, typeof(decimal)))
        {
        }

        public CTIMP017SpeakerCOMPRESSOR(CTIMP017SpeakerCOMPRESSOR other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TIMP017SpeakerCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 10) of the version 7 endpoint TIMP017Speaker.
    /// </summary>
    public class CTIMP017SpeakerEBUSS : CEPABlock
    {
        public CTIMP017SpeakerEBUSS()
            : base(10,
                new CEPAParameter("TIMP017SpeakerEBUSS_EBUSS_REF_CHAN", 2, 10, typeof(ushort)))
        {
        }

        public CTIMP017SpeakerEBUSS(CTIMP017SpeakerEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort TIMP017SpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }
}
