using System;

namespace DaldaVan
{
    /// <summary>
    /// The huddle mobile transmit channel endpoint (type 37) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001Mobile_Tx : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 37; } }

        public CHUD001Mobile_Tx()
        {
            Block(new CHUD001Mobile_TxLEVEL());
        }

        public CHUD001Mobile_TxLEVEL HUD001Mobile_TxLEVEL
        {
            get { return GetBlock<CHUD001Mobile_TxLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001Mobile_Tx.
    /// </summary>
    public class CHUD001Mobile_TxLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001Mobile_TxLEVEL()
        {
            Parameter<decimal>("HUD001Mobile_TxLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<string>("HUD001Mobile_TxLEVEL_LEVEL_LABEL", 3, 0, "");
            Parameter<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN", 5, 0, 0m);
            Parameter<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN", 6, 0, 0m);
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_GAIN"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_GAIN", value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_MUTE", value); }
        }

        public string HUD001Mobile_TxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001Mobile_TxLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001Mobile_TxLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
