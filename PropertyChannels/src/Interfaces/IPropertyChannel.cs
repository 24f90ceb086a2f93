/*
 * Property target wrapping one channel, alongside the inherited routable type.
 */
using RmrProtocol_V10;

namespace PropertyChannels.Interfaces {
    public interface IPropertyChannel : IPropertyBase {
        IWPropertyChannel Channel      { get; }
    }
}
