using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one Bluetooth transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CBluetoothTransmit))]
    [DisplayName("BluetoothTransmit")]
    public class WBluetoothTransmit : WRoutableChannel<CBluetoothTransmit>
    {
        public WBluetoothTransmit(CBluetoothTransmit cBluetoothTransmit) : base(cBluetoothTransmit)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.BluetoothTransmit; } }

        public override EDataType DataType { get { return EDataType.TBluetoothTransmit; } }

        public CBluetoothTransmit BluetoothTransmit()
        {
            return DsChannel;
        }
    }
}
