using RmrProtocol_V10;
using System.Collections.ObjectModel;
namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface for filters that do not extend RMR_V8 so have no data type to avoid using reflection
    /// and leaning on dependecy qualifications
    /// </summary>
    public interface IHaveWFilters 
    {
        /// <summary>
        /// Name of the this object
        /// </summary>
        string Name { get; }
        /// <summary>
        /// a collection of WFilters: Wrapped objects for filers on filter based devices
        /// </summary>
        ObservableCollection<WFilter> WFilters { get;  }
        /// <summary>
        /// The array of powered filter or custom filter that refers to the input array in the device
        /// Each input will have a differnt input array.
        /// </summary>
        CFilter[] Filter {get;}
    }
}
