using DataTunnelCommon;

using CalsaFen.C1LocatorCommon;

using WelsaTro.C1Packet;
using WelsaTro.Constants;

namespace BrilaTor
{
    public interface IDataTunnelDiscoveredDataExtention:IConversionDataTunnel,IDataTunnelExtension
    {
       /// <summary>
       /// Discovery data is optional and defaults to null; callers without it get the same
       /// signature as the base ConnectToDevice_S.
       /// </summary>
       EStatusValue ConnectToDevice_S(EDeviceType devType, string connectionString, SPacket data, string userName = "", string password = "", IBasicDiscoveryData discoveryData = null);

        EStatusValue DisconnectFromDevice(string connectionString, IBasicDiscoveryData discoveryData = null);
    }
}
