using System.ComponentModel;
using RmrProtocol_V10;
using System.Collections.ObjectModel;
namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface for windows classes with collections of beamformer zones
    /// we expose a collection of type WBFZone for the VW class to bind too.
    /// </summary>
    public interface IHaveWBFZones : INotifyPropertyChanged
    {
        /// <summary>
        /// a collection of WBFZones: Wrapped objects for beamformer zones
        /// </summary>
        ObservableCollection<WBFZone> WBFZones { get; }
        /// <summary>
        /// The array of beamformer zones in the device
        /// </summary>
        CBFZone[] BFZone { get; }
    }
}
