using System;
using System.Net;
using System.Reflection;
using Slf;

namespace HandlerUtilities.FileTransfer
{
    /// <summary>
    /// Picks a transport on each call: Rebex FTP when credentials exist or were given to the
    /// constructor, otherwise TFTP. Each call builds and disposes its own transport, so a changed
    /// setting takes effect on the next call.
    /// </summary>
    public class FileTransfer : IFTAuthTransfer
    {
        private NetworkCredential _credentails;
        private readonly ILogger _Log = LoggerService.GetLogger();

        public FileTransfer()
        {
        }

        public FileTransfer(NetworkCredential creds)
        {
            // Only the user name and password are copied into a new credential. The caller's
            // object is not kept.
            _credentails = new NetworkCredential(creds.UserName, creds.Password);
            // UseFTP has no setter, so only this constructor turns FTP on. After it, FTP stays
            // selected even if SetCredentails(null) is called.
            UseFTP = true;
        }

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        ~FileTransfer()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseManagedResources();
            }
            ReleaseUnmangedResources();
        }

        private void ReleaseManagedResources()
        {
            // Dispose managed resources.
        }

        private void ReleaseUnmangedResources()
        {
        }

        public event System.ComponentModel.ProgressChangedEventHandler TransferProgressChangedEvent;

        public bool TraceEnabled { get; set; }
        public bool UseWebProxy { get; set; }

        /// <summary>
        /// Passed to whichever transport each call creates.
        /// </summary>
        public int BlockSize { get; set; } = 1024;

        public bool UseFTP { get; }

        /// <summary>
        ///     This function calls the appropriate file transfer function. This cal can be called directly or shouold be used
        ///     to call from a collection.
        /// </summary>
        /// <param name="uri">The remote target uri</param>
        /// <param name="fileName">The file to send</param>
        /// <returns>Returns the transfer error type having a success or failure</returns>
        public IFileTransferError Put(string uri, string fileName)
        {
            IFileTransfer it;
            if (_credentails != null || UseFTP)
            {
                it = new RebexFTPTransfer();
                ((IFTAuthTransfer) it).SetCredentails(_credentails);
            }
            else
            {
                it = new TFTPTransfer();
            }
            // Progress is relayed with the transport as sender. The handler is removed before the
            // transport is disposed.
            it.TransferProgressChangedEvent += Ft_ProgressChangedEvent;
            it.UseWebProxy = UseWebProxy;
            it.BlockSize = BlockSize;
            var error = it.Put(uri, fileName);
            var d = it as IDisposable;
            it.TransferProgressChangedEvent -= Ft_ProgressChangedEvent;
            d?.Dispose();
            // GetCurrentMethod().Name is "Put", so the log reads "[FileTransfer] Put: return code
            // is ...".
            Log($"{MethodBase.GetCurrentMethod().Name}", $"return code is {error}");
            return error;
        }

        private void Ft_ProgressChangedEvent(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            TransferProgressChangedEvent?.Invoke(sender, e);
        }


        /// <summary>
        ///     This function calls the appropriate file transfer function. This cal can be called directly or shouold be used
        ///     to call from a collection.
        /// </summary>
        /// <param name="uri">The remote source uri</param>
        /// <param name="fileName">The destination file where to store</param>
        /// <returns>Returns the transfer error type having a success or failure</returns>
        public IFileTransferError Get(string uri, string fileName)
        {
            // Unlike Put, Get relays no progress events, and it also passes TraceEnabled.
            IFileTransfer it;

            if (_credentails != null || UseFTP)
            {
                it = new RebexFTPTransfer();
                ((IFTAuthTransfer) it).SetCredentails(_credentails);
            }
            else
            {
                it = new TFTPTransfer {BlockSize = BlockSize};
            }
            it.BlockSize = BlockSize;
            it.UseWebProxy = UseWebProxy;
            it.TraceEnabled = TraceEnabled;
            var error = it.Get(uri, fileName);
            var d = it as IDisposable;
            d?.Dispose();
            Log($"{MethodBase.GetCurrentMethod().Name}", $"return code is {error}");
            return error;
        }

        public void SetCredentails(NetworkCredential creds)
        {
            // Stores the reference as given. Passing null switches later calls back to TFTP unless
            // UseFTP is set.
            _credentails = creds;
        }


        private void Log(string method, string message, LogLevel level = LogLevel.Debug)
        {
            var l = new LogItem
            {
                LogLevel = level,
                Message = $"[{GetType().Name}] {method}: {message}"
            };
            _Log.Log(l);
        }
    }
}
