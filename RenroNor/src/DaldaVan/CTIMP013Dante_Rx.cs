using System;

namespace DaldaVan
{
    /// <summary>
    /// The Dante receive channel endpoint (type 25) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Dante_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 25; } }

        public CTIMP013Dante_Rx()
        {
            Block(new CTIMP013Dante_RxLEVEL());
        }

        public CTIMP013Dante_RxLEVEL TIMP013Dante_RxLEVEL
        {
            get { return GetBlock<CTIMP013Dante_RxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Dante_Rx.
    /// </summary>
    public class CTIMP013Dante_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013Dante_RxLEVEL()
        {
            Parameter<decimal>("TIMP013Dante_RxLEVEL_LEVEL_MUTE", 1, 0, 0m);
            Parameter<string>("TIMP013Dante_RxLEVEL_LEVEL_LABEL", 2, 0, "");
        }

        public decimal TIMP013Dante_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013Dante_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Dante_RxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013Dante_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Dante_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Dante_RxLEVEL_LEVEL_LABEL", value); }
        }
    }
}
