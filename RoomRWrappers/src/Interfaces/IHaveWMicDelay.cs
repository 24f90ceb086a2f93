namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WMicDelay
    /// </summary>
    public interface IHaveWMicDelay
    {
        /// <summary>
        /// This holds an object of type WMicDelay
        /// </summary>
        WMicDelay WMicDelay { get; }
    }
}
