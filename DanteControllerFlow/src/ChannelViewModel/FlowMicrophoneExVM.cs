/*
 * Builds the canvas control for one microphone channel: FlowMicrophoneExVM is created from a
 * FlowLazyChannelVM placeholder and produces a FlowMicrophoneEx view on request.
 */
using System.Windows;
using DanteControllerFlow.ChannelView;
using DanteControllerFlow.Manager;
using DanteController.Common.Controls.DanteTree;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    /// <summary>
    /// Microphone Ex ViewModel
    /// </summary>
    public class FlowMicrophoneExVM : FlowChannelVM
    {
        #region Constructors and Destructorss
        /// <summary>
        /// The edit mode is fixed at Normal; the other arguments go straight to FlowChannelVM.
        /// </summary>
        public FlowMicrophoneExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, RoomRWrappers.Interfaces.EEditMode.Normal)
        {
        }
        #endregion

        #region Operations
        /// <summary>
        /// Every call replaces _view with a new FlowMicrophoneEx bound to this instance through
        /// DataContext.
        /// </summary>
        public override UIElement CreateVisual()
        {
            _view = new FlowMicrophoneEx();
            _view.DataContext = this;
            return _view;
        }
        #endregion
    }
}
