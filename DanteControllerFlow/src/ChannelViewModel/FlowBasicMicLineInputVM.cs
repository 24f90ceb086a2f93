/*
 * Channel view model that passes its arguments to FlowChannelVM with EEditMode.Normal and adds
 * only its visual: each CreateVisual call builds a new FlowBasicMicLineInput bound to this object
 * and kept in _view.
 */
using System.Windows;
using DanteControllerFlow.Manager;
using static Common.Utahsystem;
using RoomRWrappers.Interfaces;

namespace DanteControllerFlow.ChannelViewModel
{
    public class FlowBasicMicLineInputVM : FlowChannelVM
    {


        public FlowBasicMicLineInputVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal)
        {
        }


        public override UIElement CreateVisual()
        {
            this._view = new ChannelView.FlowBasicMicLineInput();
            this._view.DataContext = this;
            return this._view;
        }
    }
}
