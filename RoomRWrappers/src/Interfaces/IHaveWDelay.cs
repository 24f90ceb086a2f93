namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WDelay
    /// </summary>
    public interface IHaveWDelay
    {
        /// <summary>
        /// This holds an object of type WDelay
        /// </summary>
        WDelay WDelay { get; }
    }
}
