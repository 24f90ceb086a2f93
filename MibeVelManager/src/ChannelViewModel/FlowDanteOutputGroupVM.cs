using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A group of Dante outputs.
    /// </summary>
    public class FlowDanteOutputGroupVM : FlowGroupVM
    {
        public FlowDanteOutputGroupVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
