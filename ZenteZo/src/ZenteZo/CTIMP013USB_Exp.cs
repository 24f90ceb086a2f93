using System;

namespace ZenteZo
{
    /// <summary>
    /// Block EXP of the TIMP013USB_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013USB_ExpEXP : CParameterBlock
    {
        public CTIMP013USB_ExpEXP() : base(6)
        {
            Parameter("TIMP013USB_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP013USB_ExpEXP(CTIMP013USB_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP013USB_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP013USB_ExpEXP_EXP_SN"); }
            set { Set("TIMP013USB_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP013USB_Exp endpoint (endpoint type 34) and its blocks.
    /// </summary>
    public class CTIMP013USB_Exp : CEndPoint
    {
        public CTIMP013USB_Exp() : base(34)
        {
            TIMP013USB_ExpLEVEL = Block(new CTIMP013USB_ExpLEVEL());
            TIMP013USB_ExpSERIAL_PORT = Block(new CTIMP013USB_ExpSERIAL_PORT());
            TIMP013USB_ExpUNIT = Block(new CTIMP013USB_ExpUNIT());
            TIMP013USB_ExpLOCATE = Block(new CTIMP013USB_ExpLOCATE());
            TIMP013USB_ExpVERSION = Block(new CTIMP013USB_ExpVERSION());
            TIMP013USB_ExpEXP = Block(new CTIMP013USB_ExpEXP());
        }

        public CTIMP013USB_Exp(CTIMP013USB_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP013USB_ExpLEVEL TIMP013USB_ExpLEVEL { get; private set; }

        public CTIMP013USB_ExpSERIAL_PORT TIMP013USB_ExpSERIAL_PORT { get; private set; }

        public CTIMP013USB_ExpUNIT TIMP013USB_ExpUNIT { get; private set; }

        public CTIMP013USB_ExpLOCATE TIMP013USB_ExpLOCATE { get; private set; }

        public CTIMP013USB_ExpVERSION TIMP013USB_ExpVERSION { get; private set; }

        public CTIMP013USB_ExpEXP TIMP013USB_ExpEXP { get; private set; }
    }
}
