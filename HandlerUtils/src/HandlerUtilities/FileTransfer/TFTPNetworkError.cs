/*
 * Wraps an exception as a Tftp.Net NetworkError that also satisfies IFileTransferError, handing
 * the exception to the base constructor.
 */
using System;

#region Trivial, but here so we can be a builder...
using Tftp.Net;
#endregion

namespace HandlerUtilities.FileTransfer
{
    public class TFTPNetworkError : NetworkError, IFileTransferError
    {
        public TFTPNetworkError(Exception ex)
            : base(ex)
        {
        }
    }
}
