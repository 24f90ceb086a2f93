using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013GPIO_Exp_Output, endpoint type 32.
    /// </summary>
    public class CTIMP013GPIO_Exp_Output : CEPABlock
    {
        public CTIMP013GPIO_Exp_Output() : base(32)
        {
        }

        public CTIMP013GPIO_Exp_OutputLEVEL TIMP013GPIO_Exp_OutputLEVEL { get; set; } = new CTIMP013GPIO_Exp_OutputLEVEL();

        public CTIMP013GPIO_Exp_OutputPIN TIMP013GPIO_Exp_OutputPIN { get; set; } = new CTIMP013GPIO_Exp_OutputPIN();

        public CTIMP013GPIO_Exp_OutputEXP TIMP013GPIO_Exp_OutputEXP { get; set; } = new CTIMP013GPIO_Exp_OutputEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputLEVEL : CEPAParameters
    {
        public CTIMP013GPIO_Exp_OutputLEVEL() : base(1,
            P(nameof(TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL), 1, 32))
        {
        }

        public string TIMP013GPIO_Exp_OutputLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block PIN (2) of TIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputPIN : CEPAParameters
    {
        public CTIMP013GPIO_Exp_OutputPIN() : base(2,
            P(nameof(TIMP013GPIO_Exp_OutputPIN_PIN_STATE), 1, 3))
        {
        }

        public byte TIMP013GPIO_Exp_OutputPIN_PIN_STATE { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (3) of TIMP013GPIO_Exp_Output.
    /// </summary>
    public class CTIMP013GPIO_Exp_OutputEXP : CEPAParameters
    {
        public CTIMP013GPIO_Exp_OutputEXP() : base(3,
            P(nameof(TIMP013GPIO_Exp_OutputEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013GPIO_Exp_OutputEXP_EXP_SN { get; set; }
    }
}
