/*
 * Contract for sources that raise an event carrying a batch of live values with the
 * CollectionOfLiveData_Receive signature.
 */
using static CalsaFen.C1LocatorCommon;
using static BrilaTor.DataTunnelCommon;
using RmrProtocol_V10;
using static RmrProtocol_V10.C1Packet;
using static RmrProtocol_V10.Constants;

namespace BrilaTor
{
    public interface ISendCollectionOfLiveValues
    {
        event CollectionOfLiveData_Receive LiveDataReceive;
    }
}
