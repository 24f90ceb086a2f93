using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A group of outputs.
    /// </summary>
    public class FlowOutputGroupExVM : FlowGroupVM
    {
        public FlowOutputGroupExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
