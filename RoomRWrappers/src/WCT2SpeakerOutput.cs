using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one CT2 speaker output channel.
    /// </summary>
    [RmrTypeMap(typeof(CCT2SpeakerOutput))]
    [DisplayName("CT2SpeakerOutput")]
    public class WCT2SpeakerOutput : WRoutableChannel<CCT2SpeakerOutput>
    {
        public WCT2SpeakerOutput(CCT2SpeakerOutput cCT2SpeakerOutput) : base(cCT2SpeakerOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CT2Speaker; } }

        public override EDataType DataType { get { return EDataType.TCT2SpeakerOutput; } }

        public CCT2SpeakerOutput CT2SpeakerOutput()
        {
            return DsChannel;
        }
    }
}
