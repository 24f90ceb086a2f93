using System;

namespace DaldaVan
{
    /// <summary>
    /// The USB expander endpoint (type 34) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013USB_Exp : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 34; } }

        public CTIMP013USB_Exp()
        {
            Block(new CTIMP013USB_ExpLEVEL());
            Block(new CTIMP013USB_ExpSERIAL_PORT());
            Block(new CTIMP013USB_ExpUNIT());
            Block(new CTIMP013USB_ExpEXP());
        }

        public CTIMP013USB_ExpLEVEL TIMP013USB_ExpLEVEL
        {
            get { return GetBlock<CTIMP013USB_ExpLEVEL>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_ExpSERIAL_PORT TIMP013USB_ExpSERIAL_PORT
        {
            get { return GetBlock<CTIMP013USB_ExpSERIAL_PORT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_ExpUNIT TIMP013USB_ExpUNIT
        {
            get { return GetBlock<CTIMP013USB_ExpUNIT>(); }
            set { SetBlock(value); }
        }

        public CTIMP013USB_ExpEXP TIMP013USB_ExpEXP
        {
            get { return GetBlock<CTIMP013USB_ExpEXP>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013USB_ExpLEVEL()
        {
            Parameter<string>("TIMP013USB_ExpLEVEL_LEVEL_LABEL", 2, 0, "");
        }

        public string TIMP013USB_ExpLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013USB_ExpLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013USB_ExpLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The SERIAL_PORT block (2) of CTIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpSERIAL_PORT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 2; } }

        public CTIMP013USB_ExpSERIAL_PORT()
        {
            Parameter<decimal>("SERIAL_PORT_BAUD_RATE", 1, 0, 0m);
            Parameter<decimal>("SERIAL_PORT_DATA_BITS", 2, 0, 0m);
            Parameter<decimal>("SERIAL_PORT_STOP_BITS", 3, 0, 0m);
            Parameter<decimal>("SERIAL_PORT_PARITY", 4, 0, 0m);
            Parameter<decimal>("SERIAL_PORT_FLOW_CONTROL", 5, 0, 0m);
            Parameter<decimal>("SERIAL_PORT_ECHO", 6, 0, 0m);
            Parameter<decimal>("SERIAL_PORT_ENABLE", 7, 0, 0m);
        }

        public decimal SERIAL_PORT_BAUD_RATE
        {
            get { return Get<decimal>("SERIAL_PORT_BAUD_RATE"); }
            set { Set("SERIAL_PORT_BAUD_RATE", value); }
        }

        public decimal SERIAL_PORT_DATA_BITS
        {
            get { return Get<decimal>("SERIAL_PORT_DATA_BITS"); }
            set { Set("SERIAL_PORT_DATA_BITS", value); }
        }

        public decimal SERIAL_PORT_STOP_BITS
        {
            get { return Get<decimal>("SERIAL_PORT_STOP_BITS"); }
            set { Set("SERIAL_PORT_STOP_BITS", value); }
        }

        public decimal SERIAL_PORT_PARITY
        {
            get { return Get<decimal>("SERIAL_PORT_PARITY"); }
            set { Set("SERIAL_PORT_PARITY", value); }
        }

        public decimal SERIAL_PORT_FLOW_CONTROL
        {
            get { return Get<decimal>("SERIAL_PORT_FLOW_CONTROL"); }
            set { Set("SERIAL_PORT_FLOW_CONTROL", value); }
        }

        public decimal SERIAL_PORT_ECHO
        {
            get { return Get<decimal>("SERIAL_PORT_ECHO"); }
            set { Set("SERIAL_PORT_ECHO", value); }
        }

        public decimal SERIAL_PORT_ENABLE
        {
            get { return Get<decimal>("SERIAL_PORT_ENABLE"); }
            set { Set("SERIAL_PORT_ENABLE", value); }
        }
    }

    /// <summary>
    /// The UNIT block (3) of CTIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpUNIT : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 3; } }

        public CTIMP013USB_ExpUNIT()
        {
            Parameter<string>("TIMP013USB_ExpUNIT_UNIT_SN", 2, 0, "");
        }

        public string TIMP013USB_ExpUNIT_UNIT_SN
        {
            get { return Get<string>("TIMP013USB_ExpUNIT_UNIT_SN"); }
            set { Set("TIMP013USB_ExpUNIT_UNIT_SN", value); }
        }
    }

    /// <summary>
    /// The EXP block (6) of CTIMP013USB_Exp.
    /// </summary>
    public class CTIMP013USB_ExpEXP : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 6; } }

        public CTIMP013USB_ExpEXP()
        {
            Parameter<string>("TIMP013USB_ExpEXP_EXP_SN", 1, 0, "");
        }

        public string TIMP013USB_ExpEXP_EXP_SN
        {
            get { return Get<string>("TIMP013USB_ExpEXP_EXP_SN"); }
            set { Set("TIMP013USB_ExpEXP_EXP_SN", value); }
        }
    }
}
