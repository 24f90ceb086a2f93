/*
 * Builds the canvas control for a group placeholder of this kind: FlowInoutGroupExVM sits under a
 * FlowLazyGroupVM and makes a FlowInoutGroupEx view on request.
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
    /// Inout Group Ex
    /// </summary>
    public class FlowInoutGroupExVM : FlowGroupVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// Every argument passes unchanged to FlowGroupVM, which adds the Normal edit mode.
        /// </summary>
        public FlowInoutGroupExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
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
            _view = new FlowInoutGroupEx();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
