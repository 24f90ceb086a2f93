using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one USB receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CUsbReceive))]
    [DisplayName("USBReceive")]
    public class WUSBReceive : WRoutableChannel<CUsbReceive>
    {
        public WUSBReceive(CUsbReceive cUsbReceive) : base(cUsbReceive)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.UsbReceive; } }

        public override EDataType DataType { get { return EDataType.TUsbReceive; } }

        public CUsbReceive USBReceive()
        {
            return DsChannel;
        }
    }
}
