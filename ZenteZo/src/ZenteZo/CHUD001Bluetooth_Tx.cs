using System;

namespace ZenteZo
{
    /// <summary>
    /// Block LEVEL of the HUD001Bluetooth_Tx endpoint (block 1).
    /// </summary>
    public class CHUD001Bluetooth_TxLEVEL : CParameterBlock
    {
        public CHUD001Bluetooth_TxLEVEL() : base(1)
        {
        }

        public CHUD001Bluetooth_TxLEVEL(CHUD001Bluetooth_TxLEVEL other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block INPUT_CHANNEL of the HUD001Bluetooth_Tx endpoint (block 2).
    /// </summary>
    public class CHUD001Bluetooth_TxINPUT_CHANNEL : CParameterBlock
    {
        public CHUD001Bluetooth_TxINPUT_CHANNEL() : base(2)
        {
        }

        public CHUD001Bluetooth_TxINPUT_CHANNEL(CHUD001Bluetooth_TxINPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block OUTPUT_CHANNEL of the HUD001Bluetooth_Tx endpoint (block 3).
    /// </summary>
    public class CHUD001Bluetooth_TxOUTPUT_CHANNEL : CParameterBlock
    {
        public CHUD001Bluetooth_TxOUTPUT_CHANNEL() : base(3)
        {
        }

        public CHUD001Bluetooth_TxOUTPUT_CHANNEL(CHUD001Bluetooth_TxOUTPUT_CHANNEL other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// Block DEVICE of the HUD001Bluetooth_Tx endpoint (block 4).
    /// </summary>
    public class CHUD001Bluetooth_TxDEVICE : CParameterBlock
    {
        public CHUD001Bluetooth_TxDEVICE() : base(4)
        {
        }

        public CHUD001Bluetooth_TxDEVICE(CHUD001Bluetooth_TxDEVICE other) : this()
        {
            SetValues(other);
        }
    }

    /// <summary>
    /// The HUD001Bluetooth_Tx endpoint (endpoint type 0) and its blocks.
    /// </summary>
    public class CHUD001Bluetooth_Tx : CEndPoint
    {
        public CHUD001Bluetooth_Tx() : base(0)
        {
            HUD001Bluetooth_TxLEVEL = Block(new CHUD001Bluetooth_TxLEVEL());
            HUD001Bluetooth_TxINPUT_CHANNEL = Block(new CHUD001Bluetooth_TxINPUT_CHANNEL());
            HUD001Bluetooth_TxOUTPUT_CHANNEL = Block(new CHUD001Bluetooth_TxOUTPUT_CHANNEL());
            HUD001Bluetooth_TxDEVICE = Block(new CHUD001Bluetooth_TxDEVICE());
        }

        public CHUD001Bluetooth_Tx(CHUD001Bluetooth_Tx other) : this()
        {
            SetValues(other);
        }

        public CHUD001Bluetooth_TxLEVEL HUD001Bluetooth_TxLEVEL { get; private set; }

        public CHUD001Bluetooth_TxINPUT_CHANNEL HUD001Bluetooth_TxINPUT_CHANNEL { get; private set; }

        public CHUD001Bluetooth_TxOUTPUT_CHANNEL HUD001Bluetooth_TxOUTPUT_CHANNEL { get; private set; }

        public CHUD001Bluetooth_TxDEVICE HUD001Bluetooth_TxDEVICE { get; private set; }
    }
}
