namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// How a device sends its unicast clock delay requests.
    /// </summary>
    public enum UnicastDelayRequestEnum
    {
        Automatic,
        Manual,
        Enabled,
        Disabled
    }
}
