using System;
using RmrProtocol_V10;
using BrilaTor;

namespace HandlerUtils
{
    /// <summary>
    /// Defines meter manager interface.  Slf4cs will be used to log the meter output.
    /// </summary>
    public interface IMeterManagerRFScan : IMeterManagerTimp,
        IDisposable
    {
        /// <summary>
        /// Adds RF scan requests to the IMeterManagerTimp contract.
        /// </summary>
        void RFScanRequest(String connectStr, CRFScanCmd rfscan);
    }
}
