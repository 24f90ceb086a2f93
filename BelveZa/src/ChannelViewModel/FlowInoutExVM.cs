/*
 * Pairs a channel view model with a FlowInoutEx visual. The constructor forwards its arguments to
 * FlowChannelVM with EEditMode.Normal as the edit mode.
 */
using System.Windows;
using RoomRWrappers.Interfaces;
using BelveZa.Manager;
using BelveZa.ChannelView;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Input/output Channel
    /// </summary>
    public class FlowInoutExVM : FlowChannelVM
    {
        #region Construction

        public FlowInoutExVM (uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
			: base (id, routableType, layoutManager, lazyParentVM, EEditMode.Normal) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowInoutEx();
            // The view reads its bindings from this instance, which CreateVisual also records in
            // _view before returning it.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
