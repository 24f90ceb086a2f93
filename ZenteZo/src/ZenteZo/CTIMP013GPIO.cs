using System;

namespace ZenteZo
{
    /// <summary>
    /// Block PIN of the TIMP013GPIO endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP013GPIOPIN : CParameterBlock
    {
        public CTIMP013GPIOPIN() : base(1)
        {
            Parameter("PIN_MODE", 1, 8, (byte)0);
            Parameter("PIN_STATE", 2, 8, (byte)0);
        }

        public CTIMP013GPIOPIN(CTIMP013GPIOPIN other) : this()
        {
            SetValues(other);
        }

        public byte PIN_MODE
        {
            get { return Get<byte>("PIN_MODE"); }
            set { Set("PIN_MODE", value); }
        }

        public byte PIN_STATE
        {
            get { return Get<byte>("PIN_STATE"); }
            set { Set("PIN_STATE", value); }
        }
    }

    /// <summary>
    /// The TIMP013GPIO endpoint (endpoint type 21) and its blocks.
    /// </summary>
    public class CTIMP013GPIO : CEndPoint
    {
        public CTIMP013GPIO() : base(21)
        {
            TIMP013GPIOPIN = Block(new CTIMP013GPIOPIN());
        }

        public CTIMP013GPIO(CTIMP013GPIO other) : this()
        {
            SetValues(other);
        }

        public CTIMP013GPIOPIN TIMP013GPIOPIN { get; private set; }
    }
}
