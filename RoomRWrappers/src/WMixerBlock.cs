using System.ComponentModel;
using RmrProtocol_V10;
using RoomRWrappers.Helper;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace RoomRWrappers
{
    /// <summary>
    /// Wraps one mixer block channel.
    /// </summary>
    [RmrTypeMap(typeof(CMixerBlock))]
    [DisplayName("MixerBlock")]
    public class WMixerBlock : WRoutableChannel<CMixerBlock>
    {
        public WMixerBlock(CMixerBlock cMixerBlock) : base(cMixerBlock)
        {
        }

        public override Common.Utahsystem.RoutableType RoutableType { get { return Common.Utahsystem.RoutableType.MixerBlock; } }

        public override EDataType DataType { get { return EDataType.TMixerBlock; } }

        public CMixerBlock MixerBlock()
        {
            return DsChannel;
        }
    }
}
