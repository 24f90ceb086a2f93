/*
 * Declares an abstract file transfer contract: put or get a file by URI, tune block size, tracing
 * and proxy use, and watch progress, with an authenticated variant that accepts network
 * credentials.
 */
using System;

namespace HandlerUtilities.FileTransfer
{
    public interface IFileTransferError
    {
        string ToString();
    }

    public interface IFileTransfer : IDisposable
    {
        IFileTransferError Put(string uri, string fileName);
        IFileTransferError Get(string uri, string fileName);
        int BlockSize { get; set; }
        bool TraceEnabled { get; set; }
        bool UseWebProxy { get; set; }
        event System.ComponentModel.ProgressChangedEventHandler TransferProgressChangedEvent;
    }

    public interface IFTAuthTransfer : IFileTransfer
    {
        void SetCredentails(System.Net.NetworkCredential creds);
    }
}
