namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The settings of the ceiling-tile beamformer's fixed low-pass filter: 12 kHz or 8 kHz, as its byte
    /// holds them; BeamFilterVM tells the three fixed filters apart by their type.
    /// </summary>
    public enum EFixedLowPass
    {
        Off = 0,
        Mid = 1,
        High = 2
    }
}
