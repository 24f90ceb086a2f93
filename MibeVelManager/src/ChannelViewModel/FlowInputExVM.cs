using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// An input channel's box.
    /// </summary>
    public class FlowInputExVM : FlowChannelVM
    {
        public FlowInputExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
