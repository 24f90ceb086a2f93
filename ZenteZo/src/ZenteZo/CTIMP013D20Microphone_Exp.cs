using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013D20Microphone_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLEVEL : CParameterBlock
    {
        public CTIMP013D20Microphone_ExpLEVEL() : base(1)
        {
            Parameter("LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP013D20Microphone_ExpLEVEL(CTIMP013D20Microphone_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte LEVEL_LED
        {
            get { return Get<byte>("LEVEL_LED"); }
            set { Set("LEVEL_LED", value); }
        }

        public string TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP013D20Microphone_Exp endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20Microphone_ExpLOCATE : CParameterBlock
    {
        public CTIMP013D20Microphone_ExpLOCATE() : base(2)
        {
            Parameter("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP013D20Microphone_ExpLOCATE(CTIMP013D20Microphone_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block SLOT1 of the TIMP013D20Microphone_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT1 : CParameterBlock
    {
        public CTIMP013D20Microphone_ExpSLOT1() : base(6)
        {
            Parameter("SLOT1_NAME", 1, 129, String.Empty);
            Parameter("TIMP013D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM", 2, 8, 0m);
            Parameter("SLOT1_TOUR_MODE", 3, 8, (byte)0);
            Parameter("SLOT1_KEY", 4, 129, String.Empty);
            Parameter("SLOT1_OUTPUT_LEVEL", 5, 8, 0m);
            Parameter("SLOT1_OUTPUT_MUTE", 6, 8, (byte)0);
            Parameter("SLOT1_RF_CHAN_NUM", 7, 129, String.Empty);
        }

        public CTIMP013D20Microphone_ExpSLOT1(CTIMP013D20Microphone_ExpSLOT1 other) : this()
        {
            SetValues(other);
        }

        public string SLOT1_NAME
        {
            get { return Get<string>("SLOT1_NAME"); }
            set { Set("SLOT1_NAME", value); }
        }

        public decimal TIMP013D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM
        {
            get { return Get<decimal>("TIMP013D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM"); }
            set { Set("TIMP013D20Microphone_ExpSLOT1_SLOT1_CHAN_NUM", value); }
        }

        public byte SLOT1_TOUR_MODE
        {
            get { return Get<byte>("SLOT1_TOUR_MODE"); }
            set { Set("SLOT1_TOUR_MODE", value); }
        }

        public string SLOT1_KEY
        {
            get { return Get<string>("SLOT1_KEY"); }
            set { Set("SLOT1_KEY", value); }
        }

        public decimal SLOT1_OUTPUT_LEVEL
        {
            get { return Get<decimal>("SLOT1_OUTPUT_LEVEL"); }
            set { Set("SLOT1_OUTPUT_LEVEL", value); }
        }

        public byte SLOT1_OUTPUT_MUTE
        {
            get { return Get<byte>("SLOT1_OUTPUT_MUTE"); }
            set { Set("SLOT1_OUTPUT_MUTE", value); }
        }

        public string SLOT1_RF_CHAN_NUM
        {
            get { return Get<string>("SLOT1_RF_CHAN_NUM"); }
            set { Set("SLOT1_RF_CHAN_NUM", value); }
        }
    }

    /// <summary>
    /// Block SLOT2 of the TIMP013D20Microphone_Exp endpoint (block 7), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20Microphone_ExpSLOT2 : CParameterBlock
    {
        public CTIMP013D20Microphone_ExpSLOT2() : base(7)
        {
            Parameter("SLOT2_NAME", 1, 129, String.Empty);
            Parameter("TIMP013D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM", 2, 8, 0m);
            Parameter("SLOT2_TOUR_MODE", 3, 8, (byte)0);
            Parameter("SLOT2_KEY", 4, 129, String.Empty);
            Parameter("SLOT2_OUTPUT_LEVEL", 5, 8, 0m);
            Parameter("SLOT2_OUTPUT_MUTE", 6, 8, (byte)0);
            Parameter("SLOT2_RF_CHAN_NUM", 7, 129, String.Empty);
        }

        public CTIMP013D20Microphone_ExpSLOT2(CTIMP013D20Microphone_ExpSLOT2 other) : this()
        {
            SetValues(other);
        }

        public string SLOT2_NAME
        {
            get { return Get<string>("SLOT2_NAME"); }
            set { Set("SLOT2_NAME", value); }
        }

        public decimal TIMP013D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM
        {
            get { return Get<decimal>("TIMP013D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM"); }
            set { Set("TIMP013D20Microphone_ExpSLOT2_SLOT2_CHAN_NUM", value); }
        }

        public byte SLOT2_TOUR_MODE
        {
            get { return Get<byte>("SLOT2_TOUR_MODE"); }
            set { Set("SLOT2_TOUR_MODE", value); }
        }

        public string SLOT2_KEY
        {
            get { return Get<string>("SLOT2_KEY"); }
            set { Set("SLOT2_KEY", value); }
        }

        public decimal SLOT2_OUTPUT_LEVEL
        {
            get { return Get<decimal>("SLOT2_OUTPUT_LEVEL"); }
            set { Set("SLOT2_OUTPUT_LEVEL", value); }
        }

        public byte SLOT2_OUTPUT_MUTE
        {
            get { return Get<byte>("SLOT2_OUTPUT_MUTE"); }
            set { Set("SLOT2_OUTPUT_MUTE", value); }
        }

        public string SLOT2_RF_CHAN_NUM
        {
            get { return Get<string>("SLOT2_RF_CHAN_NUM"); }
            set { Set("SLOT2_RF_CHAN_NUM", value); }
        }
    }

    /// <summary>
    /// Block GPIO_OUT2 of the TIMP013D20Microphone_Exp endpoint (block 11), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013D20Microphone_ExpGPIO_OUT2 : CParameterBlock
    {
        public CTIMP013D20Microphone_ExpGPIO_OUT2() : base(11)
        {
            Parameter("GPIO_OUT2_MODE", 1, 8, (byte)0);
            Parameter("TIMP013D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE", 2, 8, (byte)0);
        }

        public CTIMP013D20Microphone_ExpGPIO_OUT2(CTIMP013D20Microphone_ExpGPIO_OUT2 other) : this()
        {
            SetValues(other);
        }

        public byte GPIO_OUT2_MODE
        {
            get { return Get<byte>("GPIO_OUT2_MODE"); }
            set { Set("GPIO_OUT2_MODE", value); }
        }

        public byte TIMP013D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE
        {
            get { return Get<byte>("TIMP013D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE"); }
            set { Set("TIMP013D20Microphone_ExpGPIO_OUT2_GPIO_OUT2_STATE", value); }
        }
    }

    /// <summary>
    /// The TIMP013D20Microphone_Exp endpoint (endpoint type 33) and its blocks.
    /// </summary>
    public class CTIMP013D20Microphone_Exp : CEndPoint
    {
        public CTIMP013D20Microphone_Exp() : base(33)
        {
            TIMP013D20Microphone_ExpLEVEL = Block(new CTIMP013D20Microphone_ExpLEVEL());
            TIMP013D20Microphone_ExpLOCATE = Block(new CTIMP013D20Microphone_ExpLOCATE());
            TIMP013D20Microphone_ExpVERSION = Block(new CTIMP013D20Microphone_ExpVERSION());
            TIMP013D20Microphone_ExpUNIT = Block(new CTIMP013D20Microphone_ExpUNIT());
            TIMP013D20Microphone_ExpRECEIVER = Block(new CTIMP013D20Microphone_ExpRECEIVER());
            TIMP013D20Microphone_ExpSLOT1 = Block(new CTIMP013D20Microphone_ExpSLOT1());
            TIMP013D20Microphone_ExpSLOT2 = Block(new CTIMP013D20Microphone_ExpSLOT2());
            TIMP013D20Microphone_ExpGPIO_IN1 = Block(new CTIMP013D20Microphone_ExpGPIO_IN1());
            TIMP013D20Microphone_ExpGPIO_IN2 = Block(new CTIMP013D20Microphone_ExpGPIO_IN2());
            TIMP013D20Microphone_ExpGPIO_OUT1 = Block(new CTIMP013D20Microphone_ExpGPIO_OUT1());
            TIMP013D20Microphone_ExpGPIO_OUT2 = Block(new CTIMP013D20Microphone_ExpGPIO_OUT2());
            TIMP013D20Microphone_ExpEXP = Block(new CTIMP013D20Microphone_ExpEXP());
        }

        public CTIMP013D20Microphone_Exp(CTIMP013D20Microphone_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP013D20Microphone_ExpLEVEL TIMP013D20Microphone_ExpLEVEL { get; private set; }

        public CTIMP013D20Microphone_ExpLOCATE TIMP013D20Microphone_ExpLOCATE { get; private set; }

        public CTIMP013D20Microphone_ExpVERSION TIMP013D20Microphone_ExpVERSION { get; private set; }

        public CTIMP013D20Microphone_ExpUNIT TIMP013D20Microphone_ExpUNIT { get; private set; }

        public CTIMP013D20Microphone_ExpRECEIVER TIMP013D20Microphone_ExpRECEIVER { get; private set; }

        public CTIMP013D20Microphone_ExpSLOT1 TIMP013D20Microphone_ExpSLOT1 { get; private set; }

        public CTIMP013D20Microphone_ExpSLOT2 TIMP013D20Microphone_ExpSLOT2 { get; private set; }

        public CTIMP013D20Microphone_ExpGPIO_IN1 TIMP013D20Microphone_ExpGPIO_IN1 { get; private set; }

        public CTIMP013D20Microphone_ExpGPIO_IN2 TIMP013D20Microphone_ExpGPIO_IN2 { get; private set; }

        public CTIMP013D20Microphone_ExpGPIO_OUT1 TIMP013D20Microphone_ExpGPIO_OUT1 { get; private set; }

        public CTIMP013D20Microphone_ExpGPIO_OUT2 TIMP013D20Microphone_ExpGPIO_OUT2 { get; private set; }

        public CTIMP013D20Microphone_ExpEXP TIMP013D20Microphone_ExpEXP { get; private set; }
    }
}
