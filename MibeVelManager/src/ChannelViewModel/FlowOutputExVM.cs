using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// An output channel's box (one with output references).
    /// </summary>
    public class FlowOutputExVM : FlowChannelVM
    {
        public FlowOutputExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
