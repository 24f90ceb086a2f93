/*
 * Internal contract for items that expose a read-write mute flag.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    internal interface IFlowDisable
    {
        bool IsMute { get; set; }
    }
}
