namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WHuddleCompressor
    /// </summary>
    public interface IHaveWHuddleCompressor
    {
        /// <summary>
        /// This holds an object of type WHuddleCompressor
        /// </summary>
        WHuddleCompressor WHuddleCompressor { get; }
    }
}
