using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013GPIO_Exp_Input endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputLEVEL : CParameterBlock
    {
        public CTIMP013GPIO_Exp_InputLEVEL() : base(1)
        {
            Parameter("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL", 1, 129, String.Empty);
        }

        public CTIMP013GPIO_Exp_InputLEVEL(CTIMP013GPIO_Exp_InputLEVEL other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block PIN of the TIMP013GPIO_Exp_Input endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputPIN : CParameterBlock
    {
        public CTIMP013GPIO_Exp_InputPIN() : base(2)
        {
            Parameter("TIMP013GPIO_Exp_InputPIN_PIN_STATE", 1, 8, (byte)0);
        }

        public CTIMP013GPIO_Exp_InputPIN(CTIMP013GPIO_Exp_InputPIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013GPIO_Exp_InputPIN_PIN_STATE
        {
            get { return Get<byte>("TIMP013GPIO_Exp_InputPIN_PIN_STATE"); }
            set { Set("TIMP013GPIO_Exp_InputPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP013GPIO_Exp_Input endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputEXP : CParameterBlock
    {
        public CTIMP013GPIO_Exp_InputEXP() : base(3)
        {
            Parameter("TIMP013GPIO_Exp_InputEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP013GPIO_Exp_InputEXP(CTIMP013GPIO_Exp_InputEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_Exp_InputEXP_EXP_SN
        {
            get { return Get<string>("TIMP013GPIO_Exp_InputEXP_EXP_SN"); }
            set { Set("TIMP013GPIO_Exp_InputEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP013GPIO_Exp_Input endpoint (endpoint type 31) and its blocks.
    /// </summary>
    public class CTIMP013GPIO_Exp_Input : CEndPoint
    {
        public CTIMP013GPIO_Exp_Input() : base(31)
        {
            TIMP013GPIO_Exp_InputLEVEL = Block(new CTIMP013GPIO_Exp_InputLEVEL());
            TIMP013GPIO_Exp_InputPIN = Block(new CTIMP013GPIO_Exp_InputPIN());
            TIMP013GPIO_Exp_InputEXP = Block(new CTIMP013GPIO_Exp_InputEXP());
        }

        public CTIMP013GPIO_Exp_Input(CTIMP013GPIO_Exp_Input other) : this()
        {
            SetValues(other);
        }

        public CTIMP013GPIO_Exp_InputLEVEL TIMP013GPIO_Exp_InputLEVEL { get; private set; }

        public CTIMP013GPIO_Exp_InputPIN TIMP013GPIO_Exp_InputPIN { get; private set; }

        public CTIMP013GPIO_Exp_InputEXP TIMP013GPIO_Exp_InputEXP { get; private set; }
    }
}
