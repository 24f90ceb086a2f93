/*
 * Same shape as the single-channel target: one channel plus routable type.
 */
using RmrProtocol_V10;

namespace PropertyChannels.Interfaces
{
    public interface IPropertyTemplate : IPropertyBase
    {
        IWPropertyChannel Channel { get; }
    }
}
