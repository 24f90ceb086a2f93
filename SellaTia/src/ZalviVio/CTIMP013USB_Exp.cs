using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013USB_Exp, endpoint type 34.
    /// </summary>
    public class CTIMP013USB_Exp : CEPABlock
    {
        public CTIMP013USB_Exp() : base(34)
        {
        }

        public CTIMP013USB_ExpLEVEL TIMP013USB_ExpLEVEL { get; set; } = new CTIMP013USB_ExpLEVEL();

        public CTIMP013USB_ExpUNIT TIMP013USB_ExpUNIT { get; set; } = new CTIMP013USB_ExpUNIT();

        public CTIMP013USB_ExpEXP TIMP013USB_ExpEXP { get; set; } = new CTIMP013USB_ExpEXP();
    }

    /// <summary>
    /// Sub-block LEVEL (1) of TIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpLEVEL : CEPAParameters
    {
        public CTIMP013USB_ExpLEVEL() : base(1,
            P(nameof(TIMP013USB_ExpLEVEL_LEVEL_LABEL), 2, 129))
        {
        }

        public string TIMP013USB_ExpLEVEL_LEVEL_LABEL { get; set; }
    }

    /// <summary>
    /// Sub-block UNIT (3) of TIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpUNIT : CEPAParameters
    {
        public CTIMP013USB_ExpUNIT() : base(3,
            P(nameof(TIMP013USB_ExpUNIT_UNIT_SN), 2, 32))
        {
        }

        public string TIMP013USB_ExpUNIT_UNIT_SN { get; set; }
    }

    /// <summary>
    /// Sub-block EXP (6) of TIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpEXP : CEPAParameters
    {
        public CTIMP013USB_ExpEXP() : base(6,
            P(nameof(TIMP013USB_ExpEXP_EXP_SN), 1, 32))
        {
        }

        public string TIMP013USB_ExpEXP_EXP_SN { get; set; }
    }
}
