using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013GPIO_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_ExpLEVEL : CParameterBlock
    {
        public CTIMP013GPIO_ExpLEVEL() : base(1)
        {
            Parameter("TIMP013GPIO_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP013GPIO_ExpLEVEL(CTIMP013GPIO_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013GPIO_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP013GPIO_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP013GPIO_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP013GPIO_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block UNIT of the TIMP013GPIO_Exp endpoint (block 3), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_ExpUNIT : CParameterBlock
    {
        public CTIMP013GPIO_ExpUNIT() : base(3)
        {
            Parameter("TIMP013GPIO_ExpUNIT_UNIT_MODEL", 1, 129, String.Empty);
            Parameter("TIMP013GPIO_ExpUNIT_UNIT_SN", 2, 129, String.Empty);
            Parameter("TIMP013GPIO_ExpUNIT_UNIT_PCB_NUMBER", 3, 129, String.Empty);
        }

        public CTIMP013GPIO_ExpUNIT(CTIMP013GPIO_ExpUNIT other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_ExpUNIT_UNIT_MODEL
        {
            get { return Get<string>("TIMP013GPIO_ExpUNIT_UNIT_MODEL"); }
            set { Set("TIMP013GPIO_ExpUNIT_UNIT_MODEL", value); }
        }

        public string TIMP013GPIO_ExpUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP013GPIO_ExpUNIT_UNIT_SN"); }
            set { Set("TIMP013GPIO_ExpUNIT_UNIT_SN", value); }
        }

        public string TIMP013GPIO_ExpUNIT_UNIT_PCB_NUMBER
        {
            get { return Get<string>("TIMP013GPIO_ExpUNIT_UNIT_PCB_NUMBER"); }
            set { Set("TIMP013GPIO_ExpUNIT_UNIT_PCB_NUMBER", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP013GPIO_Exp endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_ExpLOCATE : CParameterBlock
    {
        public CTIMP013GPIO_ExpLOCATE() : base(4)
        {
            Parameter("TIMP013GPIO_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP013GPIO_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP013GPIO_ExpLOCATE(CTIMP013GPIO_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013GPIO_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP013GPIO_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP013GPIO_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP013GPIO_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP013GPIO_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP013GPIO_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block VERSION of the TIMP013GPIO_Exp endpoint (block 5), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_ExpVERSION : CParameterBlock
    {
        public CTIMP013GPIO_ExpVERSION() : base(5)
        {
            Parameter("TIMP013GPIO_ExpVERSION_VERSION_MDO", 1, 129, String.Empty);
            Parameter("TIMP013GPIO_ExpVERSION_VERSION_APP", 2, 129, String.Empty);
            Parameter("TIMP013GPIO_ExpVERSION_VERSION_FPGA", 3, 129, String.Empty);
        }

        public CTIMP013GPIO_ExpVERSION(CTIMP013GPIO_ExpVERSION other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_ExpVERSION_VERSION_MDO
        {
            get { return Get<string>("TIMP013GPIO_ExpVERSION_VERSION_MDO"); }
            set { Set("TIMP013GPIO_ExpVERSION_VERSION_MDO", value); }
        }

        public string TIMP013GPIO_ExpVERSION_VERSION_APP
        {
            get { return Get<string>("TIMP013GPIO_ExpVERSION_VERSION_APP"); }
            set { Set("TIMP013GPIO_ExpVERSION_VERSION_APP", value); }
        }

        public string TIMP013GPIO_ExpVERSION_VERSION_FPGA
        {
            get { return Get<string>("TIMP013GPIO_ExpVERSION_VERSION_FPGA"); }
            set { Set("TIMP013GPIO_ExpVERSION_VERSION_FPGA", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP013GPIO_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIO_ExpEXP : CParameterBlock
    {
        public CTIMP013GPIO_ExpEXP() : base(6)
        {
            Parameter("TIMP013GPIO_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP013GPIO_ExpEXP(CTIMP013GPIO_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP013GPIO_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP013GPIO_ExpEXP_EXP_SN"); }
            set { Set("TIMP013GPIO_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP013GPIO_Exp endpoint (endpoint type 35) and its blocks.
    /// </summary>
    public class CTIMP013GPIO_Exp : CEndPoint
    {
        public CTIMP013GPIO_Exp() : base(35)
        {
            TIMP013GPIO_ExpLEVEL = Block(new CTIMP013GPIO_ExpLEVEL());
            TIMP013GPIO_ExpSERIAL_PORT = Block(new CTIMP013GPIO_ExpSERIAL_PORT());
            TIMP013GPIO_ExpUNIT = Block(new CTIMP013GPIO_ExpUNIT());
            TIMP013GPIO_ExpLOCATE = Block(new CTIMP013GPIO_ExpLOCATE());
            TIMP013GPIO_ExpVERSION = Block(new CTIMP013GPIO_ExpVERSION());
            TIMP013GPIO_ExpEXP = Block(new CTIMP013GPIO_ExpEXP());
        }

        public CTIMP013GPIO_Exp(CTIMP013GPIO_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP013GPIO_ExpLEVEL TIMP013GPIO_ExpLEVEL { get; private set; }

        public CTIMP013GPIO_ExpSERIAL_PORT TIMP013GPIO_ExpSERIAL_PORT { get; private set; }

        public CTIMP013GPIO_ExpUNIT TIMP013GPIO_ExpUNIT { get; private set; }

        public CTIMP013GPIO_ExpLOCATE TIMP013GPIO_ExpLOCATE { get; private set; }

        public CTIMP013GPIO_ExpVERSION TIMP013GPIO_ExpVERSION { get; private set; }

        public CTIMP013GPIO_ExpEXP TIMP013GPIO_ExpEXP { get; private set; }
    }
}
