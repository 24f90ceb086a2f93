using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001CTH_Beamforming_Mic (endpoint type 50): its ID, label and blocks.
    /// Its config lines read "50,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001CTH_Beamforming_Mic
    {
        public const ushort EndPointType = 50;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001CTH_Beamforming_MicLEVEL HUD001CTH_Beamforming_MicLEVEL { get; set; } = new CHUD001CTH_Beamforming_MicLEVEL();
        public CHUD001CTH_Beamforming_MicNC HUD001CTH_Beamforming_MicNC { get; set; } = new CHUD001CTH_Beamforming_MicNC();
        public CHUD001CTH_Beamforming_MicALC HUD001CTH_Beamforming_MicALC { get; set; } = new CHUD001CTH_Beamforming_MicALC();
        public CHUD001CTH_Beamforming_MicNLP HUD001CTH_Beamforming_MicNLP { get; set; } = new CHUD001CTH_Beamforming_MicNLP();
        public CHUD001CTH_Beamforming_MicAEC HUD001CTH_Beamforming_MicAEC { get; set; } = new CHUD001CTH_Beamforming_MicAEC();
        public CHUD001CTH_Beamforming_MicREFGAIN HUD001CTH_Beamforming_MicREFGAIN { get; set; } = new CHUD001CTH_Beamforming_MicREFGAIN();
        public CHUD001CTH_Beamforming_MicBF HUD001CTH_Beamforming_MicBF { get; set; } = new CHUD001CTH_Beamforming_MicBF();
        public CHUD001CTH_Beamforming_MicINPUT_CHANNEL HUD001CTH_Beamforming_MicINPUT_CHANNEL { get; set; } = new CHUD001CTH_Beamforming_MicINPUT_CHANNEL();
        public CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL HUD001CTH_Beamforming_MicOUTPUT_CHANNEL { get; set; } = new CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL();
        public CHUD001CTH_Beamforming_MicLED_CONTROL HUD001CTH_Beamforming_MicLED_CONTROL { get; set; } = new CHUD001CTH_Beamforming_MicLED_CONTROL();
        public CHUD001CTH_Beamforming_MicFILTER_1 HUD001CTH_Beamforming_MicFILTER_1 { get; set; } = new CHUD001CTH_Beamforming_MicFILTER_1();
        public CHUD001CTH_Beamforming_MicFILTER_2 HUD001CTH_Beamforming_MicFILTER_2 { get; set; } = new CHUD001CTH_Beamforming_MicFILTER_2();
        public CHUD001CTH_Beamforming_MicFILTER_3 HUD001CTH_Beamforming_MicFILTER_3 { get; set; } = new CHUD001CTH_Beamforming_MicFILTER_3();
        public CHUD001CTH_Beamforming_MicFILTER_4 HUD001CTH_Beamforming_MicFILTER_4 { get; set; } = new CHUD001CTH_Beamforming_MicFILTER_4();
        public CHUD001CTH_Beamforming_MicGATING HUD001CTH_Beamforming_MicGATING { get; set; } = new CHUD001CTH_Beamforming_MicGATING();
        public CHUD001CTH_Beamforming_MicEBUSS HUD001CTH_Beamforming_MicEBUSS { get; set; } = new CHUD001CTH_Beamforming_MicEBUSS();
        public CHUD001CTH_Beamforming_MicUNIT HUD001CTH_Beamforming_MicUNIT { get; set; } = new CHUD001CTH_Beamforming_MicUNIT();
        public CHUD001CTH_Beamforming_MicVERSION HUD001CTH_Beamforming_MicVERSION { get; set; } = new CHUD001CTH_Beamforming_MicVERSION();
        public CHUD001CTH_Beamforming_MicLOCATE HUD001CTH_Beamforming_MicLOCATE { get; set; } = new CHUD001CTH_Beamforming_MicLOCATE();
        public CHUD001CTH_Beamforming_MicEXP HUD001CTH_Beamforming_MicEXP { get; set; } = new CHUD001CTH_Beamforming_MicEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001CTH_Beamforming_MicLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicNC.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicALC.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicNLP.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicAEC.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicREFGAIN.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicBF.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicLED_CONTROL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicGATING.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicEBUSS.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicUNIT.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicVERSION.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicLOCATE.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_MicEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicLEVEL : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicLEVEL()
            : base(1,
                new CEPAParameter("HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL", 7, 129, typeof(string)))
        {
        }

        public CHUD001CTH_Beamforming_MicLEVEL(CHUD001CTH_Beamforming_MicLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block NC (number 2) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicNC : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicNC()
            : base(2,
                new CEPAParameter("HUD001CTH_Beamforming_MicNC_NC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicNC_NC_DEPTH", 2, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicNC(CHUD001CTH_Beamforming_MicNC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicNC_NC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_MicNC_NC_DEPTH
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block ALC (number 3) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicALC : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicALC()
            : base(3,
                new CEPAParameter("HUD001CTH_Beamforming_MicALC_ALC_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicALC(CHUD001CTH_Beamforming_MicALC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicALC_ALC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block NLP (number 4) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicNLP : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicNLP()
            : base(4,
                new CEPAParameter("HUD001CTH_Beamforming_MicNLP_NLP_SETTING", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicNLP(CHUD001CTH_Beamforming_MicNLP other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicNLP_NLP_SETTING
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block AEC (number 5) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicAEC : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicAEC()
            : base(5,
                new CEPAParameter("HUD001CTH_Beamforming_MicAEC_AEC_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicAEC(CHUD001CTH_Beamforming_MicAEC other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicAEC_AEC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block REFGAIN (number 6) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicREFGAIN : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicREFGAIN()
            : base(6,
                new CEPAParameter("HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicREFGAIN(CHUD001CTH_Beamforming_MicREFGAIN other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicREFGAIN_REFGAIN_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block INPUT_CHANNEL (number 8) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicINPUT_CHANNEL : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicINPUT_CHANNEL()
            : base(8,
                new CEPAParameter("HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicINPUT_CHANNEL(CHUD001CTH_Beamforming_MicINPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block OUTPUT_CHANNEL (number 9) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL()
            : base(9,
                new CEPAParameter("HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL(CHUD001CTH_Beamforming_MicOUTPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block LED_CONTROL (number 10) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicLED_CONTROL : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicLED_CONTROL()
            : base(10,
                new CEPAParameter("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS", 4, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK", 6, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicLED_CONTROL(CHUD001CTH_Beamforming_MicLED_CONTROL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_COLOR
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_COLOR
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BRIGHTNESS
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BRIGHTNESS
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_MUTE_BLINK
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLED_CONTROL_LED_CONTROL_UNMUTE_BLINK
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 11) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_1 : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicFILTER_1()
            : base(11,
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicFILTER_1(CHUD001CTH_Beamforming_MicFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 13) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_3 : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicFILTER_3()
            : base(13,
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicFILTER_3(CHUD001CTH_Beamforming_MicFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 14) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicFILTER_4 : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicFILTER_4()
            : base(14,
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicFILTER_4(CHUD001CTH_Beamforming_MicFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_MicFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block GATING (number 15) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicGATING : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicGATING()
            : base(15,
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_GROUP", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_NONE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN", 4, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT", 5, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO", 9, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME", 10, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE", 11, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicGATING(CHUD001CTH_Beamforming_MicGATING other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_GROUP
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_NONE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal HUD001CTH_Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 16) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicEBUSS : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicEBUSS()
            : base(16,
                new CEPAParameter("HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN", 1, 10, typeof(ushort)))
        {
        }

        public CHUD001CTH_Beamforming_MicEBUSS(CHUD001CTH_Beamforming_MicEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block VERSION (number 18) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicVERSION : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicVERSION()
            : base(18,
                new CEPAParameter("HUD001CTH_Beamforming_MicVERSION_VERSION_MDO", 1, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicVERSION_VERSION_APP", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA", 3, 129, typeof(string)))
        {
        }

        public CHUD001CTH_Beamforming_MicVERSION(CHUD001CTH_Beamforming_MicVERSION other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001CTH_Beamforming_MicVERSION_VERSION_MDO
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_MicVERSION_VERSION_APP
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_MicVERSION_VERSION_FPGA
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block LOCATE (number 19) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicLOCATE : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicLOCATE()
            : base(19,
                new CEPAParameter("HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE", 3, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicLOCATE(CHUD001CTH_Beamforming_MicLOCATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_MicLOCATE_LOCATE_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLOCATE_LOCATE_TIMEOUT
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001CTH_Beamforming_MicLOCATE_LOCATE_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 20) of the version 7 endpoint HUD001CTH_Beamforming_Mic.
    /// </summary>
    public class CHUD001CTH_Beamforming_MicEXP : CEPABlock
    {
        public CHUD001CTH_Beamforming_MicEXP()
            : base(20,
                new CEPAParameter("HUD001CTH_Beamforming_MicEXP_EXP_SN", 1, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_MicEXP_EXP_DISABLE", 2, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_MicEXP(CHUD001CTH_Beamforming_MicEXP other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001CTH_Beamforming_MicEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_MicEXP_EXP_DISABLE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }
}
