/*
 * Declares an event that hands a received CGetStackNetworkInfo command to subscribers.
 */
using RmrProtocol_V10;

namespace HDLCommMgr.Interfaces
{
	public delegate void ReceiveStackNetworkInfoDelegate(CGetStackNetworkInfo rfScanCmd);

	interface IReceiveStackNetworkInfo
	{
		event ReceiveStackNetworkInfoDelegate GetStackNetworkInfoEvent;
	}
}
