namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// A device sample rate; each value is the rate in Hz, as the device gives it.
    /// </summary>
    public enum SampleRateEnum
    {
        SAMPLERATE_44100 = 44100,
        SAMPLERATE_48000 = 48000,
        SAMPLERATE_88200 = 88200,
        SAMPLERATE_96000 = 96000,
        SAMPLERATE_176400 = 176400,
        SAMPLERATE_192000 = 192000
    }
}
