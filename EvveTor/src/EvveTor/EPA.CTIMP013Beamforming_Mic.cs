using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Beamforming_Mic (endpoint type 13): its ID, label and blocks.
    /// Its config lines read "13,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Beamforming_Mic
    {
        public const ushort EndPointType = 13;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013Beamforming_MicLEVEL TIMP013Beamforming_MicLEVEL { get; set; } = new CTIMP013Beamforming_MicLEVEL();
        public CTIMP013Beamforming_MicNC TIMP013Beamforming_MicNC { get; set; } = new CTIMP013Beamforming_MicNC();
        public CTIMP013Beamforming_MicALC TIMP013Beamforming_MicALC { get; set; } = new CTIMP013Beamforming_MicALC();
        public CTIMP013Beamforming_MicNLP TIMP013Beamforming_MicNLP { get; set; } = new CTIMP013Beamforming_MicNLP();
        public CTIMP013Beamforming_MicAEC TIMP013Beamforming_MicAEC { get; set; } = new CTIMP013Beamforming_MicAEC();
        public CTIMP013Beamforming_MicREFGAIN TIMP013Beamforming_MicREFGAIN { get; set; } = new CTIMP013Beamforming_MicREFGAIN();
        public CTIMP013Beamforming_MicBF TIMP013Beamforming_MicBF { get; set; } = new CTIMP013Beamforming_MicBF();
        public CTIMP013Beamforming_MicINPUT_CHANNEL TIMP013Beamforming_MicINPUT_CHANNEL { get; set; } = new CTIMP013Beamforming_MicINPUT_CHANNEL();
        public CTIMP013Beamforming_MicOUTPUT_CHANNEL TIMP013Beamforming_MicOUTPUT_CHANNEL { get; set; } = new CTIMP013Beamforming_MicOUTPUT_CHANNEL();
        public CTIMP013Beamforming_MicFILTER_1 TIMP013Beamforming_MicFILTER_1 { get; set; } = new CTIMP013Beamforming_MicFILTER_1();
        public CTIMP013Beamforming_MicFILTER_2 TIMP013Beamforming_MicFILTER_2 { get; set; } = new CTIMP013Beamforming_MicFILTER_2();
        public CTIMP013Beamforming_MicFILTER_3 TIMP013Beamforming_MicFILTER_3 { get; set; } = new CTIMP013Beamforming_MicFILTER_3();
        public CTIMP013Beamforming_MicFILTER_4 TIMP013Beamforming_MicFILTER_4 { get; set; } = new CTIMP013Beamforming_MicFILTER_4();
        public CTIMP013Beamforming_MicGATING TIMP013Beamforming_MicGATING { get; set; } = new CTIMP013Beamforming_MicGATING();
        public CTIMP013Beamforming_MicEBUSS TIMP013Beamforming_MicEBUSS { get; set; } = new CTIMP013Beamforming_MicEBUSS();
        public CTIMP013Beamforming_MicUNIT TIMP013Beamforming_MicUNIT { get; set; } = new CTIMP013Beamforming_MicUNIT();
        public CTIMP013Beamforming_MicVERSION TIMP013Beamforming_MicVERSION { get; set; } = new CTIMP013Beamforming_MicVERSION();
        public CTIMP013Beamforming_MicLOCATE TIMP013Beamforming_MicLOCATE { get; set; } = new CTIMP013Beamforming_MicLOCATE();
        public CTIMP013Beamforming_MicEXP TIMP013Beamforming_MicEXP { get; set; } = new CTIMP013Beamforming_MicEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013Beamforming_MicLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicNC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicALC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicNLP.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicAEC.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicREFGAIN.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicBF.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicGATING.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicEBUSS.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicUNIT.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicVERSION.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicLOCATE.GetEPAConfigString(configBeginning, ref configString);
            TIMP013Beamforming_MicEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicLEVEL : CEPABlock
    {
        public CTIMP013Beamforming_MicLEVEL()
            : base(1,
                new CEPAParameter("TIMP013Beamforming_MicLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicLEVEL_LEVEL_LABEL", 7, 129, typeof(string)))
        {
        }

        public CTIMP013Beamforming_MicLEVEL(CTIMP013Beamforming_MicLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Beamforming_MicLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block NC (number 2) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicNC : CEPABlock
    {
        public CTIMP013Beamforming_MicNC()
            : base(2,
                new CEPAParameter("TIMP013Beamforming_MicNC_NC_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicNC_NC_DEPTH", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicNC(CTIMP013Beamforming_MicNC other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicNC_NC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Beamforming_MicNC_NC_DEPTH
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block ALC (number 3) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicALC : CEPABlock
    {
        public CTIMP013Beamforming_MicALC()
            : base(3,
                new CEPAParameter("TIMP013Beamforming_MicALC_ALC_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicALC(CTIMP013Beamforming_MicALC other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicALC_ALC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block NLP (number 4) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicNLP : CEPABlock
    {
        public CTIMP013Beamforming_MicNLP()
            : base(4,
                new CEPAParameter("NLP_SETTING", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicNLP(CTIMP013Beamforming_MicNLP other)
            : this()
        {
            SetValues(other);
        }

        public decimal NLP_SETTING
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block AEC (number 5) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicAEC : CEPABlock
    {
        public CTIMP013Beamforming_MicAEC()
            : base(5,
                new CEPAParameter("TIMP013Beamforming_MicAEC_AEC_ENABLE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicAEC(CTIMP013Beamforming_MicAEC other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicAEC_AEC_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block REFGAIN (number 6) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicREFGAIN : CEPABlock
    {
        public CTIMP013Beamforming_MicREFGAIN()
            : base(6,
                new CEPAParameter("REFGAIN_GAIN", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicREFGAIN(CTIMP013Beamforming_MicREFGAIN other)
            : this()
        {
            SetValues(other);
        }

        public decimal REFGAIN_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block BF (number 7) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicBF : CEPABlock
    {
        public CTIMP013Beamforming_MicBF()
            : base(7,
                new CEPAParameter("BF_BF_LED", 1, 10, typeof(decimal)),
                new CEPAParameter("BF_DIR", 2, 10, typeof(decimal)),
                new CEPAParameter("BF_DIR_ENABLE", 3, 10, typeof(decimal)),
                new CEPAParameter("BF_BF_MODE", 4, 10, typeof(decimal)),
                new CEPAParameter("BF_ZONE_1", 5, 10, typeof(decimal)),
                new CEPAParameter("BF_ZONE_2", 6, 10, typeof(decimal)),
                new CEPAParameter("BF_ZONE_3", 7, 10, typeof(decimal)),
                new CEPAParameter("BF_ZONE_4", 8, 10, typeof(decimal)),
                new CEPAParameter("BF_ZONE_5", 9, 10, typeof(decimal)),
                new CEPAParameter("BF_ZONE_6", 10, 10, typeof(decimal)),
                new CEPAParameter("BF_MUTE_ON", 11, 129, typeof(string)),
                new CEPAParameter("BF_MUTE_OFF", 12, 129, typeof(string)),
                new CEPAParameter("BF_SER_NUMBER", 13, 129, typeof(string)),
                new CEPAParameter("BF_PCB_NUMBER", 14, 129, typeof(string)))
        {
        }

        public CTIMP013Beamforming_MicBF(CTIMP013Beamforming_MicBF other)
            : this()
        {
            SetValues(other);
        }

        public decimal BF_BF_LED
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal BF_DIR
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal BF_DIR_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal BF_BF_MODE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal BF_ZONE_1
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal BF_ZONE_2
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal BF_ZONE_3
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal BF_ZONE_4
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal BF_ZONE_5
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal BF_ZONE_6
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public string BF_MUTE_ON
        {
            get { return GetValue<string>(10); }
            set { SetValue(10, value); }
        }

        public string BF_MUTE_OFF
        {
            get { return GetValue<string>(11); }
            set { SetValue(11, value); }
        }

        public string BF_SER_NUMBER
        {
            get { return GetValue<string>(12); }
            set { SetValue(12, value); }
        }

        public string BF_PCB_NUMBER
        {
            get { return GetValue<string>(13); }
            set { SetValue(13, value); }
        }

    }

    /// <summary>
    /// Block INPUT_CHANNEL (number 8) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicINPUT_CHANNEL : CEPABlock
    {
        public CTIMP013Beamforming_MicINPUT_CHANNEL()
            : base(8,
                new CEPAParameter("INPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicINPUT_CHANNEL(CTIMP013Beamforming_MicINPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal INPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block OUTPUT_CHANNEL (number 9) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicOUTPUT_CHANNEL : CEPABlock
    {
        public CTIMP013Beamforming_MicOUTPUT_CHANNEL()
            : base(9,
                new CEPAParameter("OUTPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicOUTPUT_CHANNEL(CTIMP013Beamforming_MicOUTPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal OUTPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 10) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_1 : CEPABlock
    {
        public CTIMP013Beamforming_MicFILTER_1()
            : base(10,
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicFILTER_1(CTIMP013Beamforming_MicFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Beamforming_MicFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 11) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_2 : CEPABlock
    {
        public CTIMP013Beamforming_MicFILTER_2()
            : base(11,
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicFILTER_2(CTIMP013Beamforming_MicFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Beamforming_MicFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 12) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_3 : CEPABlock
    {
        public CTIMP013Beamforming_MicFILTER_3()
            : base(12,
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicFILTER_3(CTIMP013Beamforming_MicFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Beamforming_MicFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 13) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicFILTER_4 : CEPABlock
    {
        public CTIMP013Beamforming_MicFILTER_4()
            : base(13,
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicFILTER_4(CTIMP013Beamforming_MicFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013Beamforming_MicFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block GATING (number 14) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicGATING : CEPABlock
    {
        public CTIMP013Beamforming_MicGATING()
            : base(14,
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_GROUP", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_NONE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_CHAIRMAN", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_PA_ADAPT", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_GATE_RATIO", 9, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_HOLD_TIME", 10, 10, typeof(decimal)),
                new CEPAParameter("TIMP013Beamforming_MicGATING_GATING_DECAY_RATE", 11, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicGATING(CTIMP013Beamforming_MicGATING other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_GROUP
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_NONE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_CHAIRMAN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_PA_ADAPT
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_GATE_RATIO
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_HOLD_TIME
        {
            get { return GetValue<decimal>(9); }
            set { SetValue(9, value); }
        }

        public decimal TIMP013Beamforming_MicGATING_GATING_DECAY_RATE
        {
            get { return GetValue<decimal>(10); }
            set { SetValue(10, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 15) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicEBUSS : CEPABlock
    {
        public CTIMP013Beamforming_MicEBUSS()
            : base(15,
                new CEPAParameter("TIMP013Beamforming_MicEBUSS_EBUSS_CHAN", 1, 10, typeof(ushort)))
        {
        }

        public CTIMP013Beamforming_MicEBUSS(CTIMP013Beamforming_MicEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort TIMP013Beamforming_MicEBUSS_EBUSS_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block UNIT (number 16) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicUNIT : CEPABlock
    {
        public CTIMP013Beamforming_MicUNIT()
            : base(16,
                new CEPAParameter("UNIT_MODEL", 1, 129, typeof(string)),
                new CEPAParameter("UNIT_SN", 2, 129, typeof(string)),
                new CEPAParameter("UNIT_PCB_NUMBER", 3, 129, typeof(string)))
        {
        }

        public CTIMP013Beamforming_MicUNIT(CTIMP013Beamforming_MicUNIT other)
            : this()
        {
            SetValues(other);
        }

        public string UNIT_MODEL
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string UNIT_SN
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string UNIT_PCB_NUMBER
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block VERSION (number 17) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicVERSION : CEPABlock
    {
        public CTIMP013Beamforming_MicVERSION()
            : base(17,
                new CEPAParameter("VERSION_MDO", 1, 129, typeof(string)),
                new CEPAParameter("VERSION_APP", 2, 129, typeof(string)),
                new CEPAParameter("VERSION_FPGA", 3, 129, typeof(string)))
        {
        }

        public CTIMP013Beamforming_MicVERSION(CTIMP013Beamforming_MicVERSION other)
            : this()
        {
            SetValues(other);
        }

        public string VERSION_MDO
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public string VERSION_APP
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string VERSION_FPGA
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block LOCATE (number 18) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicLOCATE : CEPABlock
    {
        public CTIMP013Beamforming_MicLOCATE()
            : base(18,
                new CEPAParameter("LOCATE_MODE", 1, 10, typeof(decimal)),
                new CEPAParameter("LOCATE_TIMEOUT", 2, 10, typeof(decimal)),
                new CEPAParameter("LOCATE_ENABLE", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013Beamforming_MicLOCATE(CTIMP013Beamforming_MicLOCATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal LOCATE_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal LOCATE_TIMEOUT
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal LOCATE_ENABLE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 19) of the version 7 endpoint TIMP013Beamforming_Mic.
    /// </summary>
    public class CTIMP013Beamforming_MicEXP : CEPABlock
    {
        public CTIMP013Beamforming_MicEXP()
            : base(19,
                new CEPAParameter("EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013Beamforming_MicEXP(CTIMP013Beamforming_MicEXP other)
            : this()
        {
            SetValues(other);
        }

        public string EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
