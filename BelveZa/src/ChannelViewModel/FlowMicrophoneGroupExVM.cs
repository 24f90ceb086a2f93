/*
 * Links a microphone group, built on FlowGroupVM from the given id, routable type, manager and
 * lazy parent, to a FlowMicrophoneGroupEx view made on request.
 */
using static Common.Utahsystem;
using BelveZa.ChannelView;
using BelveZa.Manager;
using System.Windows;

namespace BelveZa.ChannelViewModel
{
    public class FlowMicrophoneGroupExVM : FlowGroupVM
    {
        public FlowMicrophoneGroupExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
          : base(id, routableType, layoutManager, lazyParentVM)
        {
        }
        public override UIElement CreateVisual()
        {
            // Each call builds a fresh view and overwrites _view.
            _view = new FlowMicrophoneGroupEx();
            _view.DataContext = this;
            return _view;
        }
    }
}
