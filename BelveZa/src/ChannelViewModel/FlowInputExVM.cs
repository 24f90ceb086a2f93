/*
 * Pairs a channel view model with a FlowInputEx visual. The constructor hands its arguments to
 * FlowChannelVM and sets the edit mode to EEditMode.Normal.
 */
using System.Windows;
using RoomRWrappers.Interfaces;
using BelveZa.Manager;
using BelveZa.ChannelView;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Input Channel
    /// </summary>
    public class FlowInputExVM : FlowChannelVM
    {
        #region Construction

        public FlowInputExVM (uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
			: base (id, routableType, layoutManager, lazyParentVM, EEditMode.Normal) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowInputEx();
            // Bindings in the new view resolve against this channel, which CreateVisual also keeps
            // in _view before returning it.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
