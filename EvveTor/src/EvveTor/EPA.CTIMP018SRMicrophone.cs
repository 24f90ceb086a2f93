using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP018SRMicrophone (endpoint type 24): its ID, label and blocks.
    /// Its config lines read "24,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP018SRMicrophone
    {
        public const ushort EndPointType = 24;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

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

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP018SRMicrophoneLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneAGC.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneAGC_ALC.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneGATING.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneEBUSS.GetEPAConfigString(configBeginning, ref configString);
            TIMP018SRMicrophoneSIG_GEN.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneLEVEL : CEPABlock
    {
        public CTIMP018SRMicrophoneLEVEL()
            : base(1,
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC", 9, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneLEVEL_LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CTIMP018SRMicrophoneLEVEL(CTIMP018SRMicrophoneLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_FINE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_PHAN_PWR
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_GAIN_COARSE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP018SRMicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string TIMP018SRMicrophoneLEVEL_LEVEL_DIG_SRC
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

        public string TIMP018SRMicrophoneLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(7); }
            set { SetValue(7, value); }
        }

    }

    /// <summary>
    /// Block AGC (number 4) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC : CEPABlock
    {
        public CTIMP018SRMicrophoneAGC()
            : base(4,
                new CEPAParameter("TIMP018SRMicrophoneAGC_AGC_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneAGC_AGC_THRESHOLD", 4, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneAGC(CTIMP018SRMicrophoneAGC other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP018SRMicrophoneAGC_AGC_THRESHOLD
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block AGC_ALC (number 5) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneAGC_ALC : CEPABlock
    {
        public CTIMP018SRMicrophoneAGC_ALC()
            : base(5,
                new CEPAParameter("TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneAGC_ALC(CTIMP018SRMicrophoneAGC_ALC other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GATING (number 6) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneGATING : CEPABlock
    {
        public CTIMP018SRMicrophoneGATING()
            : base(6,
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_GROUP", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_NONE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_CHAIRMAN", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_PA_ADAPT", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_GATE_RATIO", 9, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_HOLD_TIME", 10, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneGATING_GATING_DECAY_RATE", 11, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneGATING(CTIMP018SRMicrophoneGATING other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_GROUP
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_NONE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_CHAIRMAN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_PA_ADAPT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_AMB_LEVEL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_GATE_RATIO
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_HOLD_TIME
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal TIMP018SRMicrophoneGATING_GATING_DECAY_RATE
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 7) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_1 : CEPABlock
    {
        public CTIMP018SRMicrophoneFILTER_1()
            : base(7,
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneFILTER_1(CTIMP018SRMicrophoneFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP018SRMicrophoneFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 8) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_2 : CEPABlock
    {
        public CTIMP018SRMicrophoneFILTER_2()
            : base(8,
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneFILTER_2(CTIMP018SRMicrophoneFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP018SRMicrophoneFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 9) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_3 : CEPABlock
    {
        public CTIMP018SRMicrophoneFILTER_3()
            : base(9,
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneFILTER_3(CTIMP018SRMicrophoneFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP018SRMicrophoneFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 10) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneFILTER_4 : CEPABlock
    {
        public CTIMP018SRMicrophoneFILTER_4()
            : base(10,
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneFILTER_4(CTIMP018SRMicrophoneFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP018SRMicrophoneFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP018SRMicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 11) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneEBUSS : CEPABlock
    {
        public CTIMP018SRMicrophoneEBUSS()
            : base(11,
                new CEPAParameter("TIMP018SRMicrophoneEBUSS_EBUSS_CHAN", 1, 10, typeof(ushort)))
        {
        }

        public CTIMP018SRMicrophoneEBUSS(CTIMP018SRMicrophoneEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort TIMP018SRMicrophoneEBUSS_EBUSS_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block SIG_GEN (number 12) of the version 7 endpoint TIMP018SRMicrophone.
    /// </summary>
    public class CTIMP018SRMicrophoneSIG_GEN : CEPABlock
    {
        public CTIMP018SRMicrophoneSIG_GEN()
            : base(12,
                new CEPAParameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN", 4, 10, typeof(decimal)))
        {
        }

        public CTIMP018SRMicrophoneSIG_GEN(CTIMP018SRMicrophoneSIG_GEN other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP018SRMicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }
}
