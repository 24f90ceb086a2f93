using System.Collections.Generic;
using CalsaFen.C1LocatorCommon;
using DataTunnelCommon;
using WelsaTro;
using WelsaTro.C1Packet;
using WelsaTro.Constants;

namespace BrilaTor
{    
    /// <summary>
    /// Delivers a batch of parsed packets from one device; liveValuesType tells which kind of
    /// values the batch holds.
    /// </summary>
    public delegate void CollectionOfLiveData_Receive(string connectionString, EDeviceType devType, EStatusValue status, DataTunnelCommon.EDataType dataType, IEnumerable<SPacket> liveValues, LiveValuesType liveValuesType);


}
