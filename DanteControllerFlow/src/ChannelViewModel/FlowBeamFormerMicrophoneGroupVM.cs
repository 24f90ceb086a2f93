/*
 * Group view model that adds only its visual to FlowGroupVM: each CreateVisual call builds a new
 * FlowBeamFormerMicrophoneGroup with this object as DataContext, stores it in _view and returns
 * it.
 */
using System.Windows;
using DanteControllerFlow.Manager;
using static Common.Utahsystem;

namespace DanteControllerFlow.ChannelViewModel
{
    public class FlowBeamFormerMicrophoneGroupVM : FlowGroupVM
    {
        public FlowBeamFormerMicrophoneGroupVM(uint id, RoutableType routableType, FlowManager layoutManager, FlowLazyGroupVM lazyParentVM)
            : base(id, routableType, layoutManager, lazyParentVM)
        {

        }

        public override UIElement CreateVisual()
        {
            this._view = new ChannelView.FlowBeamFormerMicrophoneGroup();
            this._view.DataContext = this;

            return this._view;
        }
    }
}
