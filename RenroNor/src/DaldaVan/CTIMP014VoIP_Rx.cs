using System;

namespace DaldaVan
{
    /// <summary>
    /// The VoIP receive channel endpoint (type 5) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP014VoIP_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 5; } }

        public CTIMP014VoIP_Rx()
        {
            Block(new CTIMP014VoIP_RxLEVEL());
        }

        public CTIMP014VoIP_RxLEVEL TIMP014VoIP_RxLEVEL
        {
            get { return GetBlock<CTIMP014VoIP_RxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP014VoIP_Rx.
    /// </summary>
    public class CTIMP014VoIP_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP014VoIP_RxLEVEL()
        {
            Parameter<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<string>("TIMP014VoIP_RxLEVEL_LEVEL_LABEL", 3, 0, "");
            Parameter<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP014VoIP_RxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP014VoIP_RxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP014VoIP_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP014VoIP_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP014VoIP_RxLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP014VoIP_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP014VoIP_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
