using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle speaker output channel.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleSpeakerOutput))]
    [DisplayName("HuddleSpeakerOutput")]
    public class WHuddleSpeakerOutput : WRoutableChannel<CHuddleSpeakerOutput>
    {
        public WHuddleSpeakerOutput(CHuddleSpeakerOutput cHuddleSpeakerOutput) : base(cHuddleSpeakerOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleSpeakerOutput; } }

        public override EDataType DataType { get { return EDataType.THuddleSpeakerOutput; } }

        public CHuddleSpeakerOutput HuddleSpeakerOutput()
        {
            return DsChannel;
        }
    }
}
