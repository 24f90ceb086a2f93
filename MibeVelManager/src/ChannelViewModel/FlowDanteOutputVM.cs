using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A Dante output channel's box.
    /// </summary>
    public class FlowDanteOutputVM : FlowChannelVM
    {
        public FlowDanteOutputVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
