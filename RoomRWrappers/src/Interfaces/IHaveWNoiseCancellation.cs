namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WNoiseCancellation
    /// </summary>
    public interface IHaveWNoiseCancellation
    {
        /// <summary>
        /// This holds an object of type WNoiseCancellation
        /// </summary>
        WNoiseCancellation WNoiseCancellation { get; }
    }
}
