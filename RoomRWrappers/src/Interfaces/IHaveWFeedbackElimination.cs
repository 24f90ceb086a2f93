namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose a propert of type WFeedbackElimination
    /// </summary>
    public interface IHaveWFeedbackElimination
    {
        /// <summary>
        /// This holds an object of type WFeedbackElimination
        /// </summary>
        WFeedbackElimination WFeedbackElimination { get; }
    }
}
