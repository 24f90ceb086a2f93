namespace RoomRWrappers.Enumerations
{
    /// <summary>
    /// The presence state a device reports for a channel, kept as a byte by the protocol's audio and
    /// gate presence objects.
    /// </summary>
    public enum EAudioPresenceValue : byte
    {
        ENone = 0,
        // PropertyChannels' panels: audio heard on the channel, or its gate open
        EPresent = 1,
        // PropertyChannels' presence colours: the audio clipping
        Clipping = 2
    }
}
