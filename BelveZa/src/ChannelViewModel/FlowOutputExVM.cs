using static Common.Utahsystem;
using BelveZa.Manager;
using RoomRWrappers.Interfaces;
using System.Windows;

namespace BelveZa.ChannelViewModel
{
  /// <summary>
  /// View model for an output channel, always passing EEditMode.Normal to the base.
  /// </summary>
  public class FlowOutputExVM : FlowChannelVM
  {
    public FlowOutputExVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyChannelVM lazyParentVM)
      : base(id, routableType, layoutManager, lazyParentVM, EEditMode.Normal)
    {
    }
    public override UIElement CreateVisual()
    {
      // Every call makes a new element and replaces _view.
      _view = new ChannelView.FlowOutputEx();
      // Bound before return so callers get a ready element.
      _view.DataContext = this;
      return _view;
    }
  }
}
