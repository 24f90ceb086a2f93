/*
 * Exposes a read-write flag telling whether an item carries an annotation.
 */
namespace DanteControllerFlow.ChannelViewModel
{
    public interface IFlowAnnotation
    {
        bool HasAnnotation { get; set; }
    }
}
