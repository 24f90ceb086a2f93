/*
 * Internal contract for items that expose a read-write title string.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    internal interface IFlowTitle
    {
        string Title { get; set; }
    }
}
