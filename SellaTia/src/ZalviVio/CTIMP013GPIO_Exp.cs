using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013GPIO_Exp, endpoint type 35.
    /// </summary>
    public class CTIMP013GPIO_Exp : CEPABlock
    {
        public CTIMP013GPIO_Exp() : base(35)
        {
        }

        public CTIMP013GPIO_ExpLEVEL TIMP013GPIO_ExpLEVEL { get; set; } = new CTIMP013GPIO_ExpLEVEL();

        public CTIMP013GPIO_ExpUNIT TIMP013GPIO_ExpUNIT { get; set; } = new CTIMP013GPIO_ExpUNIT();

        public CTIMP013GPIO_ExpEXP TIMP013GPIO_ExpEXP { get; set; } = new CTIMP013GPIO_ExpEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpLEVEL : CEPAParameters
    {
        public CTIMP013GPIO_ExpLEVEL() : base(1,
            P(nameof(TIMP013GPIO_ExpLEVEL_LEVEL_LABEL), 11, 129))
        {
        }

        public string TIMP013GPIO_ExpLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block UNIT (3) of TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpUNIT : CEPAParameters
    {
        public CTIMP013GPIO_ExpUNIT() : base(3,
            P(nameof(TIMP013GPIO_ExpUNIT_UNIT_SN), 2, 32))
        {
        }

        public string TIMP013GPIO_ExpUNIT_UNIT_SN { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (6) of TIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpEXP : CEPAParameters
    {
        public CTIMP013GPIO_ExpEXP() : base(6,
            P(nameof(TIMP013GPIO_ExpEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013GPIO_ExpEXP_EXP_SN { get; set; }
    }
}
