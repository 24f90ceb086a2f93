namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WGraphicEqualizer
    /// </summary>
    public interface IHaveWGraphicEqualizer
    {
        /// <summary>
        /// This holds an object of type WGraphicEqualizer
        /// </summary>
        WGraphicEqualizer WGraphicEqualizer { get; }
    }
}
