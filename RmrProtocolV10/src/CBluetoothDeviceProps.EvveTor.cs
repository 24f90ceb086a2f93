using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// The Bluetooth expander settings the version 7 converter copies to and from the device: they
    /// ride beside the device props and are not part of its payload. PropertyChannels' device dialog edits
    /// them, and an edit goes to the device as its locate timeout does.
    /// </summary>
    public partial class CBluetoothDeviceProps
    {
        public bool Disable { get { return _Disable; } set { _Disable = value; SendValue((UInt32)PropertyID.BluetoothDisable, Constants.EDataType.Boolean, value); } }

        private bool _Disable;

        public String MacAddress { get; set; } = String.Empty;

        public bool NoAudioEnable { get { return _NoAudioEnable; } set { _NoAudioEnable = value; SendValue((UInt32)PropertyID.NoAudioEnable, Constants.EDataType.Boolean, value); } }

        private bool _NoAudioEnable;

        public UInt16 NoAudioTimeout { get { return _NoAudioTimeout; } set { _NoAudioTimeout = value; SendValue((UInt32)PropertyID.NoAudioTimeout, Constants.EDataType.UInt_16, value); } }

        private UInt16 _NoAudioTimeout;

        public bool OutOfRangeEnable { get { return _OutOfRangeEnable; } set { _OutOfRangeEnable = value; SendValue((UInt32)PropertyID.OutOfRangeEnable, Constants.EDataType.Boolean, value); } }

        private bool _OutOfRangeEnable;

        public UInt16 OutOfRangeTimeout { get { return _OutOfRangeTimeout; } set { _OutOfRangeTimeout = value; SendValue((UInt32)PropertyID.OutOfRangeTimeout, Constants.EDataType.UInt_16, value); } }

        private UInt16 _OutOfRangeTimeout;

        public String PairName { get { return _PairName; } set { _PairName = value; SendValue((UInt32)PropertyID.PairName, Constants.EDataType.UTF8_String, value); } }

        private String _PairName = String.Empty;

        public String PairedDeviceName { get; set; } = String.Empty;
    }
}
