namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// The settings of the ceiling-tile beamformer's fixed high-pass filter: 200 Hz or 300 Hz, as its byte
    /// holds them; BeamFilterVM tells the three fixed filters apart by their type.
    /// </summary>
    public enum EFixedHighPass
    {
        Off = 0,
        Mid = 1,
        High = 2
    }
}
