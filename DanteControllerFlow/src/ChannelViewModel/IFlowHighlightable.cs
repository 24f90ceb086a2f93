/*
 * Exposes a read-write highlight flag for flow items on the canvas.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowHighlightable
    {
        bool IsHighlighted { get; set; }
    }
}
