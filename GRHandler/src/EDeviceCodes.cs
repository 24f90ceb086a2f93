namespace GRHandler
{
    /// <summary>
    /// A GreenRiver device's ID read as a device code. The IDs are the kernel's, so it names none.
    /// </summary>
    public enum EDeviceCodes : uint
    {
    }
}
