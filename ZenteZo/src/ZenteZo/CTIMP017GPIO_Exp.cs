using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP017GPIO_Exp endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_ExpLEVEL : CParameterBlock
    {
        public CTIMP017GPIO_ExpLEVEL() : base(1)
        {
            Parameter("TIMP017GPIO_ExpLEVEL_LEVEL_LED", 1, 8, (byte)0);
            Parameter("TIMP017GPIO_ExpLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP017GPIO_ExpLEVEL(CTIMP017GPIO_ExpLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017GPIO_ExpLEVEL_LEVEL_LED
        {
            get { return Get<byte>("TIMP017GPIO_ExpLEVEL_LEVEL_LED"); }
            set { Set("TIMP017GPIO_ExpLEVEL_LEVEL_LED", value); }
        }

        public string TIMP017GPIO_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP017GPIO_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP017GPIO_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// Block SERIAL_PORT of the TIMP017GPIO_Exp endpoint (block 2), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_ExpSERIAL_PORT : CParameterBlock
    {
        public CTIMP017GPIO_ExpSERIAL_PORT() : base(2)
        {
            Parameter("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE", 1, 8, (uint)0);
            Parameter("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS", 2, 8, (byte)0);
            Parameter("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS", 3, 8, 0m);
            Parameter("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY", 4, 8, (byte)0);
            Parameter("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", 5, 8, (byte)0);
            Parameter("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO", 6, 8, (byte)0);
        }

        public CTIMP017GPIO_ExpSERIAL_PORT(CTIMP017GPIO_ExpSERIAL_PORT other) : this()
        {
            SetValues(other);
        }

        public uint TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return Get<uint>("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE"); }
            set { Set("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE", value); }
        }

        public byte TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return Get<byte>("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS"); }
            set { Set("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS", value); }
        }

        public decimal TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return Get<decimal>("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS"); }
            set { Set("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS", value); }
        }

        public byte TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return Get<byte>("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY"); }
            set { Set("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY", value); }
        }

        public byte TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return Get<byte>("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL"); }
            set { Set("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", value); }
        }

        public byte TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return Get<byte>("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO"); }
            set { Set("TIMP017GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO", value); }
        }
    }

    /// <summary>
    /// Block LOCATE of the TIMP017GPIO_Exp endpoint (block 4), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_ExpLOCATE : CParameterBlock
    {
        public CTIMP017GPIO_ExpLOCATE() : base(4)
        {
            Parameter("TIMP017GPIO_ExpLOCATE_LOCATE_MODE", 1, 8, (byte)0);
            Parameter("TIMP017GPIO_ExpLOCATE_LOCATE_TIMEOUT", 2, 8, (byte)0);
        }

        public CTIMP017GPIO_ExpLOCATE(CTIMP017GPIO_ExpLOCATE other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017GPIO_ExpLOCATE_LOCATE_MODE
        {
            get { return Get<byte>("TIMP017GPIO_ExpLOCATE_LOCATE_MODE"); }
            set { Set("TIMP017GPIO_ExpLOCATE_LOCATE_MODE", value); }
        }

        public byte TIMP017GPIO_ExpLOCATE_LOCATE_TIMEOUT
        {
            get { return Get<byte>("TIMP017GPIO_ExpLOCATE_LOCATE_TIMEOUT"); }
            set { Set("TIMP017GPIO_ExpLOCATE_LOCATE_TIMEOUT", value); }
        }
    }

    /// <summary>
    /// Block EXP of the TIMP017GPIO_Exp endpoint (block 6), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIO_ExpEXP : CParameterBlock
    {
        public CTIMP017GPIO_ExpEXP() : base(6)
        {
            Parameter("TIMP017GPIO_ExpEXP_EXP_SN", 1, 129, String.Empty);
        }

        public CTIMP017GPIO_ExpEXP(CTIMP017GPIO_ExpEXP other) : this()
        {
            SetValues(other);
        }

        public string TIMP017GPIO_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP017GPIO_ExpEXP_EXP_SN"); }
            set { Set("TIMP017GPIO_ExpEXP_EXP_SN", value); }
        }
    }

    /// <summary>
    /// The TIMP017GPIO_Exp endpoint (endpoint type 35) and its blocks.
    /// </summary>
    public class CTIMP017GPIO_Exp : CEndPoint
    {
        public CTIMP017GPIO_Exp() : base(35)
        {
            TIMP017GPIO_ExpLEVEL = Block(new CTIMP017GPIO_ExpLEVEL());
            TIMP017GPIO_ExpSERIAL_PORT = Block(new CTIMP017GPIO_ExpSERIAL_PORT());
            TIMP017GPIO_ExpUNIT = Block(new CTIMP017GPIO_ExpUNIT());
            TIMP017GPIO_ExpLOCATE = Block(new CTIMP017GPIO_ExpLOCATE());
            TIMP017GPIO_ExpVERSION = Block(new CTIMP017GPIO_ExpVERSION());
            TIMP017GPIO_ExpEXP = Block(new CTIMP017GPIO_ExpEXP());
        }

        public CTIMP017GPIO_Exp(CTIMP017GPIO_Exp other) : this()
        {
            SetValues(other);
        }

        public CTIMP017GPIO_ExpLEVEL TIMP017GPIO_ExpLEVEL { get; private set; }

        public CTIMP017GPIO_ExpSERIAL_PORT TIMP017GPIO_ExpSERIAL_PORT { get; private set; }

        public CTIMP017GPIO_ExpUNIT TIMP017GPIO_ExpUNIT { get; private set; }

        public CTIMP017GPIO_ExpLOCATE TIMP017GPIO_ExpLOCATE { get; private set; }

        public CTIMP017GPIO_ExpVERSION TIMP017GPIO_ExpVERSION { get; private set; }

        public CTIMP017GPIO_ExpEXP TIMP017GPIO_ExpEXP { get; private set; }
    }
}
