using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017USB_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_ExpLEVEL : CParameterBlock
    {
        public CTIMP017USB_ExpLEVEL() : base(1)
        {
            Parameter("TIMP017USB_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP017USB_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP017USB_ExpLEVEL(CTIMP017USB_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017USB_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP017USB_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP017USB_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP017USB_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP017USB_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP017USB_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP017USB_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017USB_ExpEXP : CParameterBlock
    {
        public CTIMP017USB_ExpEXP() : base(6)
        {
            Parameter("TIMP017USB_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP017USB_ExpEXP(CTIMP017USB_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP017USB_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP017USB_ExpEXP_EXP_SN"); }
            set { Set("TIMP017USB_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP017USB_Exp endpoint (endpoint type 34) and its blocks.
    /// </summary>
    public class CTIMP017USB_Exp : CEndPoint
    {
        public CTIMP017USB_Exp() : base(34)
        {
            TIMP017USB_ExpLEVEL = Block(new CTIMP017USB_ExpLEVEL());
            TIMP017USB_ExpSERIAL_PORT = Block(new CTIMP017USB_ExpSERIAL_PORT());
            TIMP017USB_ExpUNIT = Block(new CTIMP017USB_ExpUNIT());
            TIMP017USB_ExpLOCATE = Block(new CTIMP017USB_ExpLOCATE());
            TIMP017USB_ExpVERSION = Block(new CTIMP017USB_ExpVERSION());
            TIMP017USB_ExpEXP = Block(new CTIMP017USB_ExpEXP());
        }

        public CTIMP017USB_Exp(CTIMP017USB_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP017USB_ExpLEVEL TIMP017USB_ExpLEVEL { get; private set; }

        public CTIMP017USB_ExpSERIAL_PORT TIMP017USB_ExpSERIAL_PORT { get; private set; }

        public CTIMP017USB_ExpUNIT TIMP017USB_ExpUNIT { get; private set; }

        public CTIMP017USB_ExpLOCATE TIMP017USB_ExpLOCATE { get; private set; }

        public CTIMP017USB_ExpVERSION TIMP017USB_ExpVERSION { get; private set; }

        public CTIMP017USB_ExpEXP TIMP017USB_ExpEXP { get; private set; }
    }
}
