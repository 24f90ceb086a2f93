/*
 * Supplies the USB-receive group variant of FlowGroupVM, passing its arguments to the base
 * constructor unchanged. CreateVisual builds a FlowUsbReceiveGroup view bound to this view model.
 */
using System;
using System.Windows;

using DanteControllerFlow.Manager;

using DanteControllerFlow.ChannelView;
using static Common.Utahsystem;
namespace DanteControllerFlow.ChannelViewModel
{
    public class FlowUsbReceiveGroupVM : FlowGroupVM
    {

        public FlowUsbReceiveGroupVM(UInt32 id,
                            RoutableType routableType,
                            FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM)
        {
          
        }

        /// <summary>
        /// Each call makes a new view, stores it in _view and sets this object as its DataContext
        /// for bindings.
        /// </summary>
        public override UIElement CreateVisual()
        {
            this._view = new FlowUsbReceiveGroup();
            this._view.DataContext = this;
            return _view;
        }


    }
}
