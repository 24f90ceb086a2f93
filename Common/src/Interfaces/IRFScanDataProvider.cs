/*
 * Raises an event carrying a CRFScanCmd, through the delegate declared here.
 */
using RmrProtocol_V10;

namespace Common.Interfaces
{
	public delegate void RFScanDataDelegate(CRFScanCmd rfScanCmd);

	public interface IRFScanDataProvider 
	{
		event RFScanDataDelegate RFScanDataEvent;
	}
}
