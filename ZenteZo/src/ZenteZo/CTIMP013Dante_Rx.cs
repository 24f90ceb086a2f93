using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the TIMP013Dante_Rx endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013Dante_RxLEVEL : CParameterBlock
    {
        public CTIMP013Dante_RxLEVEL() : base(1)
        {
            Parameter("TIMP013Dante_RxLEVEL_LEVEL_MUTE", 1, 8, (byte)0);
            Parameter("TIMP013Dante_RxLEVEL_LEVEL_LABEL", 2, 129, String.Empty);
        }

        public CTIMP013Dante_RxLEVEL(CTIMP013Dante_RxLEVEL other) : this()
        {
            SetValues(other);
        }

        public byte TIMP013Dante_RxLEVEL_LEVEL_MUTE
        {
            get { return Get<byte>("TIMP013Dante_RxLEVEL_LEVEL_MUTE"); }
            set { Set("TIMP013Dante_RxLEVEL_LEVEL_MUTE", value); }
        }

        public string TIMP013Dante_RxLEVEL_LEVEL_LABEL
        {
            get { return Get<string>("TIMP013Dante_RxLEVEL_LEVEL_LABEL"); }
            set { Set("TIMP013Dante_RxLEVEL_LEVEL_LABEL", value); }
        }
    }

    /// <summary>
    /// The TIMP013Dante_Rx endpoint (endpoint type 25) and its blocks.
    /// </summary>
    public class CTIMP013Dante_Rx : CEndPoint
    {
        public CTIMP013Dante_Rx() : base(25)
        {
            TIMP013Dante_RxLEVEL = Block(new CTIMP013Dante_RxLEVEL());
        }

        public CTIMP013Dante_Rx(CTIMP013Dante_Rx other) : this()
        {
            SetValues(other);
        }

        public CTIMP013Dante_RxLEVEL TIMP013Dante_RxLEVEL { get; private set; }
    }
}
