/*
 * Pairs a channel-group view model with a FlowInputGroupEx visual. The constructor adds nothing to
 * FlowGroupVM, and CreateVisual creates the view on request.
 */
using System.Windows;
using BelveZa.ChannelView;
using static Common.Utahsystem;
using BelveZa.Manager;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Thin wrapper for an Input GroupVM.
    /// </summary>
    public class FlowInputGroupExVM : FlowGroupVM
    {
        #region Construction

        public FlowInputGroupExVM (uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowInputGroupEx();
            // The view binds to this group instance and is kept in _view as well as being handed
            // back to the caller.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
