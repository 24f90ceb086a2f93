using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle aux transmit channel.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleAuxTransmit))]
    [DisplayName("HuddleAuxTransmit")]
    public class WHuddleAuxTransmit : WRoutableChannel<CHuddleAuxTransmit>
    {
        public WHuddleAuxTransmit(CHuddleAuxTransmit cHuddleAuxTransmit) : base(cHuddleAuxTransmit)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleAuxTransmit; } }

        public override EDataType DataType { get { return EDataType.THuddleAuxTransmit; } }

        public CHuddleAuxTransmit HuddleAuxTransmit()
        {
            return DsChannel;
        }
    }
}
