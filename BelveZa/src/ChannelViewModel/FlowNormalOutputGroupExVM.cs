/*
 * Pairs a normal output group, whose FlowGroupVM base gets the constructor arguments unchanged,
 * with a FlowNormalOutputGroupEx view built on request.
 */
using static Common.Utahsystem;
using BelveZa.ChannelView;
using BelveZa.Manager;
using System.Windows;

namespace BelveZa.ChannelViewModel
{
    public class FlowNormalOutputGroupExVM : FlowGroupVM
    {
        public FlowNormalOutputGroupExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
          : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        public override UIElement CreateVisual()
        {
            _view = new FlowNormalOutputGroupEx();
            // Setting DataContext lets the view's bindings read this group's data.
            _view.DataContext = this;
            return _view;
        }
    }
}
