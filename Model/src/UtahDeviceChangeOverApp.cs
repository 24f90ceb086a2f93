namespace Model
{
    /// <summary>
    /// The application IDs of files written by a device change-over rather than by a console
    /// application; the serializer takes their headers as its own. The value, clear of
    /// EUtahConsoleApp's bits, is the project's own choice.
    /// </summary>
    public enum UtahDeviceChangeOverApp : uint
    {
        DSS2RoomConnect = 0x00000100
    }
}
