namespace DanteController.Model.EventLog
{
    /// <summary>
    /// The kind of an event log entry, from the least to the most severe, so a view can hide the
    /// kinds below a chosen one.
    /// </summary>
    public enum EventType
    {
        INFO,
        GENERAL,
        DEVICE_STATE,
        CLOCK,
        ClockSynchronizationElection,
        WARNING,
        Error
    }
}
