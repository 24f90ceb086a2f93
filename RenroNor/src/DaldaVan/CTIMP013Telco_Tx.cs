using System;

namespace DaldaVan
{
    /// <summary>
    /// The telephone transmit channel endpoint (type 4) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Telco_Tx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 4; } }

        public CTIMP013Telco_Tx()
        {
            Block(new CTIMP013Telco_TxLEVEL());
        }

        public CTIMP013Telco_TxLEVEL TIMP013Telco_TxLEVEL
        {
            get { return GetBlock<CTIMP013Telco_TxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Telco_Tx.
    /// </summary>
    public class CTIMP013Telco_TxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Telco_TxLEVEL()
        {
            Parameter<decimal>("TIMP013Telco_TxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<string>("TIMP013Telco_TxLEVEL_LEVEL_LABEL", 3, 0, "");
            Parameter<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013Telco_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Telco_TxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013Telco_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
