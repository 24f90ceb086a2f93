using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014GPIO_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014GPIO_ExpLEVEL : CParameterBlock
    {
        public CTIMP014GPIO_ExpLEVEL() : base(1)
        {
            Parameter("TIMP014GPIO_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP014GPIO_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP014GPIO_ExpLEVEL(CTIMP014GPIO_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014GPIO_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP014GPIO_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP014GPIO_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP014GPIO_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP014GPIO_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP014GPIO_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP014GPIO_Exp endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014GPIO_ExpLOCATE : CParameterBlock
    {
        public CTIMP014GPIO_ExpLOCATE() : base(4)
        {
            Parameter("TIMP014GPIO_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP014GPIO_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP014GPIO_ExpLOCATE(CTIMP014GPIO_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014GPIO_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP014GPIO_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP014GPIO_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP014GPIO_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP014GPIO_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP014GPIO_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP014GPIO_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014GPIO_ExpEXP : CParameterBlock
    {
        public CTIMP014GPIO_ExpEXP() : base(6)
        {
            Parameter("TIMP014GPIO_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP014GPIO_ExpEXP(CTIMP014GPIO_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP014GPIO_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP014GPIO_ExpEXP_EXP_SN"); }
            set { Set("TIMP014GPIO_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP014GPIO_Exp endpoint (endpoint type 35) and its blocks.
    /// </summary>
    public class CTIMP014GPIO_Exp : CEndPoint
    {
        public CTIMP014GPIO_Exp() : base(35)
        {
            TIMP014GPIO_ExpLEVEL = Block(new CTIMP014GPIO_ExpLEVEL());
            TIMP014GPIO_ExpSERIAL_PORT = Block(new CTIMP014GPIO_ExpSERIAL_PORT());
            TIMP014GPIO_ExpUNIT = Block(new CTIMP014GPIO_ExpUNIT());
            TIMP014GPIO_ExpLOCATE = Block(new CTIMP014GPIO_ExpLOCATE());
            TIMP014GPIO_ExpVERSION = Block(new CTIMP014GPIO_ExpVERSION());
            TIMP014GPIO_ExpEXP = Block(new CTIMP014GPIO_ExpEXP());
        }

        public CTIMP014GPIO_Exp(CTIMP014GPIO_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP014GPIO_ExpLEVEL TIMP014GPIO_ExpLEVEL { get; private set; }

        public CTIMP014GPIO_ExpSERIAL_PORT TIMP014GPIO_ExpSERIAL_PORT { get; private set; }

        public CTIMP014GPIO_ExpUNIT TIMP014GPIO_ExpUNIT { get; private set; }

        public CTIMP014GPIO_ExpLOCATE TIMP014GPIO_ExpLOCATE { get; private set; }

        public CTIMP014GPIO_ExpVERSION TIMP014GPIO_ExpVERSION { get; private set; }

        public CTIMP014GPIO_ExpEXP TIMP014GPIO_ExpEXP { get; private set; }
    }
}
