using System;

namespace ZalviVio
{
    /// <summary>
    /// Version-4 EPA block TIMP013GPIO, endpoint type 21.
    /// </summary>
    public class CTIMP013GPIO : CEPABlock
    {
        public CTIMP013GPIO() : base(21)
        {
        }

        public CTIMP013GPIOPIN TIMP013GPIOPIN { get; set; } = new CTIMP013GPIOPIN();
    }

    /// <summary>
    /// Sub-block PIN (1) of TIMP013GPIO.
    /// </summary>
    public class CTIMP013GPIOPIN : CEPAParameters
    {
        public CTIMP013GPIOPIN() : base(1,
            P(nameof(PIN_MODE), 1, 8),
            P(nameof(PIN_STATE), 2, 3))
        {
        }

        public decimal PIN_MODE { get; set; }

        public byte PIN_STATE { get; set; }
    }
}
