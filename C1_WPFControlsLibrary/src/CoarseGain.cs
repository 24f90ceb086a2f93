namespace C1_WPFControlsLibrary
{
    /// <summary>
    /// The microphone's coarse (pre-amplifier) gain fader.
    /// </summary>
    public class CoarseGain : GainControl
    {
    }
}
