/*
 * Holds one received packet's source connection string, device type, status, data type and payload
 * as public fields, set once by the constructor in the same order that DataReceived passes them.
 */
using CalsaFen;

using RmrProtocol_V10;

namespace BrilaTor
{
    internal class PacketInfo
    {
        public DataTunnelCommon.EStatusValue status;
        public DataTunnelCommon.EDataType dataType;

        public string connectionString;
        public C1LocatorCommon.EDeviceType devType;

        public byte[] data;

        internal PacketInfo(string connStr, C1LocatorCommon.EDeviceType devT, DataTunnelCommon.EStatusValue st, DataTunnelCommon.EDataType dT, byte[] d)
        {
            connectionString = connStr; devType = devT; status = st; dataType = dT; data = d;
        }
    }
}
