/*
 * Builds a UI element; FlowLazyChannelVM's inner view model implements this.
 */
using System.Windows;

namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowVisual
    {
        UIElement CreateVisual();
    }
}
