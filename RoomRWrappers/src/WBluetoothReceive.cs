using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one Bluetooth receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CBluetoothReceive))]
    [DisplayName("BluetoothReceive")]
    public class WBluetoothReceive : WRoutableChannel<CBluetoothReceive>
    {
        public WBluetoothReceive(CBluetoothReceive cBluetoothReceive) : base(cBluetoothReceive)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.BluetoothReceive; } }

        public override EDataType DataType { get { return EDataType.TBluetoothReceive; } }

        public CBluetoothReceive BluetoothReceive()
        {
            return DsChannel;
        }
    }
}
