namespace MeterMgr.Interfaces {
    /// <summary>
    /// Interface used to keep track of a class that is broadcast listening,
    /// and provides access to the meter manager lib.
    /// A given class is only allowed to use one listener.
    /// This prevents conflicts between several classes sharing the
    /// same broadcast listener.
    /// </summary>
    public interface IMeterManager {
        /// <summary>
        /// Implementers expose the one meter manager they use, so each class reaches a single
        /// broadcast listener.
        /// </summary>
        MeterManager MeterMgr { get; }
    }
}
