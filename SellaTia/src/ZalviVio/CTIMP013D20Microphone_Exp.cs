using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013D20Microphone_Exp, endpoint type 33.
    /// </summary>
    public class CTIMP013D20Microphone_Exp : CEPABlock
    {
        public CTIMP013D20Microphone_Exp() : base(33)
        {
        }

        public CTIMP013D20Microphone_ExpLEVEL TIMP013D20Microphone_ExpLEVEL { get; set; } = new CTIMP013D20Microphone_ExpLEVEL();

        public CTIMP013D20Microphone_ExpLOCATE TIMP013D20Microphone_ExpLOCATE { get; set; } = new CTIMP013D20Microphone_ExpLOCATE();

        public CTIMP013D20Microphone_ExpUNIT TIMP013D20Microphone_ExpUNIT { get; set; } = new CTIMP013D20Microphone_ExpUNIT();

        public CTIMP013D20Microphone_ExpRECEIVER TIMP013D20Microphone_ExpRECEIVER { get; set; } = new CTIMP013D20Microphone_ExpRECEIVER();

        public CTIMP013D20Microphone_ExpSLOT1 TIMP013D20Microphone_ExpSLOT1 { get; set; } = new CTIMP013D20Microphone_ExpSLOT1();

        public CTIMP013D20Microphone_ExpSLOT2 TIMP013D20Microphone_ExpSLOT2 { get; set; } = new CTIMP013D20Microphone_ExpSLOT2();

        public CTIMP013D20Microphone_ExpGPIO_IN1 TIMP013D20Microphone_ExpGPIO_IN1 { get; set; } = new CTIMP013D20Microphone_ExpGPIO_IN1();

        public CTIMP013D20Microphone_ExpGPIO_IN2 TIMP013D20Microphone_ExpGPIO_IN2 { get; set; } = new CTIMP013D20Microphone_ExpGPIO_IN2();

        public CTIMP013D20Microphone_ExpGPIO_OUT1 TIMP013D20Microphone_ExpGPIO_OUT1 { get; set; } = new CTIMP013D20Microphone_ExpGPIO_OUT1();

        public CTIMP013D20Microphone_ExpGPIO_OUT2 TIMP013D20Microphone_ExpGPIO_OUT2 { get; set; } = new CTIMP013D20Microphone_ExpGPIO_OUT2();

        public CTIMP013D20Microphone_ExpEXP TIMP013D20Microphone_ExpEXP { get; set; } = new CTIMP013D20Microphone_ExpEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLEVEL : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpLEVEL() : base(1,
            P(nameof(LEVEL_LED), 1, 3),
            P(nameof(TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL), 2, 129))
        {
        }

        public byte LEVEL_LED { get; set; }

        public string TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block LOCATE (2) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLOCATE : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpLOCATE() : base(2,
            P(nameof(TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE), 1, 3),
            P(nameof(TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT), 2, 5))
        {
        }

        public byte TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE { get; set; }

        public byte TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT { get; set; }
    }

    /// <summary>
    /// Sub-block UNIT (4) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpUNIT : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpUNIT() : base(4,
            P(nameof(TIMP013D20Microphone_ExpUNIT_UNIT_SN), 2, 32))
        {
        }

        public string TIMP013D20Microphone_ExpUNIT_UNIT_SN { get; set; }
    }

    /// <summary>
    /// Sub-block RECEIVER (5) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpRECEIVER : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpRECEIVER() : base(5,
            P(nameof(RECEIVER_NAME), 1, 27),
            P(nameof(RECEIVER_OLED_DISPLAY_MODE), 2, 3),
            P(nameof(RECEIVER_OLED_TIMER), 3, 4),
            P(nameof(RECEIVER_REDUNDANT), 4, 3),
            P(nameof(RECEIVER_MIXED_OUTPUT_MUTE), 5, 3),
            P(nameof(RECEIVER_MIXED_OUTPUT_LEVEL), 6, 8),
            P(nameof(RECEIVER_CHANNEL_MODE), 7, 3))
        {
        }

        public string RECEIVER_NAME { get; set; }

        public byte RECEIVER_OLED_DISPLAY_MODE { get; set; }

        public byte RECEIVER_OLED_TIMER { get; set; }

        public byte RECEIVER_REDUNDANT { get; set; }

        public byte RECEIVER_MIXED_OUTPUT_MUTE { get; set; }

        public short RECEIVER_MIXED_OUTPUT_LEVEL { get; set; }

        public byte RECEIVER_CHANNEL_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block SLOT1 (6) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT1 : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpSLOT1() : base(6,
            P(nameof(SLOT1_NAME), 1, 32),
            P(nameof(SLOT1_RF_CHAN_NUM), 2, 3),
            P(nameof(SLOT1_TOUR_MODE), 3, 3),
            P(nameof(SLOT1_KEY), 4, 32),
            P(nameof(SLOT1_OUTPUT_MUTE), 5, 3),
            P(nameof(SLOT1_OUTPUT_LEVEL), 6, 6))
        {
        }

        public string SLOT1_NAME { get; set; }

        public byte SLOT1_RF_CHAN_NUM { get; set; }

        public byte SLOT1_TOUR_MODE { get; set; }

        public string SLOT1_KEY { get; set; }

        public byte SLOT1_OUTPUT_MUTE { get; set; }

        public short SLOT1_OUTPUT_LEVEL { get; set; }
    }

    /// <summary>
    /// Sub-block SLOT2 (7) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT2 : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpSLOT2() : base(7,
            P(nameof(SLOT2_NAME), 1, 32),
            P(nameof(SLOT2_RF_CHAN_NUM), 2, 8),
            P(nameof(SLOT2_TOUR_MODE), 3, 8),
            P(nameof(SLOT2_KEY), 4, 32),
            P(nameof(SLOT2_OUTPUT_MUTE), 5, 8),
            P(nameof(SLOT2_OUTPUT_LEVEL), 6, 8))
        {
        }

        public string SLOT2_NAME { get; set; }

        public decimal SLOT2_RF_CHAN_NUM { get; set; }

        public decimal SLOT2_TOUR_MODE { get; set; }

        public string SLOT2_KEY { get; set; }

        public decimal SLOT2_OUTPUT_MUTE { get; set; }

        public decimal SLOT2_OUTPUT_LEVEL { get; set; }
    }

    /// <summary>
    /// Sub-block GPIO_IN1 (8) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN1 : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpGPIO_IN1() : base(8,
            P(nameof(GPIO_IN1_MODE), 1, 3))
        {
        }

        public byte GPIO_IN1_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block GPIO_IN2 (9) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN2 : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpGPIO_IN2() : base(9,
            P(nameof(GPIO_IN2_MODE), 1, 3))
        {
        }

        public byte GPIO_IN2_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block GPIO_OUT1 (10) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT1 : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpGPIO_OUT1() : base(10,
            P(nameof(GPIO_OUT1_MODE), 1, 3))
        {
        }

        public byte GPIO_OUT1_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block GPIO_OUT2 (11) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT2 : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpGPIO_OUT2() : base(11,
            P(nameof(GPIO_OUT2_MODE), 1, 3))
        {
        }

        public byte GPIO_OUT2_MODE { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (12) of TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpEXP : CEPAParameters
    {
        public CTIMP013D20Microphone_ExpEXP() : base(12,
            P(nameof(TIMP013D20Microphone_ExpEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013D20Microphone_ExpEXP_EXP_SN { get; set; }
    }
}
