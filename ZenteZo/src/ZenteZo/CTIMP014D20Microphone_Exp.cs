using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014D20Microphone_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpLEVEL : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpLEVEL() : base(1)
        {
            Parameter("TIMP014D20Microphone_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP014D20Microphone_ExpLEVEL(CTIMP014D20Microphone_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20Microphone_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP014D20Microphone_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP014D20Microphone_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP014D20Microphone_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP014D20Microphone_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP014D20Microphone_Exp endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpLOCATE : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpLOCATE() : base(2)
        {
            Parameter("TIMP014D20Microphone_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP014D20Microphone_ExpLOCATE(CTIMP014D20Microphone_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20Microphone_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP014D20Microphone_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP014D20Microphone_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP014D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block VERSION of the TIMP014D20Microphone_Exp endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpVERSION : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpVERSION() : base(3)
        {
            Parameter("TIMP014D20Microphone_ExpVERSION_VERSION_MDO", 1, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpVERSION_VERSION_FPGA", 2, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER", 3, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE", 4, 129, String.Empty);
        }

        public CTIMP014D20Microphone_ExpVERSION(CTIMP014D20Microphone_ExpVERSION other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20Microphone_ExpVERSION_VERSION_MDO
        {
            get { return Get<string>("TIMP014D20Microphone_ExpVERSION_VERSION_MDO"); }
            set { Set("TIMP014D20Microphone_ExpVERSION_VERSION_MDO", value); }
        }

        public string TIMP014D20Microphone_ExpVERSION_VERSION_FPGA
        {
            get { return Get<string>("TIMP014D20Microphone_ExpVERSION_VERSION_FPGA"); }
            set { Set("TIMP014D20Microphone_ExpVERSION_VERSION_FPGA", value); }
        }

        public string TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER
        {
            get { return Get<string>("TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER"); }
            set { Set("TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_MASTER", value); }
        }

        public string TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE
        {
            get { return Get<string>("TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE"); }
            set { Set("TIMP014D20Microphone_ExpVERSION_VERSION_APP_RX_SLAVE", value); }
        }
    }

    /// <summary>
    /// Block UNIT of the TIMP014D20Microphone_Exp endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpUNIT : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpUNIT() : base(4)
        {
            Parameter("TIMP014D20Microphone_ExpUNIT_UNIT_MODEL", 1, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpUNIT_UNIT_SN", 2, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpUNIT_UNIT_PCB_NUMBER", 3, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpUNIT_UNIT_TEMP", 4, 129, String.Empty);
        }

        public CTIMP014D20Microphone_ExpUNIT(CTIMP014D20Microphone_ExpUNIT other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20Microphone_ExpUNIT_UNIT_MODEL
        {
            get { return Get<string>("TIMP014D20Microphone_ExpUNIT_UNIT_MODEL"); }
            set { Set("TIMP014D20Microphone_ExpUNIT_UNIT_MODEL", value); }
        }

        public string TIMP014D20Microphone_ExpUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP014D20Microphone_ExpUNIT_UNIT_SN"); }
            set { Set("TIMP014D20Microphone_ExpUNIT_UNIT_SN", value); }
        }

        public string TIMP014D20Microphone_ExpUNIT_UNIT_PCB_NUMBER
        {
            get { return Get<string>("TIMP014D20Microphone_ExpUNIT_UNIT_PCB_NUMBER"); }
            set { Set("TIMP014D20Microphone_ExpUNIT_UNIT_PCB_NUMBER", value); }
        }

        public string TIMP014D20Microphone_ExpUNIT_UNIT_TEMP
        {
            get { return Get<string>("TIMP014D20Microphone_ExpUNIT_UNIT_TEMP"); }
            set { Set("TIMP014D20Microphone_ExpUNIT_UNIT_TEMP", value); }
        }
    }

    /// <summary>
    /// Block RECEIVER of the TIMP014D20Microphone_Exp endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpRECEIVER : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpRECEIVER() : base(5)
        {
            Parameter("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_NAME", 1, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE", 2, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER", 3, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT", 4, 8, (byte)0);
        }

        public CTIMP014D20Microphone_ExpRECEIVER(CTIMP014D20Microphone_ExpRECEIVER other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20Microphone_ExpRECEIVER_RECEIVER_NAME
        {
            get { return Get<string>("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_NAME"); }
            set { Set("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_NAME", value); }
        }

        public byte TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE"); }
            set { Set("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE", value); }
        }

        public byte TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER"); }
            set { Set("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER", value); }
        }

        public byte TIMP014D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT"); }
            set { Set("TIMP014D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT", value); }
        }
    }

    /// <summary>
    /// Block SLOT2 of the TIMP014D20Microphone_Exp endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpSLOT2 : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpSLOT2() : base(7)
        {
            Parameter("TIMP014D20Microphone_ExpSLOT2_SLOT2_NAME", 1, 129, String.Empty);
            Parameter("TIMP014D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM", 2, 8, 0m);
            Parameter("TIMP014D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE", 3, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpSLOT2_SLOT2_KEY", 4, 129, String.Empty);
        }

        public CTIMP014D20Microphone_ExpSLOT2(CTIMP014D20Microphone_ExpSLOT2 other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20Microphone_ExpSLOT2_SLOT2_NAME
        {
            get { return Get<string>("TIMP014D20Microphone_ExpSLOT2_SLOT2_NAME"); }
            set { Set("TIMP014D20Microphone_ExpSLOT2_SLOT2_NAME", value); }
        }

        public decimal TIMP014D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM
        {
            get { return Get<decimal>("TIMP014D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM"); }
            set { Set("TIMP014D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM", value); }
        }

        public byte TIMP014D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE"); }
            set { Set("TIMP014D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE", value); }
        }

        public string TIMP014D20Microphone_ExpSLOT2_SLOT2_KEY
        {
            get { return Get<string>("TIMP014D20Microphone_ExpSLOT2_SLOT2_KEY"); }
            set { Set("TIMP014D20Microphone_ExpSLOT2_SLOT2_KEY", value); }
        }
    }

    /// <summary>
    /// Block GPIO_IN1 of the TIMP014D20Microphone_Exp endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpGPIO_IN1 : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpGPIO_IN1() : base(8)
        {
            Parameter("TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE", 1, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE", 2, 8, (byte)0);
        }

        public CTIMP014D20Microphone_ExpGPIO_IN1(CTIMP014D20Microphone_ExpGPIO_IN1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE", value); }
        }

        public byte TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE", value); }
        }
    }

    /// <summary>
    /// Block GPIO_IN2 of the TIMP014D20Microphone_Exp endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpGPIO_IN2 : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpGPIO_IN2() : base(9)
        {
            Parameter("TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE", 1, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE", 2, 8, (byte)0);
        }

        public CTIMP014D20Microphone_ExpGPIO_IN2(CTIMP014D20Microphone_ExpGPIO_IN2 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE", value); }
        }

        public byte TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE", value); }
        }
    }

    /// <summary>
    /// Block GPIO_OUT1 of the TIMP014D20Microphone_Exp endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpGPIO_OUT1 : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpGPIO_OUT1() : base(10)
        {
            Parameter("TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE", 1, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE", 2, 8, (byte)0);
        }

        public CTIMP014D20Microphone_ExpGPIO_OUT1(CTIMP014D20Microphone_ExpGPIO_OUT1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE", value); }
        }

        public byte TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE", value); }
        }
    }

    /// <summary>
    /// Block GPIO_OUT2 of the TIMP014D20Microphone_Exp endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpGPIO_OUT2 : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpGPIO_OUT2() : base(11)
        {
            Parameter("TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE", 1, 8, (byte)0);
            Parameter("TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE", 2, 8, (byte)0);
        }

        public CTIMP014D20Microphone_ExpGPIO_OUT2(CTIMP014D20Microphone_ExpGPIO_OUT2 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_MODE", value); }
        }

        public byte TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE
        {
            get { return Get<byte>("TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE"); }
            set { Set("TIMP014D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP014D20Microphone_Exp endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014D20Microphone_ExpEXP : CParameterBlock
    {
        public CTIMP014D20Microphone_ExpEXP() : base(12)
        {
            Parameter("TIMP014D20Microphone_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP014D20Microphone_ExpEXP(CTIMP014D20Microphone_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP014D20Microphone_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP014D20Microphone_ExpEXP_EXP_SN"); }
            set { Set("TIMP014D20Microphone_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP014D20Microphone_Exp endpoint (endpoint type 33) and its blocks.
    /// </summary>
    public class CTIMP014D20Microphone_Exp : CEndPoint
    {
        public CTIMP014D20Microphone_Exp() : base(33)
        {
            TIMP014D20Microphone_ExpLEVEL = Block(new CTIMP014D20Microphone_ExpLEVEL());
            TIMP014D20Microphone_ExpLOCATE = Block(new CTIMP014D20Microphone_ExpLOCATE());
            TIMP014D20Microphone_ExpVERSION = Block(new CTIMP014D20Microphone_ExpVERSION());
            TIMP014D20Microphone_ExpUNIT = Block(new CTIMP014D20Microphone_ExpUNIT());
            TIMP014D20Microphone_ExpRECEIVER = Block(new CTIMP014D20Microphone_ExpRECEIVER());
            TIMP014D20Microphone_ExpSLOT1 = Block(new CTIMP014D20Microphone_ExpSLOT1());
            TIMP014D20Microphone_ExpSLOT2 = Block(new CTIMP014D20Microphone_ExpSLOT2());
            TIMP014D20Microphone_ExpGPIO_IN1 = Block(new CTIMP014D20Microphone_ExpGPIO_IN1());
            TIMP014D20Microphone_ExpGPIO_IN2 = Block(new CTIMP014D20Microphone_ExpGPIO_IN2());
            TIMP014D20Microphone_ExpGPIO_OUT1 = Block(new CTIMP014D20Microphone_ExpGPIO_OUT1());
            TIMP014D20Microphone_ExpGPIO_OUT2 = Block(new CTIMP014D20Microphone_ExpGPIO_OUT2());
            TIMP014D20Microphone_ExpEXP = Block(new CTIMP014D20Microphone_ExpEXP());
        }

        public CTIMP014D20Microphone_Exp(CTIMP014D20Microphone_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP014D20Microphone_ExpLEVEL TIMP014D20Microphone_ExpLEVEL { get; private set; }

        public CTIMP014D20Microphone_ExpLOCATE TIMP014D20Microphone_ExpLOCATE { get; private set; }

        public CTIMP014D20Microphone_ExpVERSION TIMP014D20Microphone_ExpVERSION { get; private set; }

        public CTIMP014D20Microphone_ExpUNIT TIMP014D20Microphone_ExpUNIT { get; private set; }

        public CTIMP014D20Microphone_ExpRECEIVER TIMP014D20Microphone_ExpRECEIVER { get; private set; }

        public CTIMP014D20Microphone_ExpSLOT1 TIMP014D20Microphone_ExpSLOT1 { get; private set; }

        public CTIMP014D20Microphone_ExpSLOT2 TIMP014D20Microphone_ExpSLOT2 { get; private set; }

        public CTIMP014D20Microphone_ExpGPIO_IN1 TIMP014D20Microphone_ExpGPIO_IN1 { get; private set; }

        public CTIMP014D20Microphone_ExpGPIO_IN2 TIMP014D20Microphone_ExpGPIO_IN2 { get; private set; }

        public CTIMP014D20Microphone_ExpGPIO_OUT1 TIMP014D20Microphone_ExpGPIO_OUT1 { get; private set; }

        public CTIMP014D20Microphone_ExpGPIO_OUT2 TIMP014D20Microphone_ExpGPIO_OUT2 { get; private set; }

        public CTIMP014D20Microphone_ExpEXP TIMP014D20Microphone_ExpEXP { get; private set; }
    }
}
