using System;

namespace DaldaVan
{
    /// <summary>
    /// The GPIO pin endpoint (type 21) with its blocks, in block-number order.
    /// </summary>
    public class CTIMP013GPIO : CEPAEndPoint
    {
        protected override UInt16 EndPointType { get { return 21; } }

        public CTIMP013GPIO()
        {
            Block(new CTIMP013GPIOPIN());
        }

        public CTIMP013GPIOPIN TIMP013GPIOPIN
        {
            get { return GetBlock<CTIMP013GPIOPIN>(); }
            set { SetBlock(value); }
        }
    }

    /// <summary>
    /// The PIN block (1) of CTIMP013GPIO.
    /// </summary>
    public class CTIMP013GPIOPIN : CEPABlock
    {
        protected override UInt16 BlockNumber { get { return 1; } }

        public CTIMP013GPIOPIN()
        {
            Parameter<decimal>("PIN_MODE", 1, 0, 0m);
            Parameter<decimal>("PIN_STATE", 2, 0, 0m);
        }

        public decimal PIN_MODE
        {
            get { return Get<decimal>("PIN_MODE"); }
            set { Set("PIN_MODE", value); }
        }

        public decimal PIN_STATE
        {
            get { return Get<decimal>("PIN_STATE"); }
            set { Set("PIN_STATE", value); }
        }
    }
}
