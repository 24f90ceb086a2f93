namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// Whether a network status such as latency or packet errors is fine.
    /// </summary>
    public enum StatusEnum
    {
        OK,
        Okay,
        Error
    }
}
