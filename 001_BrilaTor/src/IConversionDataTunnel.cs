using System.Collections.Generic;

using DataTunnelCommon;

using CalsaFen.C1LocatorCommon;

using WelsaTro;
using WelsaTro.C1Packet;
using WelsaTro.Constants;

namespace BrilaTor
{
    public interface IConversionDataTunnel:IDataTunnelExtension
    {
        CKernel Kernel { get; set; }

        CVTable VTable { get; set; }

        Dictionary<string, WelsaTro.Constants.EDataType> GroupTypes { get; set; }

        /// <summary>
        /// Same as the base SendCommandToDevice_S, but also takes the device type.
        /// </summary>
        EStatusValue SendCommandToDevice_S(EDeviceType devtype, string connectionString, DataTunnelCommon.EDataType dataType, SPacket data);
    }
}
