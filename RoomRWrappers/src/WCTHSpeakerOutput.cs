using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one CTH speaker output channel.
    /// </summary>
    [RmrTypeMap(typeof(CCTHSpeakerOutput))]
    [DisplayName("CTHSpeakerOutput")]
    public class WCTHSpeakerOutput : WRoutableChannel<CCTHSpeakerOutput>
    {
        public WCTHSpeakerOutput(CCTHSpeakerOutput cCTHSpeakerOutput) : base(cCTHSpeakerOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CTHSpeaker; } }

        public override EDataType DataType { get { return EDataType.CTHSpeakerOutput; } }

        public CCTHSpeakerOutput CTHSpeakerOutput()
        {
            return DsChannel;
        }
    }
}
