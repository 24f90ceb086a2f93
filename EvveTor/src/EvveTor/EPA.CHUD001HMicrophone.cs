using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001HMicrophone (endpoint type 38): its ID, label and blocks.
    /// Its config lines read "38,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001HMicrophone
    {
        public const ushort EndPointType = 38;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001HMicrophoneLEVEL HUD001HMicrophoneLEVEL { get; set; } = new CHUD001HMicrophoneLEVEL();
        public CHUD001HMicrophoneAEC HUD001HMicrophoneAEC { get; set; } = new CHUD001HMicrophoneAEC();
        public CHUD001HMicrophoneNC HUD001HMicrophoneNC { get; set; } = new CHUD001HMicrophoneNC();
        public CHUD001HMicrophoneAGC HUD001HMicrophoneAGC { get; set; } = new CHUD001HMicrophoneAGC();
        public CHUD001HMicrophoneAGC_ALC HUD001HMicrophoneAGC_ALC { get; set; } = new CHUD001HMicrophoneAGC_ALC();
        public CHUD001HMicrophoneGATING HUD001HMicrophoneGATING { get; set; } = new CHUD001HMicrophoneGATING();
        public CHUD001HMicrophoneFILTER_1 HUD001HMicrophoneFILTER_1 { get; set; } = new CHUD001HMicrophoneFILTER_1();
        public CHUD001HMicrophoneFILTER_2 HUD001HMicrophoneFILTER_2 { get; set; } = new CHUD001HMicrophoneFILTER_2();
        public CHUD001HMicrophoneFILTER_3 HUD001HMicrophoneFILTER_3 { get; set; } = new CHUD001HMicrophoneFILTER_3();
        public CHUD001HMicrophoneFILTER_4 HUD001HMicrophoneFILTER_4 { get; set; } = new CHUD001HMicrophoneFILTER_4();
        public CHUD001HMicrophoneEBUSS HUD001HMicrophoneEBUSS { get; set; } = new CHUD001HMicrophoneEBUSS();
        public CHUD001HMicrophoneSIG_GEN HUD001HMicrophoneSIG_GEN { get; set; } = new CHUD001HMicrophoneSIG_GEN();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001HMicrophoneLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneAEC.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneNC.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneAGC.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneAGC_ALC.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneGATING.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneEBUSS.GetEPAConfigString(configBeginning, ref configString);
            HUD001HMicrophoneSIG_GEN.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneLEVEL : CEPABlock
    {
        public CHUD001HMicrophoneLEVEL()
            : base(1,
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE", 4, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneLEVEL_LEVEL_LABEL", 10, 129, typeof(string)))
        {
        }

        public CHUD001HMicrophoneLEVEL(CHUD001HMicrophoneLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_PHAN_PWR
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_GAIN_COARSE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001HMicrophoneLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public string HUD001HMicrophoneLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block AEC (number 2) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneAEC : CEPABlock
    {
        public CHUD001HMicrophoneAEC()
            : base(2,
                new CEPAParameter("HUD001HMicrophoneAEC_AEC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneAEC_AEC_NLP", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneAEC_AEC_PTT", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneAEC_AEC_PTT_THR", 4, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneAEC(CHUD001HMicrophoneAEC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneAEC_AEC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_NLP
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_PTT
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HMicrophoneAEC_AEC_PTT_THR
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block NC (number 3) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneNC : CEPABlock
    {
        public CHUD001HMicrophoneNC()
            : base(3,
                new CEPAParameter("HUD001HMicrophoneNC_NC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneNC_NC_DEPTH", 2, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneNC(CHUD001HMicrophoneNC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneNC_NC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HMicrophoneNC_NC_DEPTH
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block AGC (number 4) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneAGC : CEPABlock
    {
        public CHUD001HMicrophoneAGC()
            : base(4,
                new CEPAParameter("HUD001HMicrophoneAGC_AGC_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneAGC_AGC_TARGET_LEVEL", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneAGC_AGC_RESPONSE_TIME", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneAGC_AGC_THRESHOLD", 4, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneAGC(CHUD001HMicrophoneAGC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneAGC_AGC_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_TARGET_LEVEL
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_RESPONSE_TIME
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HMicrophoneAGC_AGC_THRESHOLD
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }

    /// <summary>
    /// Block AGC_ALC (number 5) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneAGC_ALC : CEPABlock
    {
        public CHUD001HMicrophoneAGC_ALC()
            : base(5,
                new CEPAParameter("HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneAGC_ALC(CHUD001HMicrophoneAGC_ALC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneAGC_ALC_AGC_ALC_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GATING (number 6) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneGATING : CEPABlock
    {
        public CHUD001HMicrophoneGATING()
            : base(6,
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_GROUP", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_NONE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_CHAIRMAN", 4, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_PA_ADAPT", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_ADAPT_AMB", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_AMB_LEVEL", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_OFF_ATTEN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_GATE_RATIO", 9, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_HOLD_TIME", 10, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneGATING_GATING_DECAY_RATE", 11, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneGATING(CHUD001HMicrophoneGATING other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneGATING_GATING_GROUP
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_NONE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_CHAIRMAN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_PA_ADAPT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_ADAPT_AMB
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_AMB_LEVEL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_OFF_ATTEN
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_GATE_RATIO
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_HOLD_TIME
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal HUD001HMicrophoneGATING_GATING_DECAY_RATE
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 7) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_1 : CEPABlock
    {
        public CHUD001HMicrophoneFILTER_1()
            : base(7,
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneFILTER_1(CHUD001HMicrophoneFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HMicrophoneFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HMicrophoneFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 8) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_2 : CEPABlock
    {
        public CHUD001HMicrophoneFILTER_2()
            : base(8,
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneFILTER_2(CHUD001HMicrophoneFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HMicrophoneFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HMicrophoneFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 9) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_3 : CEPABlock
    {
        public CHUD001HMicrophoneFILTER_3()
            : base(9,
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneFILTER_3(CHUD001HMicrophoneFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HMicrophoneFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HMicrophoneFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 10) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneFILTER_4 : CEPABlock
    {
        public CHUD001HMicrophoneFILTER_4()
            : base(10,
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneFILTER_4(CHUD001HMicrophoneFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HMicrophoneFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HMicrophoneFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 11) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneEBUSS : CEPABlock
    {
        public CHUD001HMicrophoneEBUSS()
            : base(11,
                new CEPAParameter("HUD001HMicrophoneEBUSS_EBUSS_CHAN", 1, 10, typeof(ushort)))
        {
        }

        public CHUD001HMicrophoneEBUSS(CHUD001HMicrophoneEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort HUD001HMicrophoneEBUSS_EBUSS_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block SIG_GEN (number 12) of the version 7 endpoint HUD001HMicrophone.
    /// </summary>
    public class CHUD001HMicrophoneSIG_GEN : CEPABlock
    {
        public CHUD001HMicrophoneSIG_GEN()
            : base(12,
                new CEPAParameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN", 4, 10, typeof(decimal)))
        {
        }

        public CHUD001HMicrophoneSIG_GEN(CHUD001HMicrophoneSIG_GEN other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_FCY
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HMicrophoneSIG_GEN_SIG_GEN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

    }
}
