using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// A microphone channel's box.
    /// </summary>
    public class FlowMicrophoneExVM : FlowChannelVM
    {
        public FlowMicrophoneExVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }
    }
}
