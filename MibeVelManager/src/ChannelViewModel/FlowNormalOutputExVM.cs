using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// An output channel's box.
    /// </summary>
    public class FlowNormalOutputExVM : FlowChannelVM
    {
        public FlowNormalOutputExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
