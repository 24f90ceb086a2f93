using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one USB expander receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CUsbReceiveExp))]
    [DisplayName("USBReceiveExp")]
    public class WUSBReceiveExp : WRoutableChannel<CUsbReceiveExp>
    {
        public WUSBReceiveExp(CUsbReceiveExp cUsbReceiveExp) : base(cUsbReceiveExp)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.UsbReceiveExp; } }

        public override EDataType DataType { get { return EDataType.TUsbReceiveExp; } }

        public CUsbReceiveExp USBReceiveExp()
        {
            return DsChannel;
        }
    }
}
