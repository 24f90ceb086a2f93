namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The settings of the ceiling-tile beamformer's fixed hum filter: 50 Hz or 60 Hz, as its byte
    /// holds them; BeamFilterVM tells the three fixed filters apart by their type.
    /// </summary>
    public enum EFixedHumFilter
    {
        Off = 0,
        Mid = 1,
        High = 2
    }
}
