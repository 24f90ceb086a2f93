using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The Bluetooth expander settings the version 7 converter copies to and from the device: they
    /// ride beside the device props and are not part of its payload.
    /// </summary>
    public partial class CBluetoothDeviceProps
    {
        public Byte Disable { get; set; }

        public String MacAddress { get; set; } = String.Empty;

        public Byte NoAudioEnable { get; set; }

        public Byte NoAudioTimeout { get; set; }

        public Byte OutOfRangeEnable { get; set; }

        public Byte OutOfRangeTimeout { get; set; }

        public String PairName { get; set; } = String.Empty;

        public String PairedDeviceName { get; set; } = String.Empty;
    }
}
