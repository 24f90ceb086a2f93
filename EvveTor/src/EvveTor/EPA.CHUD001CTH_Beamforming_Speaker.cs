using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001CTH_Beamforming_Speaker (endpoint type 51): its ID, label and blocks.
    /// Its config lines read "51,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001CTH_Beamforming_Speaker
    {
        public const ushort EndPointType = 51;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001CTH_Beamforming_SpeakerLEVEL HUD001CTH_Beamforming_SpeakerLEVEL { get; set; } = new CHUD001CTH_Beamforming_SpeakerLEVEL();
        public CHUD001CTH_Beamforming_SpeakerFILTER_1 HUD001CTH_Beamforming_SpeakerFILTER_1 { get; set; } = new CHUD001CTH_Beamforming_SpeakerFILTER_1();
        public CHUD001CTH_Beamforming_SpeakerFILTER_2 HUD001CTH_Beamforming_SpeakerFILTER_2 { get; set; } = new CHUD001CTH_Beamforming_SpeakerFILTER_2();
        public CHUD001CTH_Beamforming_SpeakerFILTER_3 HUD001CTH_Beamforming_SpeakerFILTER_3 { get; set; } = new CHUD001CTH_Beamforming_SpeakerFILTER_3();
        public CHUD001CTH_Beamforming_SpeakerFILTER_4 HUD001CTH_Beamforming_SpeakerFILTER_4 { get; set; } = new CHUD001CTH_Beamforming_SpeakerFILTER_4();
        public CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL { get; set; } = new CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL();
        public CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL { get; set; } = new CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL();
        public CHUD001CTH_Beamforming_SpeakerEBUSS HUD001CTH_Beamforming_SpeakerEBUSS { get; set; } = new CHUD001CTH_Beamforming_SpeakerEBUSS();
        public CHUD001CTH_Beamforming_SpeakerEXP HUD001CTH_Beamforming_SpeakerEXP { get; set; } = new CHUD001CTH_Beamforming_SpeakerEXP();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001CTH_Beamforming_SpeakerLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerEBUSS.GetEPAConfigString(configBeginning, ref configString);
            HUD001CTH_Beamforming_SpeakerEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerLEVEL : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerLEVEL()
            : base(1,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY", 3, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN", 8, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL", 11, 129, typeof(string)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerLEVEL(CHUD001CTH_Beamforming_SpeakerLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_POLARITY
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 2) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_1 : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerFILTER_1()
            : base(2,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_1(CHUD001CTH_Beamforming_SpeakerFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 3) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_2 : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerFILTER_2()
            : base(3,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_2(CHUD001CTH_Beamforming_SpeakerFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 4) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_3 : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerFILTER_3()
            : base(4,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_3(CHUD001CTH_Beamforming_SpeakerFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 5) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerFILTER_4 : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerFILTER_4()
            : base(5,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerFILTER_4(CHUD001CTH_Beamforming_SpeakerFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001CTH_Beamforming_SpeakerFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block INPUT_CHANNEL (number 6) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL()
            : base(6,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL(CHUD001CTH_Beamforming_SpeakerINPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block OUTPUT_CHANNEL (number 7) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL()
            : base(7,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER", 1, 10, typeof(decimal)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL(CHUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001CTH_Beamforming_SpeakerOUTPUT_CHANNEL_OUTPUT_CHANNEL_NUMBER
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EBUSS (number 8) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerEBUSS : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerEBUSS()
            : base(8,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN", 2, 10, typeof(ushort)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerEBUSS(CHUD001CTH_Beamforming_SpeakerEBUSS other)
            : this()
        {
            SetValues(other);
        }

        public ushort HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN
        {
            get { return GetValue<ushort>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 9) of the version 7 endpoint HUD001CTH_Beamforming_Speaker.
    /// </summary>
    public class CHUD001CTH_Beamforming_SpeakerEXP : CEPABlock
    {
        public CHUD001CTH_Beamforming_SpeakerEXP()
            : base(9,
                new CEPAParameter("HUD001CTH_Beamforming_SpeakerEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CHUD001CTH_Beamforming_SpeakerEXP(CHUD001CTH_Beamforming_SpeakerEXP other)
            : this()
        {
            SetValues(other);
        }

        public string HUD001CTH_Beamforming_SpeakerEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
