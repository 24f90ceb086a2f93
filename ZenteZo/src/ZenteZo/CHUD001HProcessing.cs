using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001HProcessing endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingLEVEL : CParameterBlock
    {
        public CHUD001HProcessingLEVEL() : base(1)
        {
            Parameter("HUD001HProcessingLEVEL_LEVEL_GAIN", 1, 8, 0m);
            Parameter("HUD001HProcessingLEVEL_LEVEL_MUTE", 2, 8, (byte)0);
            Parameter("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN", 6, 8, 0m);
            Parameter("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN", 7, 8, 0m);
            Parameter("HUD001HProcessingLEVEL_LEVEL_LABEL", 8, 129, String.Empty);
        }

        public CHUD001HProcessingLEVEL(CHUD001HProcessingLEVEL other) : this()
        {
            SetValues(other);
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_GAIN", value); }
        }

        public byte HUD001HProcessingLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001HProcessingLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_MUTE", value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001HProcessingLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_MIN_GAIN", value); }
        }

        public string HUD001HProcessingLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001HProcessingLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001HProcessingLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block DELAY of the HUD001HProcessing endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingDELAY : CParameterBlock
    {
        public CHUD001HProcessingDELAY() : base(2)
        {
            Parameter("HUD001HProcessingDELAY_DELAY_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingDELAY_DELAY_VALUE", 2, 8, 0m);
        }

        public CHUD001HProcessingDELAY(CHUD001HProcessingDELAY other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingDELAY_DELAY_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingDELAY_DELAY_ENABLE"); }
            set { Set("HUD001HProcessingDELAY_DELAY_ENABLE", value); }
        }

        public decimal HUD001HProcessingDELAY_DELAY_VALUE
        {
            get { return Get<decimal>("HUD001HProcessingDELAY_DELAY_VALUE"); }
            set { Set("HUD001HProcessingDELAY_DELAY_VALUE", value); }
        }
    }

    /// <summary>
    /// Block COMPRESSOR of the HUD001HProcessing endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingCOMPRESSOR : CParameterBlock
    {
        public CHUD001HProcessingCOMPRESSOR() : base(3)
        {
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_GROUP", 2, 8, (byte)0);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", 3, 8, 0m);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", 4, 8, 0m);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_ATTACK", 5, 8, 0m);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_RATIO", 6, 8, 0m);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_RELEASE", 7, 8, (ushort)0);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", 8, 8, (byte)0);
            Parameter("HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY", 9, 8, 0m);
        }

        public CHUD001HProcessingCOMPRESSOR(CHUD001HProcessingCOMPRESSOR other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingCOMPRESSOR_COMPRESSOR_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_ENABLE"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_ENABLE", value); }
        }

        public byte HUD001HProcessingCOMPRESSOR_COMPRESSOR_GROUP
        {
            get { return Get<byte>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_GROUP"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_GROUP", value); }
        }

        public decimal HUD001HProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN
        {
            get { return Get<decimal>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_POST_GAIN", value); }
        }

        public decimal HUD001HProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD
        {
            get { return Get<decimal>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_THRESHOLD", value); }
        }

        public decimal HUD001HProcessingCOMPRESSOR_COMPRESSOR_ATTACK
        {
            get { return Get<decimal>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_ATTACK"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_ATTACK", value); }
        }

        public decimal HUD001HProcessingCOMPRESSOR_COMPRESSOR_RATIO
        {
            get { return Get<decimal>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_RATIO"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_RATIO", value); }
        }

        public ushort HUD001HProcessingCOMPRESSOR_COMPRESSOR_RELEASE
        {
            get { return Get<ushort>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_RELEASE"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_RELEASE", value); }
        }

        public byte HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY_ENABLE", value); }
        }

        public decimal HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY
        {
            get { return Get<decimal>("HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY"); }
            set { Set("HUD001HProcessingCOMPRESSOR_COMPRESSOR_DELAY", value); }
        }
    }

    /// <summary>
    /// Block FILTER_1 of the HUD001HProcessing endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_1 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_1() : base(4)
        {
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_1_FILTER_1_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_1(CHUD001HProcessingFILTER_1 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_1_FILTER_1_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_1_FILTER_1_TYPE"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_FCY"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_FCY", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_GAIN"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_SFT"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_SFT", value); }
        }

        public string HUD001HProcessingFILTER_1_FILTER_1_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_1_FILTER_1_BW"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_BW", value); }
        }

        public byte HUD001HProcessingFILTER_1_FILTER_1_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_1_FILTER_1_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_1_FILTER_1_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_2 of the HUD001HProcessing endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_2 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_2() : base(5)
        {
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_2_FILTER_2_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_2(CHUD001HProcessingFILTER_2 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_2_FILTER_2_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_2_FILTER_2_TYPE"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_FCY"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_FCY", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_GAIN"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_SFT"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_SFT", value); }
        }

        public string HUD001HProcessingFILTER_2_FILTER_2_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_2_FILTER_2_BW"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_BW", value); }
        }

        public byte HUD001HProcessingFILTER_2_FILTER_2_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_2_FILTER_2_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_2_FILTER_2_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_3 of the HUD001HProcessing endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_3 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_3() : base(6)
        {
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_3_FILTER_3_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_3(CHUD001HProcessingFILTER_3 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_3_FILTER_3_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_3_FILTER_3_TYPE"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_FCY"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_FCY", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_GAIN"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_SFT"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_SFT", value); }
        }

        public string HUD001HProcessingFILTER_3_FILTER_3_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_3_FILTER_3_BW"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_BW", value); }
        }

        public byte HUD001HProcessingFILTER_3_FILTER_3_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_3_FILTER_3_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_3_FILTER_3_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_4 of the HUD001HProcessing endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_4 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_4() : base(7)
        {
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_4_FILTER_4_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_4(CHUD001HProcessingFILTER_4 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_4_FILTER_4_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_4_FILTER_4_TYPE"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_FCY"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_FCY", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_GAIN"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_SFT"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_SFT", value); }
        }

        public string HUD001HProcessingFILTER_4_FILTER_4_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_4_FILTER_4_BW"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_BW", value); }
        }

        public byte HUD001HProcessingFILTER_4_FILTER_4_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_4_FILTER_4_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_4_FILTER_4_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_5 of the HUD001HProcessing endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_5 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_5() : base(8)
        {
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_5_FILTER_5_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_5(CHUD001HProcessingFILTER_5 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_5_FILTER_5_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_5_FILTER_5_TYPE"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_FCY"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_FCY", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_GAIN"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_SFT"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_SFT", value); }
        }

        public string HUD001HProcessingFILTER_5_FILTER_5_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_5_FILTER_5_BW"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_BW", value); }
        }

        public byte HUD001HProcessingFILTER_5_FILTER_5_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_5_FILTER_5_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_5_FILTER_5_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_7 of the HUD001HProcessing endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_7 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_7() : base(10)
        {
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_7_FILTER_7_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_7(CHUD001HProcessingFILTER_7 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_7_FILTER_7_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_7_FILTER_7_TYPE"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_FCY"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_FCY", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_GAIN"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_SFT"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_SFT", value); }
        }

        public string HUD001HProcessingFILTER_7_FILTER_7_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_7_FILTER_7_BW"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_BW", value); }
        }

        public byte HUD001HProcessingFILTER_7_FILTER_7_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_7_FILTER_7_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_7_FILTER_7_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_8 of the HUD001HProcessing endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_8 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_8() : base(11)
        {
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_8_FILTER_8_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_8(CHUD001HProcessingFILTER_8 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_8_FILTER_8_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_8_FILTER_8_TYPE"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_FCY"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_FCY", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_GAIN"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_SFT"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_SFT", value); }
        }

        public string HUD001HProcessingFILTER_8_FILTER_8_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_8_FILTER_8_BW"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_BW", value); }
        }

        public byte HUD001HProcessingFILTER_8_FILTER_8_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_8_FILTER_8_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_8_FILTER_8_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_11 of the HUD001HProcessing endpoint (block 14), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_11 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_11() : base(14)
        {
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_11_FILTER_11_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_11(CHUD001HProcessingFILTER_11 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_11_FILTER_11_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_11_FILTER_11_TYPE"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_FCY"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_FCY", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_GAIN"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_SFT"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_SFT", value); }
        }

        public string HUD001HProcessingFILTER_11_FILTER_11_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_11_FILTER_11_BW"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_BW", value); }
        }

        public byte HUD001HProcessingFILTER_11_FILTER_11_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_11_FILTER_11_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_11_FILTER_11_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_12 of the HUD001HProcessing endpoint (block 15), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_12 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_12() : base(15)
        {
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_12_FILTER_12_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_12(CHUD001HProcessingFILTER_12 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_12_FILTER_12_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_12_FILTER_12_TYPE"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_FCY"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_FCY", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_GAIN"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_SFT"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_SFT", value); }
        }

        public string HUD001HProcessingFILTER_12_FILTER_12_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_12_FILTER_12_BW"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_BW", value); }
        }

        public byte HUD001HProcessingFILTER_12_FILTER_12_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_12_FILTER_12_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_12_FILTER_12_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_13 of the HUD001HProcessing endpoint (block 16), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_13 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_13() : base(16)
        {
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_13_FILTER_13_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_13(CHUD001HProcessingFILTER_13 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_13_FILTER_13_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_13_FILTER_13_TYPE"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_FCY"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_FCY", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_GAIN"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_SFT"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_SFT", value); }
        }

        public string HUD001HProcessingFILTER_13_FILTER_13_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_13_FILTER_13_BW"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_BW", value); }
        }

        public byte HUD001HProcessingFILTER_13_FILTER_13_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_13_FILTER_13_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_13_FILTER_13_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_14 of the HUD001HProcessing endpoint (block 17), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_14 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_14() : base(17)
        {
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_14_FILTER_14_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_14(CHUD001HProcessingFILTER_14 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_14_FILTER_14_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_14_FILTER_14_TYPE"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_FCY"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_FCY", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_GAIN"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_SFT"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_SFT", value); }
        }

        public string HUD001HProcessingFILTER_14_FILTER_14_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_14_FILTER_14_BW"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_BW", value); }
        }

        public byte HUD001HProcessingFILTER_14_FILTER_14_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_14_FILTER_14_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_14_FILTER_14_ENABLE", value); }
        }
    }

    /// <summary>
    /// Block FILTER_15 of the HUD001HProcessing endpoint (block 18), its values numbered as the text mappings give them.
    /// </summary>
    public class CHUD001HProcessingFILTER_15 : CParameterBlock
    {
        public CHUD001HProcessingFILTER_15() : base(18)
        {
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_TYPE", 1, 8, (byte)0);
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_FCY", 2, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_GAIN", 3, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_SLOPE", 4, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_SFT", 5, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_BW", 6, 129, String.Empty);
            Parameter("HUD001HProcessingFILTER_15_FILTER_15_ENABLE", 7, 8, (byte)0);
        }

        public CHUD001HProcessingFILTER_15(CHUD001HProcessingFILTER_15 other) : this()
        {
            SetValues(other);
        }

        public byte HUD001HProcessingFILTER_15_FILTER_15_TYPE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_15_FILTER_15_TYPE"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_TYPE", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_FCY
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_FCY"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_FCY", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_GAIN
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_GAIN"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_GAIN", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_SLOPE
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_SLOPE"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_SLOPE", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_SFT
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_SFT"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_SFT", value); }
        }

        public string HUD001HProcessingFILTER_15_FILTER_15_BW
        {
            get { return Get<string>("HUD001HProcessingFILTER_15_FILTER_15_BW"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_BW", value); }
        }

        public byte HUD001HProcessingFILTER_15_FILTER_15_ENABLE
        {
            get { return Get<byte>("HUD001HProcessingFILTER_15_FILTER_15_ENABLE"); }
            set { Set("HUD001HProcessingFILTER_15_FILTER_15_ENABLE", value); }
        }
    }

    /// <summary>
    /// The HUD001HProcessing endpoint (endpoint type 39) and its blocks.
    /// </summary>
    public class CHUD001HProcessing : CEndPoint
    {
        public CHUD001HProcessing() : base(39)
        {
            HUD001HProcessingLEVEL = Block(new CHUD001HProcessingLEVEL());
            HUD001HProcessingDELAY = Block(new CHUD001HProcessingDELAY());
            HUD001HProcessingCOMPRESSOR = Block(new CHUD001HProcessingCOMPRESSOR());
            HUD001HProcessingFILTER_1 = Block(new CHUD001HProcessingFILTER_1());
            HUD001HProcessingFILTER_2 = Block(new CHUD001HProcessingFILTER_2());
            HUD001HProcessingFILTER_3 = Block(new CHUD001HProcessingFILTER_3());
            HUD001HProcessingFILTER_4 = Block(new CHUD001HProcessingFILTER_4());
            HUD001HProcessingFILTER_5 = Block(new CHUD001HProcessingFILTER_5());
            HUD001HProcessingFILTER_6 = Block(new CHUD001HProcessingFILTER_6());
            HUD001HProcessingFILTER_7 = Block(new CHUD001HProcessingFILTER_7());
            HUD001HProcessingFILTER_8 = Block(new CHUD001HProcessingFILTER_8());
            HUD001HProcessingFILTER_9 = Block(new CHUD001HProcessingFILTER_9());
            HUD001HProcessingFILTER_10 = Block(new CHUD001HProcessingFILTER_10());
            HUD001HProcessingFILTER_11 = Block(new CHUD001HProcessingFILTER_11());
            HUD001HProcessingFILTER_12 = Block(new CHUD001HProcessingFILTER_12());
            HUD001HProcessingFILTER_13 = Block(new CHUD001HProcessingFILTER_13());
            HUD001HProcessingFILTER_14 = Block(new CHUD001HProcessingFILTER_14());
            HUD001HProcessingFILTER_15 = Block(new CHUD001HProcessingFILTER_15());
        }

        public CHUD001HProcessing(CHUD001HProcessing other) : this()
        {
            SetValues(other);
        }

        public CHUD001HProcessingLEVEL HUD001HProcessingLEVEL { get; private set; }

        public CHUD001HProcessingDELAY HUD001HProcessingDELAY { get; private set; }

        public CHUD001HProcessingCOMPRESSOR HUD001HProcessingCOMPRESSOR { get; private set; }

        public CHUD001HProcessingFILTER_1 HUD001HProcessingFILTER_1 { get; private set; }

        public CHUD001HProcessingFILTER_2 HUD001HProcessingFILTER_2 { get; private set; }

        public CHUD001HProcessingFILTER_3 HUD001HProcessingFILTER_3 { get; private set; }

        public CHUD001HProcessingFILTER_4 HUD001HProcessingFILTER_4 { get; private set; }

        public CHUD001HProcessingFILTER_5 HUD001HProcessingFILTER_5 { get; private set; }

        public CHUD001HProcessingFILTER_6 HUD001HProcessingFILTER_6 { get; private set; }

        public CHUD001HProcessingFILTER_7 HUD001HProcessingFILTER_7 { get; private set; }

        public CHUD001HProcessingFILTER_8 HUD001HProcessingFILTER_8 { get; private set; }

        public CHUD001HProcessingFILTER_9 HUD001HProcessingFILTER_9 { get; private set; }

        public CHUD001HProcessingFILTER_10 HUD001HProcessingFILTER_10 { get; private set; }

        public CHUD001HProcessingFILTER_11 HUD001HProcessingFILTER_11 { get; private set; }

        public CHUD001HProcessingFILTER_12 HUD001HProcessingFILTER_12 { get; private set; }

        public CHUD001HProcessingFILTER_13 HUD001HProcessingFILTER_13 { get; private set; }

        public CHUD001HProcessingFILTER_14 HUD001HProcessingFILTER_14 { get; private set; }

        public CHUD001HProcessingFILTER_15 HUD001HProcessingFILTER_15 { get; private set; }
    }
}
