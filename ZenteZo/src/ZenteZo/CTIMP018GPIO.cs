using System;

namespace ZenteZo
{
    /// <summary>
    /// Block PIN of the TIMP018GPIO endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP018GPIOPIN : CParameterBlock
    {
        public CTIMP018GPIOPIN() : base(1)
        {
            Parameter("TIMP018GPIOPIN_PIN_MODE", 1, 8, (byte)0);
            Parameter("TIMP018GPIOPIN_PIN_STATE", 2, 8, (byte)0);
        }

        public CTIMP018GPIOPIN(CTIMP018GPIOPIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP018GPIOPIN_PIN_MODE
        {
            get { return Get<byte>("TIMP018GPIOPIN_PIN_MODE"); }
            set { Set("TIMP018GPIOPIN_PIN_MODE", value); }
        }

        public byte TIMP018GPIOPIN_PIN_STATE
        {
            get { return Get<byte>("TIMP018GPIOPIN_PIN_STATE"); }
            set { Set("TIMP018GPIOPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// The TIMP018GPIO endpoint (endpoint type 21) and its blocks.
    /// </summary>
    public class CTIMP018GPIO : CEndPoint
    {
        public CTIMP018GPIO() : base(21)
        {
            TIMP018GPIOPIN = Block(new CTIMP018GPIOPIN());
        }

        public CTIMP018GPIO(CTIMP018GPIO other) : this()
        {
            SetValues(other);
        }

        public CTIMP018GPIOPIN TIMP018GPIOPIN { get; private set; }
    }
}
