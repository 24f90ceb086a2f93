using System;

namespace DaldaVan
{
    /// <summary>
    /// The Dialog 20 microphone expander endpoint (type 33) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013D20Microphone_Exp : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 33; } }

        public CTIMP013D20Microphone_Exp()
        {
            Block(new CTIMP013D20Microphone_ExpLEVEL());
            Block(new CTIMP013D20Microphone_ExpLOCATE());
            Block(new CTIMP013D20Microphone_ExpUNIT());
            Block(new CTIMP013D20Microphone_ExpRECEIVER());
            Block(new CTIMP013D20Microphone_ExpSLOT1());
            Block(new CTIMP013D20Microphone_ExpSLOT2());
            Block(new CTIMP013D20Microphone_ExpGPIO_IN1());
            Block(new CTIMP013D20Microphone_ExpGPIO_IN2());
            Block(new CTIMP013D20Microphone_ExpGPIO_OUT1());
            Block(new CTIMP013D20Microphone_ExpGPIO_OUT2());
            Block(new CTIMP013D20Microphone_ExpEXP());
        }

        public CTIMP013D20Microphone_ExpLEVEL TIMP013D20Microphone_ExpLEVEL
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpLOCATE TIMP013D20Microphone_ExpLOCATE
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpLOCATE>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpUNIT TIMP013D20Microphone_ExpUNIT
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpUNIT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpRECEIVER TIMP013D20Microphone_ExpRECEIVER
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpRECEIVER>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpSLOT1 TIMP013D20Microphone_ExpSLOT1
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpSLOT1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpSLOT2 TIMP013D20Microphone_ExpSLOT2
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpSLOT2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpGPIO_IN1 TIMP013D20Microphone_ExpGPIO_IN1
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpGPIO_IN1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpGPIO_IN2 TIMP013D20Microphone_ExpGPIO_IN2
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpGPIO_IN2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpGPIO_OUT1 TIMP013D20Microphone_ExpGPIO_OUT1
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpGPIO_OUT1>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpGPIO_OUT2 TIMP013D20Microphone_ExpGPIO_OUT2
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpGPIO_OUT2>(); }
            set { SetBlock(value); }
        }

        public CTIMP013D20Microphone_ExpEXP TIMP013D20Microphone_ExpEXP
        {
            get { return GetBlock<CTIMP013D20Microphone_ExpEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013D20Microphone_ExpLEVEL()
        {
            Parameter<decimal>("LEVEL_LED", 1, 0, 0m);
            Parameter<string>("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL", 2, 0, "");
        }

        public decimal LEVEL_LED
        {
            get { return Get<decimal>("LEVEL_LED"); }
            set { Set("LEVEL_LED", value); }
        }

        public string TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The LOCATE block (2) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLOCATE : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013D20Microphone_ExpLOCATE()
        {
            Parameter<decimal>("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE", 1, 0, 0m);
            Parameter<decimal>("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", 2, 0, 0m);
        }

        public decimal TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<decimal>("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE", value); }
        }

        public decimal TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<decimal>("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// The UNIT block (4) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 4; } }

        public CTIMP013D20Microphone_ExpUNIT()
        {
            Parameter<string>("TIMP013D20Microphone_ExpUNIT_UNIT_SN", 2, 0, "");
        }

        public string TIMP013D20Microphone_ExpUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP013D20Microphone_ExpUNIT_UNIT_SN"); }
            set { Set("TIMP013D20Microphone_ExpUNIT_UNIT_SN", value); }
        }
    }

    /// <summary>
    /// The RECEIVER block (5) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpRECEIVER : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 5; } }

        public CTIMP013D20Microphone_ExpRECEIVER()
        {
            Parameter<string>("RECEIVER_NAME", 1, 0, "");
            Parameter<decimal>("RECEIVER_OLED_DISPLAY_MODE", 2, 0, 0m);
            Parameter<decimal>("RECEIVER_OLED_TIMER", 3, 0, 0m);
            Parameter<decimal>("RECEIVER_REDUNDANT", 4, 0, 0m);
            Parameter<decimal>("RECEIVER_CHANNEL_MODE", 5, 0, 0m);
            Parameter<decimal>("RECEIVER_MIXED_OUTPUT_LEVEL", 6, 0, 0m);
            Parameter<decimal>("RECEIVER_MIXED_OUTPUT_MUTE", 7, 0, 0m);
        }

        public string RECEIVER_NAME
        {
            get { return Get<string>("RECEIVER_NAME"); }
            set { Set("RECEIVER_NAME", value); }
        }

        public decimal RECEIVER_OLED_DISPLAY_MODE
        {
            get { return Get<decimal>("RECEIVER_OLED_DISPLAY_MODE"); }
            set { Set("RECEIVER_OLED_DISPLAY_MODE", value); }
        }

        public decimal RECEIVER_OLED_TIMER
        {
            get { return Get<decimal>("RECEIVER_OLED_TIMER"); }
            set { Set("RECEIVER_OLED_TIMER", value); }
        }

        public decimal RECEIVER_REDUNDANT
        {
            get { return Get<decimal>("RECEIVER_REDUNDANT"); }
            set { Set("RECEIVER_REDUNDANT", value); }
        }

        public decimal RECEIVER_CHANNEL_MODE
        {
            get { return Get<decimal>("RECEIVER_CHANNEL_MODE"); }
            set { Set("RECEIVER_CHANNEL_MODE", value); }
        }

        public decimal RECEIVER_MIXED_OUTPUT_LEVEL
        {
            get { return Get<decimal>("RECEIVER_MIXED_OUTPUT_LEVEL"); }
            set { Set("RECEIVER_MIXED_OUTPUT_LEVEL", value); }
        }

        public decimal RECEIVER_MIXED_OUTPUT_MUTE
        {
            get { return Get<decimal>("RECEIVER_MIXED_OUTPUT_MUTE"); }
            set { Set("RECEIVER_MIXED_OUTPUT_MUTE", value); }
        }
    }

    /// <summary>
    /// The SLOT1 block (6) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013D20Microphone_ExpSLOT1()
        {
            Parameter<string>("SLOT1_NAME", 1, 0, "");
            Parameter<decimal>("SLOT1_OUTPUT_LEVEL", 2, 0, 0m);
            Parameter<decimal>("SLOT1_TOUR_MODE", 3, 0, 0m);
            Parameter<string>("SLOT1_KEY", 4, 0, "");
            Parameter<decimal>("SLOT1_OUTPUT_MUTE", 5, 0, 0m);
            Parameter<decimal>("SLOT1_RF_CHAN_NUM", 6, 0, 0m);
        }

        public string SLOT1_NAME
        {
            get { return Get<string>("SLOT1_NAME"); }
            set { Set("SLOT1_NAME", value); }
        }

        public decimal SLOT1_OUTPUT_LEVEL
        {
            get { return Get<decimal>("SLOT1_OUTPUT_LEVEL"); }
            set { Set("SLOT1_OUTPUT_LEVEL", value); }
        }

        public decimal SLOT1_TOUR_MODE
        {
            get { return Get<decimal>("SLOT1_TOUR_MODE"); }
            set { Set("SLOT1_TOUR_MODE", value); }
        }

        public string SLOT1_KEY
        {
            get { return Get<string>("SLOT1_KEY"); }
            set { Set("SLOT1_KEY", value); }
        }

        public decimal SLOT1_OUTPUT_MUTE
        {
            get { return Get<decimal>("SLOT1_OUTPUT_MUTE"); }
            set { Set("SLOT1_OUTPUT_MUTE", value); }
        }

        public decimal SLOT1_RF_CHAN_NUM
        {
            get { return Get<decimal>("SLOT1_RF_CHAN_NUM"); }
            set { Set("SLOT1_RF_CHAN_NUM", value); }
        }
    }

    /// <summary>
    /// The SLOT2 block (7) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 7; } }

        public CTIMP013D20Microphone_ExpSLOT2()
        {
            Parameter<string>("SLOT2_NAME", 1, 0, "");
            Parameter<decimal>("SLOT2_OUTPUT_LEVEL", 2, 0, 0m);
            Parameter<decimal>("SLOT2_TOUR_MODE", 3, 0, 0m);
            Parameter<string>("SLOT2_KEY", 4, 0, "");
            Parameter<decimal>("SLOT2_OUTPUT_MUTE", 5, 0, 0m);
            Parameter<decimal>("SLOT2_RF_CHAN_NUM", 6, 0, 0m);
        }

        public string SLOT2_NAME
        {
            get { return Get<string>("SLOT2_NAME"); }
            set { Set("SLOT2_NAME", value); }
        }

        public decimal SLOT2_OUTPUT_LEVEL
        {
            get { return Get<decimal>("SLOT2_OUTPUT_LEVEL"); }
            set { Set("SLOT2_OUTPUT_LEVEL", value); }
        }

        public decimal SLOT2_TOUR_MODE
        {
            get { return Get<decimal>("SLOT2_TOUR_MODE"); }
            set { Set("SLOT2_TOUR_MODE", value); }
        }

        public string SLOT2_KEY
        {
            get { return Get<string>("SLOT2_KEY"); }
            set { Set("SLOT2_KEY", value); }
        }

        public decimal SLOT2_OUTPUT_MUTE
        {
            get { return Get<decimal>("SLOT2_OUTPUT_MUTE"); }
            set { Set("SLOT2_OUTPUT_MUTE", value); }
        }

        public decimal SLOT2_RF_CHAN_NUM
        {
            get { return Get<decimal>("SLOT2_RF_CHAN_NUM"); }
            set { Set("SLOT2_RF_CHAN_NUM", value); }
        }
    }

    /// <summary>
    /// The GPIO_IN1 block (8) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 8; } }

        public CTIMP013D20Microphone_ExpGPIO_IN1()
        {
            Parameter<decimal>("GPIO_IN1_MODE", 1, 0, 0m);
        }

        public decimal GPIO_IN1_MODE
        {
            get { return Get<decimal>("GPIO_IN1_MODE"); }
            set { Set("GPIO_IN1_MODE", value); }
        }
    }

    /// <summary>
    /// The GPIO_IN2 block (9) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 9; } }

        public CTIMP013D20Microphone_ExpGPIO_IN2()
        {
            Parameter<decimal>("GPIO_IN2_MODE", 1, 0, 0m);
        }

        public decimal GPIO_IN2_MODE
        {
            get { return Get<decimal>("GPIO_IN2_MODE"); }
            set { Set("GPIO_IN2_MODE", value); }
        }
    }

    /// <summary>
    /// The GPIO_OUT1 block (10) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT1 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 10; } }

        public CTIMP013D20Microphone_ExpGPIO_OUT1()
        {
            Parameter<decimal>("GPIO_OUT1_MODE", 1, 0, 0m);
        }

        public decimal GPIO_OUT1_MODE
        {
            get { return Get<decimal>("GPIO_OUT1_MODE"); }
            set { Set("GPIO_OUT1_MODE", value); }
        }
    }

    /// <summary>
    /// The GPIO_OUT2 block (11) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT2 : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 11; } }

        public CTIMP013D20Microphone_ExpGPIO_OUT2()
        {
            Parameter<decimal>("GPIO_OUT2_MODE", 1, 0, 0m);
        }

        public decimal GPIO_OUT2_MODE
        {
            get { return Get<decimal>("GPIO_OUT2_MODE"); }
            set { Set("GPIO_OUT2_MODE", value); }
        }
    }

    /// <summary>
    /// The EXP block (12) of CTIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CTIMP013D20Microphone_ExpEXP()
        {
            Parameter<string>("TIMP013D20Microphone_ExpEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013D20Microphone_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP013D20Microphone_ExpEXP_EXP_SN"); }
            set { Set("TIMP013D20Microphone_ExpEXP_EXP_SN", value); }
        }
    }
}
