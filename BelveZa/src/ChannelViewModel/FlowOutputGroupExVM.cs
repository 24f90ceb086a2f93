/*
 * Gives an output group, which adds nothing to FlowGroupVM but its visual, a FlowOutputGroupEx
 * view created on demand.
 */
using static Common.Utahsystem;
using BelveZa.ChannelView;
using BelveZa.Manager;
using System.Windows;

namespace BelveZa.ChannelViewModel
{
    public class FlowOutputGroupExVM : FlowGroupVM
    {
        public FlowOutputGroupExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
          : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        public override UIElement CreateVisual()
        {
            _view = new FlowOutputGroupEx();
            // The view comes back already bound to this group, and replaces any earlier _view.
            _view.DataContext = this;
            return _view;
        }
    }
}
