/*
 * Defines a tunnel contract that adds a kernel, a value table, a string-to-type map and a
 * device-typed send overload to IDataTunnelExtension.
 */
using System.Collections.Generic;

using static BrilaTor.DataTunnelCommon;

using static CalsaFen.C1LocatorCommon;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;

using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;

namespace BrilaTor
{
    public interface IConversionDataTunnel:IDataTunnelExtension
    {
        CKernel Kernel { get; set; }

        CVTable VTable { get; set; }

        /// <summary>
        /// Values use the protocol's EDataType, not the DataTunnelCommon.EDataType that the send
        /// methods take.
        /// </summary>
        Dictionary<string, RmrProtocol_V10.Constants.EDataType> GroupTypes { get; set; }

        /// <summary>
        /// Same as the base SendCommandToDevice_S, but also takes the device type.
        /// </summary>
        EStatusValue SendCommandToDevice_S(EDeviceType devtype, string connectionString, DataTunnelCommon.EDataType dataType, SPacket data);
    }
}
