using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018GPIO_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018GPIO_ExpLEVEL : CParameterBlock
    {
        public CTIMP018GPIO_ExpLEVEL() : base(1)
        {
            Parameter("TIMP018GPIO_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP018GPIO_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP018GPIO_ExpLEVEL(CTIMP018GPIO_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018GPIO_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP018GPIO_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP018GPIO_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP018GPIO_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP018GPIO_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP018GPIO_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP018GPIO_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018GPIO_ExpEXP : CParameterBlock
    {
        public CTIMP018GPIO_ExpEXP() : base(6)
        {
            Parameter("TIMP018GPIO_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP018GPIO_ExpEXP(CTIMP018GPIO_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP018GPIO_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP018GPIO_ExpEXP_EXP_SN"); }
            set { Set("TIMP018GPIO_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP018GPIO_Exp endpoint (endpoint type 35) and its blocks.
    /// </summary>
    public class CTIMP018GPIO_Exp : CEndPoint
    {
        public CTIMP018GPIO_Exp() : base(35)
        {
            TIMP018GPIO_ExpLEVEL = Block(new CTIMP018GPIO_ExpLEVEL());
            TIMP018GPIO_ExpSERIAL_PORT = Block(new CTIMP018GPIO_ExpSERIAL_PORT());
            TIMP018GPIO_ExpUNIT = Block(new CTIMP018GPIO_ExpUNIT());
            TIMP018GPIO_ExpLOCATE = Block(new CTIMP018GPIO_ExpLOCATE());
            TIMP018GPIO_ExpVERSION = Block(new CTIMP018GPIO_ExpVERSION());
            TIMP018GPIO_ExpEXP = Block(new CTIMP018GPIO_ExpEXP());
        }

        public CTIMP018GPIO_Exp(CTIMP018GPIO_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP018GPIO_ExpLEVEL TIMP018GPIO_ExpLEVEL { get; private set; }

        public CTIMP018GPIO_ExpSERIAL_PORT TIMP018GPIO_ExpSERIAL_PORT { get; private set; }

        public CTIMP018GPIO_ExpUNIT TIMP018GPIO_ExpUNIT { get; private set; }

        public CTIMP018GPIO_ExpLOCATE TIMP018GPIO_ExpLOCATE { get; private set; }

        public CTIMP018GPIO_ExpVERSION TIMP018GPIO_ExpVERSION { get; private set; }

        public CTIMP018GPIO_ExpEXP TIMP018GPIO_ExpEXP { get; private set; }
    }
}
