using System;

namespace DaldaVan
{
    /// <summary>
    /// The USB receive channel endpoint (type 14) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013USB_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 14; } }

        public CTIMP013USB_Rx()
        {
            Block(new CTIMP013USB_RxLEVEL());
        }

        public CTIMP013USB_RxLEVEL TIMP013USB_RxLEVEL
        {
            get { return GetBlock<CTIMP013USB_RxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013USB_Rx.
    /// </summary>
    public class CTIMP013USB_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013USB_RxLEVEL()
        {
            Parameter<decimal>("TIMP013USB_RxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013USB_RxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<string>("TIMP013USB_RxLEVEL_LEVEL_LABEL", 3, 0, "");
            Parameter<decimal>("TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013USB_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013USB_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013USB_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
