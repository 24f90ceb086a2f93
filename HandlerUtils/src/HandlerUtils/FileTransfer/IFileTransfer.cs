using System;

namespace HandlerUtils.FileTransfer
{
    /// <summary>
    /// Specifiesa a file transfer interface for HandlerUtils
    /// </summary>
    public interface IFileTransfer : IDisposable
    {
        /// <summary>
        /// Transfer file out
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        IFileTransferError Put(String uri, String fileName);

        /// <summary>
        /// Transfer file in
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        IFileTransferError Get(String uri, String fileName);

        /// <summary>
        /// Sets and gets the block size to use during the file transfer
        /// </summary>
        int BlockSize { get; set; }

        /// <summary>
        /// Only the TFTP class uses this, for the library's static trace switch.
        /// </summary>
        bool TraceEnabled { get; set; }

        /// <summary>
        /// The TFTP implementation always reports false.
        /// </summary>
        bool UseWebProxy { get; set; }
    }

    /// <summary>
    /// Put and Get in both transfer classes return null when no error has been recorded. A non-null
    /// result is a failure.
    /// </summary>
    public interface IFileTransferError
    {
        String ToString();
    }
}
