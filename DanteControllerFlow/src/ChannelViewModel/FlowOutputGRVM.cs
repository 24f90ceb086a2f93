/*
 * Builds the canvas control for one channel: FlowOutputGRVM is created from a FlowLazyChannelVM
 * placeholder and produces a FlowOutputGR view on request.
 */
using System.Windows;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Output GR ViewModel
    /// </summary>
    public class FlowOutputGRVM : FlowChannelVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// The edit mode is fixed at Normal; the other arguments go straight to FlowChannelVM.
        /// </summary>
        public FlowOutputGRVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, RoomRWrappers.Interfaces.EEditMode.Normal)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Every call replaces _view with a new FlowOutputGR bound to this instance through
        /// DataContext.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowOutputGR();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
