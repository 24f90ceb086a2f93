/*
 * Pairs a channel-group view model with a FlowDanteOutputGroup visual. All construction is left to
 * FlowGroupVM, and CreateVisual builds the view each time it is called.
 */
using System.Windows;
using BelveZa.ChannelView;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Thin wrapper for FlowGroupVM
    /// </summary>
    public class FlowDanteOutputGroupVM : FlowGroupVM
    {
        #region Construction

        public FlowDanteOutputGroupVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowDanteOutputGroup();
            // Binding the new view to this instance lets its controls show this group's state, and
            // the view is also kept in _view.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
