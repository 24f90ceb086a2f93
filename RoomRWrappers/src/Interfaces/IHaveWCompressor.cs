namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WCompressor
    /// </summary>
    public interface IHaveWCompressor
    {
        /// <summary>
        /// This holds an object of type WCompressor
        /// </summary>
        WCompressor WCompressor { get; }
    }
}
