namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WLimiter
    /// </summary>
    public interface IHaveWLimiter
    {
        /// <summary>
        /// This holds an object of type WLimiter
        /// </summary>
        WLimiter WLimiter { get; }
    }
}
