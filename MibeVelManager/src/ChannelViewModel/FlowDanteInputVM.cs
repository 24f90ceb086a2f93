using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A Dante input channel's box.
    /// </summary>
    public class FlowDanteInputVM : FlowChannelVM
    {
        public FlowDanteInputVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
