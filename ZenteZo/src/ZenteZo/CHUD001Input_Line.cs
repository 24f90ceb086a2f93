using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001Input_Line endpoint (block 1).
    /// </summary>
    public class CHUD001Input_LineLEVEL : CParameterBlock
    {
        public CHUD001Input_LineLEVEL() : base(1)
        {
            Parameter("HUD001Input_LineLEVEL_LEVEL_MAX_GAIN", 1, 8, 0m);
            Parameter("HUD001Input_LineLEVEL_LEVEL_MIN_GAIN", 2, 8, 0m);
            Parameter("HUD001Input_LineLEVEL_LEVEL_MUTE", 3, 8, (byte)0);
            Parameter("LEVEL_GAIN", 4, 8, 0m);
        }

        public CHUD001Input_LineLEVEL(CHUD001Input_LineLEVEL other) : this()
        {
            SetValues(other);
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

        public byte HUD001Input_LineLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("HUD001Input_LineLEVEL_LEVEL_MUTE"); }
            set { Set("HUD001Input_LineLEVEL_LEVEL_MUTE", value); }
        }

        public decimal LEVEL_GAIN
        {
            get { return Get<decimal>("LEVEL_GAIN"); }
            set { Set("LEVEL_GAIN", value); }
        }
    }

    /// <summary>
    /// Block SIG_GEN of the HUD001Input_Line endpoint (block 2).
    /// </summary>
    public class CHUD001Input_LineSIG_GEN : CParameterBlock
    {
        public CHUD001Input_LineSIG_GEN() : base(2)
        {
            Parameter("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE", 1, 8, (byte)0);
            Parameter("HUD001Input_LineSIG_GEN_SIG_GEN_FCY", 2, 8, (ushort)0);
            Parameter("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN", 3, 8, (byte)0);
            Parameter("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE", 4, 8, (byte)0);
        }

        public CHUD001Input_LineSIG_GEN(CHUD001Input_LineSIG_GEN other) : this()
        {
            SetValues(other);
        }

        public byte HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE
        {
            get { return Get<byte>("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_ENABLE", value); }
        }

        public ushort HUD001Input_LineSIG_GEN_SIG_GEN_FCY
        {
            get { return Get<ushort>("HUD001Input_LineSIG_GEN_SIG_GEN_FCY"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_FCY", value); }
        }

        public byte HUD001Input_LineSIG_GEN_SIG_GEN_GAIN
        {
            get { return Get<byte>("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_GAIN", value); }
        }

        public byte HUD001Input_LineSIG_GEN_SIG_GEN_TYPE
        {
            get { return Get<byte>("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE"); }
            set { Set("HUD001Input_LineSIG_GEN_SIG_GEN_TYPE", value); }
        }
    }

    /// <summary>
    /// The HUD001Input_Line endpoint (endpoint type 2) and its blocks.
    /// </summary>
    public class CHUD001Input_Line : CEndPoint
    {
        public CHUD001Input_Line() : base(2)
        {
            HUD001Input_LineLEVEL = Block(new CHUD001Input_LineLEVEL());
            HUD001Input_LineSIG_GEN = Block(new CHUD001Input_LineSIG_GEN());
        }

        public CHUD001Input_Line(CHUD001Input_Line other) : this()
        {
            SetValues(other);
        }

        public CHUD001Input_LineLEVEL HUD001Input_LineLEVEL { get; private set; }

        public CHUD001Input_LineSIG_GEN HUD001Input_LineSIG_GEN { get; private set; }
    }
}
