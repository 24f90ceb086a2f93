using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A group of in-out boxes.
    /// </summary>
    public class FlowInoutGroupExVM : FlowGroupVM
    {
        public FlowInoutGroupExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
