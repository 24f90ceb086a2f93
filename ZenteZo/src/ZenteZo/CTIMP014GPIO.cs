using System;

namespace ZenteZo
{
    /// <summary>
    /// Block PIN of the TIMP014GPIO endpoint (block 1), its values numbered as the text mappings give them.
    /// </summary>
    public class CTIMP014GPIOPIN : CParameterBlock
    {
        public CTIMP014GPIOPIN() : base(1)
        {
            Parameter("TIMP014GPIOPIN_PIN_MODE", 1, 8, (byte)0);
            Parameter("TIMP014GPIOPIN_PIN_STATE", 2, 8, (byte)0);
        }

        public CTIMP014GPIOPIN(CTIMP014GPIOPIN other) : this()
        {
            SetValues(other);
        }

        public byte TIMP014GPIOPIN_PIN_MODE
        {
            get { return Get<byte>("TIMP014GPIOPIN_PIN_MODE"); }
            set { Set("TIMP014GPIOPIN_PIN_MODE", value); }
        }

        public byte TIMP014GPIOPIN_PIN_STATE
        {
            get { return Get<byte>("TIMP014GPIOPIN_PIN_STATE"); }
            set { Set("TIMP014GPIOPIN_PIN_STATE", value); }
        }
    }

    /// <summary>
    /// The TIMP014GPIO endpoint (endpoint type 21) and its blocks.
    /// </summary>
    public class CTIMP014GPIO : CEndPoint
    {
        public CTIMP014GPIO() : base(21)
        {
            TIMP014GPIOPIN = Block(new CTIMP014GPIOPIN());
        }

        public CTIMP014GPIO(CTIMP014GPIO other) : this()
        {
            SetValues(other);
        }

        public CTIMP014GPIOPIN TIMP014GPIOPIN { get; private set; }
    }
}
