using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one USB expander transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CUsbTransmitExp))]
    [DisplayName("USBTransmitExp")]
    public class WUSBTransmitExp : WRoutableChannel<CUsbTransmitExp>
    {
        public WUSBTransmitExp(CUsbTransmitExp cUsbTransmitExp) : base(cUsbTransmitExp)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.UsbTransmitExp; } }

        public override EDataType DataType { get { return EDataType.TUsbTransmitExp; } }

        public CUsbTransmitExp USBTransmitExp()
        {
            return DsChannel;
        }
    }
}
