/*
 * Builds the canvas control for a gating group: FlowGatingGroupVM sits under a FlowLazyGroupVM and
 * makes its FlowGatingGroup view on request.
 */
using System.Windows;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Enumerations;
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Gating Group ViewModel
    /// </summary>
    public class FlowGatingGroupVM : FlowGroupVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// Every argument passes unchanged to FlowGroupVM, which adds the Normal edit mode.
        /// </summary>
        public FlowGatingGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Each call makes a new view, keeps it in _view and sets DataContext to this instance so
        /// bindings resolve here.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowGatingGroup();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
