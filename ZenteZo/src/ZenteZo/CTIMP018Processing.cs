using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018Processing endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingLEVEL : CParameterBlock
    {
        public CTIMP018ProcessingLEVEL() : base(1)
        {
            Parameter("TIMP018ProcessingLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("TIMP018ProcessingLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("TIMP018ProcessingLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
            Parameter("TIMP018ProcessingLEVEL_LEVEL_LABEL", 8, 129, String.Empty);
        }

        public CTIMP018ProcessingLEVEL(CTIMP018ProcessingLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP018ProcessingLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP018ProcessingLEVEL_LEVEL_GAIN", value); }
        }

        public byte TIMP018ProcessingLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP018ProcessingLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP018ProcessingLEVEL_LEVEL_MUTE", value); }
        }

        public decimal TIMP018ProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP018ProcessingLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP018ProcessingLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP018ProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP018ProcessingLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP018ProcessingLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string TIMP018ProcessingLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP018ProcessingLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP018ProcessingLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the TIMP018Processing endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingDELAY : CParameterBlock
    {
        public CTIMP018ProcessingDELAY() : base(2)
        {
            Parameter("TIMP018ProcessingDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CTIMP018ProcessingDELAY(CTIMP018ProcessingDELAY other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingDELAY_DELAY_ENABLE"); }
            set { Set("TIMP018ProcessingDELAY_DELAY_ENABLE", value); }
        }

        public decimal TIMP018ProcessingDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("TIMP018ProcessingDELAY_DELAY_VALUE"); }
            set { Set("TIMP018ProcessingDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block COMPRESSOR of the TIMP018Processing endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingCOMPRESSOR : CParameterBlock
    {
        public CTIMP018ProcessingCOMPRESSOR() : base(3)
        {
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ENABLE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_GROUP", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", 3, 8, 0m);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", 4, 8, 0m);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ATTACK", 5, 8, 0m);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RATIO", 6, 8, 0m);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RELEASE", 7, 8, (ushort)0);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", 8, 8, (byte)0);
            Parameter("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY", 9, 8, 0m);
        }

        public CTIMP018ProcessingCOMPRESSOR(CTIMP018ProcessingCOMPRESSOR other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ENABLE"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ENABLE", value); }
        }

        public byte TIMP018ProcessingCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return Get<byte>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_GROUP"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_GROUP", value); }
        }

        public decimal TIMP018ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return Get<decimal>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", value); }
        }

        public decimal TIMP018ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return Get<decimal>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", value); }
        }

        public decimal TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return Get<decimal>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ATTACK"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_ATTACK", value); }
        }

        public decimal TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return Get<decimal>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RATIO"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RATIO", value); }
        }

        public ushort TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return Get<ushort>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RELEASE"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_RELEASE", value); }
        }

        public byte TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", value); }
        }

        public decimal TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return Get<decimal>("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY"); }
            set { Set("TIMP018ProcessingCOMPRESSOR_COMPRESSOR_DELAY", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the TIMP018Processing endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_1 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_1() : base(4)
        {
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_1(CTIMP018ProcessingFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_1_FILTER_1_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_1_FILTER_1_FCY"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_1_FILTER_1_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_1_FILTER_1_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_1_FILTER_1_SFT"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_1_FILTER_1_BW"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_1_FILTER_1_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the TIMP018Processing endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_3 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_3() : base(6)
        {
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_3_FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_3(CTIMP018ProcessingFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_3_FILTER_3_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_3_FILTER_3_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_3_FILTER_3_FCY"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_3_FILTER_3_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_3_FILTER_3_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_3_FILTER_3_SFT"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_3_FILTER_3_BW"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_3_FILTER_3_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the TIMP018Processing endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_4 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_4() : base(7)
        {
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_4(CTIMP018ProcessingFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_4_FILTER_4_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_4_FILTER_4_FCY"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_4_FILTER_4_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_4_FILTER_4_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_4_FILTER_4_SFT"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_4_FILTER_4_BW"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_4_FILTER_4_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_5 of the TIMP018Processing endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_5 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_5() : base(8)
        {
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_5_FILTER_5_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_5(CTIMP018ProcessingFILTER_5 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_5_FILTER_5_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_5_FILTER_5_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_5_FILTER_5_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_5_FILTER_5_FCY"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_5_FILTER_5_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_5_FILTER_5_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_5_FILTER_5_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_5_FILTER_5_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_5_FILTER_5_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_5_FILTER_5_SFT"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_5_FILTER_5_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_5_FILTER_5_BW"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_5_FILTER_5_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_5_FILTER_5_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_5_FILTER_5_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_7 of the TIMP018Processing endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_7 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_7() : base(10)
        {
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_7_FILTER_7_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_7(CTIMP018ProcessingFILTER_7 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_7_FILTER_7_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_7_FILTER_7_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_7_FILTER_7_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_7_FILTER_7_FCY"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_7_FILTER_7_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_7_FILTER_7_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_7_FILTER_7_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_7_FILTER_7_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_7_FILTER_7_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_7_FILTER_7_SFT"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_7_FILTER_7_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_7_FILTER_7_BW"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_7_FILTER_7_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_7_FILTER_7_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_7_FILTER_7_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_8 of the TIMP018Processing endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_8 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_8() : base(11)
        {
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_8_FILTER_8_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_8(CTIMP018ProcessingFILTER_8 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_8_FILTER_8_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_8_FILTER_8_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_8_FILTER_8_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_8_FILTER_8_FCY"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_8_FILTER_8_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_8_FILTER_8_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_8_FILTER_8_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_8_FILTER_8_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_8_FILTER_8_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_8_FILTER_8_SFT"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_8_FILTER_8_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_8_FILTER_8_BW"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_8_FILTER_8_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_8_FILTER_8_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_8_FILTER_8_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_9 of the TIMP018Processing endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_9 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_9() : base(12)
        {
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_9_FILTER_9_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_9(CTIMP018ProcessingFILTER_9 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_9_FILTER_9_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_9_FILTER_9_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_9_FILTER_9_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_9_FILTER_9_FCY"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_9_FILTER_9_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_9_FILTER_9_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_9_FILTER_9_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_9_FILTER_9_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_9_FILTER_9_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_9_FILTER_9_SFT"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_9_FILTER_9_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_9_FILTER_9_BW"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_9_FILTER_9_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_9_FILTER_9_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_9_FILTER_9_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_10 of the TIMP018Processing endpoint (block 13), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_10 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_10() : base(13)
        {
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_10_FILTER_10_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_10(CTIMP018ProcessingFILTER_10 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_10_FILTER_10_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_10_FILTER_10_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_10_FILTER_10_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_10_FILTER_10_FCY"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_10_FILTER_10_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_10_FILTER_10_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_10_FILTER_10_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_10_FILTER_10_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_10_FILTER_10_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_10_FILTER_10_SFT"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_10_FILTER_10_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_10_FILTER_10_BW"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_10_FILTER_10_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_10_FILTER_10_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_10_FILTER_10_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_12 of the TIMP018Processing endpoint (block 15), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_12 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_12() : base(15)
        {
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_12_FILTER_12_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_12(CTIMP018ProcessingFILTER_12 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_12_FILTER_12_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_12_FILTER_12_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_12_FILTER_12_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_12_FILTER_12_FCY"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_12_FILTER_12_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_12_FILTER_12_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_12_FILTER_12_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_12_FILTER_12_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_12_FILTER_12_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_12_FILTER_12_SFT"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_12_FILTER_12_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_12_FILTER_12_BW"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_12_FILTER_12_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_12_FILTER_12_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_12_FILTER_12_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_13 of the TIMP018Processing endpoint (block 16), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_13 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_13() : base(16)
        {
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_13_FILTER_13_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_13(CTIMP018ProcessingFILTER_13 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_13_FILTER_13_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_13_FILTER_13_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_13_FILTER_13_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_13_FILTER_13_FCY"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_13_FILTER_13_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_13_FILTER_13_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_13_FILTER_13_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_13_FILTER_13_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_13_FILTER_13_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_13_FILTER_13_SFT"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_13_FILTER_13_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_13_FILTER_13_BW"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_13_FILTER_13_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_13_FILTER_13_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_13_FILTER_13_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_15 of the TIMP018Processing endpoint (block 18), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFILTER_15 : CParameterBlock
    {
        public CTIMP018ProcessingFILTER_15() : base(18)
        {
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_TYPE", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_FCY", 2, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_GAIN", 3, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_SLOPE", 4, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_SFT", 5, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_BW", 6, 129, String.Empty);
            Parameter("TIMP018ProcessingFILTER_15_FILTER_15_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFILTER_15(CTIMP018ProcessingFILTER_15 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFILTER_15_FILTER_15_TYPE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_15_FILTER_15_TYPE"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_TYPE", value); }
        }

        public string TIMP018ProcessingFILTER_15_FILTER_15_FCY
        {
            get { return Get<string>("TIMP018ProcessingFILTER_15_FILTER_15_FCY"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_FCY", value); }
        }

        public string TIMP018ProcessingFILTER_15_FILTER_15_GAIN
        {
            get { return Get<string>("TIMP018ProcessingFILTER_15_FILTER_15_GAIN"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_GAIN", value); }
        }

        public string TIMP018ProcessingFILTER_15_FILTER_15_SLOPE
        {
            get { return Get<string>("TIMP018ProcessingFILTER_15_FILTER_15_SLOPE"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_SLOPE", value); }
        }

        public string TIMP018ProcessingFILTER_15_FILTER_15_SFT
        {
            get { return Get<string>("TIMP018ProcessingFILTER_15_FILTER_15_SFT"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_SFT", value); }
        }

        public string TIMP018ProcessingFILTER_15_FILTER_15_BW
        {
            get { return Get<string>("TIMP018ProcessingFILTER_15_FILTER_15_BW"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_BW", value); }
        }

        public byte TIMP018ProcessingFILTER_15_FILTER_15_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFILTER_15_FILTER_15_ENABLE"); }
            set { Set("TIMP018ProcessingFILTER_15_FILTER_15_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FBE_INIT of the TIMP018Processing endpoint (block 20), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_INIT : CParameterBlock
    {
        public CTIMP018ProcessingFBE_INIT() : base(20)
        {
            Parameter("TIMP018ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES", 1, 8, 0m);
        }

        public CTIMP018ProcessingFBE_INIT(CTIMP018ProcessingFBE_INIT other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES"); }
            set { Set("TIMP018ProcessingFBE_INIT_FBE_INIT_ACTUAL_FIXED_NODES", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_1 of the TIMP018Processing endpoint (block 21), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_1 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_1() : base(21)
        {
            Parameter("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_1(CTIMP018ProcessingFBE_NODE_1 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_1_FBE_NODE_1_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_2 of the TIMP018Processing endpoint (block 22), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_2 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_2() : base(22)
        {
            Parameter("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_2(CTIMP018ProcessingFBE_NODE_2 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_2_FBE_NODE_2_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_3 of the TIMP018Processing endpoint (block 23), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_3 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_3() : base(23)
        {
            Parameter("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_3(CTIMP018ProcessingFBE_NODE_3 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_3_FBE_NODE_3_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_4 of the TIMP018Processing endpoint (block 24), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_4 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_4() : base(24)
        {
            Parameter("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_4(CTIMP018ProcessingFBE_NODE_4 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_4_FBE_NODE_4_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_5 of the TIMP018Processing endpoint (block 25), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_5 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_5() : base(25)
        {
            Parameter("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_5(CTIMP018ProcessingFBE_NODE_5 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_5_FBE_NODE_5_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_6 of the TIMP018Processing endpoint (block 26), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_6 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_6() : base(26)
        {
            Parameter("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_6(CTIMP018ProcessingFBE_NODE_6 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_6_FBE_NODE_6_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_7 of the TIMP018Processing endpoint (block 27), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_7 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_7() : base(27)
        {
            Parameter("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_7(CTIMP018ProcessingFBE_NODE_7 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_7_FBE_NODE_7_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_8 of the TIMP018Processing endpoint (block 28), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_8 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_8() : base(28)
        {
            Parameter("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_8(CTIMP018ProcessingFBE_NODE_8 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_8_FBE_NODE_8_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_9 of the TIMP018Processing endpoint (block 29), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_9 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_9() : base(29)
        {
            Parameter("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_9(CTIMP018ProcessingFBE_NODE_9 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_9_FBE_NODE_9_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_10 of the TIMP018Processing endpoint (block 30), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_10 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_10() : base(30)
        {
            Parameter("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_10(CTIMP018ProcessingFBE_NODE_10 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_10_FBE_NODE_10_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_11 of the TIMP018Processing endpoint (block 31), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_11 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_11() : base(31)
        {
            Parameter("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_11(CTIMP018ProcessingFBE_NODE_11 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_11_FBE_NODE_11_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_12 of the TIMP018Processing endpoint (block 32), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_12 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_12() : base(32)
        {
            Parameter("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_12(CTIMP018ProcessingFBE_NODE_12 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_12_FBE_NODE_12_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_13 of the TIMP018Processing endpoint (block 33), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_13 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_13() : base(33)
        {
            Parameter("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_13(CTIMP018ProcessingFBE_NODE_13 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_13_FBE_NODE_13_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_14 of the TIMP018Processing endpoint (block 34), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_14 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_14() : base(34)
        {
            Parameter("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_14(CTIMP018ProcessingFBE_NODE_14 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_14_FBE_NODE_14_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_15 of the TIMP018Processing endpoint (block 35), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_15 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_15() : base(35)
        {
            Parameter("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_15(CTIMP018ProcessingFBE_NODE_15 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_15_FBE_NODE_15_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE_NODE_16 of the TIMP018Processing endpoint (block 36), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE_NODE_16 : CParameterBlock
    {
        public CTIMP018ProcessingFBE_NODE_16() : base(36)
        {
            Parameter("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_FCY", 1, 8, 0m);
            Parameter("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_Q", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH", 3, 8, (short)0);
        }

        public CTIMP018ProcessingFBE_NODE_16(CTIMP018ProcessingFBE_NODE_16 other) : this()
        {
            SetValues(other);
        }

        public decimal TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_FCY
        {
            get { return Get<decimal>("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_FCY"); }
            set { Set("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_FCY", value); }
        }

        public byte TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_Q"); }
            set { Set("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_Q", value); }
        }

        public short TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH
        {
            get { return Get<short>("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH"); }
            set { Set("TIMP018ProcessingFBE_NODE_16_FBE_NODE_16_DEPTH", value); }
        }
    }

    /// <summary>
    /// Block FBE of the TIMP018Processing endpoint (block 0), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018ProcessingFBE : CParameterBlock
    {
        public CTIMP018ProcessingFBE() : base(0)
        {
            Parameter("TIMP018ProcessingFBE_FBE_TARGET_GAIN_BF", 1, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_FBE_MAX_REQ_FIXED_NODES", 2, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_FBE_DEPTH_MODE", 3, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_FBE_MODE", 4, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_FBE_RING_ELIMINATION", 5, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_FBE_Q", 6, 8, (byte)0);
            Parameter("TIMP018ProcessingFBE_FBE_ENABLE", 7, 8, (byte)0);
        }

        public CTIMP018ProcessingFBE(CTIMP018ProcessingFBE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018ProcessingFBE_FBE_TARGET_GAIN_BF
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_TARGET_GAIN_BF"); }
            set { Set("TIMP018ProcessingFBE_FBE_TARGET_GAIN_BF", value); }
        }

        public byte TIMP018ProcessingFBE_FBE_MAX_REQ_FIXED_NODES
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_MAX_REQ_FIXED_NODES"); }
            set { Set("TIMP018ProcessingFBE_FBE_MAX_REQ_FIXED_NODES", value); }
        }

        public byte TIMP018ProcessingFBE_FBE_DEPTH_MODE
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_DEPTH_MODE"); }
            set { Set("TIMP018ProcessingFBE_FBE_DEPTH_MODE", value); }
        }

        public byte TIMP018ProcessingFBE_FBE_MODE
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_MODE"); }
            set { Set("TIMP018ProcessingFBE_FBE_MODE", value); }
        }

        public byte TIMP018ProcessingFBE_FBE_RING_ELIMINATION
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_RING_ELIMINATION"); }
            set { Set("TIMP018ProcessingFBE_FBE_RING_ELIMINATION", value); }
        }

        public byte TIMP018ProcessingFBE_FBE_Q
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_Q"); }
            set { Set("TIMP018ProcessingFBE_FBE_Q", value); }
        }

        public byte TIMP018ProcessingFBE_FBE_ENABLE
        {
            get { return Get<byte>("TIMP018ProcessingFBE_FBE_ENABLE"); }
            set { Set("TIMP018ProcessingFBE_FBE_ENABLE", value); }
        }
    }

    /// <summary>
    /// The TIMP018Processing endpoint (endpoint type 9) and its blocks.
    /// </summary>
    public class CTIMP018Processing : CEndPoint
    {
        public CTIMP018Processing() : base(9)
        {
            TIMP018ProcessingLEVEL = Block(new CTIMP018ProcessingLEVEL());
            TIMP018ProcessingDELAY = Block(new CTIMP018ProcessingDELAY());
            TIMP018ProcessingCOMPRESSOR = Block(new CTIMP018ProcessingCOMPRESSOR());
            TIMP018ProcessingFILTER_1 = Block(new CTIMP018ProcessingFILTER_1());
            TIMP018ProcessingFILTER_2 = Block(new CTIMP018ProcessingFILTER_2());
            TIMP018ProcessingFILTER_3 = Block(new CTIMP018ProcessingFILTER_3());
            TIMP018ProcessingFILTER_4 = Block(new CTIMP018ProcessingFILTER_4());
            TIMP018ProcessingFILTER_5 = Block(new CTIMP018ProcessingFILTER_5());
            TIMP018ProcessingFILTER_6 = Block(new CTIMP018ProcessingFILTER_6());
            TIMP018ProcessingFILTER_7 = Block(new CTIMP018ProcessingFILTER_7());
            TIMP018ProcessingFILTER_8 = Block(new CTIMP018ProcessingFILTER_8());
            TIMP018ProcessingFILTER_9 = Block(new CTIMP018ProcessingFILTER_9());
            TIMP018ProcessingFILTER_10 = Block(new CTIMP018ProcessingFILTER_10());
            TIMP018ProcessingFILTER_11 = Block(new CTIMP018ProcessingFILTER_11());
            TIMP018ProcessingFILTER_12 = Block(new CTIMP018ProcessingFILTER_12());
            TIMP018ProcessingFILTER_13 = Block(new CTIMP018ProcessingFILTER_13());
            TIMP018ProcessingFILTER_14 = Block(new CTIMP018ProcessingFILTER_14());
            TIMP018ProcessingFILTER_15 = Block(new CTIMP018ProcessingFILTER_15());
            TIMP018ProcessingFBE_INIT = Block(new CTIMP018ProcessingFBE_INIT());
            TIMP018ProcessingFBE_NODE_1 = Block(new CTIMP018ProcessingFBE_NODE_1());
            TIMP018ProcessingFBE_NODE_2 = Block(new CTIMP018ProcessingFBE_NODE_2());
            TIMP018ProcessingFBE_NODE_3 = Block(new CTIMP018ProcessingFBE_NODE_3());
            TIMP018ProcessingFBE_NODE_4 = Block(new CTIMP018ProcessingFBE_NODE_4());
            TIMP018ProcessingFBE_NODE_5 = Block(new CTIMP018ProcessingFBE_NODE_5());
            TIMP018ProcessingFBE_NODE_6 = Block(new CTIMP018ProcessingFBE_NODE_6());
            TIMP018ProcessingFBE_NODE_7 = Block(new CTIMP018ProcessingFBE_NODE_7());
            TIMP018ProcessingFBE_NODE_8 = Block(new CTIMP018ProcessingFBE_NODE_8());
            TIMP018ProcessingFBE_NODE_9 = Block(new CTIMP018ProcessingFBE_NODE_9());
            TIMP018ProcessingFBE_NODE_10 = Block(new CTIMP018ProcessingFBE_NODE_10());
            TIMP018ProcessingFBE_NODE_11 = Block(new CTIMP018ProcessingFBE_NODE_11());
            TIMP018ProcessingFBE_NODE_12 = Block(new CTIMP018ProcessingFBE_NODE_12());
            TIMP018ProcessingFBE_NODE_13 = Block(new CTIMP018ProcessingFBE_NODE_13());
            TIMP018ProcessingFBE_NODE_14 = Block(new CTIMP018ProcessingFBE_NODE_14());
            TIMP018ProcessingFBE_NODE_15 = Block(new CTIMP018ProcessingFBE_NODE_15());
            TIMP018ProcessingFBE_NODE_16 = Block(new CTIMP018ProcessingFBE_NODE_16());
            TIMP018ProcessingFBE = Block(new CTIMP018ProcessingFBE());
        }

        public CTIMP018Processing(CTIMP018Processing other) : this()
        {
            SetValues(other);
        }

        public CTIMP018ProcessingLEVEL TIMP018ProcessingLEVEL { get; private set; }

        public CTIMP018ProcessingDELAY TIMP018ProcessingDELAY { get; private set; }

        public CTIMP018ProcessingCOMPRESSOR TIMP018ProcessingCOMPRESSOR { get; private set; }

        public CTIMP018ProcessingFILTER_1 TIMP018ProcessingFILTER_1 { get; private set; }

        public CTIMP018ProcessingFILTER_2 TIMP018ProcessingFILTER_2 { get; private set; }

        public CTIMP018ProcessingFILTER_3 TIMP018ProcessingFILTER_3 { get; private set; }

        public CTIMP018ProcessingFILTER_4 TIMP018ProcessingFILTER_4 { get; private set; }

        public CTIMP018ProcessingFILTER_5 TIMP018ProcessingFILTER_5 { get; private set; }

        public CTIMP018ProcessingFILTER_6 TIMP018ProcessingFILTER_6 { get; private set; }

        public CTIMP018ProcessingFILTER_7 TIMP018ProcessingFILTER_7 { get; private set; }

        public CTIMP018ProcessingFILTER_8 TIMP018ProcessingFILTER_8 { get; private set; }

        public CTIMP018ProcessingFILTER_9 TIMP018ProcessingFILTER_9 { get; private set; }

        public CTIMP018ProcessingFILTER_10 TIMP018ProcessingFILTER_10 { get; private set; }

        public CTIMP018ProcessingFILTER_11 TIMP018ProcessingFILTER_11 { get; private set; }

        public CTIMP018ProcessingFILTER_12 TIMP018ProcessingFILTER_12 { get; private set; }

        public CTIMP018ProcessingFILTER_13 TIMP018ProcessingFILTER_13 { get; private set; }

        public CTIMP018ProcessingFILTER_14 TIMP018ProcessingFILTER_14 { get; private set; }

        public CTIMP018ProcessingFILTER_15 TIMP018ProcessingFILTER_15 { get; private set; }

        public CTIMP018ProcessingFBE_INIT TIMP018ProcessingFBE_INIT { get; private set; }

        public CTIMP018ProcessingFBE_NODE_1 TIMP018ProcessingFBE_NODE_1 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_2 TIMP018ProcessingFBE_NODE_2 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_3 TIMP018ProcessingFBE_NODE_3 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_4 TIMP018ProcessingFBE_NODE_4 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_5 TIMP018ProcessingFBE_NODE_5 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_6 TIMP018ProcessingFBE_NODE_6 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_7 TIMP018ProcessingFBE_NODE_7 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_8 TIMP018ProcessingFBE_NODE_8 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_9 TIMP018ProcessingFBE_NODE_9 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_10 TIMP018ProcessingFBE_NODE_10 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_11 TIMP018ProcessingFBE_NODE_11 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_12 TIMP018ProcessingFBE_NODE_12 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_13 TIMP018ProcessingFBE_NODE_13 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_14 TIMP018ProcessingFBE_NODE_14 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_15 TIMP018ProcessingFBE_NODE_15 { get; private set; }

        public CTIMP018ProcessingFBE_NODE_16 TIMP018ProcessingFBE_NODE_16 { get; private set; }

        public CTIMP018ProcessingFBE TIMP018ProcessingFBE { get; private set; }
    }
}
