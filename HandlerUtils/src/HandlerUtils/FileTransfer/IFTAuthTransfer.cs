/*
 * Adds to the file-transfer contract a way to hand over network credentials.
 */
using System;
using System.Net;

namespace HandlerUtils.FileTransfer
{
    /// <summary>
    /// FTP Authentication Interface
    /// </summary>
		
    public interface IFTAuthTransfer : IFileTransfer, IDisposable
    {
        void SetCredentails(NetworkCredential creds);

    }
}
