using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP014USB_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_ExpLEVEL : CParameterBlock
    {
        public CTIMP014USB_ExpLEVEL() : base(1)
        {
            Parameter("TIMP014USB_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP014USB_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP014USB_ExpLEVEL(CTIMP014USB_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014USB_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP014USB_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP014USB_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP014USB_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP014USB_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP014USB_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP014USB_Exp endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_ExpLOCATE : CParameterBlock
    {
        public CTIMP014USB_ExpLOCATE() : base(4)
        {
            Parameter("TIMP014USB_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP014USB_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP014USB_ExpLOCATE(CTIMP014USB_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014USB_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP014USB_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP014USB_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP014USB_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP014USB_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP014USB_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP014USB_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014USB_ExpEXP : CParameterBlock
    {
        public CTIMP014USB_ExpEXP() : base(6)
        {
            Parameter("TIMP014USB_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP014USB_ExpEXP(CTIMP014USB_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP014USB_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP014USB_ExpEXP_EXP_SN"); }
            set { Set("TIMP014USB_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP014USB_Exp endpoint (endpoint type 34) and its blocks.
    /// </summary>
    public class CTIMP014USB_Exp : CEndPoint
    {
        public CTIMP014USB_Exp() : base(34)
        {
            TIMP014USB_ExpLEVEL = Block(new CTIMP014USB_ExpLEVEL());
            TIMP014USB_ExpSERIAL_PORT = Block(new CTIMP014USB_ExpSERIAL_PORT());
            TIMP014USB_ExpUNIT = Block(new CTIMP014USB_ExpUNIT());
            TIMP014USB_ExpLOCATE = Block(new CTIMP014USB_ExpLOCATE());
            TIMP014USB_ExpVERSION = Block(new CTIMP014USB_ExpVERSION());
            TIMP014USB_ExpEXP = Block(new CTIMP014USB_ExpEXP());
        }

        public CTIMP014USB_Exp(CTIMP014USB_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP014USB_ExpLEVEL TIMP014USB_ExpLEVEL { get; private set; }

        public CTIMP014USB_ExpSERIAL_PORT TIMP014USB_ExpSERIAL_PORT { get; private set; }

        public CTIMP014USB_ExpUNIT TIMP014USB_ExpUNIT { get; private set; }

        public CTIMP014USB_ExpLOCATE TIMP014USB_ExpLOCATE { get; private set; }

        public CTIMP014USB_ExpVERSION TIMP014USB_ExpVERSION { get; private set; }

        public CTIMP014USB_ExpEXP TIMP014USB_ExpEXP { get; private set; }
    }
}
