using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001HOutput_Line (endpoint type 40): its ID, label and blocks.
    /// Its config lines read "40,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001HOutput_Line
    {
        public const ushort EndPointType = 40;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001HOutput_LineLEVEL HUD001HOutput_LineLEVEL { get; set; } = new CHUD001HOutput_LineLEVEL();
        public CHUD001HOutput_LineGRAPHICEQ HUD001HOutput_LineGRAPHICEQ { get; set; } = new CHUD001HOutput_LineGRAPHICEQ();
        public CHUD001HOutput_LineLIMITER HUD001HOutput_LineLIMITER { get; set; } = new CHUD001HOutput_LineLIMITER();
        public CHUD001HOutput_LineEBUSS HUD001HOutput_LineEBUSS { get; set; } = new CHUD001HOutput_LineEBUSS();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001HOutput_LineLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001HOutput_LineGRAPHICEQ.GetEPAConfigString(configBeginning, ref configString);
            HUD001HOutput_LineLIMITER.GetEPAConfigString(configBeginning, ref configString);
            HUD001HOutput_LineEBUSS.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineLEVEL : CEPABlock
    {
        public CHUD001HOutput_LineLEVEL()
            : base(1,
                new CEPAParameter("HUD001HOutput_LineLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineLEVEL_LEVEL_POLARITY", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineLEVEL_LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CHUD001HOutput_LineLEVEL(CHUD001HOutput_LineLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_POLARITY
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001HOutput_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HOutput_LineLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block GRAPHICEQ (number 6) of the version 7 endpoint HUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineGRAPHICEQ : CEPABlock
    {
        public CHUD001HOutput_LineGRAPHICEQ()
            : base(6,
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3", 4, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8", 9, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9", 10, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10", 11, 10, typeof(decimal)))
        {
        }

        public CHUD001HOutput_LineGRAPHICEQ(CHUD001HOutput_LineGRAPHICEQ other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal HUD001HOutput_LineGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block LIMITER (number 7) of the version 7 endpoint HUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineLIMITER : CEPABlock
    {
        public CHUD001HOutput_LineLIMITER()
            : base(7,
                new CEPAParameter("HUD001HOutput_LineLIMITER_LIMITER_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD", 2, 10, typeof(decimal)))
        {
        }

        public CHUD001HOutput_LineLIMITER(CHUD001HOutput_LineLIMITER other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HOutput_LineLIMITER_LIMITER_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HOutput_LineLIMITER_LIMITER_THRESHOLD
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 10) of the version 7 endpoint HUD001HOutput_Line.
    /// </summary>
    public class CHUD001HOutput_LineEBUSS : CEPABlock
    {
        public CHUD001HOutput_LineEBUSS()
            : base(10,
                new CEPAParameter("HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN", 2, 10, typeof(ushort)))
        {
        }

        public CHUD001HOutput_LineEBUSS(CHUD001HOutput_LineEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }
}
