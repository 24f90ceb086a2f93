/*
 * Declares an event and its delegate for handing over a received stack network info command.
 */
using RmrProtocol_V10;

namespace TNCommMgr.Interfaces
{
    internal interface IReceiveStackNetworkInfo
    {
        event ReceiveStackNetworkInfoDelegate GetStackNetworkInfoEvent;
    }
    public delegate void ReceiveStackNetworkInfoDelegate(CGetStackNetworkInfo rfScanCmd);
}
