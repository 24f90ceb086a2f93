namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// A level meter drawn in colour bands (the echo canceller's ERL and ERLE meters).
    /// </summary>
    public class PeakMeterColorStops : PeakMeter
    {
    }
}
