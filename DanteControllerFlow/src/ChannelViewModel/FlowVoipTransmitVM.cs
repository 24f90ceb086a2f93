/*
 * Supplies the VoIP-transmit channel variant of FlowChannelVM, always built in EEditMode.Normal.
 * CreateVisual gives the matching FlowVoipTransmit view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DanteControllerFlow.Manager;
using RoomRWrappers.Interfaces;
using DanteControllerFlow.ChannelView;
using static Common.Utahsystem;
namespace DanteControllerFlow.ChannelViewModel
{
    public class FlowVoipTransmitVM : FlowChannelVM
    {
        public FlowVoipTransmitVM(UInt32 id,
                          RoutableType routableType,
                          FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal)
        {
           
        }

        /// <summary>
        /// Each call replaces _view with a new FlowVoipTransmit and binds it to this view model
        /// through DataContext.
        /// </summary>
        public override UIElement CreateVisual()
        {
            this._view = new FlowVoipTransmit();
            this._view.DataContext = this;
            return _view;
        }
    }
}
