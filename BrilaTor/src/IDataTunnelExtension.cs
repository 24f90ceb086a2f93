/*
 * Tunnel contract keyed by connection string: connect to a device, send it packets by data type,
 * and disconnect, with events for received data and disconnection.
 */
using static BrilaTor.DataTunnelCommon;

using static CalsaFen.C1LocatorCommon;

using static RmrProtocol_V10.C1Packet;

namespace BrilaTor
{
    public interface IDataTunnelExtension
    {
        event DataReceivedDelegate_S DataReceived_S;
        event DisconnectedDelegate DeviceDisconnected_S;

        EStatusValue ConnectToDevice_S(EDeviceType devType, string connectionString, SPacket data, string userName = "", string password = "");

        EStatusValue SendCommandToDevice_S(string connectionString, EDataType dataType, SPacket data);

        EStatusValue DisconnectFromDevice(string connectionString);
    }
}
