using RmrProtocol_V10;

namespace Model.Interfaces
{
    /// <summary>
    /// A device of the kernel, as the serializer reads a file's product from it.
    /// </summary>
    public interface IDevice
    {
        DeviceInfo.ProductID ProductID { get; }
    }
}
