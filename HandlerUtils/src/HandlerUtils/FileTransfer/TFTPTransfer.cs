/*
 * Wraps Tftp.Net for single-file TFTP uploads and downloads behind IFileTransfer, with two error
 * types for the results. Get and Put create a new client for the host, name the remote file after
 * the local file's bare name, attach handlers to the transfer's events, start it on a local file
 * stream and block on TransferFinishedEvent until the finished or error handler sets it. The error
 * handler stores a failure in _error before signalling, and the calling method returns that field,
 * null meaning success. One instance's calls share the event, the client field and _error, so they
 * must not overlap.
 */
using System.Threading;
using Tftp.Net;
using Tftp.Net.Trace;
using System.IO;
using System;

using System.Text.RegularExpressions;

using Slf;

namespace HandlerUtils.FileTransfer
{
    /// <summary>
    /// Defines a TFTP network error
    /// </summary>
    public class TFTPNetworkError : NetworkError, IFileTransferError
    {
        /// <summary>
        /// Wraps an exception thrown while opening the file, starting the transfer or waiting on
        /// it, through the NetworkError base.
        /// </summary>
        public TFTPNetworkError(Exception ex)
            : base(ex)
        {
        }
    }

    public class TFTPTransferError : TftpTransferError, IFileTransferError
    {
        public TFTPTransferError()
        {
        }

        /// <summary>
        /// Returns an empty string, so a failure reported through OnError carries no text; its
        /// details are only in the log line written by transfer_OnError.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

    }

    /// <summary>
    /// Defines a class to handle the TFTP network transfer inot and out of a box
    /// </summary>
    public class TFTPTransfer : IFileTransfer, IDisposable
    {
        #region Class Level Member Variables

        private bool _traceEnabled = false;
        /// <summary>
        /// Default for BlockSize, which each transfer gets as its TFTP block size.
        /// </summary>
        private const int BLOCK_SIZE = 1024;
        private const string FTPURL = "ftp://";
        /// <summary>
        /// An AutoResetEvent resets when it releases the waiting Get or Put, so the next transfer
        /// blocks again until its own finished or error event.
        /// </summary>
        private AutoResetEvent TransferFinishedEvent;
        private TftpClient _tftpClient;
        private IFileTransferError _error;
        private ILogger _logger;
        private int _blockSize = BLOCK_SIZE;

        #endregion Class Level Member Variables

        #region Constructor

        public TFTPTransfer()
        {
            TransferFinishedEvent = new AutoResetEvent(false);
            _logger = LoggerService.GetLogger("network.transfer.tftp");
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~TFTPTransfer()
        {
            // Passes false, so the event and the logger are not disposed from the finalizer.
            this.Dispose(false);
        }

        public void Dispose() 
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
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
            _logger.Debug("Releasing Managed Resources");

            if (TransferFinishedEvent != null)
            {
                TransferFinishedEvent.Dispose();
            }

            // The logger is disposed only if its type supports it.
            if (_logger is IDisposable)
            {
                (_logger as IDisposable).Dispose();
            }
        }

        private void ReleaseUnmangedResources()
        {
        }

        #endregion Constructors

        #region IFileTransfer Implementation

        public int BlockSize
        {
            get
            {
                return _blockSize;
            }
            set
            {
                _blockSize = value;

            }
        }

        public bool TraceEnabled
        {
            get
            {
                return _traceEnabled;
            }
            set
            {
                _traceEnabled = value;
            }
        }

        public bool UseWebProxy
        {
            get
            {
                // Always false; the setter ignores the value.
                return false;
            }
            set
            {
            }
        }

