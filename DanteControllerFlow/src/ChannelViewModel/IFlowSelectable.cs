/*
 * Exposes a read-write selection flag for flow items on the canvas.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowSelectable
    {
        bool IsSelected { get; set; }
    }
}
