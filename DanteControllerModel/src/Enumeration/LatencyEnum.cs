namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// A device latency; each value is the latency in microseconds, as the device gives it.
    /// </summary>
    public enum LatencyEnum
    {
        OneFiftyMicroSecond = 150,
        TwoFiftyMicroSecond = 250,
        FiveHundredMicroSecond = 500,
        OneMilliSecond = 1000,
        TwoMilliSecond = 2000,
        FourMilliSecond = 4000,
        FiveMilliSecond = 5000,
        SixMilliSecond = 6000,
        TenMilliSecond = 10000
    }
}
