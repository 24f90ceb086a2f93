using System;

namespace DaldaVan
{
    /// <summary>
    /// The fader endpoint (type 10) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013Fader : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 10; } }

        public CTIMP013Fader()
        {
            Block(new CTIMP013FaderLEVEL());
        }

        public CTIMP013FaderLEVEL TIMP013FaderLEVEL
        {
            get { return GetBlock<CTIMP013FaderLEVEL>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CTIMP013Fader.
    /// </summary>
    public class CTIMP013FaderLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013FaderLEVEL()
        {
            Parameter<decimal>("TIMP013FaderLEVEL_LEVEL_GAIN", 1, 0, 0m);
            Parameter<decimal>("TIMP013FaderLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<string>("TIMP013FaderLEVEL_LEVEL_LABEL", 3, 0, "");
            Parameter<decimal>("TIMP013FaderLEVEL_LEVEL_MAX_GAIN", 6, 0, 0m);
            Parameter<decimal>("TIMP013FaderLEVEL_LEVEL_MIN_GAIN", 7, 0, 0m);
        }

        public decimal TIMP013FaderLEVEL_LEVEL_GAIN
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_GAIN"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_GAIN", value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013FaderLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013FaderLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_LABEL", value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal TIMP013FaderLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("TIMP013FaderLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("TIMP013FaderLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }
}
