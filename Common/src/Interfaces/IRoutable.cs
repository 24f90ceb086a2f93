/*
 * Something that can be routed: its ERoutableType, two names, its ID, the IDs of its physical
 * component and device, and settable selected and enabled flags.
 */
using RmrProtocol_V10;

namespace Common.Interfaces
{
    public interface IRoutable
    {
        ERoutableType RoutableType { get; }

        string Name { get; }

        string SecondaryName { get; }

        uint ID { get; }

        bool IsSelected { get; set; }

        bool IsEnabled { get; set; }

        uint PhysicalComponentID { get; }

        uint IDofDevice { get; }
    }
}
