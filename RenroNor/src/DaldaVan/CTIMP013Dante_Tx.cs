using System;

namespace DaldaVan
{
    /// <summary>
    /// The Dante transmit channel endpoint (type 26) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Dante_Tx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 26; } }

        public CTIMP013Dante_Tx()
        {
            Block(new CTIMP013Dante_TxLEVEL());
        }

        public CTIMP013Dante_TxLEVEL TIMP013Dante_TxLEVEL
        {
            get { return GetBlock<CTIMP013Dante_TxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Dante_Tx.
    /// </summary>
    public class CTIMP013Dante_TxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Dante_TxLEVEL()
        {
            Parameter<decimal>("TIMP013Dante_TxLEVEL_LEVEL_MUTE", 1, 0, 0m);
            Parameter<string>("TIMP013Dante_TxLEVEL_LEVEL_LABEL", 2, 0, "");
        }

        public decimal TIMP013Dante_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013Dante_TxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Dante_TxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013Dante_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Dante_TxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Dante_TxLEVEL_LEVEL_LABEL", value); }
        }
    }
}
