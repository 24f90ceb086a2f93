namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WAutomaticGainControl
    /// </summary>
    public interface IHaveWAutomaticGainControl
    {
        /// <summary>
        /// This holds an object of type WAutomaticGainControl
        /// </summary>
        WAutomaticGainControl WAutomaticGainControl { get; }
    }
}
