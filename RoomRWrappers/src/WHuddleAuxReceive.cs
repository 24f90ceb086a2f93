using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle aux receive channel.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleAuxReceive))]
    [DisplayName("HuddleAuxReceive")]
    public class WHuddleAuxReceive : WRoutableChannel<CHuddleAuxReceive>
    {
        public WHuddleAuxReceive(CHuddleAuxReceive cHuddleAuxReceive) : base(cHuddleAuxReceive)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleAuxReceive; } }

        public override EDataType DataType { get { return EDataType.THuddleAuxReceive; } }

        public CHuddleAuxReceive HuddleAuxReceive()
        {
            return DsChannel;
        }
    }
}
