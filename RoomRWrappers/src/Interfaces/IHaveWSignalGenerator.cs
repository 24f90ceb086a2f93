namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WSignalGenerator
    /// It does not extend CGenerator so have no data type to avoid using reflection
    /// and leaning on dependecy qualifications to owning object to know its ID for messages
    /// </summary>
    public interface IHaveWSignalGenerator
    {
        /// <summary>
        /// This holds an object of type WSignalGenerator
        /// </summary>
        WSignalGenerator WSignalGenerator { get; }
    }
}
