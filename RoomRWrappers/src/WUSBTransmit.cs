using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one USB transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CUsbTransmit))]
    [DisplayName("USBTransmit")]
    public class WUSBTransmit : WRoutableChannel<CUsbTransmit>
    {
        public WUSBTransmit(CUsbTransmit cUsbTransmit) : base(cUsbTransmit)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.UsbTransmit; } }

        public override EDataType DataType { get { return EDataType.TUsbTransmit; } }

        public CUsbTransmit USBTransmit()
        {
            return DsChannel;
        }
    }
}
