using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one GreenRiver output channel.
    /// </summary>
    [RmrTypeMap(typeof(COutputGR))]
    [DisplayName("OutputGR")]
    public class WOutputGR : WRoutableChannel<COutputGR>
    {
        public WOutputGR(COutputGR cOutputGR) : base(cOutputGR)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.OutputGR; } }

        public override EDataType DataType { get { return EDataType.COutputGR; } }

        public COutputGR OutputGR()
        {
            return DsChannel;
        }
    }
}
