using System;

namespace EvveTor
{
    /// <summary>
    /// The version 7 endpoint TIMP013D20Microphone_Exp (endpoint type 33): its ID, label and blocks.
    /// Its config lines read "33,&lt;ID&gt;,&lt;block&gt;,&lt;parameter&gt;,&lt;value&gt;".
    /// </summary>
    public class CTIMP013D20Microphone_Exp
    {
        public const ushort EndPointType = 33;

        public uint ID { get; set; }

        public string RmrLabel { get; set; } = string.Empty;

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

        public virtual void GetEPAConfigString(ref string configString)
        {
            string configBeginning = string.Format("{0},{1},", EndPointType, ID);
            TIMP013D20Microphone_ExpLEVEL.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpLOCATE.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpUNIT.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpRECEIVER.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpSLOT1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpSLOT2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpGPIO_IN1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpGPIO_IN2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpGPIO_OUT1.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpGPIO_OUT2.GetEPAConfigString(configBeginning, ref configString);
            TIMP013D20Microphone_ExpEXP.GetEPAConfigString(configBeginning, ref configString);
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
    /// Block LEVEL (number 1) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLEVEL : CEPABlock
    {
        public CTIMP013D20Microphone_ExpLEVEL()
            : base(1,
                new CEPAParameter("LEVEL_LED", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL", 2, 129, typeof(string)))
        {
        }

        public CTIMP013D20Microphone_ExpLEVEL(CTIMP013D20Microphone_ExpLEVEL other)
            : this()
        {
            SetValues(other);
        }

        public decimal LEVEL_LED
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public string TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL
        {
            get { return GetValue<string>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block LOCATE (number 2) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLOCATE : CEPABlock
    {
        public CTIMP013D20Microphone_ExpLOCATE()
            : base(2,
                new CEPAParameter("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE", 1, 10, typeof(decimal)),
                new CEPAParameter("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", 2, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpLOCATE(CTIMP013D20Microphone_ExpLOCATE other)
            : this()
        {
            SetValues(other);
        }

        public decimal TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

        public decimal TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

    }

    /// <summary>
    /// Block UNIT (number 4) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpUNIT : CEPABlock
    {
        public CTIMP013D20Microphone_ExpUNIT()
            : base(4,
                new CEPAParameter("TIMP013D20Microphone_ExpUNIT_UNIT_SN", 2, 129, typeof(string)))
        {
        }

        public CTIMP013D20Microphone_ExpUNIT(CTIMP013D20Microphone_ExpUNIT other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013D20Microphone_ExpUNIT_UNIT_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block RECEIVER (number 5) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpRECEIVER : CEPABlock
    {
        public CTIMP013D20Microphone_ExpRECEIVER()
            : base(5,
                new CEPAParameter("RECEIVER_NAME", 1, 129, typeof(string)),
                new CEPAParameter("RECEIVER_OLED_DISPLAY_MODE", 2, 10, typeof(decimal)),
                new CEPAParameter("RECEIVER_OLED_TIMER", 3, 10, typeof(decimal)),
                new CEPAParameter("RECEIVER_REDUNDANT", 4, 10, typeof(decimal)),
                new CEPAParameter("RECEIVER_CHANNEL_MODE", 5, 10, typeof(decimal)),
                new CEPAParameter("RECEIVER_MIXED_OUTPUT_LEVEL", 6, 10, typeof(decimal)),
                new CEPAParameter("RECEIVER_MIXED_OUTPUT_MUTE", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpRECEIVER(CTIMP013D20Microphone_ExpRECEIVER other)
            : this()
        {
            SetValues(other);
        }

        public string RECEIVER_NAME
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public decimal RECEIVER_OLED_DISPLAY_MODE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public decimal RECEIVER_OLED_TIMER
        {
            get { return GetValue<decimal>(2); }
            set { SetValue(2, value); }
        }

        public decimal RECEIVER_REDUNDANT
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal RECEIVER_CHANNEL_MODE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal RECEIVER_MIXED_OUTPUT_LEVEL
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

        public decimal RECEIVER_MIXED_OUTPUT_MUTE
        {
            get { return GetValue<decimal>(6); }
            set { SetValue(6, value); }
        }

    }

    /// <summary>
    /// Block SLOT1 (number 6) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT1 : CEPABlock
    {
        public CTIMP013D20Microphone_ExpSLOT1()
            : base(6,
                new CEPAParameter("SLOT1_NAME", 1, 129, typeof(string)),
                new CEPAParameter("SLOT1_TOUR_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("SLOT1_KEY", 4, 129, typeof(string)),
                new CEPAParameter("SLOT1_OUTPUT_LEVEL", 5, 10, typeof(decimal)),
                new CEPAParameter("SLOT1_OUTPUT_MUTE", 6, 10, typeof(decimal)),
                new CEPAParameter("SLOT1_RF_CHAN_NUM", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpSLOT1(CTIMP013D20Microphone_ExpSLOT1 other)
            : this()
        {
            SetValues(other);
        }

        public string SLOT1_NAME
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public decimal SLOT1_TOUR_MODE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string SLOT1_KEY
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal SLOT1_OUTPUT_LEVEL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal SLOT1_OUTPUT_MUTE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal SLOT1_RF_CHAN_NUM
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block SLOT2 (number 7) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT2 : CEPABlock
    {
        public CTIMP013D20Microphone_ExpSLOT2()
            : base(7,
                new CEPAParameter("SLOT2_NAME", 1, 129, typeof(string)),
                new CEPAParameter("SLOT2_TOUR_MODE", 3, 10, typeof(decimal)),
                new CEPAParameter("SLOT2_KEY", 4, 129, typeof(string)),
                new CEPAParameter("SLOT2_OUTPUT_LEVEL", 5, 10, typeof(decimal)),
                new CEPAParameter("SLOT2_OUTPUT_MUTE", 6, 10, typeof(decimal)),
                new CEPAParameter("SLOT2_RF_CHAN_NUM", 7, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpSLOT2(CTIMP013D20Microphone_ExpSLOT2 other)
            : this()
        {
            SetValues(other);
        }

        public string SLOT2_NAME
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

        public decimal SLOT2_TOUR_MODE
        {
            get { return GetValue<decimal>(1); }
            set { SetValue(1, value); }
        }

        public string SLOT2_KEY
        {
            get { return GetValue<string>(2); }
            set { SetValue(2, value); }
        }

        public decimal SLOT2_OUTPUT_LEVEL
        {
            get { return GetValue<decimal>(3); }
            set { SetValue(3, value); }
        }

        public decimal SLOT2_OUTPUT_MUTE
        {
            get { return GetValue<decimal>(4); }
            set { SetValue(4, value); }
        }

        public decimal SLOT2_RF_CHAN_NUM
        {
            get { return GetValue<decimal>(5); }
            set { SetValue(5, value); }
        }

    }

    /// <summary>
    /// Block GPIO_IN1 (number 8) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN1 : CEPABlock
    {
        public CTIMP013D20Microphone_ExpGPIO_IN1()
            : base(8,
                new CEPAParameter("GPIO_IN1_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpGPIO_IN1(CTIMP013D20Microphone_ExpGPIO_IN1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal GPIO_IN1_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GPIO_IN2 (number 9) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_IN2 : CEPABlock
    {
        public CTIMP013D20Microphone_ExpGPIO_IN2()
            : base(9,
                new CEPAParameter("GPIO_IN2_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpGPIO_IN2(CTIMP013D20Microphone_ExpGPIO_IN2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal GPIO_IN2_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GPIO_OUT1 (number 10) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT1 : CEPABlock
    {
        public CTIMP013D20Microphone_ExpGPIO_OUT1()
            : base(10,
                new CEPAParameter("GPIO_OUT1_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpGPIO_OUT1(CTIMP013D20Microphone_ExpGPIO_OUT1 other)
            : this()
        {
            SetValues(other);
        }

        public decimal GPIO_OUT1_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block GPIO_OUT2 (number 11) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT2 : CEPABlock
    {
        public CTIMP013D20Microphone_ExpGPIO_OUT2()
            : base(11,
                new CEPAParameter("GPIO_OUT2_MODE", 1, 10, typeof(decimal)))
        {
        }

        public CTIMP013D20Microphone_ExpGPIO_OUT2(CTIMP013D20Microphone_ExpGPIO_OUT2 other)
            : this()
        {
            SetValues(other);
        }

        public decimal GPIO_OUT2_MODE
        {
            get { return GetValue<decimal>(0); }
            set { SetValue(0, value); }
        }

    }

    /// <summary>
    /// Block EXP (number 12) of the version 7 endpoint TIMP013D20Microphone_Exp.
    /// </summary>
    public class CTIMP013D20Microphone_ExpEXP : CEPABlock
    {
        public CTIMP013D20Microphone_ExpEXP()
            : base(12,
                new CEPAParameter("TIMP013D20Microphone_ExpEXP_EXP_SN", 1, 129, typeof(string)))
        {
        }

        public CTIMP013D20Microphone_ExpEXP(CTIMP013D20Microphone_ExpEXP other)
            : this()
        {
            SetValues(other);
        }

        public string TIMP013D20Microphone_ExpEXP_EXP_SN
        {
            get { return GetValue<string>(0); }
            set { SetValue(0, value); }
        }

    }
}
