using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Processing endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingLEVEL : CParameterBlock
    {
        public CTIMP013ProcessingLEVEL() : base(1)
        {
            Parameter("TIMP013ProcessingLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP013ProcessingLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
            Parameter("TIMP013ProcessingLEVEL_LEVEL_LABEL", 8, 129, String.Empty);
        }

        public CTIMP013ProcessingLEVEL(CTIMP013ProcessingLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP013ProcessingLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013ProcessingLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP013ProcessingLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013ProcessingLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013ProcessingLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP013Processing endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingDELAY : CParameterBlock
    {
        public CTIMP013ProcessingDELAY() : base(2)
        {
            Parameter("TIMP013ProcessingDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP013ProcessingDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP013ProcessingDELAY(CTIMP013ProcessingDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013ProcessingDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP013ProcessingDELAY_DELAY_ENABLE"); }
            set { Set("TIMP013ProcessingDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP013ProcessingDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP013ProcessingDELAY_DELAY_VALUE"); }
            set { Set("TIMP013ProcessingDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the TIMP013Processing endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_1 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_1() : base(4)
        {
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_1(CTIMP013ProcessingFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013ProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("TIMP013ProcessingFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP013ProcessingFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP013ProcessingFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_BW", value); }
        }

        public byte TIMP013ProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP013ProcessingFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the TIMP013Processing endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_4 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_4() : base(7)
        {
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_4(CTIMP013ProcessingFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013ProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("TIMP013ProcessingFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP013ProcessingFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP013ProcessingFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_BW", value); }
        }

        public byte TIMP013ProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP013ProcessingFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_5 of the TIMP013Processing endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_5 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_5() : base(8)
        {
            Parameter("FILTER_5_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_5_FCY", 2, 129, String.Empty);
            Parameter("FILTER_5_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_5_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_5_SFT", 5, 129, String.Empty);
            Parameter("FILTER_5_BW", 6, 129, String.Empty);
            Parameter("FILTER_5_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_5(CTIMP013ProcessingFILTER_5 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_5_TYPE
        {
            get { return Get<byte>("FILTER_5_TYPE"); }
            set { Set("FILTER_5_TYPE", value); }
        }

        public string FILTER_5_FCY
        {
            get { return Get<string>("FILTER_5_FCY"); }
            set { Set("FILTER_5_FCY", value); }
        }

        public string FILTER_5_GAIN
        {
            get { return Get<string>("FILTER_5_GAIN"); }
            set { Set("FILTER_5_GAIN", value); }
        }

        public string FILTER_5_SLOPE
        {
            get { return Get<string>("FILTER_5_SLOPE"); }
            set { Set("FILTER_5_SLOPE", value); }
        }

        public string FILTER_5_SFT
        {
            get { return Get<string>("FILTER_5_SFT"); }
            set { Set("FILTER_5_SFT", value); }
        }

        public string FILTER_5_BW
        {
            get { return Get<string>("FILTER_5_BW"); }
            set { Set("FILTER_5_BW", value); }
        }

        public byte FILTER_5_ENABLE
        {
            get { return Get<byte>("FILTER_5_ENABLE"); }
            set { Set("FILTER_5_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_6 of the TIMP013Processing endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_6 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_6() : base(9)
        {
            Parameter("FILTER_6_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_6_FCY", 2, 129, String.Empty);
            Parameter("FILTER_6_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_6_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_6_SFT", 5, 129, String.Empty);
            Parameter("FILTER_6_BW", 6, 129, String.Empty);
            Parameter("FILTER_6_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_6(CTIMP013ProcessingFILTER_6 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_6_TYPE
        {
            get { return Get<byte>("FILTER_6_TYPE"); }
            set { Set("FILTER_6_TYPE", value); }
        }

        public string FILTER_6_FCY
        {
            get { return Get<string>("FILTER_6_FCY"); }
            set { Set("FILTER_6_FCY", value); }
        }

        public string FILTER_6_GAIN
        {
            get { return Get<string>("FILTER_6_GAIN"); }
            set { Set("FILTER_6_GAIN", value); }
        }

        public string FILTER_6_SLOPE
        {
            get { return Get<string>("FILTER_6_SLOPE"); }
            set { Set("FILTER_6_SLOPE", value); }
        }

        public string FILTER_6_SFT
        {
            get { return Get<string>("FILTER_6_SFT"); }
            set { Set("FILTER_6_SFT", value); }
        }

        public string FILTER_6_BW
        {
            get { return Get<string>("FILTER_6_BW"); }
            set { Set("FILTER_6_BW", value); }
        }

        public byte FILTER_6_ENABLE
        {
            get { return Get<byte>("FILTER_6_ENABLE"); }
            set { Set("FILTER_6_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_7 of the TIMP013Processing endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_7 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_7() : base(10)
        {
            Parameter("FILTER_7_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_7_FCY", 2, 129, String.Empty);
            Parameter("FILTER_7_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_7_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_7_SFT", 5, 129, String.Empty);
            Parameter("FILTER_7_BW", 6, 129, String.Empty);
            Parameter("FILTER_7_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_7(CTIMP013ProcessingFILTER_7 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_7_TYPE
        {
            get { return Get<byte>("FILTER_7_TYPE"); }
            set { Set("FILTER_7_TYPE", value); }
        }

        public string FILTER_7_FCY
        {
            get { return Get<string>("FILTER_7_FCY"); }
            set { Set("FILTER_7_FCY", value); }
        }

        public string FILTER_7_GAIN
        {
            get { return Get<string>("FILTER_7_GAIN"); }
            set { Set("FILTER_7_GAIN", value); }
        }

        public string FILTER_7_SLOPE
        {
            get { return Get<string>("FILTER_7_SLOPE"); }
            set { Set("FILTER_7_SLOPE", value); }
        }

        public string FILTER_7_SFT
        {
            get { return Get<string>("FILTER_7_SFT"); }
            set { Set("FILTER_7_SFT", value); }
        }

        public string FILTER_7_BW
        {
            get { return Get<string>("FILTER_7_BW"); }
            set { Set("FILTER_7_BW", value); }
        }

        public byte FILTER_7_ENABLE
        {
            get { return Get<byte>("FILTER_7_ENABLE"); }
            set { Set("FILTER_7_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_8 of the TIMP013Processing endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_8 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_8() : base(11)
        {
            Parameter("FILTER_8_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_8_FCY", 2, 129, String.Empty);
            Parameter("FILTER_8_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_8_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_8_SFT", 5, 129, String.Empty);
            Parameter("FILTER_8_BW", 6, 129, String.Empty);
            Parameter("FILTER_8_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_8(CTIMP013ProcessingFILTER_8 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_8_TYPE
        {
            get { return Get<byte>("FILTER_8_TYPE"); }
            set { Set("FILTER_8_TYPE", value); }
        }

        public string FILTER_8_FCY
        {
            get { return Get<string>("FILTER_8_FCY"); }
            set { Set("FILTER_8_FCY", value); }
        }

        public string FILTER_8_GAIN
        {
            get { return Get<string>("FILTER_8_GAIN"); }
            set { Set("FILTER_8_GAIN", value); }
        }

        public string FILTER_8_SLOPE
        {
            get { return Get<string>("FILTER_8_SLOPE"); }
            set { Set("FILTER_8_SLOPE", value); }
        }

        public string FILTER_8_SFT
        {
            get { return Get<string>("FILTER_8_SFT"); }
            set { Set("FILTER_8_SFT", value); }
        }

        public string FILTER_8_BW
        {
            get { return Get<string>("FILTER_8_BW"); }
            set { Set("FILTER_8_BW", value); }
        }

        public byte FILTER_8_ENABLE
        {
            get { return Get<byte>("FILTER_8_ENABLE"); }
            set { Set("FILTER_8_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_10 of the TIMP013Processing endpoint (block 13), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_10 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_10() : base(13)
        {
            Parameter("FILTER_10_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_10_FCY", 2, 129, String.Empty);
            Parameter("FILTER_10_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_10_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_10_SFT", 5, 129, String.Empty);
            Parameter("FILTER_10_BW", 6, 129, String.Empty);
            Parameter("FILTER_10_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_10(CTIMP013ProcessingFILTER_10 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_10_TYPE
        {
            get { return Get<byte>("FILTER_10_TYPE"); }
            set { Set("FILTER_10_TYPE", value); }
        }

        public string FILTER_10_FCY
        {
            get { return Get<string>("FILTER_10_FCY"); }
            set { Set("FILTER_10_FCY", value); }
        }

        public string FILTER_10_GAIN
        {
            get { return Get<string>("FILTER_10_GAIN"); }
            set { Set("FILTER_10_GAIN", value); }
        }

        public string FILTER_10_SLOPE
        {
            get { return Get<string>("FILTER_10_SLOPE"); }
            set { Set("FILTER_10_SLOPE", value); }
        }

        public string FILTER_10_SFT
        {
            get { return Get<string>("FILTER_10_SFT"); }
            set { Set("FILTER_10_SFT", value); }
        }

        public string FILTER_10_BW
        {
            get { return Get<string>("FILTER_10_BW"); }
            set { Set("FILTER_10_BW", value); }
        }

        public byte FILTER_10_ENABLE
        {
            get { return Get<byte>("FILTER_10_ENABLE"); }
            set { Set("FILTER_10_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_12 of the TIMP013Processing endpoint (block 15), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_12 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_12() : base(15)
        {
            Parameter("FILTER_12_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_12_FCY", 2, 129, String.Empty);
            Parameter("FILTER_12_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_12_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_12_SFT", 5, 129, String.Empty);
            Parameter("FILTER_12_BW", 6, 129, String.Empty);
            Parameter("FILTER_12_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_12(CTIMP013ProcessingFILTER_12 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_12_TYPE
        {
            get { return Get<byte>("FILTER_12_TYPE"); }
            set { Set("FILTER_12_TYPE", value); }
        }

        public string FILTER_12_FCY
        {
            get { return Get<string>("FILTER_12_FCY"); }
            set { Set("FILTER_12_FCY", value); }
        }

        public string FILTER_12_GAIN
        {
            get { return Get<string>("FILTER_12_GAIN"); }
            set { Set("FILTER_12_GAIN", value); }
        }

        public string FILTER_12_SLOPE
        {
            get { return Get<string>("FILTER_12_SLOPE"); }
            set { Set("FILTER_12_SLOPE", value); }
        }

        public string FILTER_12_SFT
        {
            get { return Get<string>("FILTER_12_SFT"); }
            set { Set("FILTER_12_SFT", value); }
        }

        public string FILTER_12_BW
        {
            get { return Get<string>("FILTER_12_BW"); }
            set { Set("FILTER_12_BW", value); }
        }

        public byte FILTER_12_ENABLE
        {
            get { return Get<byte>("FILTER_12_ENABLE"); }
            set { Set("FILTER_12_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_13 of the TIMP013Processing endpoint (block 16), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_13 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_13() : base(16)
        {
            Parameter("FILTER_13_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_13_FCY", 2, 129, String.Empty);
            Parameter("FILTER_13_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_13_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_13_SFT", 5, 129, String.Empty);
            Parameter("FILTER_13_BW", 6, 129, String.Empty);
            Parameter("FILTER_13_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_13(CTIMP013ProcessingFILTER_13 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_13_TYPE
        {
            get { return Get<byte>("FILTER_13_TYPE"); }
            set { Set("FILTER_13_TYPE", value); }
        }

        public string FILTER_13_FCY
        {
            get { return Get<string>("FILTER_13_FCY"); }
            set { Set("FILTER_13_FCY", value); }
        }

        public string FILTER_13_GAIN
        {
            get { return Get<string>("FILTER_13_GAIN"); }
            set { Set("FILTER_13_GAIN", value); }
        }

        public string FILTER_13_SLOPE
        {
            get { return Get<string>("FILTER_13_SLOPE"); }
            set { Set("FILTER_13_SLOPE", value); }
        }

        public string FILTER_13_SFT
        {
            get { return Get<string>("FILTER_13_SFT"); }
            set { Set("FILTER_13_SFT", value); }
        }

        public string FILTER_13_BW
        {
            get { return Get<string>("FILTER_13_BW"); }
            set { Set("FILTER_13_BW", value); }
        }

        public byte FILTER_13_ENABLE
        {
            get { return Get<byte>("FILTER_13_ENABLE"); }
            set { Set("FILTER_13_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_14 of the TIMP013Processing endpoint (block 17), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_14 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_14() : base(17)
        {
            Parameter("FILTER_14_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_14_FCY", 2, 129, String.Empty);
            Parameter("FILTER_14_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_14_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_14_SFT", 5, 129, String.Empty);
            Parameter("FILTER_14_BW", 6, 129, String.Empty);
            Parameter("FILTER_14_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_14(CTIMP013ProcessingFILTER_14 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_14_TYPE
        {
            get { return Get<byte>("FILTER_14_TYPE"); }
            set { Set("FILTER_14_TYPE", value); }
        }

        public string FILTER_14_FCY
        {
            get { return Get<string>("FILTER_14_FCY"); }
            set { Set("FILTER_14_FCY", value); }
        }

        public string FILTER_14_GAIN
        {
            get { return Get<string>("FILTER_14_GAIN"); }
            set { Set("FILTER_14_GAIN", value); }
        }

        public string FILTER_14_SLOPE
        {
            get { return Get<string>("FILTER_14_SLOPE"); }
            set { Set("FILTER_14_SLOPE", value); }
        }

        public string FILTER_14_SFT
        {
            get { return Get<string>("FILTER_14_SFT"); }
            set { Set("FILTER_14_SFT", value); }
        }

        public string FILTER_14_BW
        {
            get { return Get<string>("FILTER_14_BW"); }
            set { Set("FILTER_14_BW", value); }
        }

        public byte FILTER_14_ENABLE
        {
            get { return Get<byte>("FILTER_14_ENABLE"); }
            set { Set("FILTER_14_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_15 of the TIMP013Processing endpoint (block 18), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFILTER_15 : CParameterBlock
    {
        public CTIMP013ProcessingFILTER_15() : base(18)
        {
            Parameter("FILTER_15_TYPE", 1, 8, (byte)0);
            Parameter("FILTER_15_FCY", 2, 129, String.Empty);
            Parameter("FILTER_15_GAIN", 3, 129, String.Empty);
            Parameter("FILTER_15_SLOPE", 4, 129, String.Empty);
            Parameter("FILTER_15_SFT", 5, 129, String.Empty);
            Parameter("FILTER_15_BW", 6, 129, String.Empty);
            Parameter("FILTER_15_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFILTER_15(CTIMP013ProcessingFILTER_15 other) : this()
        {
            SetValues(other);
        }

        public byte FILTER_15_TYPE
        {
            get { return Get<byte>("FILTER_15_TYPE"); }
            set { Set("FILTER_15_TYPE", value); }
        }

        public string FILTER_15_FCY
        {
            get { return Get<string>("FILTER_15_FCY"); }
            set { Set("FILTER_15_FCY", value); }
        }

        public string FILTER_15_GAIN
        {
            get { return Get<string>("FILTER_15_GAIN"); }
            set { Set("FILTER_15_GAIN", value); }
        }

        public string FILTER_15_SLOPE
        {
            get { return Get<string>("FILTER_15_SLOPE"); }
            set { Set("FILTER_15_SLOPE", value); }
        }

        public string FILTER_15_SFT
        {
            get { return Get<string>("FILTER_15_SFT"); }
            set { Set("FILTER_15_SFT", value); }
        }

        public string FILTER_15_BW
        {
            get { return Get<string>("FILTER_15_BW"); }
            set { Set("FILTER_15_BW", value); }
        }

        public byte FILTER_15_ENABLE
        {
            get { return Get<byte>("FILTER_15_ENABLE"); }
            set { Set("FILTER_15_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FBE_INIT of the TIMP013Processing endpoint (block 20), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_INIT : CParameterBlock
    {
        public CTIMP013ProcessingFBE_INIT() : base(20)
        {
            Parameter("FBE_INIT_ACTUAL_FIXED_NODES", 1, 8, 0m);
        }

        public CTIMP013ProcessingFBE_INIT(CTIMP013ProcessingFBE_INIT other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_INIT_ACTUAL_FIXED_NODES
        {
            get { return Get<decimal>("FBE_INIT_ACTUAL_FIXED_NODES"); }
            set { Set("FBE_INIT_ACTUAL_FIXED_NODES", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_1 of the TIMP013Processing endpoint (block 21), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_1 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_1() : base(21)
        {
            Parameter("FBE_NODE_1_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_1_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_1_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_1(CTIMP013ProcessingFBE_NODE_1 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_1_FCY
        {
            get { return Get<decimal>("FBE_NODE_1_FCY"); }
            set { Set("FBE_NODE_1_FCY", value); }
        }

        public byte FBE_NODE_1_Q
        {
            get { return Get<byte>("FBE_NODE_1_Q"); }
            set { Set("FBE_NODE_1_Q", value); }
        }

        public short FBE_NODE_1_DEPTH
        {
            get { return Get<short>("FBE_NODE_1_DEPTH"); }
            set { Set("FBE_NODE_1_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_2 of the TIMP013Processing endpoint (block 22), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_2 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_2() : base(22)
        {
            Parameter("FBE_NODE_2_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_2_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_2_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_2(CTIMP013ProcessingFBE_NODE_2 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_2_FCY
        {
            get { return Get<decimal>("FBE_NODE_2_FCY"); }
            set { Set("FBE_NODE_2_FCY", value); }
        }

        public byte FBE_NODE_2_Q
        {
            get { return Get<byte>("FBE_NODE_2_Q"); }
            set { Set("FBE_NODE_2_Q", value); }
        }

        public short FBE_NODE_2_DEPTH
        {
            get { return Get<short>("FBE_NODE_2_DEPTH"); }
            set { Set("FBE_NODE_2_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_3 of the TIMP013Processing endpoint (block 23), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_3 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_3() : base(23)
        {
            Parameter("FBE_NODE_3_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_3_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_3_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_3(CTIMP013ProcessingFBE_NODE_3 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_3_FCY
        {
            get { return Get<decimal>("FBE_NODE_3_FCY"); }
            set { Set("FBE_NODE_3_FCY", value); }
        }

        public byte FBE_NODE_3_Q
        {
            get { return Get<byte>("FBE_NODE_3_Q"); }
            set { Set("FBE_NODE_3_Q", value); }
        }

        public short FBE_NODE_3_DEPTH
        {
            get { return Get<short>("FBE_NODE_3_DEPTH"); }
            set { Set("FBE_NODE_3_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_4 of the TIMP013Processing endpoint (block 24), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_4 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_4() : base(24)
        {
            Parameter("FBE_NODE_4_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_4_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_4_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_4(CTIMP013ProcessingFBE_NODE_4 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_4_FCY
        {
            get { return Get<decimal>("FBE_NODE_4_FCY"); }
            set { Set("FBE_NODE_4_FCY", value); }
        }

        public byte FBE_NODE_4_Q
        {
            get { return Get<byte>("FBE_NODE_4_Q"); }
            set { Set("FBE_NODE_4_Q", value); }
        }

        public short FBE_NODE_4_DEPTH
        {
            get { return Get<short>("FBE_NODE_4_DEPTH"); }
            set { Set("FBE_NODE_4_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_5 of the TIMP013Processing endpoint (block 25), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_5 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_5() : base(25)
        {
            Parameter("FBE_NODE_5_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_5_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_5_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_5(CTIMP013ProcessingFBE_NODE_5 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_5_FCY
        {
            get { return Get<decimal>("FBE_NODE_5_FCY"); }
            set { Set("FBE_NODE_5_FCY", value); }
        }

        public byte FBE_NODE_5_Q
        {
            get { return Get<byte>("FBE_NODE_5_Q"); }
            set { Set("FBE_NODE_5_Q", value); }
        }

        public short FBE_NODE_5_DEPTH
        {
            get { return Get<short>("FBE_NODE_5_DEPTH"); }
            set { Set("FBE_NODE_5_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_6 of the TIMP013Processing endpoint (block 26), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_6 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_6() : base(26)
        {
            Parameter("FBE_NODE_6_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_6_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_6_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_6(CTIMP013ProcessingFBE_NODE_6 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_6_FCY
        {
            get { return Get<decimal>("FBE_NODE_6_FCY"); }
            set { Set("FBE_NODE_6_FCY", value); }
        }

        public byte FBE_NODE_6_Q
        {
            get { return Get<byte>("FBE_NODE_6_Q"); }
            set { Set("FBE_NODE_6_Q", value); }
        }

        public short FBE_NODE_6_DEPTH
        {
            get { return Get<short>("FBE_NODE_6_DEPTH"); }
            set { Set("FBE_NODE_6_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_7 of the TIMP013Processing endpoint (block 27), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_7 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_7() : base(27)
        {
            Parameter("FBE_NODE_7_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_7_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_7_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_7(CTIMP013ProcessingFBE_NODE_7 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_7_FCY
        {
            get { return Get<decimal>("FBE_NODE_7_FCY"); }
            set { Set("FBE_NODE_7_FCY", value); }
        }

        public byte FBE_NODE_7_Q
        {
            get { return Get<byte>("FBE_NODE_7_Q"); }
            set { Set("FBE_NODE_7_Q", value); }
        }

        public short FBE_NODE_7_DEPTH
        {
            get { return Get<short>("FBE_NODE_7_DEPTH"); }
            set { Set("FBE_NODE_7_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_8 of the TIMP013Processing endpoint (block 28), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_8 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_8() : base(28)
        {
            Parameter("FBE_NODE_8_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_8_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_8_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_8(CTIMP013ProcessingFBE_NODE_8 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_8_FCY
        {
            get { return Get<decimal>("FBE_NODE_8_FCY"); }
            set { Set("FBE_NODE_8_FCY", value); }
        }

        public byte FBE_NODE_8_Q
        {
            get { return Get<byte>("FBE_NODE_8_Q"); }
            set { Set("FBE_NODE_8_Q", value); }
        }

        public short FBE_NODE_8_DEPTH
        {
            get { return Get<short>("FBE_NODE_8_DEPTH"); }
            set { Set("FBE_NODE_8_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_9 of the TIMP013Processing endpoint (block 29), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_9 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_9() : base(29)
        {
            Parameter("FBE_NODE_9_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_9_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_9_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_9(CTIMP013ProcessingFBE_NODE_9 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_9_FCY
        {
            get { return Get<decimal>("FBE_NODE_9_FCY"); }
            set { Set("FBE_NODE_9_FCY", value); }
        }

        public byte FBE_NODE_9_Q
        {
            get { return Get<byte>("FBE_NODE_9_Q"); }
            set { Set("FBE_NODE_9_Q", value); }
        }

        public short FBE_NODE_9_DEPTH
        {
            get { return Get<short>("FBE_NODE_9_DEPTH"); }
            set { Set("FBE_NODE_9_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_10 of the TIMP013Processing endpoint (block 30), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_10 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_10() : base(30)
        {
            Parameter("FBE_NODE_10_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_10_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_10_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_10(CTIMP013ProcessingFBE_NODE_10 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_10_FCY
        {
            get { return Get<decimal>("FBE_NODE_10_FCY"); }
            set { Set("FBE_NODE_10_FCY", value); }
        }

        public byte FBE_NODE_10_Q
        {
            get { return Get<byte>("FBE_NODE_10_Q"); }
            set { Set("FBE_NODE_10_Q", value); }
        }

        public short FBE_NODE_10_DEPTH
        {
            get { return Get<short>("FBE_NODE_10_DEPTH"); }
            set { Set("FBE_NODE_10_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_11 of the TIMP013Processing endpoint (block 31), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_11 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_11() : base(31)
        {
            Parameter("FBE_NODE_11_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_11_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_11_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_11(CTIMP013ProcessingFBE_NODE_11 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_11_FCY
        {
            get { return Get<decimal>("FBE_NODE_11_FCY"); }
            set { Set("FBE_NODE_11_FCY", value); }
        }

        public byte FBE_NODE_11_Q
        {
            get { return Get<byte>("FBE_NODE_11_Q"); }
            set { Set("FBE_NODE_11_Q", value); }
        }

        public short FBE_NODE_11_DEPTH
        {
            get { return Get<short>("FBE_NODE_11_DEPTH"); }
            set { Set("FBE_NODE_11_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_12 of the TIMP013Processing endpoint (block 32), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_12 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_12() : base(32)
        {
            Parameter("FBE_NODE_12_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_12_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_12_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_12(CTIMP013ProcessingFBE_NODE_12 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_12_FCY
        {
            get { return Get<decimal>("FBE_NODE_12_FCY"); }
            set { Set("FBE_NODE_12_FCY", value); }
        }

        public byte FBE_NODE_12_Q
        {
            get { return Get<byte>("FBE_NODE_12_Q"); }
            set { Set("FBE_NODE_12_Q", value); }
        }

        public short FBE_NODE_12_DEPTH
        {
            get { return Get<short>("FBE_NODE_12_DEPTH"); }
            set { Set("FBE_NODE_12_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_13 of the TIMP013Processing endpoint (block 33), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_13 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_13() : base(33)
        {
            Parameter("FBE_NODE_13_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_13_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_13_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_13(CTIMP013ProcessingFBE_NODE_13 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_13_FCY
        {
            get { return Get<decimal>("FBE_NODE_13_FCY"); }
            set { Set("FBE_NODE_13_FCY", value); }
        }

        public byte FBE_NODE_13_Q
        {
            get { return Get<byte>("FBE_NODE_13_Q"); }
            set { Set("FBE_NODE_13_Q", value); }
        }

        public short FBE_NODE_13_DEPTH
        {
            get { return Get<short>("FBE_NODE_13_DEPTH"); }
            set { Set("FBE_NODE_13_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_14 of the TIMP013Processing endpoint (block 34), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_14 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_14() : base(34)
        {
            Parameter("FBE_NODE_14_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_14_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_14_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_14(CTIMP013ProcessingFBE_NODE_14 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_14_FCY
        {
            get { return Get<decimal>("FBE_NODE_14_FCY"); }
            set { Set("FBE_NODE_14_FCY", value); }
        }

        public byte FBE_NODE_14_Q
        {
            get { return Get<byte>("FBE_NODE_14_Q"); }
            set { Set("FBE_NODE_14_Q", value); }
        }

        public short FBE_NODE_14_DEPTH
        {
            get { return Get<short>("FBE_NODE_14_DEPTH"); }
            set { Set("FBE_NODE_14_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_15 of the TIMP013Processing endpoint (block 35), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_15 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_15() : base(35)
        {
            Parameter("FBE_NODE_15_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_15_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_15_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_15(CTIMP013ProcessingFBE_NODE_15 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_15_FCY
        {
            get { return Get<decimal>("FBE_NODE_15_FCY"); }
            set { Set("FBE_NODE_15_FCY", value); }
        }

        public byte FBE_NODE_15_Q
        {
            get { return Get<byte>("FBE_NODE_15_Q"); }
            set { Set("FBE_NODE_15_Q", value); }
        }

        public short FBE_NODE_15_DEPTH
        {
            get { return Get<short>("FBE_NODE_15_DEPTH"); }
            set { Set("FBE_NODE_15_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_16 of the TIMP013Processing endpoint (block 36), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE_NODE_16 : CParameterBlock
    {
        public CTIMP013ProcessingFBE_NODE_16() : base(36)
        {
            Parameter("FBE_NODE_16_FCY", 1, 8, 0m);
            Parameter("FBE_NODE_16_Q", 2, 8, (byte)0);
            Parameter("FBE_NODE_16_DEPTH", 3, 8, (short)0);
        }

        public CTIMP013ProcessingFBE_NODE_16(CTIMP013ProcessingFBE_NODE_16 other) : this()
        {
            SetValues(other);
        }

        public decimal FBE_NODE_16_FCY
        {
            get { return Get<decimal>("FBE_NODE_16_FCY"); }
            set { Set("FBE_NODE_16_FCY", value); }
        }

        public byte FBE_NODE_16_Q
        {
            get { return Get<byte>("FBE_NODE_16_Q"); }
            set { Set("FBE_NODE_16_Q", value); }
        }

        public short FBE_NODE_16_DEPTH
        {
            get { return Get<short>("FBE_NODE_16_DEPTH"); }
            set { Set("FBE_NODE_16_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE of the TIMP013Processing endpoint (block 0), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013ProcessingFBE : CParameterBlock
    {
        public CTIMP013ProcessingFBE() : base(0)
        {
            Parameter("FBE_TARGET_GAIN_BF", 1, 8, (byte)0);
            Parameter("FBE_MAX_REQ_FIXED_NODES", 2, 8, (byte)0);
            Parameter("FBE_DEPTH_MODE", 3, 8, 0m);
            Parameter("FBE_MODE", 4, 8, (byte)0);
            Parameter("FBE_RING_ELIMINATION", 5, 8, (byte)0);
            Parameter("FBE_Q", 6, 8, 0m);
            Parameter("FBE_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP013ProcessingFBE(CTIMP013ProcessingFBE other) : this()
        {
            SetValues(other);
        }

        public byte FBE_TARGET_GAIN_BF
        {
            get { return Get<byte>("FBE_TARGET_GAIN_BF"); }
            set { Set("FBE_TARGET_GAIN_BF", value); }
        }

        public byte FBE_MAX_REQ_FIXED_NODES
        {
            get { return Get<byte>("FBE_MAX_REQ_FIXED_NODES"); }
            set { Set("FBE_MAX_REQ_FIXED_NODES", value); }
        }

        public decimal FBE_DEPTH_MODE
        {
            get { return Get<decimal>("FBE_DEPTH_MODE"); }
            set { Set("FBE_DEPTH_MODE", value); }
        }

        public byte FBE_MODE
        {
            get { return Get<byte>("FBE_MODE"); }
            set { Set("FBE_MODE", value); }
        }

        public byte FBE_RING_ELIMINATION
        {
            get { return Get<byte>("FBE_RING_ELIMINATION"); }
            set { Set("FBE_RING_ELIMINATION", value); }
        }

        public decimal FBE_Q
        {
            get { return Get<decimal>("FBE_Q"); }
            set { Set("FBE_Q", value); }
        }

        public byte FBE_ENABLE
        {
            get { return Get<byte>("FBE_ENABLE"); }
            set { Set("FBE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The TIMP013Processing endpoint (endpoint type 9) and its blocks.
    /// </summary>
    public class CTIMP013Processing : CEndPoint
    {
        public CTIMP013Processing() : base(9)
        {
            TIMP013ProcessingLEVEL = Block(new CTIMP013ProcessingLEVEL());
            TIMP013ProcessingDELAY = Block(new CTIMP013ProcessingDELAY());
            TIMP013ProcessingCOMPRESSOR = Block(new CTIMP013ProcessingCOMPRESSOR());
            TIMP013ProcessingFILTER_1 = Block(new CTIMP013ProcessingFILTER_1());
            TIMP013ProcessingFILTER_2 = Block(new CTIMP013ProcessingFILTER_2());
            TIMP013ProcessingFILTER_3 = Block(new CTIMP013ProcessingFILTER_3());
            TIMP013ProcessingFILTER_4 = Block(new CTIMP013ProcessingFILTER_4());
            TIMP013ProcessingFILTER_5 = Block(new CTIMP013ProcessingFILTER_5());
            TIMP013ProcessingFILTER_6 = Block(new CTIMP013ProcessingFILTER_6());
            TIMP013ProcessingFILTER_7 = Block(new CTIMP013ProcessingFILTER_7());
            TIMP013ProcessingFILTER_8 = Block(new CTIMP013ProcessingFILTER_8());
            TIMP013ProcessingFILTER_9 = Block(new CTIMP013ProcessingFILTER_9());
            TIMP013ProcessingFILTER_10 = Block(new CTIMP013ProcessingFILTER_10());
            TIMP013ProcessingFILTER_11 = Block(new CTIMP013ProcessingFILTER_11());
            TIMP013ProcessingFILTER_12 = Block(new CTIMP013ProcessingFILTER_12());
            TIMP013ProcessingFILTER_13 = Block(new CTIMP013ProcessingFILTER_13());
            TIMP013ProcessingFILTER_14 = Block(new CTIMP013ProcessingFILTER_14());
            TIMP013ProcessingFILTER_15 = Block(new CTIMP013ProcessingFILTER_15());
            TIMP013ProcessingFBE_INIT = Block(new CTIMP013ProcessingFBE_INIT());
            TIMP013ProcessingFBE_NODE_1 = Block(new CTIMP013ProcessingFBE_NODE_1());
            TIMP013ProcessingFBE_NODE_2 = Block(new CTIMP013ProcessingFBE_NODE_2());
            TIMP013ProcessingFBE_NODE_3 = Block(new CTIMP013ProcessingFBE_NODE_3());
            TIMP013ProcessingFBE_NODE_4 = Block(new CTIMP013ProcessingFBE_NODE_4());
            TIMP013ProcessingFBE_NODE_5 = Block(new CTIMP013ProcessingFBE_NODE_5());
            TIMP013ProcessingFBE_NODE_6 = Block(new CTIMP013ProcessingFBE_NODE_6());
            TIMP013ProcessingFBE_NODE_7 = Block(new CTIMP013ProcessingFBE_NODE_7());
            TIMP013ProcessingFBE_NODE_8 = Block(new CTIMP013ProcessingFBE_NODE_8());
            TIMP013ProcessingFBE_NODE_9 = Block(new CTIMP013ProcessingFBE_NODE_9());
            TIMP013ProcessingFBE_NODE_10 = Block(new CTIMP013ProcessingFBE_NODE_10());
            TIMP013ProcessingFBE_NODE_11 = Block(new CTIMP013ProcessingFBE_NODE_11());
            TIMP013ProcessingFBE_NODE_12 = Block(new CTIMP013ProcessingFBE_NODE_12());
            TIMP013ProcessingFBE_NODE_13 = Block(new CTIMP013ProcessingFBE_NODE_13());
            TIMP013ProcessingFBE_NODE_14 = Block(new CTIMP013ProcessingFBE_NODE_14());
            TIMP013ProcessingFBE_NODE_15 = Block(new CTIMP013ProcessingFBE_NODE_15());
            TIMP013ProcessingFBE_NODE_16 = Block(new CTIMP013ProcessingFBE_NODE_16());
            TIMP013ProcessingFBE = Block(new CTIMP013ProcessingFBE());
        }

        public CTIMP013Processing(CTIMP013Processing other) : this()
        {
            SetValues(other);
        }

        public CTIMP013ProcessingLEVEL TIMP013ProcessingLEVEL { get; private set; }

        public CTIMP013ProcessingDELAY TIMP013ProcessingDELAY { get; private set; }

        public CTIMP013ProcessingCOMPRESSOR TIMP013ProcessingCOMPRESSOR { get; private set; }

        public CTIMP013ProcessingFILTER_1 TIMP013ProcessingFILTER_1 { get; private set; }

        public CTIMP013ProcessingFILTER_2 TIMP013ProcessingFILTER_2 { get; private set; }

        public CTIMP013ProcessingFILTER_3 TIMP013ProcessingFILTER_3 { get; private set; }

        public CTIMP013ProcessingFILTER_4 TIMP013ProcessingFILTER_4 { get; private set; }

        public CTIMP013ProcessingFILTER_5 TIMP013ProcessingFILTER_5 { get; private set; }

        public CTIMP013ProcessingFILTER_6 TIMP013ProcessingFILTER_6 { get; private set; }

        public CTIMP013ProcessingFILTER_7 TIMP013ProcessingFILTER_7 { get; private set; }

        public CTIMP013ProcessingFILTER_8 TIMP013ProcessingFILTER_8 { get; private set; }

        public CTIMP013ProcessingFILTER_9 TIMP013ProcessingFILTER_9 { get; private set; }

        public CTIMP013ProcessingFILTER_10 TIMP013ProcessingFILTER_10 { get; private set; }

        public CTIMP013ProcessingFILTER_11 TIMP013ProcessingFILTER_11 { get; private set; }

        public CTIMP013ProcessingFILTER_12 TIMP013ProcessingFILTER_12 { get; private set; }

        public CTIMP013ProcessingFILTER_13 TIMP013ProcessingFILTER_13 { get; private set; }

        public CTIMP013ProcessingFILTER_14 TIMP013ProcessingFILTER_14 { get; private set; }

        public CTIMP013ProcessingFILTER_15 TIMP013ProcessingFILTER_15 { get; private set; }

        public CTIMP013ProcessingFBE_INIT TIMP013ProcessingFBE_INIT { get; private set; }

        public CTIMP013ProcessingFBE_NODE_1 TIMP013ProcessingFBE_NODE_1 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_2 TIMP013ProcessingFBE_NODE_2 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_3 TIMP013ProcessingFBE_NODE_3 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_4 TIMP013ProcessingFBE_NODE_4 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_5 TIMP013ProcessingFBE_NODE_5 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_6 TIMP013ProcessingFBE_NODE_6 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_7 TIMP013ProcessingFBE_NODE_7 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_8 TIMP013ProcessingFBE_NODE_8 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_9 TIMP013ProcessingFBE_NODE_9 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_10 TIMP013ProcessingFBE_NODE_10 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_11 TIMP013ProcessingFBE_NODE_11 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_12 TIMP013ProcessingFBE_NODE_12 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_13 TIMP013ProcessingFBE_NODE_13 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_14 TIMP013ProcessingFBE_NODE_14 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_15 TIMP013ProcessingFBE_NODE_15 { get; private set; }

        public CTIMP013ProcessingFBE_NODE_16 TIMP013ProcessingFBE_NODE_16 { get; private set; }

        public CTIMP013ProcessingFBE TIMP013ProcessingFBE { get; private set; }
    }
}
