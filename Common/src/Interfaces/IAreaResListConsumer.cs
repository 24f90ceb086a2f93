/*
 * Defines what a resource-list view binds to: one observable collection per resource kind, the
 * room input and output channels, GPIO pin names, two room flags and row heights. The lists are
 * ObservableCollections, so a bound view sees items as they are added or removed without
 * re-reading the property.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Common.Interfaces
{
    public interface IAreaResListConsumer
    {
        ObservableCollection<IResource> MicList { get; }

        ObservableCollection<IResource> BFMicList { get; }

        ObservableCollection<IResource> LineInputList { get; }

        ObservableCollection<IResource> TelcoList { get; }

        ObservableCollection<IResource> OutputList { get; }

        ObservableCollection<IResource> ProcBlockList { get; }

        ObservableCollection<IResource> FaderList { get; }

        ObservableCollection<IResource> GatingGroupList { get; }

        ObservableCollection<IRoomChannel> RoomInputChannelList { get; }

        ObservableCollection<IRoomChannel> RoomOutputChannelList { get; }

        ObservableCollection<string> GPIOPinList { get; }

        bool HaveOpenRoom { get; }

        bool CanAddRoomChannels { get; }

        /// <summary>
        /// These are WPF GridLength values, so each row can be fixed, star-proportioned or auto.
        /// Only the mic, beamforming mic, line input, telco and output lists have a height here.
        /// </summary>
        GridLength MicListHeight { get; }

        GridLength BFMicListHeight { get; }

        GridLength LineInputListHeight { get; }

        GridLength TelcoListHeight { get; }

        GridLength OutputListHeight { get; }
    }
}
