using MibeVel.Manager;
using RoomRWrappers.Interfaces;
using static Common.Utahsystem;

namespace MibeVel.ChannelViewModel
{
    /// <summary>
    /// Base model for all FlowGroup models. Groups and channels are differentiated using
    /// this abstract class to allow multiple different types of channel groups to be
    /// created.
    /// </summary>
    public abstract class FlowGroupVM : FlowChannelVM
    {
        #region Construction

        public FlowGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal) { }

        #endregion
    }
}
