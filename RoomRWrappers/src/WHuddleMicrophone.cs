using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleMicrophone))]
    [DisplayName("HuddleMicrophone")]
    public class WHuddleMicrophone : WRoutableChannel<CHuddleMicrophone>
    {
        public WHuddleMicrophone(CHuddleMicrophone cHuddleMicrophone) : base(cHuddleMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleMicrophone; } }

        public override EDataType DataType { get { return EDataType.THuddleMicrophone; } }

        public CHuddleMicrophone HuddleMicrophone()
        {
            return DsChannel;
        }
    }
}
