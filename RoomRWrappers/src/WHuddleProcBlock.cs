using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one huddle processing block.
    /// </summary>
    [RmrTypeMap(typeof(CHuddleProcBlock))]
    [DisplayName("HuddleProcBlock")]
    public class WHuddleProcBlock : WRoutableChannel<CHuddleProcBlock>
    {
        public WHuddleProcBlock(CHuddleProcBlock cHuddleProcBlock) : base(cHuddleProcBlock)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.HuddleProcBlock; } }

        public override EDataType DataType { get { return EDataType.THuddleProcBlock; } }

        public CHuddleProcBlock HuddleProcBlock()
        {
            return DsChannel;
        }
    }
}
