using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// An in-out box (a device resource).
    /// </summary>
    public class FlowInoutExVM : FlowChannelVM
    {
        public FlowInoutExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
