using CalsaFen.C1LocatorCommon;
using DataTunnelCommon;
using WelsaTro;
using WelsaTro.C1Packet;
using WelsaTro.Constants;

namespace BrilaTor
{
    public interface ISendCollectionOfLiveValues
    {
        /// <summary>
        /// Raised once for each batch of live values, not once per packet.
        /// </summary>
        event CollectionOfLiveData_Receive LiveDataReceive;
    }
}
