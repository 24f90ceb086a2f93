using static Common.Utahsystem;
using BelveZa.ChannelView;
using RoomRWrappers.Interfaces;
using System.Windows;
using BelveZa.Manager;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// View model for a normal output channel; the edit mode given to the base is fixed at
    /// EEditMode.Normal.
    /// </summary>
    public class FlowNormalOutputExVM : FlowChannelVM
    {
        public FlowNormalOutputExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
          : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal)
        {
        }
        /// <summary>
        /// Creates the element fresh on every call, so any earlier _view is replaced.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowNormalOutputEx();
            // Binds the element to this instance before it is handed back.
            _view.DataContext = this;
            return _view;
        }
    }
}
