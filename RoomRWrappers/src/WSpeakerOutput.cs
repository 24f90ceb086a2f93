using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one speaker output channel.
    /// </summary>
    [RmrTypeMap(typeof(CSpeakerOutput))]
    [DisplayName("SpeakerOutput")]
    public class WSpeakerOutput : WRoutableChannel<CSpeakerOutput>
    {
        public WSpeakerOutput(CSpeakerOutput cSpeakerOutput) : base(cSpeakerOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.SpeakerOutput; } }

        public override EDataType DataType { get { return EDataType.TSpeakerOutput; } }

        public CSpeakerOutput SpeakerOutput()
        {
            return DsChannel;
        }
    }
}
