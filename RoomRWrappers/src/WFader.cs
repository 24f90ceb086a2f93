using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one fader.
    /// </summary>
    [RmrTypeMap(typeof(CFader))]
    [DisplayName("Fader")]
    public class WFader : WRoutableChannel<CFader>
    {
        public WFader(CFader cFader) : base(cFader)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.Fader; } }

        public override EDataType DataType { get { return EDataType.TFader; } }

        public CFader Fader()
        {
            return DsChannel;
        }
    }
}
