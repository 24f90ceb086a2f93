using System;

namespace DaldaVan
{
    /// <summary>
    /// The line input endpoint (type 2) with its blocks, in block-number order.
    /// </summary>
    public class CHUD001Input_Line : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 2; } }

        public CHUD001Input_Line()
        {
            Block(new CHUD001Input_LineLEVEL());
            Block(new CHUD001Input_LineSIG_GEN());
        }

        public CHUD001Input_LineLEVEL HUD001Input_LineLEVEL
        {
            get { return GetBlock<CHUD001Input_LineLEVEL>(); }
            set { SetBlock(value); }
        }

        public CHUD001Input_LineSIG_GEN HUD001Input_LineSIG_GEN
        {
            get { return GetBlock<CHUD001Input_LineSIG_GEN>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The LEVEL block (1) of CHUD001Input_Line.
    /// </summary>
    public class CHUD001Input_LineLEVEL : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CHUD001Input_LineLEVEL()
        {
            Parameter<string>("HUD001Input_LineLEVEL_LEVEL_LABEL", 1, 0, "");
            Parameter<decimal>("HUD001Input_LineLEVEL_LEVEL_MUTE", 2, 0, 0m);
            Parameter<decimal>("LEVEL_GAIN", 3, 0, 0m);
            Parameter<decimal>("HUD001Input_LineLEVEL_LEVEL_MAX_GAIN", 7, 0, 0m);
            Parameter<decimal>("HUD001Input_LineLEVEL_LEVEL_MIN_GAIN", 8, 0, 0m);
        }

        public string HUD001Input_LineLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("HUD001Input_LineLEVEL_LEVEL_LABEL"); }
            set { Set("HUD001Input_LineLEVEL_LEVEL_LABEL", value); }
        }

        public decimal HUD001Input_LineLEVEL_LEVEL_MUTE
        {
            get { return Get<decimal>("HUD001Input_LineLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Input_LineLEVEL_LEVEL_MUTE", value); }
        }

        public decimal LEVEL_GAIN
        {
            get { return Get<decimal>("LEVEL_GAIN"); }
            set { Set("LEVEL_GAIN", value); }
        }

        public decimal HUD001Input_LineLEVEL_LEVEL_MAX_GAIN
        {
            get { return Get<decimal>("HUD001Input_LineLEVEL_LEVEL_MAX_GAIN"); }
            set { Set("HUD001Input_LineLEVEL_LEVEL_MAX_GAIN", value); }
        }

        public decimal HUD001Input_LineLEVEL_LEVEL_MIN_GAIN
        {
            get { return Get<decimal>("HUD001Input_LineLEVEL_LEVEL_MIN_GAIN"); }
            set { Set("HUD001Input_LineLEVEL_LEVEL_MIN_GAIN", value); }
        }
    }

    /// <summary>
    /// The SIG_GEN block (12) of CHUD001Input_Line.
    /// </summary>
    public class CHUD001Input_LineSIG_GEN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 12; } }

        public CHUD001Input_LineSIG_GEN()
        {
            Parameter<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE", 1, 0, 0m);
            Parameter<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_FCY", 2, 0, 0m);
            Parameter<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE", 3, 0, 0m);
            Parameter<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN", 4, 0, 0m);
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE", value); }
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_FCY"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_FCY", value); }
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public decimal HUD001Input_LineSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<decimal>("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN", value); }
        }
    }
}
