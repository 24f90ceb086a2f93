/*
 * Builds the canvas control for a group placeholder of this kind: FlowDanteOutputGroupVM hangs
 * under a FlowLazyGroupVM and makes its FlowDanteOutputGroup view on request.
 */
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using System.Windows;
using DanteControllerFlow.Enumerations;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Dante Output Group
    /// </summary>
    public class FlowDanteOutputGroupVM : FlowGroupVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// Every argument passes unchanged to FlowGroupVM, which supplies the Normal edit mode.
        /// </summary>
        public FlowDanteOutputGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Each call makes a new view, stores it in _view and sets DataContext to this instance so
        /// bindings resolve here.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowDanteOutputGroup();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
