using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A group of Dante inputs.
    /// </summary>
    public class FlowDanteInputGroupVM : FlowGroupVM
    {
        public FlowDanteInputGroupVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
