using System.ComponentModel;
using RmrProtocol_V10;

namespace Common.Interfaces
{
    /// <summary>
    /// A model object (a component group, a channel) whose routable type and name a property
    /// panel shows and follows.
    /// </summary>
    public interface IPropObjectContainerBase : INotifyPropertyChanged
    {
        uint ID { get; }
        string Name { get; }
        ERoutableType RoutableType { get; }
    }
}
