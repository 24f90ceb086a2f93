/*
 * Exposes a read-write flag marking an item as waiting for routing resolution.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowWaitForRoutingResolved
    {
        bool IsWaitForRoutingResolved { get; set; }
    }
}
