using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Microphone (endpoint type 1): its ID, label and blocks.
    /// Its config lines read "1,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Microphone
    {
        public const ushort EndPointType = 1;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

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
        public CTIMP013MicrophoneDELAY TIMP013MicrophoneDELAY { get; set; } = new CTIMP013MicrophoneDELAY();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013MicrophoneLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneAEC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneNC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneAGC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneAGC_ALC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneGATING.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneEBUSS.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneSIG_GEN.GetEPAConfigString(configBeginning, ref configString);
            TIMP013MicrophoneDELAY.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneLEVEL : CEPABlock
    {
        public CTIMP013MicrophoneLEVEL()
            : base(1,
                new CEPAParameter("LEVEL_GAIN_FINE", 1, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_PHAN_PWR", 3, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_GAIN_COARSE", 4, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("LEVEL_DIG_SRC", 9, 129, typeof(string)),
                new CEPAParameter("LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CTIMP013MicrophoneLEVEL(CTIMP013MicrophoneLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_GAIN_FINE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal LEVEL_PHAN_PWR
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal LEVEL_GAIN_COARSE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string LEVEL_DIG_SRC
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public string LEVEL_LABEL
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// Block AEC (number 2) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAEC : CEPABlock
    {
        public CTIMP013MicrophoneAEC()
            : base(2,
                new CEPAParameter("AEC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("AEC_NLP", 2, 10, typeof(decimal)),
                new CEPAParameter("AEC_PTT", 3, 10, typeof(decimal)),
                new CEPAParameter("AEC_PTT_THR", 4, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneAEC(CTIMP013MicrophoneAEC other)
            : this()
        {
            SetValues(other);
        }

        public decimal AEC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal AEC_NLP
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal AEC_PTT
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal AEC_PTT_THR
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block NC (number 3) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneNC : CEPABlock
    {
        public CTIMP013MicrophoneNC()
            : base(3,
                new CEPAParameter("NC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("NC_DEPTH", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneNC(CTIMP013MicrophoneNC other)
            : this()
        {
            SetValues(other);
        }

        public decimal NC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal NC_DEPTH
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block AGC (number 4) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAGC : CEPABlock
    {
        public CTIMP013MicrophoneAGC()
            : base(4,
                new CEPAParameter("AGC_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("AGC_TARGET_LEVEL", 2, 10, typeof(decimal)),
                new CEPAParameter("AGC_RESPONSE_TIME", 3, 10, typeof(decimal)),
                new CEPAParameter("AGC_THRESHOLD", 4, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneAGC(CTIMP013MicrophoneAGC other)
            : this()
        {
            SetValues(other);
        }

        public decimal AGC_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal AGC_TARGET_LEVEL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal AGC_RESPONSE_TIME
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal AGC_THRESHOLD
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block AGC_ALC (number 5) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneAGC_ALC : CEPABlock
    {
        public CTIMP013MicrophoneAGC_ALC()
            : base(5,
                new CEPAParameter("AGC_ALC_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneAGC_ALC(CTIMP013MicrophoneAGC_ALC other)
            : this()
        {
            SetValues(other);
        }

        public decimal AGC_ALC_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GATING (number 6) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneGATING : CEPABlock
    {
        public CTIMP013MicrophoneGATING()
            : base(6,
                new CEPAParameter("GATING_GROUP", 1, 10, typeof(decimal)),
                new CEPAParameter("GATING_NONE", 2, 10, typeof(decimal)),
                new CEPAParameter("GATING_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("GATING_CHAIRMAN", 4, 10, typeof(decimal)),
                new CEPAParameter("GATING_PA_ADAPT", 5, 10, typeof(decimal)),
                new CEPAParameter("GATING_ADAPT_AMB", 6, 10, typeof(decimal)),
                new CEPAParameter("GATING_AMB_LEVEL", 7, 10, typeof(decimal)),
                new CEPAParameter("GATING_OFF_ATTEN", 8, 10, typeof(decimal)),
                new CEPAParameter("GATING_GATE_RATIO", 9, 10, typeof(decimal)),
                new CEPAParameter("GATING_HOLD_TIME", 10, 10, typeof(decimal)),
                new CEPAParameter("GATING_DECAY_RATE", 11, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneGATING(CTIMP013MicrophoneGATING other)
            : this()
        {
            SetValues(other);
        }

        public decimal GATING_GROUP
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal GATING_NONE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal GATING_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal GATING_CHAIRMAN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal GATING_PA_ADAPT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal GATING_ADAPT_AMB
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal GATING_AMB_LEVEL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal GATING_OFF_ATTEN
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal GATING_GATE_RATIO
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal GATING_HOLD_TIME
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal GATING_DECAY_RATE
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 7) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_1 : CEPABlock
    {
        public CTIMP013MicrophoneFILTER_1()
            : base(7,
                new CEPAParameter("FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneFILTER_1(CTIMP013MicrophoneFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 8) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_2 : CEPABlock
    {
        public CTIMP013MicrophoneFILTER_2()
            : base(8,
                new CEPAParameter("FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneFILTER_2(CTIMP013MicrophoneFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 9) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_3 : CEPABlock
    {
        public CTIMP013MicrophoneFILTER_3()
            : base(9,
                new CEPAParameter("FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneFILTER_3(CTIMP013MicrophoneFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 10) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneFILTER_4 : CEPABlock
    {
        public CTIMP013MicrophoneFILTER_4()
            : base(10,
                new CEPAParameter("FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneFILTER_4(CTIMP013MicrophoneFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 11) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneEBUSS : CEPABlock
    {
        public CTIMP013MicrophoneEBUSS()
            : base(11,
                new CEPAParameter("EBUSS_CHAN", 1, 10, typeof(ushort)))
        {
        }

        public CTIMP013MicrophoneEBUSS(CTIMP013MicrophoneEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort EBUSS_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block SIG_GEN (number 12) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneSIG_GEN : CEPABlock
    {
        public CTIMP013MicrophoneSIG_GEN()
            : base(12,
                new CEPAParameter("SIG_GEN_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("SIG_GEN_FCY", 2, 10, typeof(decimal)),
                new CEPAParameter("SIG_GEN_ENABLE", 3, 10, typeof(decimal)),
                new CEPAParameter("SIG_GEN_GAIN", 4, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneSIG_GEN(CTIMP013MicrophoneSIG_GEN other)
            : this()
        {
            SetValues(other);
        }

        public decimal SIG_GEN_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal SIG_GEN_FCY
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal SIG_GEN_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal SIG_GEN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block DELAY (number 13) of the version 7 endpoint TIMP013Microphone.
    /// </summary>
    public class CTIMP013MicrophoneDELAY : CEPABlock
    {
        public CTIMP013MicrophoneDELAY()
            : base(13,
                new CEPAParameter("DELAY_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("DELAY_VALUE", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013MicrophoneDELAY(CTIMP013MicrophoneDELAY other)
            : this()
        {
            SetValues(other);
        }

        public decimal DELAY_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal DELAY_VALUE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }
}
