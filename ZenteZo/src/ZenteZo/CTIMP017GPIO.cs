using System;

namespace ZenteZo
{
    /// <summary>
    /// Block PIN of the TIMP017GPIO endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP017GPIOPIN : CParameterBlock
    {
        public CTIMP017GPIOPIN() : base(1)
        {
            Parameter("TIMP017GPIOPIN_PIN_MODE", 1, 8, (byte)0);
            Parameter("TIMP017GPIOPIN_PIN_STATE", 2, 8, (byte)0);
        }

        public CTIMP017GPIOPIN(CTIMP017GPIOPIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP017GPIOPIN_PIN_MODE
        {
            get { return Get<byte>("TIMP017GPIOPIN_PIN_MODE"); }
            set { Set("TIMP017GPIOPIN_PIN_MODE", value); }
        }

        public byte TIMP017GPIOPIN_PIN_STATE
        {
            get { return Get<byte>("TIMP017GPIOPIN_PIN_STATE"); }
            set { Set("TIMP017GPIOPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// The TIMP017GPIO endpoint (endpoint type 21) and its blocks.
    /// </summary>
    public class CTIMP017GPIO : CEndPoint
    {
        public CTIMP017GPIO() : base(21)
        {
            TIMP017GPIOPIN = Block(new CTIMP017GPIOPIN());
        }

        public CTIMP017GPIO(CTIMP017GPIO other) : this()
        {
            SetValues(other);
        }

        public CTIMP017GPIOPIN TIMP017GPIOPIN { get; private set; }
    }
}
