/*
 * Builds the canvas control for a line input group: FlowLineInputGroupVM sits under a
 * FlowLazyGroupVM and makes its FlowLineInputGroup view on request.
 */
using System.Windows;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Line Input Group
    /// </summary>
    public class FlowLineInputGroupVM : FlowGroupVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// Every argument passes unchanged to FlowGroupVM, which adds the Normal edit mode.
        /// </summary>
        public FlowLineInputGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Each call makes a new view, keeps it in _view and binds it to this instance.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowLineInputGroup();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
