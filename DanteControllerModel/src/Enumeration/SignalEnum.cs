namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// Whether a channel's meter reports a signal, as the device gives it (0 is no signal).
    /// </summary>
    public enum SignalEnum
    {
        NO_SIGNAL,
        SIGNAL_PRESENT
    }
}
