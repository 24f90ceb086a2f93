using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Text.RegularExpressions;
using Tftp.Net;
using Tftp.Net.Trace;
using System.Net.Sockets;
using Slf;

namespace HandlerUtilities.FileTransfer
{
	/// <summary>
	/// Implementation of the IFileTransfer interface for transferring files 
	/// via the TFTP protocol
	/// </summary>
	public class TFTPTransfer : IFileTransfer
	{
		/// <summary>
		/// Copied to the library-wide TftpTrace.Enabled when Get starts, so it affects every TFTP
		/// transfer in the process.
		/// </summary>
		private bool _traceEnabled;
		/// <summary>
		/// The TFTP Blocksize to configured for the transfer
		/// </summary>
		private const int BLOCK_SIZE = 1024;
		/// <summary>
		/// Prefix for TFTP Address URI's
		/// </summary>
		private const string FTPURL = "ftp://";

		/// <summary>
		/// Get and Put block on this until OnFinished or OnError sets it. Being auto-reset, it
		/// returns to unsignalled after releasing one wait. Since every transfer shares it and
		/// _error, an instance handles one transfer at a time.
		/// </summary>
		private readonly AutoResetEvent TransferFinishedEvent;
		/// <summary>
		/// A new client is created for every Get and Put.
		/// </summary>
		private TftpClient _tftpClient;
		/// <summary>
		/// Get and Put return this value. Their catch blocks or transfer_OnError set it.
		/// </summary>
		private IFileTransferError _error;

		/// <summary>
		/// The log object to write to the log file 
		/// </summary>
		private readonly ILogger _logger;

		/// <summary>
		/// Occurs when the progress of a transfer changes.
		/// </summary>
		public event ProgressChangedEventHandler TransferProgressChangedEvent;

        /// <summary>
		/// Blsock size used by the server
		/// </summary>
		private int _blockSize = BLOCK_SIZE;

        /// <summary>
		/// The Implementation of the constructor, see base for detailsc
		/// </summary>
		public TFTPTransfer()
		{
			// Starts unsignalled so that WaitOne blocks until a transfer handler fires.
			TransferFinishedEvent = new AutoResetEvent(false);
		    
			_logger = LoggerService.GetLogger("network.transfer.tftp");

		}
		
		/// <summary>
		/// The destructor 
		/// </summary>
		~TFTPTransfer()
		{
			// The finalizer passes false so that managed objects are not touched.
			Dispose(false);
		}

		/// <summary>
		/// The Dispose Method, called to release unmaged resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Everything is already released, so the finalizer does not need to run.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Low level settup handling the Dispose method and Destructor.
		/// Calls the related releases of managed and unmanaged resource
		/// as required 
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Release the managed resources you added in 
			// this derived class here.
			if (disposing)
			{
				ReleaseManagedResources();
			}

			// Release the native unmanaged resources you added in 
			// this derived class here.
			ReleaseUnmangedResources();
		}
		
		/// <summary>
		/// Releases all managed resources, clears objects and releases the releatated
		/// memory used.
		/// </summary>
		private void ReleaseManagedResources()
		{
			// This is logged before the logger itself may be disposed below.
			_logger.Debug("Releasing Managed Resources");
			
            if (TransferFinishedEvent != null)
				((IDisposable)TransferFinishedEvent).Dispose();

			// The logger is disposed only if it implements IDisposable.
			if (_logger is IDisposable)
			{
				((IDisposable)_logger).Dispose();
			}
		}

		/// <summary>
		/// Releases all unmanaged resources and 
		/// clears unmnaged memory
		/// </summary>
		private void ReleaseUnmangedResources()
		{
		}

		#region Public Members 
		/// <summary>
		/// Gets or sets the blocksize to use in data transfer 
		/// </summary>
		public int BlockSize
		{
            // Not validated here. The value is passed unchanged to each transfer's BlockSize.
            get => _blockSize;
		    set => _blockSize = value;
		}

        /// <summary>
		/// Turns on and off the tracing for this API implementation
		/// </summary>
		public bool TraceEnabled
		{
            get => _traceEnabled;
		    set => _traceEnabled = value;
		}

        /// <summary>
		/// Gets or sets if the tranfer should use the default web proxy, 
		/// has no meaning in a TFTP transfer unused
		/// </summary>
		public bool UseWebProxy
		{
            // Always false, and assignments are ignored because TFTP has no proxy support.
            get { return false; }
			set { }
		}

        #endregion 

		#region Incomming Client Methods 

