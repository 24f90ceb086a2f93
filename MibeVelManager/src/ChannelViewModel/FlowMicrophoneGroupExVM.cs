using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A group of microphones or inputs.
    /// </summary>
    public class FlowMicrophoneGroupExVM : FlowGroupVM
    {
        public FlowMicrophoneGroupExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
