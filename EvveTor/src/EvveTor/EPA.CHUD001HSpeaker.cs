using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001HSpeaker (endpoint type 41): its ID, label and blocks.
    /// Its config lines read "41,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001HSpeaker
    {
        public const ushort EndPointType = 41;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001HSpeakerLEVEL HUD001HSpeakerLEVEL { get; set; } = new CHUD001HSpeakerLEVEL();
        public CHUD001HSpeakerGRAPHICEQ HUD001HSpeakerGRAPHICEQ { get; set; } = new CHUD001HSpeakerGRAPHICEQ();
        public CHUD001HSpeakerLIMITER HUD001HSpeakerLIMITER { get; set; } = new CHUD001HSpeakerLIMITER();
        public CHUD001HSpeakerEBUSS HUD001HSpeakerEBUSS { get; set; } = new CHUD001HSpeakerEBUSS();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001HSpeakerLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001HSpeakerGRAPHICEQ.GetEPAConfigString(configBeginning, ref configString);
            HUD001HSpeakerLIMITER.GetEPAConfigString(configBeginning, ref configString);
            HUD001HSpeakerEBUSS.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerLEVEL : CEPABlock
    {
        public CHUD001HSpeakerLEVEL()
            : base(1,
                new CEPAParameter("HUD001HSpeakerLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerLEVEL_LEVEL_POLARITY", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerLEVEL_LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CHUD001HSpeakerLEVEL(CHUD001HSpeakerLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_POLARITY
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001HSpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HSpeakerLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block GRAPHICEQ (number 6) of the version 7 endpoint HUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerGRAPHICEQ : CEPABlock
    {
        public CHUD001HSpeakerGRAPHICEQ()
            : base(6,
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3", 4, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8", 9, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9", 10, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10", 11, 10, typeof(decimal)))
        {
        }

        public CHUD001HSpeakerGRAPHICEQ(CHUD001HSpeakerGRAPHICEQ other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_1
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_2
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_3
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_4
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_5
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_6
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_7
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_8
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_9
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal HUD001HSpeakerGRAPHICEQ_GRAPHICEQ_GAIN_10
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block LIMITER (number 7) of the version 7 endpoint HUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerLIMITER : CEPABlock
    {
        public CHUD001HSpeakerLIMITER()
            : base(7,
                new CEPAParameter("HUD001HSpeakerLIMITER_LIMITER_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HSpeakerLIMITER_LIMITER_THRESHOLD", 2, 10, typeof(decimal)))
        {
        }

        public CHUD001HSpeakerLIMITER(CHUD001HSpeakerLIMITER other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HSpeakerLIMITER_LIMITER_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HSpeakerLIMITER_LIMITER_THRESHOLD
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 10) of the version 7 endpoint HUD001HSpeaker.
    /// </summary>
    public class CHUD001HSpeakerEBUSS : CEPABlock
    {
        public CHUD001HSpeakerEBUSS()
            : base(10,
                new CEPAParameter("HUD001HSpeakerEBUSS_EBUSS_REF_CHAN", 2, 10, typeof(ushort)))
        {
        }

        public CHUD001HSpeakerEBUSS(CHUD001HSpeakerEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort HUD001HSpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }
}
