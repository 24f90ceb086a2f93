/*
 * Pairs a channel-group view model with a FlowGatingGroup visual. The constructor adds nothing to
 * FlowGroupVM, and CreateVisual supplies the view on request.
 */
using System.Windows;
using BelveZa.ChannelView;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Thin wrapper for normal FlowGroupVM
    /// </summary>
    public class FlowGatingGroupVM : FlowGroupVM
    {
        #region Construction

        public FlowGatingGroupVM (uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
			: base (id, routableType, layoutManager, lazyParentVM) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowGatingGroup();
            // Bindings in the new view resolve against this group, and the view is kept in _view
            // as well as being returned.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
