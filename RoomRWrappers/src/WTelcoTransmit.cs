using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one telephone transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CTelcoTransmit))]
    [DisplayName("TelcoTransmit")]
    public class WTelcoTransmit : WRoutableChannel<CTelcoTransmit>
    {
        public WTelcoTransmit(CTelcoTransmit cTelcoTransmit) : base(cTelcoTransmit)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.TelcoTransmit; } }

        public override EDataType DataType { get { return EDataType.TTelcoTransmit; } }

        public CTelcoTransmit TelcoTransmit()
        {
            return DsChannel;
        }
    }
}
