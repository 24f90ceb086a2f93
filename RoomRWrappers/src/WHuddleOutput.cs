using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle output channel.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleOutput))]
    [DisplayName("HuddleOutput")]
    public class WHuddleOutput : WRoutableChannel<CHuddleOutput>
    {
        public WHuddleOutput(CHuddleOutput cHuddleOutput) : base(cHuddleOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleOutput; } }

        public override EDataType DataType { get { return EDataType.THuddleOutput; } }

        public CHuddleOutput HuddleOutput()
        {
            return DsChannel;
        }
    }
}
