using CalsaFen;

namespace BrilaTor
{
    internal partial class DeviceTunnel
    {
        /*
        * Interact units take the same login and binary mode as Converge units, on their own port
        */
        private DataTunnelCommon.EStatusValue ConnectInteract(string connectionString, string userName, string password)
        {
            _DevTunnel = new ConvergeDeviceTunnel(connectionString, C1LocatorCommon.InteractListenPort, userName, password);
            _DevTunnel.DataReceived += new DataTunnelCommon.DataReceivedDelegate(DevTunnel_DataReceived);
            _DevTunnel.DeviceDisconnected += new DataTunnelCommon.DisconnectedDelegate(DevTunnel_DeviceDisconnected);

            return _DevTunnel.Connect();
        }
    }
}
