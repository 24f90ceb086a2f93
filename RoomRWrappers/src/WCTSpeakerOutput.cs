using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one BMA CT speaker output channel.
    /// </summary>
    [RmrTypeMap(typeof(CCTSpeakerOutput))]
    [DisplayName("CTSpeakerOutput")]
    public class WCTSpeakerOutput : WRoutableChannel<CCTSpeakerOutput>
    {
        public WCTSpeakerOutput(CCTSpeakerOutput cCTSpeakerOutput) : base(cCTSpeakerOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.CTSpeakerOutput; } }

        public override EDataType DataType { get { return EDataType.TCTSpeakerOutput; } }

        public CCTSpeakerOutput CTSpeakerOutput()
        {
            return DsChannel;
        }
    }
}