        public IFileTransferError Get(string hostIP, string fileName)
        {
            // Cleared first so the result reflects only this transfer.
            _error = null;
            _tftpClient = new TftpClient(RemoveFTPURL(hostIP));
            // Enabled is set on the TftpTrace type, not on the client, so it applies to every TFTP
            // client in the process; only Get sets it.
            TftpTrace.Enabled = _traceEnabled;
            ITftpTransfer transfer = _tftpClient.Download(Path.GetFileName(fileName));

            // Octet mode moves the bytes unchanged, as binary files need.
            transfer.TransferMode = TftpTransferMode.octet;
            transfer.BlockSize = _blockSize;

            _logger.Debug("[TFTPTransfer][GET] Download {0} from {1} into {2}", Path.GetFileName(fileName), hostIP, fileName);

            // The handlers are the only code that sets TransferFinishedEvent, and the wait below
            // has no time limit, so the call returns only after OnFinished or OnError fires.
            transfer.OnProgress += new TftpProgressHandler(transfer_OnProgress);
            transfer.OnFinished += new TftpEventHandler(transfer_OnFinshed);
            transfer.OnError += new TftpErrorHandler(transfer_OnError);

            FileStream outputStream = null;

            try
            {
                // Open output stream
                outputStream = new FileStream(fileName, FileMode.Create);

                // Start transfer
                transfer.Start(outputStream);

                // Wait until the transfer is finished
                TransferFinishedEvent.WaitOne();
            }
            catch (Exception exc)
            {
                // Covers failures to create the file, start the transfer or wait; the stream is
                // closed in finally either way, and a file that was opened has already been
                // emptied by FileMode.Create.
                LoggerService.GetLogger().Error("[TFTPTransfer][Get] Error {0} ", exc.ToString());
                _error = new TFTPNetworkError(exc);
                _logger.Debug("[TFTPTransfer][Get] failed because {0}", exc.ToString());
            }
            finally
            {
                // Close output stream
                if (outputStream != null) outputStream.Close();
            }

            _logger.Debug("[TFTPTransfer][Get] {0} from {1} into {2}", Path.GetFileName(fileName), hostIP, fileName);

            // Removing with new delegates works because delegates compare equal by target and
            // method; this detaches the handlers before the transfer is dropped.
            transfer.OnProgress -= new TftpProgressHandler(transfer_OnProgress);
            transfer.OnFinished -= new TftpEventHandler(transfer_OnFinshed);
            transfer.OnError -= new TftpErrorHandler(transfer_OnError);

            // Null on success, otherwise a TFTPTransferError from OnError or a TFTPNetworkError
            // from the catch.
            return _error;
        }

        public IFileTransferError Put(string hostIP, string fileName)
        {
            _error = null;
            _tftpClient = new TftpClient(RemoveFTPURL(hostIP));
            // Uploads under the bare file name; the using block closes the local file once the
            // wait ends or an exception leaves it.
            ITftpTransfer transfer = _tftpClient.Upload(Path.GetFileName(fileName));

            transfer.TransferMode = TftpTransferMode.octet;
            transfer.BlockSize = _blockSize;

            _logger.Debug("[TFTPTransfer][PUT] Upload {0} to {1}", Path.GetFileName(fileName), hostIP);

            transfer.OnProgress += new TftpProgressHandler(transfer_OnProgress);
            transfer.OnFinished += new TftpEventHandler(transfer_OnFinshed);
            transfer.OnError += new TftpErrorHandler(transfer_OnError);

            FileStream inputStream = null;

            try
            {
                // Open input stream
                using (inputStream = new FileStream(fileName, FileMode.Open))
                {
                    // Start transfer
                    transfer.Start(inputStream);

                    // Wait until the transfer is finished
                    TransferFinishedEvent.WaitOne();
                }
            }
            catch (Exception exc)
            {
                LoggerService.GetLogger().Error("[TFTPTransfer][Put] Error {0} ", exc.ToString());
                // A missing local file fails here, at FileMode.Open, before any transfer starts.
                _error = new TFTPNetworkError(exc);
            }

            _logger.Debug("[TFTPTransfer][PUT] Upload complete of {0} to {1}", Path.GetFileName(fileName), hostIP);

            transfer.OnProgress -= new TftpProgressHandler(transfer_OnProgress);
            transfer.OnFinished -= new TftpEventHandler(transfer_OnFinshed);
            transfer.OnError -= new TftpErrorHandler(transfer_OnError);

            return _error;
        }
        #endregion IFileTransfer Implementation

        #region Support Functions

        private void transfer_OnError(ITftpTransfer transfer, TftpTransferError error)
        {
            _logger.Error("[HandlerUtils][transfer_OnError] Transfer of {0} failed: {1}", transfer.Filename, error.ToString());
            // The error is stored before Set, so the woken Get or Put sees it when it returns
            // _error.
            _error = new TFTPTransferError();
            TransferFinishedEvent.Set();
        }

        private void transfer_OnFinshed(ITftpTransfer transfer)
        {
            _logger.Info("[HandlerUtils][transfer_OnError] Transfer of {0} Complete", transfer.Filename);
            // Sets the event without touching _error, which Get and Put cleared at their start.
            TransferFinishedEvent.Set();
        }

        private void transfer_OnProgress(ITftpTransfer transfer, TftpTransferProgress progress)
        {
            // Progress is logged only when the total size is not zero.
            if (progress.TotalBytes != 0)
                _logger.Debug("[HandlerUtils][transfer_OnError] {0}/{1} Bytes Transferred\r",
                    progress.TransferredBytes,
                    progress.TotalBytes);
        }

        private string RemoveFTPURL(string hostAddress)
        {
            if (hostAddress.Contains(FTPURL))
            {
                return Regex.Replace(hostAddress, FTPURL, string.Empty);
            }
            return hostAddress;
        }

        #endregion Support Functions
    }
}
