using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// Thin wrapper for normal FlowGroupVM: a gating group's box, on the gating brush.
    /// </summary>
    public class FlowGatingGroupVM : FlowGroupVM
    {
        public FlowGatingGroupVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
