using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one processing block.
    /// </summary>
    [RmrTypeMap(typeof(CProcBlock))]
    [DisplayName("ProcBlock")]
    public class WProcBlock : WRoutableChannel<CProcBlock>
    {
        public WProcBlock(CProcBlock cProcBlock) : base(cProcBlock)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.ProcBlock; } }

        public override EDataType DataType { get { return EDataType.TProcBlock; } }

        public CProcBlock ProcBlock()
        {
            return DsChannel;
        }
    }
}
