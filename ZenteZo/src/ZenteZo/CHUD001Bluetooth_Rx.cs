using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001Bluetooth_Rx endpoint (block 1).
    /// </summary>
    public class CHUD001Bluetooth_RxLEVEL : CParameterBlock
    {
        public CHUD001Bluetooth_RxLEVEL() : base(1)
        {
        }

        public CHUD001Bluetooth_RxLEVEL(CHUD001Bluetooth_RxLEVEL other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block INPUT_CHANNEL of the HUD001Bluetooth_Rx endpoint (block 2).
    /// </summary>
    public class CHUD001Bluetooth_RxINPUT_CHANNEL : CParameterBlock
    {
        public CHUD001Bluetooth_RxINPUT_CHANNEL() : base(2)
        {
        }

        public CHUD001Bluetooth_RxINPUT_CHANNEL(CHUD001Bluetooth_RxINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the HUD001Bluetooth_Rx endpoint (block 3).
    /// </summary>
    public class CHUD001Bluetooth_RxOUTPUT_CHANNEL : CParameterBlock
    {
        public CHUD001Bluetooth_RxOUTPUT_CHANNEL() : base(3)
        {
        }

        public CHUD001Bluetooth_RxOUTPUT_CHANNEL(CHUD001Bluetooth_RxOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block DEVICE of the HUD001Bluetooth_Rx endpoint (block 4).
    /// </summary>
    public class CHUD001Bluetooth_RxDEVICE : CParameterBlock
    {
        public CHUD001Bluetooth_RxDEVICE() : base(4)
        {
        }

        public CHUD001Bluetooth_RxDEVICE(CHUD001Bluetooth_RxDEVICE other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The HUD001Bluetooth_Rx endpoint (endpoint type 0) and its blocks.
    /// </summary>
    public class CHUD001Bluetooth_Rx : CEndPoint
    {
        public CHUD001Bluetooth_Rx() : base(0)
        {
            HUD001Bluetooth_RxLEVEL = Block(new CHUD001Bluetooth_RxLEVEL());
            HUD001Bluetooth_RxINPUT_CHANNEL = Block(new CHUD001Bluetooth_RxINPUT_CHANNEL());
            HUD001Bluetooth_RxOUTPUT_CHANNEL = Block(new CHUD001Bluetooth_RxOUTPUT_CHANNEL());
            HUD001Bluetooth_RxDEVICE = Block(new CHUD001Bluetooth_RxDEVICE());
        }

        public CHUD001Bluetooth_Rx(CHUD001Bluetooth_Rx other) : this()
        {
            SetValues(other);
        }

        public CHUD001Bluetooth_RxLEVEL HUD001Bluetooth_RxLEVEL { get; private set; }

        public CHUD001Bluetooth_RxINPUT_CHANNEL HUD001Bluetooth_RxINPUT_CHANNEL { get; private set; }

        public CHUD001Bluetooth_RxOUTPUT_CHANNEL HUD001Bluetooth_RxOUTPUT_CHANNEL { get; private set; }

        public CHUD001Bluetooth_RxDEVICE HUD001Bluetooth_RxDEVICE { get; private set; }
    }
}
