using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one DIALOG 360 speaker output channel.
    /// </summary>
    [RmrTypeMap(typeof(CDialog360SpeakerOutput))]
    [DisplayName("Dialog360SpeakerOutput")]
    public class WDialog360SpeakerOutput : WRoutableChannel<CDialog360SpeakerOutput>
    {
        public WDialog360SpeakerOutput(CDialog360SpeakerOutput cDialog360SpeakerOutput) : base(cDialog360SpeakerOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.Dialog360SpeakerOutput; } }

        public override EDataType DataType { get { return EDataType.TDialog360SpeakerOutput; } }

        public CDialog360SpeakerOutput Dialog360SpeakerOutput()
        {
            return DsChannel;
        }
    }
}
