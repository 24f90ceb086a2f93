using System.Linq;

namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface for returning properties necessary to expose new devivces from LiveToolsKernel
    /// </summary>
    public interface ILiveToolsKernelWrapper
    {
        /// <summary>
        /// This returns an object of type WSignalGenerator that has been "wrapped" for use
        /// in RoomR
        /// </summary>
        WSignalGenerator SignalGenerator { get; }
    }
}
