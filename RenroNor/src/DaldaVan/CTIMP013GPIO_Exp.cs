using System;

namespace DaldaVan
{
    /// <summary>
    /// The GPIO expander endpoint (type 35) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013GPIO_Exp : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 35; } }

        public CTIMP013GPIO_Exp()
        {
            Block(new CTIMP013GPIO_ExpLEVEL());
            Block(new CTIMP013GPIO_ExpSERIAL_PORT());
            Block(new CTIMP013GPIO_ExpUNIT());
            Block(new CTIMP013GPIO_ExpEXP());
        }

        public CTIMP013GPIO_ExpLEVEL TIMP013GPIO_ExpLEVEL
        {
            get { return GetBlock<CTIMP013GPIO_ExpLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_ExpSERIAL_PORT TIMP013GPIO_ExpSERIAL_PORT
        {
            get { return GetBlock<CTIMP013GPIO_ExpSERIAL_PORT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_ExpUNIT TIMP013GPIO_ExpUNIT
        {
            get { return GetBlock<CTIMP013GPIO_ExpUNIT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013GPIO_ExpEXP TIMP013GPIO_ExpEXP
        {
            get { return GetBlock<CTIMP013GPIO_ExpEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013GPIO_ExpLEVEL()
        {
            Parameter<string>("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL", 2, 0, "");
        }

        public string TIMP013GPIO_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013GPIO_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The SERIAL_PORT block (2) of CTIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpSERIAL_PORT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013GPIO_ExpSERIAL_PORT()
        {
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE", 1, 0, 0m);
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS", 2, 0, 0m);
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS", 3, 0, 0m);
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY", 4, 0, 0m);
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", 5, 0, 0m);
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO", 6, 0, 0m);
            Parameter<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE", 7, 0, 0m);
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_BAUD_RATE", value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_DATA_BITS", value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_STOP_BITS", value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_PARITY", value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_FLOW_CONTROL", value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ECHO", value); }
        }

        public decimal TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE
        {
            get { return Get<decimal>("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE"); }
            set { Set("TIMP013GPIO_ExpSERIAL_PORT_SERIAL_PORT_ENABLE", value); }
        }
    }

    /// <summary>
    /// The UNIT block (3) of CTIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013GPIO_ExpUNIT()
        {
            Parameter<string>("TIMP013GPIO_ExpUNIT_UNIT_SN", 2, 0, "");
        }

        public string TIMP013GPIO_ExpUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP013GPIO_ExpUNIT_UNIT_SN"); }
            set { Set("TIMP013GPIO_ExpUNIT_UNIT_SN", value); }
        }
    }

    /// <summary>
    /// The EXP block (6) of CTIMP013GPIO_Exp.
    /// </summary>
    public class CTIMP013GPIO_ExpEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013GPIO_ExpEXP()
        {
            Parameter<string>("TIMP013GPIO_ExpEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013GPIO_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP013GPIO_ExpEXP_EXP_SN"); }
            set { Set("TIMP013GPIO_ExpEXP_EXP_SN", value); }
        }
    }
}
