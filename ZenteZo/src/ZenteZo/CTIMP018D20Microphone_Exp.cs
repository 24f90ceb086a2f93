using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LOCATE of the TIMP018D20Microphone_Exp endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpLOCATE : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpLOCATE() : base(2)
        {
            Parameter("TIMP018D20Microphone_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP018D20Microphone_ExpLOCATE(CTIMP018D20Microphone_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018D20Microphone_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP018D20Microphone_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP018D20Microphone_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP018D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block RECEIVER of the TIMP018D20Microphone_Exp endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpRECEIVER : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpRECEIVER() : base(5)
        {
            Parameter("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_NAME", 1, 129, String.Empty);
            Parameter("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE", 2, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER", 3, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT", 4, 8, (byte)0);
        }

        public CTIMP018D20Microphone_ExpRECEIVER(CTIMP018D20Microphone_ExpRECEIVER other) : this()
        {
            SetValues(other);
        }

        public string TIMP018D20Microphone_ExpRECEIVER_RECEIVER_NAME
        {
            get { return Get<string>("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_NAME"); }
            set { Set("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_NAME", value); }
        }

        public byte TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE"); }
            set { Set("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_DISPLAY_MODE", value); }
        }

        public byte TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER"); }
            set { Set("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_OLED_TIMER", value); }
        }

        public byte TIMP018D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT"); }
            set { Set("TIMP018D20Microphone_ExpRECEIVER_RECEIVER_REDUNDANT", value); }
        }
    }

    /// <summary>
    /// Block SLOT1 of the TIMP018D20Microphone_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpSLOT1 : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpSLOT1() : base(6)
        {
            Parameter("TIMP018D20Microphone_ExpSLOT1_SLOT1_NAME", 1, 129, String.Empty);
            Parameter("TIMP018D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM", 2, 8, 0m);
            Parameter("TIMP018D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE", 3, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpSLOT1_SLOT1_KEY", 4, 129, String.Empty);
        }

        public CTIMP018D20Microphone_ExpSLOT1(CTIMP018D20Microphone_ExpSLOT1 other) : this()
        {
            SetValues(other);
        }

        public string TIMP018D20Microphone_ExpSLOT1_SLOT1_NAME
        {
            get { return Get<string>("TIMP018D20Microphone_ExpSLOT1_SLOT1_NAME"); }
            set { Set("TIMP018D20Microphone_ExpSLOT1_SLOT1_NAME", value); }
        }

        public decimal TIMP018D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM
        {
            get { return Get<decimal>("TIMP018D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM"); }
            set { Set("TIMP018D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM", value); }
        }

        public byte TIMP018D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE"); }
            set { Set("TIMP018D20Microphone_ExpSLOT1_SLOT1_TOUR_MODE", value); }
        }

        public string TIMP018D20Microphone_ExpSLOT1_SLOT1_KEY
        {
            get { return Get<string>("TIMP018D20Microphone_ExpSLOT1_SLOT1_KEY"); }
            set { Set("TIMP018D20Microphone_ExpSLOT1_SLOT1_KEY", value); }
        }
    }

    /// <summary>
    /// Block SLOT2 of the TIMP018D20Microphone_Exp endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpSLOT2 : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpSLOT2() : base(7)
        {
            Parameter("TIMP018D20Microphone_ExpSLOT2_SLOT2_NAME", 1, 129, String.Empty);
            Parameter("TIMP018D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM", 2, 8, 0m);
            Parameter("TIMP018D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE", 3, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpSLOT2_SLOT2_KEY", 4, 129, String.Empty);
        }

        public CTIMP018D20Microphone_ExpSLOT2(CTIMP018D20Microphone_ExpSLOT2 other) : this()
        {
            SetValues(other);
        }

        public string TIMP018D20Microphone_ExpSLOT2_SLOT2_NAME
        {
            get { return Get<string>("TIMP018D20Microphone_ExpSLOT2_SLOT2_NAME"); }
            set { Set("TIMP018D20Microphone_ExpSLOT2_SLOT2_NAME", value); }
        }

        public decimal TIMP018D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM
        {
            get { return Get<decimal>("TIMP018D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM"); }
            set { Set("TIMP018D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM", value); }
        }

        public byte TIMP018D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE"); }
            set { Set("TIMP018D20Microphone_ExpSLOT2_SLOT2_TOUR_MODE", value); }
        }

        public string TIMP018D20Microphone_ExpSLOT2_SLOT2_KEY
        {
            get { return Get<string>("TIMP018D20Microphone_ExpSLOT2_SLOT2_KEY"); }
            set { Set("TIMP018D20Microphone_ExpSLOT2_SLOT2_KEY", value); }
        }
    }

    /// <summary>
    /// Block GPIO_IN1 of the TIMP018D20Microphone_Exp endpoint (block 8), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpGPIO_IN1 : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpGPIO_IN1() : base(8)
        {
            Parameter("TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE", 1, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE", 2, 8, (byte)0);
        }

        public CTIMP018D20Microphone_ExpGPIO_IN1(CTIMP018D20Microphone_ExpGPIO_IN1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE"); }
            set { Set("TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_MODE", value); }
        }

        public byte TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE"); }
            set { Set("TIMP018D20Microphone_ExpGPIO_IN1_GPIO_IN1_STATE", value); }
        }
    }

    /// <summary>
    /// Block GPIO_IN2 of the TIMP018D20Microphone_Exp endpoint (block 9), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpGPIO_IN2 : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpGPIO_IN2() : base(9)
        {
            Parameter("TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE", 1, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE", 2, 8, (byte)0);
        }

        public CTIMP018D20Microphone_ExpGPIO_IN2(CTIMP018D20Microphone_ExpGPIO_IN2 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE"); }
            set { Set("TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_MODE", value); }
        }

        public byte TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE"); }
            set { Set("TIMP018D20Microphone_ExpGPIO_IN2_GPIO_IN2_STATE", value); }
        }
    }

    /// <summary>
    /// Block GPIO_OUT1 of the TIMP018D20Microphone_Exp endpoint (block 10), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpGPIO_OUT1 : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpGPIO_OUT1() : base(10)
        {
            Parameter("TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE", 1, 8, (byte)0);
            Parameter("TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE", 2, 8, (byte)0);
        }

        public CTIMP018D20Microphone_ExpGPIO_OUT1(CTIMP018D20Microphone_ExpGPIO_OUT1 other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE"); }
            set { Set("TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_MODE", value); }
        }

        public byte TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE
        {
            get { return Get<byte>("TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE"); }
            set { Set("TIMP018D20Microphone_ExpGPIO_OUT1_GPIO_OUT1_STATE", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP018D20Microphone_Exp endpoint (block 12), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018D20Microphone_ExpEXP : CParameterBlock
    {
        public CTIMP018D20Microphone_ExpEXP() : base(12)
        {
            Parameter("TIMP018D20Microphone_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP018D20Microphone_ExpEXP(CTIMP018D20Microphone_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP018D20Microphone_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP018D20Microphone_ExpEXP_EXP_SN"); }
            set { Set("TIMP018D20Microphone_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP018D20Microphone_Exp endpoint (endpoint type 33) and its blocks.
    /// </summary>
    public class CTIMP018D20Microphone_Exp : CEndPoint
    {
        public CTIMP018D20Microphone_Exp() : base(33)
        {
            TIMP018D20Microphone_ExpLEVEL = Block(new CTIMP018D20Microphone_ExpLEVEL());
            TIMP018D20Microphone_ExpLOCATE = Block(new CTIMP018D20Microphone_ExpLOCATE());
            TIMP018D20Microphone_ExpVERSION = Block(new CTIMP018D20Microphone_ExpVERSION());
            TIMP018D20Microphone_ExpUNIT = Block(new CTIMP018D20Microphone_ExpUNIT());
            TIMP018D20Microphone_ExpRECEIVER = Block(new CTIMP018D20Microphone_ExpRECEIVER());
            TIMP018D20Microphone_ExpSLOT1 = Block(new CTIMP018D20Microphone_ExpSLOT1());
            TIMP018D20Microphone_ExpSLOT2 = Block(new CTIMP018D20Microphone_ExpSLOT2());
            TIMP018D20Microphone_ExpGPIO_IN1 = Block(new CTIMP018D20Microphone_ExpGPIO_IN1());
            TIMP018D20Microphone_ExpGPIO_IN2 = Block(new CTIMP018D20Microphone_ExpGPIO_IN2());
            TIMP018D20Microphone_ExpGPIO_OUT1 = Block(new CTIMP018D20Microphone_ExpGPIO_OUT1());
            TIMP018D20Microphone_ExpGPIO_OUT2 = Block(new CTIMP018D20Microphone_ExpGPIO_OUT2());
            TIMP018D20Microphone_ExpEXP = Block(new CTIMP018D20Microphone_ExpEXP());
        }

        public CTIMP018D20Microphone_Exp(CTIMP018D20Microphone_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP018D20Microphone_ExpLEVEL TIMP018D20Microphone_ExpLEVEL { get; private set; }

        public CTIMP018D20Microphone_ExpLOCATE TIMP018D20Microphone_ExpLOCATE { get; private set; }

        public CTIMP018D20Microphone_ExpVERSION TIMP018D20Microphone_ExpVERSION { get; private set; }

        public CTIMP018D20Microphone_ExpUNIT TIMP018D20Microphone_ExpUNIT { get; private set; }

        public CTIMP018D20Microphone_ExpRECEIVER TIMP018D20Microphone_ExpRECEIVER { get; private set; }

        public CTIMP018D20Microphone_ExpSLOT1 TIMP018D20Microphone_ExpSLOT1 { get; private set; }

        public CTIMP018D20Microphone_ExpSLOT2 TIMP018D20Microphone_ExpSLOT2 { get; private set; }

        public CTIMP018D20Microphone_ExpGPIO_IN1 TIMP018D20Microphone_ExpGPIO_IN1 { get; private set; }

        public CTIMP018D20Microphone_ExpGPIO_IN2 TIMP018D20Microphone_ExpGPIO_IN2 { get; private set; }

        public CTIMP018D20Microphone_ExpGPIO_OUT1 TIMP018D20Microphone_ExpGPIO_OUT1 { get; private set; }

        public CTIMP018D20Microphone_ExpGPIO_OUT2 TIMP018D20Microphone_ExpGPIO_OUT2 { get; private set; }

        public CTIMP018D20Microphone_ExpEXP TIMP018D20Microphone_ExpEXP { get; private set; }
    }
}
