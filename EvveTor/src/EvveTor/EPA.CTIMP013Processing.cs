using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013Processing (endpoint type 9): its ID, label and blocks.
    /// Its config lines read "9,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013Processing
    {
        public const ushort EndPointType = 9;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

        public CTIMP013ProcessingFBE TIMP013ProcessingFBE { get; set; } = new CTIMP013ProcessingFBE();
        public CTIMP013ProcessingLEVEL TIMP013ProcessingLEVEL { get; set; } = new CTIMP013ProcessingLEVEL();
        public CTIMP013ProcessingDELAY TIMP013ProcessingDELAY { get; set; } = new CTIMP013ProcessingDELAY();
        public CTIMP013ProcessingCOMPRESSOR TIMP013ProcessingCOMPRESSOR { get; set; } = new CTIMP013ProcessingCOMPRESSOR();
        public CTIMP013ProcessingFILTER_1 TIMP013ProcessingFILTER_1 { get; set; } = new CTIMP013ProcessingFILTER_1();
        public CTIMP013ProcessingFILTER_2 TIMP013ProcessingFILTER_2 { get; set; } = new CTIMP013ProcessingFILTER_2();
        public CTIMP013ProcessingFILTER_3 TIMP013ProcessingFILTER_3 { get; set; } = new CTIMP013ProcessingFILTER_3();
        public CTIMP013ProcessingFILTER_4 TIMP013ProcessingFILTER_4 { get; set; } = new CTIMP013ProcessingFILTER_4();
        public CTIMP013ProcessingFILTER_5 TIMP013ProcessingFILTER_5 { get; set; } = new CTIMP013ProcessingFILTER_5();
        public CTIMP013ProcessingFILTER_6 TIMP013ProcessingFILTER_6 { get; set; } = new CTIMP013ProcessingFILTER_6();
        public CTIMP013ProcessingFILTER_7 TIMP013ProcessingFILTER_7 { get; set; } = new CTIMP013ProcessingFILTER_7();
        public CTIMP013ProcessingFILTER_8 TIMP013ProcessingFILTER_8 { get; set; } = new CTIMP013ProcessingFILTER_8();
        public CTIMP013ProcessingFILTER_9 TIMP013ProcessingFILTER_9 { get; set; } = new CTIMP013ProcessingFILTER_9();
        public CTIMP013ProcessingFILTER_10 TIMP013ProcessingFILTER_10 { get; set; } = new CTIMP013ProcessingFILTER_10();
        public CTIMP013ProcessingFILTER_11 TIMP013ProcessingFILTER_11 { get; set; } = new CTIMP013ProcessingFILTER_11();
        public CTIMP013ProcessingFILTER_12 TIMP013ProcessingFILTER_12 { get; set; } = new CTIMP013ProcessingFILTER_12();
        public CTIMP013ProcessingFILTER_13 TIMP013ProcessingFILTER_13 { get; set; } = new CTIMP013ProcessingFILTER_13();
        public CTIMP013ProcessingFILTER_14 TIMP013ProcessingFILTER_14 { get; set; } = new CTIMP013ProcessingFILTER_14();
        public CTIMP013ProcessingFILTER_15 TIMP013ProcessingFILTER_15 { get; set; } = new CTIMP013ProcessingFILTER_15();
        public CTIMP013ProcessingFBE_INIT TIMP013ProcessingFBE_INIT { get; set; } = new CTIMP013ProcessingFBE_INIT();
        public CTIMP013ProcessingFBE_NODE_1 TIMP013ProcessingFBE_NODE_1 { get; set; } = new CTIMP013ProcessingFBE_NODE_1();
        public CTIMP013ProcessingFBE_NODE_2 TIMP013ProcessingFBE_NODE_2 { get; set; } = new CTIMP013ProcessingFBE_NODE_2();
        public CTIMP013ProcessingFBE_NODE_3 TIMP013ProcessingFBE_NODE_3 { get; set; } = new CTIMP013ProcessingFBE_NODE_3();
        public CTIMP013ProcessingFBE_NODE_4 TIMP013ProcessingFBE_NODE_4 { get; set; } = new CTIMP013ProcessingFBE_NODE_4();
        public CTIMP013ProcessingFBE_NODE_5 TIMP013ProcessingFBE_NODE_5 { get; set; } = new CTIMP013ProcessingFBE_NODE_5();
        public CTIMP013ProcessingFBE_NODE_6 TIMP013ProcessingFBE_NODE_6 { get; set; } = new CTIMP013ProcessingFBE_NODE_6();
        public CTIMP013ProcessingFBE_NODE_7 TIMP013ProcessingFBE_NODE_7 { get; set; } = new CTIMP013ProcessingFBE_NODE_7();
        public CTIMP013ProcessingFBE_NODE_8 TIMP013ProcessingFBE_NODE_8 { get; set; } = new CTIMP013ProcessingFBE_NODE_8();
        public CTIMP013ProcessingFBE_NODE_9 TIMP013ProcessingFBE_NODE_9 { get; set; } = new CTIMP013ProcessingFBE_NODE_9();
        public CTIMP013ProcessingFBE_NODE_10 TIMP013ProcessingFBE_NODE_10 { get; set; } = new CTIMP013ProcessingFBE_NODE_10();
        public CTIMP013ProcessingFBE_NODE_11 TIMP013ProcessingFBE_NODE_11 { get; set; } = new CTIMP013ProcessingFBE_NODE_11();
        public CTIMP013ProcessingFBE_NODE_12 TIMP013ProcessingFBE_NODE_12 { get; set; } = new CTIMP013ProcessingFBE_NODE_12();
        public CTIMP013ProcessingFBE_NODE_13 TIMP013ProcessingFBE_NODE_13 { get; set; } = new CTIMP013ProcessingFBE_NODE_13();
        public CTIMP013ProcessingFBE_NODE_14 TIMP013ProcessingFBE_NODE_14 { get; set; } = new CTIMP013ProcessingFBE_NODE_14();
        public CTIMP013ProcessingFBE_NODE_15 TIMP013ProcessingFBE_NODE_15 { get; set; } = new CTIMP013ProcessingFBE_NODE_15();
        public CTIMP013ProcessingFBE_NODE_16 TIMP013ProcessingFBE_NODE_16 { get; set; } = new CTIMP013ProcessingFBE_NODE_16();

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013ProcessingFBE.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingDELAY.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingCOMPRESSOR.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_5.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_6.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_7.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_8.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_9.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_10.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_11.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_12.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_13.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_14.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFILTER_15.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_INIT.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_3.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_4.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_5.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_6.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_7.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_8.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_9.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_10.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_11.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_12.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_13.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_14.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_15.GetEPAConfigString(configBeginning, ref configString);
            TIMP013ProcessingFBE_NODE_16.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block FBE (number 0) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE : CEPABlock
    {
        public CTIMP013ProcessingFBE()
            : base(0,
                new CEPAParameter("FBE_TARGET_GAIN_BF", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_MAX_REQ_FIXED_NODES", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_DEPTH_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("FBE_MODE", 4, 10, typeof(decimal)),
                new CEPAParameter("FBE_RING_ELIMINATION", 5, 10, typeof(decimal)),
                new CEPAParameter("FBE_Q", 6, 10, typeof(decimal)),
                new CEPAParameter("FBE_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE(CTIMP013ProcessingFBE other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_TARGET_GAIN_BF
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_MAX_REQ_FIXED_NODES
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_DEPTH_MODE
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal FBE_MODE
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal FBE_RING_ELIMINATION
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal FBE_Q
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal FBE_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingLEVEL : CEPABlock
    {
        public CTIMP013ProcessingLEVEL()
            : base(1,
                new CEPAParameter("TIMP013ProcessingLEVEL_LEVEL_GAIN", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingLEVEL_LEVEL_MUTE", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingLEVEL_LEVEL_LABEL", 8, 129, typeof(string)))
        {
        }

        public CTIMP013ProcessingLEVEL(CTIMP013ProcessingLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_GAIN
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MUTE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013ProcessingLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

    }

    /// <summary>
    /// Block DELAY (number 2) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingDELAY : CEPABlock
    {
        public CTIMP013ProcessingDELAY()
            : base(2,
                new CEPAParameter("TIMP013ProcessingDELAY_DELAY_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingDELAY_DELAY_VALUE", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingDELAY(CTIMP013ProcessingDELAY other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingDELAY_DELAY_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013ProcessingDELAY_DELAY_VALUE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block COMPRESSOR (number 3) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingCOMPRESSOR : CEPABlock
    {
        public CTIMP013ProcessingCOMPRESSOR()
            : base(3,
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP", 2, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", 3, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", 4, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK", 5, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO", 6, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE", 7, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", 8, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY", 9, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingCOMPRESSOR(CTIMP013ProcessingCOMPRESSOR other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return GetValue<decimal>(7); }
            set { SetValue(7, value); }
        }

        public decimal TIMP013ProcessingCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return GetValue<decimal>(8); }
            set { SetValue(8, value); }
        }

    }

    /// <summary>
    /// Block FILTER_1 (number 4) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_1 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_1()
            : base(4,
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_1(CTIMP013ProcessingFILTER_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013ProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_2 (number 5) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_2 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_2()
            : base(5,
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_2_FILTER_2_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_2(CTIMP013ProcessingFILTER_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingFILTER_2_FILTER_2_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013ProcessingFILTER_2_FILTER_2_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013ProcessingFILTER_2_FILTER_2_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_3 (number 6) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_3 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_3()
            : base(6,
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_3_FILTER_3_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_3(CTIMP013ProcessingFILTER_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingFILTER_3_FILTER_3_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013ProcessingFILTER_3_FILTER_3_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013ProcessingFILTER_3_FILTER_3_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_4 (number 7) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_4 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_4()
            : base(7,
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_FCY", 2, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_SFT", 5, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_BW", 6, 129, typeof(string)),
                new CEPAParameter("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_4(CTIMP013ProcessingFILTER_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal TIMP013ProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_5 (number 8) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_5 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_5()
            : base(8,
                new CEPAParameter("FILTER_5_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_5_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_5_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_5_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_5_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_5_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_5_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_5(CTIMP013ProcessingFILTER_5 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_5_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_5_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_5_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_5_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_5_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_5_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_5_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_6 (number 9) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_6 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_6()
            : base(9,
                new CEPAParameter("FILTER_6_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_6_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_6_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_6_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_6_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_6_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_6_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_6(CTIMP013ProcessingFILTER_6 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_6_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_6_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_6_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_6_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_6_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_6_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_6_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_7 (number 10) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_7 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_7()
            : base(10,
                new CEPAParameter("FILTER_7_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_7_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_7_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_7_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_7_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_7_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_7_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_7(CTIMP013ProcessingFILTER_7 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_7_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_7_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_7_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_7_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_7_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_7_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_7_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_8 (number 11) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_8 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_8()
            : base(11,
                new CEPAParameter("FILTER_8_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_8_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_8_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_8_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_8_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_8_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_8_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_8(CTIMP013ProcessingFILTER_8 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_8_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_8_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_8_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_8_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_8_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_8_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_8_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_9 (number 12) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_9 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_9()
            : base(12,
                new CEPAParameter("FILTER_9_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_9_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_9_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_9_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_9_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_9_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_9_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_9(CTIMP013ProcessingFILTER_9 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_9_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_9_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_9_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_9_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_9_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_9_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_9_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_10 (number 13) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_10 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_10()
            : base(13,
                new CEPAParameter("FILTER_10_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_10_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_10_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_10_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_10_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_10_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_10_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_10(CTIMP013ProcessingFILTER_10 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_10_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_10_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_10_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_10_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_10_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_10_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_10_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_11 (number 14) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_11 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_11()
            : base(14,
                new CEPAParameter("FILTER_11_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_11_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_11_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_11_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_11_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_11_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_11_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_11(CTIMP013ProcessingFILTER_11 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_11_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_11_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_11_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_11_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_11_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_11_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_11_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_12 (number 15) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_12 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_12()
            : base(15,
                new CEPAParameter("FILTER_12_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_12_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_12_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_12_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_12_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_12_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_12_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_12(CTIMP013ProcessingFILTER_12 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_12_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_12_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_12_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_12_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_12_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_12_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_12_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_13 (number 16) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_13 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_13()
            : base(16,
                new CEPAParameter("FILTER_13_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_13_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_13_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_13_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_13_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_13_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_13_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_13(CTIMP013ProcessingFILTER_13 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_13_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_13_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_13_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_13_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_13_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_13_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_13_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_14 (number 17) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_14 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_14()
            : base(17,
                new CEPAParameter("FILTER_14_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_14_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_14_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_14_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_14_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_14_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_14_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_14(CTIMP013ProcessingFILTER_14 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_14_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_14_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_14_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_14_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_14_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_14_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_14_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FILTER_15 (number 18) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFILTER_15 : CEPABlock
    {
        public CTIMP013ProcessingFILTER_15()
            : base(18,
                new CEPAParameter("FILTER_15_TYPE", 1, 10, typeof(decimal)),
                new CEPAParameter("FILTER_15_FCY", 2, 129, typeof(string)),
                new CEPAParameter("FILTER_15_GAIN", 3, 129, typeof(string)),
                new CEPAParameter("FILTER_15_SLOPE", 4, 129, typeof(string)),
                new CEPAParameter("FILTER_15_SFT", 5, 129, typeof(string)),
                new CEPAParameter("FILTER_15_BW", 6, 129, typeof(string)),
                new CEPAParameter("FILTER_15_ENABLE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFILTER_15(CTIMP013ProcessingFILTER_15 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FILTER_15_TYPE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string FILTER_15_FCY
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

        public string FILTER_15_GAIN
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public string FILTER_15_SLOPE
        {
            get { return GetValue<string>(3); }
            set { SetValue(3, value); }
        }

        public string FILTER_15_SFT
        {
            get { return GetValue<string>(4); }
            set { SetValue(4, value); }
        }

        public string FILTER_15_BW
        {
            get { return GetValue<string>(5); }
            set { SetValue(5, value); }
        }

        public decimal FILTER_15_ENABLE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block FBE_INIT (number 20) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_INIT : CEPABlock
    {
        public CTIMP013ProcessingFBE_INIT()
            : base(20,
                new CEPAParameter("FBE_INIT_ACTUAL_FIXED_NODES", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_INIT(CTIMP013ProcessingFBE_INIT other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_INIT_ACTUAL_FIXED_NODES
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_1 (number 21) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_1 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_1()
            : base(21,
                new CEPAParameter("FBE_NODE_1_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_1_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_1_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_1(CTIMP013ProcessingFBE_NODE_1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_1_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_1_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_1_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_2 (number 22) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_2 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_2()
            : base(22,
                new CEPAParameter("FBE_NODE_2_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_2_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_2_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_2(CTIMP013ProcessingFBE_NODE_2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_2_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_2_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_2_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_3 (number 23) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_3 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_3()
            : base(23,
                new CEPAParameter("FBE_NODE_3_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_3_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_3_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_3(CTIMP013ProcessingFBE_NODE_3 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_3_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_3_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_3_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_4 (number 24) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_4 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_4()
            : base(24,
                new CEPAParameter("FBE_NODE_4_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_4_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_4_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_4(CTIMP013ProcessingFBE_NODE_4 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_4_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_4_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_4_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_5 (number 25) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_5 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_5()
            : base(25,
                new CEPAParameter("FBE_NODE_5_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_5_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_5_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_5(CTIMP013ProcessingFBE_NODE_5 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_5_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_5_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_5_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_6 (number 26) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_6 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_6()
            : base(26,
                new CEPAParameter("FBE_NODE_6_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_6_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_6_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_6(CTIMP013ProcessingFBE_NODE_6 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_6_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_6_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_6_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_7 (number 27) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_7 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_7()
            : base(27,
                new CEPAParameter("FBE_NODE_7_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_7_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_7_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_7(CTIMP013ProcessingFBE_NODE_7 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_7_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_7_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_7_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_8 (number 28) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_8 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_8()
            : base(28,
                new CEPAParameter("FBE_NODE_8_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_8_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_8_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_8(CTIMP013ProcessingFBE_NODE_8 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_8_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_8_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_8_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_9 (number 29) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_9 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_9()
            : base(29,
                new CEPAParameter("FBE_NODE_9_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_9_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_9_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_9(CTIMP013ProcessingFBE_NODE_9 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_9_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_9_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_9_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_10 (number 30) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_10 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_10()
            : base(30,
                new CEPAParameter("FBE_NODE_10_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_10_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_10_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_10(CTIMP013ProcessingFBE_NODE_10 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_10_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_10_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_10_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_11 (number 31) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_11 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_11()
            : base(31,
                new CEPAParameter("FBE_NODE_11_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_11_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_11_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_11(CTIMP013ProcessingFBE_NODE_11 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_11_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_11_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_11_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_12 (number 32) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_12 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_12()
            : base(32,
                new CEPAParameter("FBE_NODE_12_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_12_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_12_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_12(CTIMP013ProcessingFBE_NODE_12 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_12_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_12_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_12_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_13 (number 33) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_13 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_13()
            : base(33,
                new CEPAParameter("FBE_NODE_13_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_13_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_13_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_13(CTIMP013ProcessingFBE_NODE_13 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_13_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_13_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_13_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_14 (number 34) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_14 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_14()
            : base(34,
                new CEPAParameter("FBE_NODE_14_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_14_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_14_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_14(CTIMP013ProcessingFBE_NODE_14 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_14_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_14_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_14_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_15 (number 35) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_15 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_15()
            : base(35,
                new CEPAParameter("FBE_NODE_15_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_15_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_15_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_15(CTIMP013ProcessingFBE_NODE_15 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_15_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_15_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_15_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }

    /// <summary>
    /// Block FBE_NODE_16 (number 36) of the version 7 endpoint TIMP013Processing.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_16 : CEPABlock
    {
        public CTIMP013ProcessingFBE_NODE_16()
            : base(36,
                new CEPAParameter("FBE_NODE_16_FCY", 1, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_16_Q", 2, 10, typeof(decimal)),
                new CEPAParameter("FBE_NODE_16_DEPTH", 3, 10, typeof(decimal)))
        {
        }

        public CTIMP013ProcessingFBE_NODE_16(CTIMP013ProcessingFBE_NODE_16 other)
            : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_16_FCY
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal FBE_NODE_16_Q
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal FBE_NODE_16_DEPTH
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

    }
}
