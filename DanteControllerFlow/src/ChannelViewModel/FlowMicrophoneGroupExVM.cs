/*
 * Builds the canvas control for a microphone group: FlowMicrophoneGroupExVM sits under a
 * FlowLazyGroupVM and makes its FlowMicrophoneGroupEx view on request.
 */
using System.Windows;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Microphone Group Ex ViewModel
    /// </summary>
    public class FlowMicrophoneGroupExVM : FlowGroupVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// Every argument passes unchanged to FlowGroupVM, which adds the Normal edit mode.
        /// </summary>
        public FlowMicrophoneGroupExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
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
            _view = new FlowMicrophoneGroupEx();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
