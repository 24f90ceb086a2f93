/*
 * Combines the conversion and extension tunnel contracts and adds connect and disconnect overloads
 * that also take optional discovery data for the device, defaulting to null.
 */
using static BrilaTor.DataTunnelCommon;

using static CalsaFen.C1LocatorCommon;

using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;

namespace BrilaTor
{
    public interface IDataTunnelDiscoveredDataExtention:IConversionDataTunnel,IDataTunnelExtension
    {
       EStatusValue ConnectToDevice_S(EDeviceType devType, string connectionString, SPacket data, string userName = "", string password = "", IBasicDiscoveryData discoveryData = null);

        EStatusValue DisconnectFromDevice(string connectionString, IBasicDiscoveryData discoveryData = null);
    }
}
