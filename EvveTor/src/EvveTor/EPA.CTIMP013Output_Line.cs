using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Output_Line (endpoint type 7): its ID, label and blocks.
    /// Its config lines read "7,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Output_Line
    {
        public const ushort EndPointType = 7;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013Output_LineLEVEL TIMP013Output_LineLEVEL { get; set; } = new CTIMP013Output_LineLEVEL();
        public CTIMP013Output_LineFILTER_1 TIMP013Output_LineFILTER_1 { get; set; } = new CTIMP013Output_LineFILTER_1();
        public CTIMP013Output_LineFILTER_2 TIMP013Output_LineFILTER_2 { get; set; } = new CTIMP013Output_LineFILTER_2();
        public CTIMP013Output_LineFILTER_3 TIMP013Output_LineFILTER_3 { get; set; } = new CTIMP013Output_LineFILTER_3();
        public CTIMP013Output_LineFILTER_4 TIMP013Output_LineFILTER_4 { get; set; } = new CTIMP013Output_LineFILTER_4();
        public CTIMP013Output_LineGRAPHICEQ TIMP013Output_LineGRAPHICEQ { get; set; } = new CTIMP013Output_LineGRAPHICEQ();
        public CTIMP013Output_LineLIMITER TIMP013Output_LineLIMITER { get; set; } = new CTIMP013Output_LineLIMITER();
        public CTIMP013Output_LineDELAY TIMP013Output_LineDELAY { get; set; } = new CTIMP013Output_LineDELAY();
        public CTIMP013Output_LineCOMPRESSOR TIMP013Output_LineCOMPRESSOR { get; set; } = new CTIMP013Output_LineCOMPRESSOR();
        public CTIMP013Output_LineEBUSS TIMP013Output_LineEBUSS { get; set; } = new CTIMP013Output_LineEBUSS();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013Output_LineLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineGRAPHICEQ.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineLIMITER.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineDELAY.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineCOMPRESSOR.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Output_LineEBUSS.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineLEVEL : CEPABlock
    {
        public CTIMP013Output_LineLEVEL()
            : base(1,
                new CEPAParameter("TIMP013Output_LineLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_POLARITY", 3, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MICLINE", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_DIG_CPY", 9, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineLEVEL_LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CTIMP013Output_LineLEVEL(CTIMP013Output_LineLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal LEVEL_POLARITY
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal LEVEL_MICLINE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP013Output_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string LEVEL_DIG_CPY
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public string TIMP013Output_LineLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 2) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_1 : CEPABlock
    {
        public CTIMP013Output_LineFILTER_1()
            : base(2,
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineFILTER_1(CTIMP013Output_LineFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Output_LineFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Output_LineFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 3) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_2 : CEPABlock
    {
        public CTIMP013Output_LineFILTER_2()
            : base(3,
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineFILTER_2(CTIMP013Output_LineFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Output_LineFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Output_LineFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 4) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_3 : CEPABlock
    {
        public CTIMP013Output_LineFILTER_3()
            : base(4,
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineFILTER_3(CTIMP013Output_LineFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Output_LineFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Output_LineFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 5) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineFILTER_4 : CEPABlock
    {
        public CTIMP013Output_LineFILTER_4()
            : base(5,
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Output_LineFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineFILTER_4(CTIMP013Output_LineFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Output_LineFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Output_LineFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block GRAPHICEQ (number 6) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineGRAPHICEQ : CEPABlock
    {
        public CTIMP013Output_LineGRAPHICEQ()
            : base(6,
                new CEPAParameter("GRAPHICEQ_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_1", 2, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_2", 3, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_3", 4, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_4", 5, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_5", 6, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_6", 7, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_7", 8, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_8", 9, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_9", 10, 10, typeof(decimal)),
                new CEPAParameter("GRAPHICEQ_GAIN_10", 11, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineGRAPHICEQ(CTIMP013Output_LineGRAPHICEQ other)
            : this()
        {
            SetValues(other);
        }

        public decimal GRAPHICEQ_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GRAPHICEQ_GAIN_1
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal GRAPHICEQ_GAIN_2
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal GRAPHICEQ_GAIN_3
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal GRAPHICEQ_GAIN_4
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal GRAPHICEQ_GAIN_5
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal GRAPHICEQ_GAIN_6
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal GRAPHICEQ_GAIN_7
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal GRAPHICEQ_GAIN_8
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal GRAPHICEQ_GAIN_9
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal GRAPHICEQ_GAIN_10
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block LIMITER (number 7) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineLIMITER : CEPABlock
    {
        public CTIMP013Output_LineLIMITER()
            : base(7,
                new CEPAParameter("LIMITER_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("LIMITER_THRESHOLD", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineLIMITER(CTIMP013Output_LineLIMITER other)
            : this()
        {
            SetValues(other);
        }

        public decimal LIMITER_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LIMITER_THRESHOLD
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block DELAY (number 8) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineDELAY : CEPABlock
    {
        public CTIMP013Output_LineDELAY()
            : base(8,
                new CEPAParameter("TIMP013Output_LineDELAY_DELAY_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Output_LineDELAY_DELAY_VALUE", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineDELAY(CTIMP013Output_LineDELAY other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Output_LineDELAY_DELAY_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Output_LineDELAY_DELAY_VALUE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block COMPRESSOR (number 9) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineCOMPRESSOR : CEPABlock
    {
        public CTIMP013Output_LineCOMPRESSOR()
            : base(9,
                new CEPAParameter("COMPRESSOR_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_GROUP", 2, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_POST_GAIN", 3, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_THRESHOLD", 4, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_ATTACK", 5, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_RATIO", 6, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_RELEASE", 7, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_DELAY_ENABLE", 8, 10, typeof(decimal)),
                new CEPAParameter("COMPRESSOR_DELAY", 9, 10, typeof(decimal)))
        {
        }

        public CTIMP013Output_LineCOMPRESSOR(CTIMP013Output_LineCOMPRESSOR other)
            : this()
        {
            SetValues(other);
        }

        public decimal COMPRESSOR_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal COMPRESSOR_GROUP
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal COMPRESSOR_POST_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal COMPRESSOR_THRESHOLD
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal COMPRESSOR_ATTACK
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal COMPRESSOR_RATIO
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal COMPRESSOR_RELEASE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal COMPRESSOR_DELAY_ENABLE
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal COMPRESSOR_DELAY
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 10) of the version 7 endpoint TIMP013Output_Line.
    /// </summary>
    public class CTIMP013Output_LineEBUSS : CEPABlock
    {
        public CTIMP013Output_LineEBUSS()
            : base(10,
                new CEPAParameter("EBUSS_REF_CHAN", 2, 10, typeof(ushort)))
        {
        }

        public CTIMP013Output_LineEBUSS(CTIMP013Output_LineEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort EBUSS_REF_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }
}
