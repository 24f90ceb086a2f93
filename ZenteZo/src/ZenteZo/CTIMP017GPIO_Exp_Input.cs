using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017GPIO_Exp_Input endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_Exp_InputLEVEL : CParameterBlock
    {
        public CTIMP017GPIO_Exp_InputLEVEL() : base(1)
        {
            Parameter("TIMP017GPIO_Exp_InputLEVEL_LEVEL_LABEL", 1, 129, String.Empty);
        }

        public CTIMP017GPIO_Exp_InputLEVEL(CTIMP017GPIO_Exp_InputLEVEL other) : this()
        {
            SetValues(other);
        }

        public string TIMP017GPIO_Exp_InputLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP017GPIO_Exp_InputLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP017GPIO_Exp_InputLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block PIN of the TIMP017GPIO_Exp_Input endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_Exp_InputPIN : CParameterBlock
    {
        public CTIMP017GPIO_Exp_InputPIN() : base(2)
        {
            Parameter("TIMP017GPIO_Exp_InputPIN_PIN_STATE", 1, 8, (byte)0);
        }

        public CTIMP017GPIO_Exp_InputPIN(CTIMP017GPIO_Exp_InputPIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017GPIO_Exp_InputPIN_PIN_STATE
        {
            get { return Get<byte>("TIMP017GPIO_Exp_InputPIN_PIN_STATE"); }
            set { Set("TIMP017GPIO_Exp_InputPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP017GPIO_Exp_Input endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_Exp_InputEXP : CParameterBlock
    {
        public CTIMP017GPIO_Exp_InputEXP() : base(3)
        {
            Parameter("TIMP017GPIO_Exp_InputEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP017GPIO_Exp_InputEXP(CTIMP017GPIO_Exp_InputEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP017GPIO_Exp_InputEXP_EXP_SN
        {
            get { return Get<string>("TIMP017GPIO_Exp_InputEXP_EXP_SN"); }
            set { Set("TIMP017GPIO_Exp_InputEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP017GPIO_Exp_Input endpoint (endpoint type 31) and its blocks.
    /// </summary>
    public class CTIMP017GPIO_Exp_Input : CEndPoint
    {
        public CTIMP017GPIO_Exp_Input() : base(31)
        {
            TIMP017GPIO_Exp_InputLEVEL = Block(new CTIMP017GPIO_Exp_InputLEVEL());
            TIMP017GPIO_Exp_InputPIN = Block(new CTIMP017GPIO_Exp_InputPIN());
            TIMP017GPIO_Exp_InputEXP = Block(new CTIMP017GPIO_Exp_InputEXP());
        }

        public CTIMP017GPIO_Exp_Input(CTIMP017GPIO_Exp_Input other) : this()
        {
            SetValues(other);
        }

        public CTIMP017GPIO_Exp_InputLEVEL TIMP017GPIO_Exp_InputLEVEL { get; private set; }

        public CTIMP017GPIO_Exp_InputPIN TIMP017GPIO_Exp_InputPIN { get; private set; }

        public CTIMP017GPIO_Exp_InputEXP TIMP017GPIO_Exp_InputEXP { get; private set; }
    }
}
