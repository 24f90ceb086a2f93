using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013GPIO_Exp_Input, endpoint type 31.
    /// </summary>
    public class CTIMP013GPIO_Exp_Input : CEPABlock
    {
        public CTIMP013GPIO_Exp_Input() : base(31)
        {
        }

        public CTIMP013GPIO_Exp_InputLEVEL TIMP013GPIO_Exp_InputLEVEL { get; set; } = new CTIMP013GPIO_Exp_InputLEVEL();

        public CTIMP013GPIO_Exp_InputPIN TIMP013GPIO_Exp_InputPIN { get; set; } = new CTIMP013GPIO_Exp_InputPIN();

        public CTIMP013GPIO_Exp_InputEXP TIMP013GPIO_Exp_InputEXP { get; set; } = new CTIMP013GPIO_Exp_InputEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputLEVEL : CEPAParameters
    {
        public CTIMP013GPIO_Exp_InputLEVEL() : base(1,
            P(nameof(TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public string TIMP013GPIO_Exp_InputLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block PIN (2) of TIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputPIN : CEPAParameters
    {
        public CTIMP013GPIO_Exp_InputPIN() : base(2,
            P(nameof(TIMP013GPIO_Exp_InputPIN_PIN_STATE), 1, 3))
        {
        }

        public byte TIMP013GPIO_Exp_InputPIN_PIN_STATE { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (3) of TIMP013GPIO_Exp_Input.
    /// </summary>
    public class CTIMP013GPIO_Exp_InputEXP : CEPAParameters
    {
        public CTIMP013GPIO_Exp_InputEXP() : base(3,
            P(nameof(TIMP013GPIO_Exp_InputEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013GPIO_Exp_InputEXP_EXP_SN { get; set; }
    }
}
