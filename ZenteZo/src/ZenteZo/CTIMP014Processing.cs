using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014Processing endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingLEVEL : CParameterBlock
    {
        public CTIMP014ProcessingLEVEL() : base(1)
        {
            Parameter("TIMP014ProcessingLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP014ProcessingLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP014ProcessingLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
            Parameter("TIMP014ProcessingLEVEL_LEVEL_LABEL", 8, 129, String.Empty);
        }

        public CTIMP014ProcessingLEVEL(CTIMP014ProcessingLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014ProcessingLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014ProcessingLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP014ProcessingLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP014ProcessingLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014ProcessingLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP014ProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014ProcessingLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014ProcessingLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014ProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014ProcessingLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014ProcessingLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP014ProcessingLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP014ProcessingLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP014ProcessingLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP014Processing endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingDELAY : CParameterBlock
    {
        public CTIMP014ProcessingDELAY() : base(2)
        {
            Parameter("TIMP014ProcessingDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP014ProcessingDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP014ProcessingDELAY(CTIMP014ProcessingDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014ProcessingDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP014ProcessingDELAY_DELAY_ENABLE"); }
            set { Set("TIMP014ProcessingDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP014ProcessingDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP014ProcessingDELAY_DELAY_VALUE"); }
            set { Set("TIMP014ProcessingDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_10 of the TIMP014Processing endpoint (block 13), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFILTER_10 : CParameterBlock
    {
        public CTIMP014ProcessingFILTER_10() : base(13)
        {
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_TYPE", 1, 8, (byte)0);
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_FCY", 2, 129, String.Empty);
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_GAIN", 3, 129, String.Empty);
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_SFT", 5, 129, String.Empty);
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_BW", 6, 129, String.Empty);
            Parameter("TIMP014ProcessingFILTER_10_FILTER_10_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP014ProcessingFILTER_10(CTIMP014ProcessingFILTER_10 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014ProcessingFILTER_10_FILTER_10_TYPE
        {
            get { return Get<byte>("TIMP014ProcessingFILTER_10_FILTER_10_TYPE"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_TYPE", value); }
        }

        public string TIMP014ProcessingFILTER_10_FILTER_10_FCY
        {
            get { return Get<string>("TIMP014ProcessingFILTER_10_FILTER_10_FCY"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_FCY", value); }
        }

        public string TIMP014ProcessingFILTER_10_FILTER_10_GAIN
        {
            get { return Get<string>("TIMP014ProcessingFILTER_10_FILTER_10_GAIN"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_GAIN", value); }
        }

        public string TIMP014ProcessingFILTER_10_FILTER_10_SLOPE
        {
            get { return Get<string>("TIMP014ProcessingFILTER_10_FILTER_10_SLOPE"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_SLOPE", value); }
        }

        public string TIMP014ProcessingFILTER_10_FILTER_10_SFT
        {
            get { return Get<string>("TIMP014ProcessingFILTER_10_FILTER_10_SFT"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_SFT", value); }
        }

        public string TIMP014ProcessingFILTER_10_FILTER_10_BW
        {
            get { return Get<string>("TIMP014ProcessingFILTER_10_FILTER_10_BW"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_BW", value); }
        }

        public byte TIMP014ProcessingFILTER_10_FILTER_10_ENABLE
        {
            get { return Get<byte>("TIMP014ProcessingFILTER_10_FILTER_10_ENABLE"); }
            set { Set("TIMP014ProcessingFILTER_10_FILTER_10_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FBE_INIT of the TIMP014Processing endpoint (block 20), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_INIT : CParameterBlock
    {
        public CTIMP014ProcessingFBE_INIT() : base(20)
        {
            Parameter("TIMP014ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES", 1, 8, 0m);
        }

        public CTIMP014ProcessingFBE_INIT(CTIMP014ProcessingFBE_INIT other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES"); }
            set { Set("TIMP014ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_1 of the TIMP014Processing endpoint (block 21), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_1 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_1() : base(21)
        {
            Parameter("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_1(CTIMP014ProcessingFBE_NODE_1 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_2 of the TIMP014Processing endpoint (block 22), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_2 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_2() : base(22)
        {
            Parameter("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_2(CTIMP014ProcessingFBE_NODE_2 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_3 of the TIMP014Processing endpoint (block 23), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_3 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_3() : base(23)
        {
            Parameter("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_3(CTIMP014ProcessingFBE_NODE_3 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_4 of the TIMP014Processing endpoint (block 24), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_4 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_4() : base(24)
        {
            Parameter("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_4(CTIMP014ProcessingFBE_NODE_4 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_5 of the TIMP014Processing endpoint (block 25), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_5 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_5() : base(25)
        {
            Parameter("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_5(CTIMP014ProcessingFBE_NODE_5 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_6 of the TIMP014Processing endpoint (block 26), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_6 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_6() : base(26)
        {
            Parameter("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_6(CTIMP014ProcessingFBE_NODE_6 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_7 of the TIMP014Processing endpoint (block 27), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_7 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_7() : base(27)
        {
            Parameter("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_7(CTIMP014ProcessingFBE_NODE_7 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_8 of the TIMP014Processing endpoint (block 28), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_8 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_8() : base(28)
        {
            Parameter("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_8(CTIMP014ProcessingFBE_NODE_8 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_9 of the TIMP014Processing endpoint (block 29), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_9 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_9() : base(29)
        {
            Parameter("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_9(CTIMP014ProcessingFBE_NODE_9 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_11 of the TIMP014Processing endpoint (block 31), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_11 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_11() : base(31)
        {
            Parameter("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_11(CTIMP014ProcessingFBE_NODE_11 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_12 of the TIMP014Processing endpoint (block 32), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_12 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_12() : base(32)
        {
            Parameter("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_12(CTIMP014ProcessingFBE_NODE_12 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_13 of the TIMP014Processing endpoint (block 33), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_13 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_13() : base(33)
        {
            Parameter("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_13(CTIMP014ProcessingFBE_NODE_13 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_14 of the TIMP014Processing endpoint (block 34), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_14 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_14() : base(34)
        {
            Parameter("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_14(CTIMP014ProcessingFBE_NODE_14 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_15 of the TIMP014Processing endpoint (block 35), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_15 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_15() : base(35)
        {
            Parameter("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_15(CTIMP014ProcessingFBE_NODE_15 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_16 of the TIMP014Processing endpoint (block 36), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014ProcessingFBE_NODE_16 : CParameterBlock
    {
        public CTIMP014ProcessingFBE_NODE_16() : base(36)
        {
            Parameter("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_FCY", 1, 8, 0m);
            Parameter("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_Q", 2, 8, (byte)0);
            Parameter("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH", 3, 8, (short)0);
        }

        public CTIMP014ProcessingFBE_NODE_16(CTIMP014ProcessingFBE_NODE_16 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_FCY
        {
            get { return Get<decimal>("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_FCY"); }
            set { Set("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_FCY", value); }
        }

        public byte TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_Q
        {
            get { return Get<byte>("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_Q"); }
            set { Set("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_Q", value); }
        }

        public short TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH
        {
            get { return Get<short>("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH"); }
            set { Set("TIMP014ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH", value); }
        }
    }

    /// <summary>
    /// The TIMP014Processing endpoint (endpoint type 9) and its blocks.
    /// </summary>
    public class CTIMP014Processing : CEndPoint
    {
        public CTIMP014Processing() : base(9)
        {
            TIMP014ProcessingLEVEL = Block(new CTIMP014ProcessingLEVEL());
            TIMP014ProcessingDELAY = Block(new CTIMP014ProcessingDELAY());
            TIMP014ProcessingCOMPRESSOR = Block(new CTIMP014ProcessingCOMPRESSOR());
            TIMP014ProcessingFILTER_1 = Block(new CTIMP014ProcessingFILTER_1());
            TIMP014ProcessingFILTER_2 = Block(new CTIMP014ProcessingFILTER_2());
            TIMP014ProcessingFILTER_3 = Block(new CTIMP014ProcessingFILTER_3());
            TIMP014ProcessingFILTER_4 = Block(new CTIMP014ProcessingFILTER_4());
            TIMP014ProcessingFILTER_5 = Block(new CTIMP014ProcessingFILTER_5());
            TIMP014ProcessingFILTER_6 = Block(new CTIMP014ProcessingFILTER_6());
            TIMP014ProcessingFILTER_7 = Block(new CTIMP014ProcessingFILTER_7());
            TIMP014ProcessingFILTER_8 = Block(new CTIMP014ProcessingFILTER_8());
            TIMP014ProcessingFILTER_9 = Block(new CTIMP014ProcessingFILTER_9());
            TIMP014ProcessingFILTER_10 = Block(new CTIMP014ProcessingFILTER_10());
            TIMP014ProcessingFILTER_11 = Block(new CTIMP014ProcessingFILTER_11());
            TIMP014ProcessingFILTER_12 = Block(new CTIMP014ProcessingFILTER_12());
            TIMP014ProcessingFILTER_13 = Block(new CTIMP014ProcessingFILTER_13());
            TIMP014ProcessingFILTER_14 = Block(new CTIMP014ProcessingFILTER_14());
            TIMP014ProcessingFILTER_15 = Block(new CTIMP014ProcessingFILTER_15());
            TIMP014ProcessingFBE_INIT = Block(new CTIMP014ProcessingFBE_INIT());
            TIMP014ProcessingFBE_NODE_1 = Block(new CTIMP014ProcessingFBE_NODE_1());
            TIMP014ProcessingFBE_NODE_2 = Block(new CTIMP014ProcessingFBE_NODE_2());
            TIMP014ProcessingFBE_NODE_3 = Block(new CTIMP014ProcessingFBE_NODE_3());
            TIMP014ProcessingFBE_NODE_4 = Block(new CTIMP014ProcessingFBE_NODE_4());
            TIMP014ProcessingFBE_NODE_5 = Block(new CTIMP014ProcessingFBE_NODE_5());
            TIMP014ProcessingFBE_NODE_6 = Block(new CTIMP014ProcessingFBE_NODE_6());
            TIMP014ProcessingFBE_NODE_7 = Block(new CTIMP014ProcessingFBE_NODE_7());
            TIMP014ProcessingFBE_NODE_8 = Block(new CTIMP014ProcessingFBE_NODE_8());
            TIMP014ProcessingFBE_NODE_9 = Block(new CTIMP014ProcessingFBE_NODE_9());
            TIMP014ProcessingFBE_NODE_10 = Block(new CTIMP014ProcessingFBE_NODE_10());
            TIMP014ProcessingFBE_NODE_11 = Block(new CTIMP014ProcessingFBE_NODE_11());
            TIMP014ProcessingFBE_NODE_12 = Block(new CTIMP014ProcessingFBE_NODE_12());
            TIMP014ProcessingFBE_NODE_13 = Block(new CTIMP014ProcessingFBE_NODE_13());
            TIMP014ProcessingFBE_NODE_14 = Block(new CTIMP014ProcessingFBE_NODE_14());
            TIMP014ProcessingFBE_NODE_15 = Block(new CTIMP014ProcessingFBE_NODE_15());
            TIMP014ProcessingFBE_NODE_16 = Block(new CTIMP014ProcessingFBE_NODE_16());
            TIMP014ProcessingFBE = Block(new CTIMP014ProcessingFBE());
        }

        public CTIMP014Processing(CTIMP014Processing other) : this()
        {
            SetValues(other);
        }

        public CTIMP014ProcessingLEVEL TIMP014ProcessingLEVEL { get; private set; }

        public CTIMP014ProcessingDELAY TIMP014ProcessingDELAY { get; private set; }

        public CTIMP014ProcessingCOMPRESSOR TIMP014ProcessingCOMPRESSOR { get; private set; }

        public CTIMP014ProcessingFILTER_1 TIMP014ProcessingFILTER_1 { get; private set; }

        public CTIMP014ProcessingFILTER_2 TIMP014ProcessingFILTER_2 { get; private set; }

        public CTIMP014ProcessingFILTER_3 TIMP014ProcessingFILTER_3 { get; private set; }

        public CTIMP014ProcessingFILTER_4 TIMP014ProcessingFILTER_4 { get; private set; }

        public CTIMP014ProcessingFILTER_5 TIMP014ProcessingFILTER_5 { get; private set; }

        public CTIMP014ProcessingFILTER_6 TIMP014ProcessingFILTER_6 { get; private set; }

        public CTIMP014ProcessingFILTER_7 TIMP014ProcessingFILTER_7 { get; private set; }

        public CTIMP014ProcessingFILTER_8 TIMP014ProcessingFILTER_8 { get; private set; }

        public CTIMP014ProcessingFILTER_9 TIMP014ProcessingFILTER_9 { get; private set; }

        public CTIMP014ProcessingFILTER_10 TIMP014ProcessingFILTER_10 { get; private set; }

        public CTIMP014ProcessingFILTER_11 TIMP014ProcessingFILTER_11 { get; private set; }

        public CTIMP014ProcessingFILTER_12 TIMP014ProcessingFILTER_12 { get; private set; }

        public CTIMP014ProcessingFILTER_13 TIMP014ProcessingFILTER_13 { get; private set; }

        public CTIMP014ProcessingFILTER_14 TIMP014ProcessingFILTER_14 { get; private set; }

        public CTIMP014ProcessingFILTER_15 TIMP014ProcessingFILTER_15 { get; private set; }

        public CTIMP014ProcessingFBE_INIT TIMP014ProcessingFBE_INIT { get; private set; }

        public CTIMP014ProcessingFBE_NODE_1 TIMP014ProcessingFBE_NODE_1 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_2 TIMP014ProcessingFBE_NODE_2 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_3 TIMP014ProcessingFBE_NODE_3 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_4 TIMP014ProcessingFBE_NODE_4 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_5 TIMP014ProcessingFBE_NODE_5 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_6 TIMP014ProcessingFBE_NODE_6 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_7 TIMP014ProcessingFBE_NODE_7 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_8 TIMP014ProcessingFBE_NODE_8 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_9 TIMP014ProcessingFBE_NODE_9 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_10 TIMP014ProcessingFBE_NODE_10 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_11 TIMP014ProcessingFBE_NODE_11 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_12 TIMP014ProcessingFBE_NODE_12 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_13 TIMP014ProcessingFBE_NODE_13 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_14 TIMP014ProcessingFBE_NODE_14 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_15 TIMP014ProcessingFBE_NODE_15 { get; private set; }

        public CTIMP014ProcessingFBE_NODE_16 TIMP014ProcessingFBE_NODE_16 { get; private set; }

        public CTIMP014ProcessingFBE TIMP014ProcessingFBE { get; private set; }
    }
}
