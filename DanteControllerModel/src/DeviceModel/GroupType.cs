namespace DanteController.Model.DeviceModel
{
    /// <summary>
    /// Which side of a device a channel belongs to.
    /// </summary>
    public enum GroupType
    {
        TRANSMITTER,
        RECEIVER
    }
}
