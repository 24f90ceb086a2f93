using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP018USB_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018USB_ExpLEVEL : CParameterBlock
    {
        public CTIMP018USB_ExpLEVEL() : base(1)
        {
            Parameter("TIMP018USB_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP018USB_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP018USB_ExpLEVEL(CTIMP018USB_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018USB_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP018USB_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP018USB_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP018USB_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP018USB_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP018USB_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP018USB_Exp endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018USB_ExpLOCATE : CParameterBlock
    {
        public CTIMP018USB_ExpLOCATE() : base(4)
        {
            Parameter("TIMP018USB_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP018USB_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP018USB_ExpLOCATE(CTIMP018USB_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018USB_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP018USB_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP018USB_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP018USB_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP018USB_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP018USB_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP018USB_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018USB_ExpEXP : CParameterBlock
    {
        public CTIMP018USB_ExpEXP() : base(6)
        {
            Parameter("TIMP018USB_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP018USB_ExpEXP(CTIMP018USB_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP018USB_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP018USB_ExpEXP_EXP_SN"); }
            set { Set("TIMP018USB_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP018USB_Exp endpoint (endpoint type 34) and its blocks.
    /// </summary>
    public class CTIMP018USB_Exp : CEndPoint
    {
        public CTIMP018USB_Exp() : base(34)
        {
            TIMP018USB_ExpLEVEL = Block(new CTIMP018USB_ExpLEVEL());
            TIMP018USB_ExpSERIAL_PORT = Block(new CTIMP018USB_ExpSERIAL_PORT());
            TIMP018USB_ExpUNIT = Block(new CTIMP018USB_ExpUNIT());
            TIMP018USB_ExpLOCATE = Block(new CTIMP018USB_ExpLOCATE());
            TIMP018USB_ExpVERSION = Block(new CTIMP018USB_ExpVERSION());
            TIMP018USB_ExpEXP = Block(new CTIMP018USB_ExpEXP());
        }

        public CTIMP018USB_Exp(CTIMP018USB_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP018USB_ExpLEVEL TIMP018USB_ExpLEVEL { get; private set; }

        public CTIMP018USB_ExpSERIAL_PORT TIMP018USB_ExpSERIAL_PORT { get; private set; }

        public CTIMP018USB_ExpUNIT TIMP018USB_ExpUNIT { get; private set; }

        public CTIMP018USB_ExpLOCATE TIMP018USB_ExpLOCATE { get; private set; }

        public CTIMP018USB_ExpVERSION TIMP018USB_ExpVERSION { get; private set; }

        public CTIMP018USB_ExpEXP TIMP018USB_ExpEXP { get; private set; }
    }
}
