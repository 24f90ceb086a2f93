namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// A device's network interface by its index on the device.
    /// </summary>
    public enum PrimaryOrSecondaryInterface
    {
        Primary = 0,
        Secondary = 1
    }
}
