/*
 * Builds the canvas control for a group placeholder of this kind: FlowDanteInputGroupVM sits under
 * a FlowLazyGroupVM and makes its FlowDanteInputGroup view on request.
 */
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using System.Windows;
using static Common.Utahsystem;
using DanteController.Common.Controls.DanteTree;
using DanteControllerFlow.Enumerations;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Dante Input Group
    /// </summary>
    public class FlowDanteInputGroupVM : FlowGroupVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// Every argument passes unchanged to FlowGroupVM, which adds the Normal edit mode.
        /// </summary>
        public FlowDanteInputGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Each call makes a new view, stores it in _view and sets DataContext to this instance so
        /// the view's bindings resolve here.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowDanteInputGroup();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
