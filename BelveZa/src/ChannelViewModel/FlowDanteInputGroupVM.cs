/*
 * Pairs a channel-group view model with a FlowDanteInputGroup visual. Construction goes unchanged
 * to FlowGroupVM, and CreateVisual creates the view when it is asked for.
 */
using System.Windows;
using BelveZa.ChannelView;
using static Common.Utahsystem;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Thin wrapper for FlowGroupVM
    /// </summary>
    public class FlowDanteInputGroupVM : FlowGroupVM
    {
        #region Construction

        public FlowDanteInputGroupVM(uint id, RoutableType routableType, Manager.FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowDanteInputGroup ();
            // Binds the view to this instance, which is stored in _view and also returned to the
            // caller.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
