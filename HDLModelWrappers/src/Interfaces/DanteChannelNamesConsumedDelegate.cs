/*
 * Parameterless void callback type for the kernel wrapper's channel-names-consumed event.
 */
namespace HDLModelWrappers.Interfaces
{
    public delegate void DanteChannelNamesConsumedDelegate();
}
