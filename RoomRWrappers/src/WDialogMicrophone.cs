using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one DIALOG 20 microphone channel.
    /// </summary>
    [RmrTypeMap(typeof(CDialogMicrophone))]
    [DisplayName("DialogMicrophone")]
    public class WDialogMicrophone : WRoutableChannel<CDialogMicrophone>
    {
        public WDialogMicrophone(CDialogMicrophone cDialogMicrophone) : base(cDialogMicrophone)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.DialogMicrophone; } }

        public override EDataType DataType { get { return EDataType.TDialogMicrophone; } }

        public CDialogMicrophone DialogMicrophone()
        {
            return DsChannel;
        }
    }
}