		/// <summary>
		/// Gets the file stored on the host ip represented in the string
		/// and transfers into the filename on the local machine,
		/// Note. the name of the source file remains on the remote host
		/// </summary>
		/// <param name="hostIP">The host to gets the file from, function automatically filters 
		/// ftp tags from the string</param>
		/// <param name="fileName">The file to be gotten</param>
		/// <returns>IFileTransfer error </returns>
		public IFileTransferError Get(string hostIP, string fileName)
		{
			_error = null;
			_tftpClient = new TftpClient(RemoveFTPURL(hostIP));
			TftpTrace.Enabled = _traceEnabled;
			// The remote name is the local file name without its directory.
			ITftpTransfer trans = _tftpClient.Download(Path.GetFileName(fileName));
			// Octet mode transfers the bytes unchanged.
			trans.TransferMode = TftpTransferMode.octet;
			trans.BlockSize = _blockSize;

			_logger.Debug("[TFTPTransfer][GET] Download {0} from {1} into {2}", Path.GetFileName(fileName), hostIP, fileName);
			// raised periodically when TFTP packets are transferred
			trans.OnProgress += transfer_OnProgress;
			// raised when the file is completely sent
			trans.OnFinished += transfer_OnFinshed;
			// raised when an error occurs
			trans.OnError += transfer_OnError;

		    FileStream fileStream = null;
		    try
			{
				// FileMode.Create creates or truncates the local file before any data arrives, so
				// a failed download leaves it empty or partial.
				fileStream = new FileStream(fileName, FileMode.Create);
				trans.Start(fileStream);
				// There is no timeout. This returns only after transfer_OnFinshed or
				// transfer_OnError sets the event.
				TransferFinishedEvent.WaitOne();
			}
			catch (Exception ex)
			{
				LoggerService.GetLogger().Error("[TFTPTransfer][Get] Error {0} ", ex.ToString());
				_error = new TFTPNetworkError(ex);
				_logger.Debug("[TFTPTransfer][Get] failed because {0}", ex.ToString());
			}
		    finally
		    {
				// The stream is closed only after the wait, so it stays open while the library
				// writes to it.
				fileStream?.Close();
			}

		    // This is logged whether or not the transfer succeeded.
		    _logger.Debug("[TFTPTransfer][Get] {0} from {1} into {2}", Path.GetFileName(fileName), hostIP, fileName);

			// raised periodically when TFTP packets are transferred
			trans.OnProgress -= transfer_OnProgress;
			// raised when the file is completely sent
			trans.OnFinished -= transfer_OnFinshed;
			// raised when an error occurs
			trans.OnError -= transfer_OnError;                    
			return _error;
		}

		/// <summary>
		/// Puts a file on the host ip represented in the string
		/// and transfers from the filename in local machine,
		/// Note. the name of the source becomes the destination name on the 
		/// target machine.
		/// </summary>
		/// <param name="hostIP">The host to gets the file from, function automatically filters 
		/// ftp tags from the string</param>
		/// <param name="fileName">The file toto be sent</param>
		/// <returns>IFileTransfer error </returns>
		public IFileTransferError Put(string hostIP, string fileName)
		{
			_error = null;
			_tftpClient = new TftpClient(RemoveFTPURL(hostIP));
			// The remote file takes the local file name without its directory.
			ITftpTransfer trans = _tftpClient.Upload(Path.GetFileName(fileName));
			trans.TransferMode = TftpTransferMode.octet;
			trans.BlockSize = _blockSize;

			_logger.Debug("[TFTPTransfer][PUT] Upload {0} to {1}", Path.GetFileName(fileName), hostIP);

			// raised periodically when TFTP packets are transferred
			trans.OnProgress += transfer_OnProgress;
			// raised when the file is completely sent
			trans.OnFinished += transfer_OnFinshed;
			// raised when an error occurs
			trans.OnError += transfer_OnError;


            FileStream fileStream = null;
			try
			{
				// FileMode.Open throws when the file is missing. The catch below reports that
				// before anything is sent.
				using ((fileStream = new FileStream(fileName, FileMode.Open)))
				{
					trans.Start(fileStream);
					// This stays inside the using block so the stream remains open until a handler
					// signals the end of the transfer.
					TransferFinishedEvent.WaitOne();
				}
			}
			catch (Exception exception)
			{
				LoggerService.GetLogger().Error("[TFTPTransfer][Put] Error {0} ", exception.ToString());
				_error = new TFTPNetworkError(exception);
			}

		    _logger.Debug("[TFTPTransfer][PUT] Upload complete of {0} to {1}", Path.GetFileName(fileName), hostIP);
			// raised periodically when TFTP packets are transferred
			trans.OnProgress -= transfer_OnProgress;			
			// raised when the file is completely sent
			trans.OnFinished -= transfer_OnFinshed;			
			// raised when an error occurs
			trans.OnError -= transfer_OnError;

			return _error;
		}
		/// <summary>
		/// _error is assigned before Set, so the waiting Get or Put sees it as soon as it wakes.
		/// </summary>
		private void transfer_OnError(ITftpTransfer transfer, TftpTransferError error)
		{
			_logger.Error("[HandlerUtils][transfer_OnError] Transfer of {0} failed: {1}", transfer.Filename, error.ToString());
			_error = new TFTPTransferError();
			TransferFinishedEvent.Set();
		}

		/// <summary>
		/// Signals completion without changing _error.
		/// </summary>
		private void transfer_OnFinshed(ITftpTransfer transfer)
		{                    
			_logger.Info("[HandlerUtils][transfer_OnError] Transfer of {0} Complete", transfer.Filename);
			TransferFinishedEvent.Set();
		}

		private void transfer_OnProgress(ITftpTransfer transfer, TftpTransferProgress progress)
		{
			// Skipped when TotalBytes is zero, which avoids dividing by zero.
			if (progress.TotalBytes != 0)
			{
				// The value comes from the bytes transferred: with 4000 total and 1000 transferred
				// it is 1000/4000*100 = 25. UserState carries TotalBytes, and the sender is this
				// instance.
				TransferProgressChangedEvent?.Invoke(this, new ProgressChangedEventArgs(
					(int)((double)progress.TransferredBytes / (double)progress.TotalBytes * 100), progress.TotalBytes));
				_logger.Debug("[HandlerUtils][transfer_OnError] {0}/{1} Bytes Transferred\r", progress.TransferredBytes, progress.TotalBytes);
			}
		}

		/// <summary>
		/// A common method to remove through the TFTP procol associated with an IP 
		/// string, if no TFTP protocol exists will return the orignial string
		/// </summary>
		/// <param name="hostAddress"></param>
		/// <returns></returns>
		private string RemoveFTPURL(string hostAddress)
		{
			if (hostAddress.Contains(FTPURL))
				return Regex.Replace(hostAddress, FTPURL, string.Empty);
			
            return hostAddress;
		}
		#endregion  
	}
}
