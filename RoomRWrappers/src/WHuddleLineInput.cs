using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle line input channel.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleLineInput))]
    [DisplayName("HuddleLineInput")]
    public class WHuddleLineInput : WRoutableChannel<CHuddleLineInput>
    {
        public WHuddleLineInput(CHuddleLineInput cHuddleLineInput) : base(cHuddleLineInput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleLineInput; } }

        public override EDataType DataType { get { return EDataType.THuddleLineInput; } }

        public CHuddleLineInput HuddleLineInput()
        {
            return DsChannel;
        }
    }
}
