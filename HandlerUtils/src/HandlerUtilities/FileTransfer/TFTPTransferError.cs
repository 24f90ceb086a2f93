/*
 * Adapts Tftp.Net's TftpTransferError to IFileTransferError; the ToString override returns an
 * empty string instead of any base description.
 */
#region Trivial, but here so we can be a builder...
using Tftp.Net;
#endregion

namespace HandlerUtilities.FileTransfer
{
    public class TFTPTransferError : TftpTransferError, IFileTransferError
    {
        public TFTPTransferError() 
        {}

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
