using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one telephone receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CTelcoReceive))]
    [DisplayName("TelcoReceive")]
    public class WTelcoReceive : WRoutableChannel<CTelcoReceive>
    {
        public WTelcoReceive(CTelcoReceive cTelcoReceive) : base(cTelcoReceive)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.TelcoReceive; } }

        public override EDataType DataType { get { return EDataType.TTelcoReceive; } }

        public CTelcoReceive TelcoReceive()
        {
            return DsChannel;
        }
    }
}
