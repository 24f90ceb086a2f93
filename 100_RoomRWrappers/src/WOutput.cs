using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one output channel.
    /// </summary>
    [RmrTypeMap(typeof(COutput))]
    [DisplayName("Output")]
    public class WOutput : WRoutableChannel<COutput>
    {
        public WOutput(COutput cOutput) : base(cOutput)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.OUTPUT; } }

        public override EDataType DataType { get { return EDataType.TOutput; } }

        public COutput Output()
        {
            return DsChannel;
        }
    }
}
