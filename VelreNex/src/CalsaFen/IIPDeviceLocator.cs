using RmrProtocol_V10;

namespace CalsaFen
{
    /// <summary>
    /// Raised with a discovery packet (Enable 1) that names a device found at an IP address.
    /// </summary>
    public delegate void DeviceIPArrival(C1Packet.SPacket discovery);

    /// <summary>
    /// Raised with a discovery packet (Enable 0) that names a device no longer found at its IP
    /// address.
    /// </summary>
    public delegate void DeviceIPRemoval(C1Packet.SPacket discovery);

    /// <summary>
    /// A locator that finds devices by their IP addresses and reports each one's arrival and
    /// removal while it is locating.
    /// </summary>
    public interface IIPDeviceLocator
    {
        event DeviceIPArrival DeviceArrival;

        event DeviceIPRemoval DeviceRemoval;

        void StartLocating();

        void StopLocating();
    }
}
