namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WGate
    /// </summary>
    public interface IHaveWGate
    {
        /// <summary>
        /// This holds an object of type WGate
        /// </summary>
        WGate WGate { get; }
    }
}
