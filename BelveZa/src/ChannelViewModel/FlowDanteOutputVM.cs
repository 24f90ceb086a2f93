/*
 * Pairs a channel view model with a FlowDanteOutput visual. The constructor forwards its arguments
 * to FlowChannelVM with the edit mode fixed to EEditMode.Normal.
 */
using System.Windows;
using RoomRWrappers.Interfaces;
using BelveZa.ChannelView;
using static Common.Utahsystem;
using BelveZa.Manager;

namespace BelveZa.ChannelViewModel
{
    /// <summary>
    /// Output Channel
    /// </summary>
    public class FlowDanteOutputVM : FlowChannelVM
    {
        #region Construction

        public FlowDanteOutputVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal) { }

        public override UIElement CreateVisual()
        {
            _view = new FlowDanteOutput();
            // The view takes this instance as its binding source and is kept in _view as well as
            // returned.
            _view.DataContext = this;
            return _view;
        }

        #endregion
    }
}
