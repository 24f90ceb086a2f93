using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint HUD001HProcessing (endpoint type 39): its ID, label and blocks.
    /// Its config lines read "39,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CHUD001HProcessing
    {
        public const ushort EndPointType = 39;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CHUD001HProcessingLEVEL HUD001HProcessingLEVEL { get; set; } = new CHUD001HProcessingLEVEL();
        public CHUD001HProcessingDELAY HUD001HProcessingDELAY { get; set; } = new CHUD001HProcessingDELAY();
        public CHUD001HProcessingFILTER_1 HUD001HProcessingFILTER_1 { get; set; } = new CHUD001HProcessingFILTER_1();
        public CHUD001HProcessingFILTER_2 HUD001HProcessingFILTER_2 { get; set; } = new CHUD001HProcessingFILTER_2();
        public CHUD001HProcessingFILTER_3 HUD001HProcessingFILTER_3 { get; set; } = new CHUD001HProcessingFILTER_3();
        public CHUD001HProcessingFILTER_4 HUD001HProcessingFILTER_4 { get; set; } = new CHUD001HProcessingFILTER_4();
        public CHUD001HProcessingFILTER_5 HUD001HProcessingFILTER_5 { get; set; } = new CHUD001HProcessingFILTER_5();
        public CHUD001HProcessingFILTER_6 HUD001HProcessingFILTER_6 { get; set; } = new CHUD001HProcessingFILTER_6();
        public CHUD001HProcessingFILTER_7 HUD001HProcessingFILTER_7 { get; set; } = new CHUD001HProcessingFILTER_7();
        public CHUD001HProcessingFILTER_8 HUD001HProcessingFILTER_8 { get; set; } = new CHUD001HProcessingFILTER_8();
        public CHUD001HProcessingFILTER_9 HUD001HProcessingFILTER_9 { get; set; } = new CHUD001HProcessingFILTER_9();
        public CHUD001HProcessingFILTER_10 HUD001HProcessingFILTER_10 { get; set; } = new CHUD001HProcessingFILTER_10();
        public CHUD001HProcessingFILTER_11 HUD001HProcessingFILTER_11 { get; set; } = new CHUD001HProcessingFILTER_11();
        public CHUD001HProcessingFILTER_12 HUD001HProcessingFILTER_12 { get; set; } = new CHUD001HProcessingFILTER_12();
        public CHUD001HProcessingFILTER_13 HUD001HProcessingFILTER_13 { get; set; } = new CHUD001HProcessingFILTER_13();
        public CHUD001HProcessingFILTER_14 HUD001HProcessingFILTER_14 { get; set; } = new CHUD001HProcessingFILTER_14();
        public CHUD001HProcessingFILTER_15 HUD001HProcessingFILTER_15 { get; set; } = new CHUD001HProcessingFILTER_15();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            HUD001HProcessingLEVEL.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingDELAY.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_5.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_6.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_7.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_8.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_9.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_10.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_11.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_12.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_13.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_14.GetEPAConfigString(configBeginning, ref configString);
            HUD001HProcessingFILTER_15.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingLEVEL : CEPABlock
    {
        public CHUD001HProcessingLEVEL()
            : base(1,
                new CEPAParameter("HUD001HProcessingLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingLEVEL_LEVEL_LABEL", 8, 129, typeof(string)))
        {
        }

        public CHUD001HProcessingLEVEL(CHUD001HProcessingLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block DELAY (number 2) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingDELAY : CEPABlock
    {
        public CHUD001HProcessingDELAY()
            : base(2,
                new CEPAParameter("HUD001HProcessingDELAY_DELAY_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingDELAY_DELAY_VALUE", 2, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingDELAY(CHUD001HProcessingDELAY other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingDELAY_DELAY_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal HUD001HProcessingDELAY_DELAY_VALUE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 4) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_1 : CEPABlock
    {
        public CHUD001HProcessingFILTER_1()
            : base(4,
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_1(CHUD001HProcessingFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 5) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_2 : CEPABlock
    {
        public CHUD001HProcessingFILTER_2()
            : base(5,
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_2(CHUD001HProcessingFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 6) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_3 : CEPABlock
    {
        public CHUD001HProcessingFILTER_3()
            : base(6,
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_3(CHUD001HProcessingFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 7) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_4 : CEPABlock
    {
        public CHUD001HProcessingFILTER_4()
            : base(7,
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_4(CHUD001HProcessingFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_5 (number 8) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_5 : CEPABlock
    {
        public CHUD001HProcessingFILTER_5()
            : base(8,
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_5_FILTER_5_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_5(CHUD001HProcessingFILTER_5 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_5_FILTER_5_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_5_FILTER_5_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_6 (number 9) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_6 : CEPABlock
    {
        public CHUD001HProcessingFILTER_6()
            : base(9,
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_6_FILTER_6_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_6(CHUD001HProcessingFILTER_6 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_6_FILTER_6_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_6_FILTER_6_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_6_FILTER_6_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_7 (number 10) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_7 : CEPABlock
    {
        public CHUD001HProcessingFILTER_7()
            : base(10,
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_7_FILTER_7_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_7(CHUD001HProcessingFILTER_7 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_7_FILTER_7_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_7_FILTER_7_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_8 (number 11) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_8 : CEPABlock
    {
        public CHUD001HProcessingFILTER_8()
            : base(11,
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_8_FILTER_8_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_8(CHUD001HProcessingFILTER_8 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_8_FILTER_8_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_8_FILTER_8_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_9 (number 12) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_9 : CEPABlock
    {
        public CHUD001HProcessingFILTER_9()
            : base(12,
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_9_FILTER_9_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_9(CHUD001HProcessingFILTER_9 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_9_FILTER_9_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_9_FILTER_9_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_9_FILTER_9_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_10 (number 13) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_10 : CEPABlock
    {
        public CHUD001HProcessingFILTER_10()
            : base(13,
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_10_FILTER_10_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_10(CHUD001HProcessingFILTER_10 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_10_FILTER_10_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_10_FILTER_10_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_10_FILTER_10_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_11 (number 14) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_11 : CEPABlock
    {
        public CHUD001HProcessingFILTER_11()
            : base(14,
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_11_FILTER_11_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_11(CHUD001HProcessingFILTER_11 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_11_FILTER_11_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_11_FILTER_11_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_12 (number 15) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_12 : CEPABlock
    {
        public CHUD001HProcessingFILTER_12()
            : base(15,
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_12_FILTER_12_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_12(CHUD001HProcessingFILTER_12 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_12_FILTER_12_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_12_FILTER_12_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_13 (number 16) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_13 : CEPABlock
    {
        public CHUD001HProcessingFILTER_13()
            : base(16,
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_13_FILTER_13_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_13(CHUD001HProcessingFILTER_13 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_13_FILTER_13_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_13_FILTER_13_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_14 (number 17) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_14 : CEPABlock
    {
        public CHUD001HProcessingFILTER_14()
            : base(17,
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_14_FILTER_14_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_14(CHUD001HProcessingFILTER_14 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_14_FILTER_14_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_14_FILTER_14_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_15 (number 18) of the version 7 endpoint HUD001HProcessing.
    /// </summary>
    public class CHUD001HProcessingFILTER_15 : CEPABlock
    {
        public CHUD001HProcessingFILTER_15()
            : base(18,
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_FCY", 2, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_SFT", 5, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_BW", 6, 129, typeof(string)),
                new CEPAParameter("HUD001HProcessingFILTER_15_FILTER_15_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CHUD001HProcessingFILTER_15(CHUD001HProcessingFILTER_15 other)
            : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingFILTER_15_FILTER_15_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal HUD001HProcessingFILTER_15_FILTER_15_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }
}
