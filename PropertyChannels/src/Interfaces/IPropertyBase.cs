/*
 * Base property target: change notification plus a read-only routable type.
 */
using System.ComponentModel;
using RmrProtocol_V10;
using PropertyChannels.Enumerations;

namespace PropertyChannels.Interfaces {
    public interface IPropertyBase : INotifyPropertyChanged {
        ERoutableType             RoutableType { get; }
    }
}
