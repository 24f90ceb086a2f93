using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one DIALOG 360 microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CDialog360Microphone))]
    [DisplayName("Dialog360Microphone")]
    public class WDialog360Microphone : WRoutableChannel<CDialog360Microphone>
    {
        public WDialog360Microphone(CDialog360Microphone cDialog360Microphone) : base(cDialog360Microphone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.Dialog360Microphone; } }

        public override EDataType DataType { get { return EDataType.TDialog360Microphone; } }

        public CDialog360Microphone Dialog360Microphone()
        {
            return DsChannel;
        }
    }
}
