using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle mobile receive channel endpoint (type 36) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001Mobile_Rx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 36; } }

        public CHUD001Mobile_Rx()
        {
            Block(new CHUD001Mobile_RxLEVEL());
        }

        public CHUD001Mobile_RxLEVEL HUD001Mobile_RxLEVEL
        {
            get { return GetBlock<CHUD001Mobile_RxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001Mobile_Rx.
    /// </summary>
    public class CHUD001Mobile_RxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001Mobile_RxLEVEL()
        {
            Parameter<decimal>("HUD001Mobile_RxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001Mobile_RxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<string>("HUD001Mobile_RxLEVEL_LEVEL_LABEL", 3, 0, "");
            Parameter<decimal>("HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
        }

        public decimal HUD001Mobile_RxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_RxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001Mobile_RxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001Mobile_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001Mobile_RxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Mobile_RxLEVEL_LEVEL_MUTE", value); }
        }

        public string HUD001Mobile_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001Mobile_RxLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001Mobile_RxLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001Mobile_RxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001Mobile_RxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
