using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013GPIO_Exp_Output endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputLEVEL : CParameterBlock
    {
        public CTIMP013GPIO_Exp_OutputLEVEL() : base(1)
        {
            Parameter("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL", 1, 129, String.Empty);
        }

        public CTIMP013GPIO_Exp_OutputLEVEL(CTIMP013GPIO_Exp_OutputLEVEL other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block PIN of the TIMP013GPIO_Exp_Output endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputPIN : CParameterBlock
    {
        public CTIMP013GPIO_Exp_OutputPIN() : base(2)
        {
            Parameter("TIMP013GPIO_Exp_OutputPIN_PIN_STATE", 1, 8, (byte)0);
        }

        public CTIMP013GPIO_Exp_OutputPIN(CTIMP013GPIO_Exp_OutputPIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013GPIO_Exp_OutputPIN_PIN_STATE
        {
            get { return Get<byte>("TIMP013GPIO_Exp_OutputPIN_PIN_STATE"); }
            set { Set("TIMP013GPIO_Exp_OutputPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP013GPIO_Exp_Output endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputEXP : CParameterBlock
    {
        public CTIMP013GPIO_Exp_OutputEXP() : base(3)
        {
            Parameter("TIMP013GPIO_Exp_OutputEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP013GPIO_Exp_OutputEXP(CTIMP013GPIO_Exp_OutputEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_OutputEXP_EXP_SN
        {
            get { return Get<string>("TIMP013GPIO_Exp_OutputEXP_EXP_SN"); }
            set { Set("TIMP013GPIO_Exp_OutputEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP013GPIO_Exp_Output endpoint (endpoint type 32) and its blocks.
    /// </summary>
    public class CTIMP013GPIO_Exp_Output : CEndPoint
    {
        public CTIMP013GPIO_Exp_Output() : base(32)
        {
            TIMP013GPIO_Exp_OutputLEVEL = Block(new CTIMP013GPIO_Exp_OutputLEVEL());
            TIMP013GPIO_Exp_OutputPIN = Block(new CTIMP013GPIO_Exp_OutputPIN());
            TIMP013GPIO_Exp_OutputEXP = Block(new CTIMP013GPIO_Exp_OutputEXP());
        }

        public CTIMP013GPIO_Exp_Output(CTIMP013GPIO_Exp_Output other) : this()
        {
            SetValues(other);
        }

        public CTIMP013GPIO_Exp_OutputLEVEL TIMP013GPIO_Exp_OutputLEVEL { get; private set; }

        public CTIMP013GPIO_Exp_OutputPIN TIMP013GPIO_Exp_OutputPIN { get; private set; }

        public CTIMP013GPIO_Exp_OutputEXP TIMP013GPIO_Exp_OutputEXP { get; private set; }
    }
}
