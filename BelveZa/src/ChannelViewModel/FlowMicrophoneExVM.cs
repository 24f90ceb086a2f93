using static Common.Utahsystem;
using BelveZa.Manager;
using RoomRWrappers.Interfaces;
using System.Windows;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// View model for one microphone channel on the signal-flow screen; always built with
    /// EEditMode.Normal passed to the base.
    /// </summary>
    public class FlowMicrophoneExVM : FlowChannelVM
    {
        public FlowMicrophoneExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
          : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal)
        {
        }
        /// <summary>
        /// Each call replaces the stored _view with a fresh element.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new ChannelView.FlowMicrophoneEx();
            // Bindings in the element resolve against this view model.
            _view.DataContext = this;
            return _view;
        }
    }
}
