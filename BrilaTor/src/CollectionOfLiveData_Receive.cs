/*
 * Defines the callback shape for a batch of live packet values for one connection, carrying its
 * device type, status, data type and the kind of batch.
 */
using System.Collections.Generic;
using static CalsaFen.C1LocatorCommon;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;
using static BrilaTor.DataTunnelCommon;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;

namespace BrilaTor
{    
    public delegate void CollectionOfLiveData_Receive(string connectionString, EDeviceType devType, EStatusValue status, DataTunnelCommon.EDataType dataType, IEnumerable<SPacket> liveValues, LiveValuesType liveValuesType);


}
