using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Net;
using System.Net.Sockets;

using Rebex.Net;
using Rebex.IO;

using Slf;

namespace HandlerUtilities.FileTransfer
{
	/// <summary>
	/// implementation of file transfer using Rebex( see http://www.rebex.net for details and documentation) 
	/// </summary>
	public class RebexFTPTransfer : IFTAuthTransfer
	{
		/// <summary>
		/// Default block size for transfer
		/// </summary>
		public const int BUFFERSIZE = 8192;

		/// <summary>
		/// Max time to wait for the semaphoreObject
		/// </summary>
		private const int SEMAPHORE_TIMEOUT = 60000;

        /// <summary>
		/// The semaphoreObject used for a thread safe FTP Get and Put
		/// only one threat can be acessing the get or put at a time.
		/// </summary>
		private static readonly Semaphore semaphoreObject = new Semaphore(1, 1);

		/// <summary>
		/// The log object to write to the log file 
		/// </summary>
		private readonly ILogger _logger;
		/// <summary>
		/// Outcome of the most recent Put or Get. The catch blocks set it, and it is cleared only
		/// when a transfer returns a positive byte count.
		/// </summary>
		private IFileTransferError _error;

        /// <summary>
		/// Constructor for the Rebex FTP Transfer
		/// </summary>
		public RebexFTPTransfer()
		{
			// FTP messages are logged under their own category, separate from the TFTP helper.
			_logger = Slf.LoggerService.GetLogger("network.transfer.ftp");

			// Created unsignalled and owned by this instance. ReleaseManagedResources disposes it.
			OperationComplete = new ManualResetEvent(false);
		}

        /// <summary>
		/// FTP prefix for all addresses
		/// </summary>
		private const string FTPURL = "ftp://";

		/// <summary>
		/// Destructor
		/// </summary>
		~RebexFTPTransfer()
		{
			// The finalizer passes false so that managed objects, which may already have been
			// finalized, are not touched.
			Dispose(false);
		}

		/// <summary>
		/// Called once the tranfer object is done with Releases Used and Unused resources 
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Everything is already released, so the finalizer does not need to run.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Implementation of Dispose.
		/// Releases Managed resources if called to do so by disposing = true 
		/// Releases unmanaged resourecs when called by the destructor with disposing = false 
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			// Release the managed resources you added in 
			// this derived class here.
			if (disposing)
			{
				// Managed objects are released only on the explicit Dispose path.
				ReleaseManagedResources();
			}

			// Release the native unmanaged resources you added in 
			// this derived class here.
			ReleaseUnmangedResources();
		}
		
		/// <summary>
		/// Sets the credentials to be used at login
		/// </summary>
		/// <param name="creds"></param>
		public void SetCredentails(NetworkCredential creds)
		{
			// The two-argument Put and Get use these credentials. If they are null, both fall back
			// to an empty user name and password.
			_credentails = creds;
		}

		#region Dispose Methods 
		/// <summary>
		/// Releases Managed resources
		/// </summary>
		private void ReleaseManagedResources()
		{
			_logger.Debug("[RebconFTPTransfer][ReleaseManagedResources] Releasing Managed Resources");
			if (OperationComplete != null)
			{
				((IDisposable)OperationComplete).Dispose();
			}
		    
		}
		
		/// <summary>
		/// Releases Unmanaged Resources
		/// </summary>
		private void ReleaseUnmangedResources()
		{
		}
		#endregion 

		#region Protected Memebers  
		/// <summary>
		/// Gets the event that is raised when the tranfer is compleate.
		/// </summary>
		private ManualResetEvent OperationComplete { get; }

        /// <summary>
		/// Gets or sets The Number of Bytes to Tranfer per cycle
		/// </summary>
		public int BlockSize { get; set; } = BUFFERSIZE;

        /// <summary>
		/// Gets or sets whether tracing is enabled for this transfer
		/// </summary>
		public bool TraceEnabled { get; set; }

        /// <summary>
		/// Gets or Sets If the FTP Transfer should use a Web Proxy 
		/// ( no effect can be changed using the app.config/web.config)
		/// via the /configuration/system.net/defaultProxy element. 
		/// If useDefaultCredentials is true then the credentials of the current user are used. 
		/// Otherwise a <network> element must include credentials.
		/// element should be set as follows if desired 
		/// <defaultProxy>
		///		<proxy bypassonlocal="false"
		///     proxyaddress="http://127.0.0.1:8080/"/>
		///     <bypasslist>
		///        <add address="[a-z]+\.microsoft\.com$" />
		///    </bypasslist>
		///  </defaultProxy>
		///  
		/// </summary>
		public bool UseWebProxy { get; set; }

        /// <summary>
		/// Gets or sets the request used to transfer files 
		/// </summary>
		private FtpWebRequest Request { get; set; }

        /// <summary>
		/// Gets or sets the response from the FTP server
		/// </summary>
		private FtpWebResponse Response { get; set; }

        /// <summary>
		/// The stream containing the transfer contents, 
		///		<see cref="Response"/>
		/// </summary>
		private Stream ResponseStream { get; set; }

        /// <summary>
		/// Gets or sets the File name to transfer 
		/// </summary>
		private string FileName { get; set; }

        /// <summary>
		/// Gets or sets the exception that occured during a transfer.
		/// If null then success.
		/// </summary>
		private Exception OperationException { get; set; }

        /// <summary>
		/// Gets or sets the status of an FTP transfer
		/// </summary>
		private string StatusDescription { get; set; }

		/// <summary>
		/// The credentials to be used in the login 
		/// </summary>
		private NetworkCredential _credentails;

		#endregion 

		#region Incomming Client Methods 
		/// <summary>
		/// Puts a file to a server the file contained in HTTP body using credentails stored in the class (if set)
		/// If not set defaults to the Anonymous login 
		/// </summary>
		/// <param name="targetUri">The uri of the server to transfer to.</param>
		/// <param name="fileName">The file to be transferred. </param>
		/// <returns>a <see cref="IFileTransferError"/> object if the Transfer was Fialed, or null when successfull. 
		public IFileTransferError Put(string targetUri, string fileName)
		{
			// No stored credentials means an empty user name and password are passed on.
			if (_credentails != null)
				return Put(targetUri, fileName, _credentails.UserName, _credentails.Password);
			return Put(targetUri, fileName, string.Empty, string.Empty);
		}

        /// <summary>
		/// Gets a file to a server the file contained in HTTP response body using credentails stored in the class (if set)
		/// If not set defaults to the Anonymous login 
		/// </summary>
		/// <param name="targetUri">The uri of the server to transfer to.</param>
		/// <param name="filename">The file to be transferred. </param>
		/// <returns>a <see cref="IFileTransferError"/> object if the Transfer was Fialed, or null when successfull. 
		public IFileTransferError Get(string targetUri, string filename)
		{
			if (_credentails != null)
				return Get(targetUri, filename, _credentails.UserName, _credentails.Password);
			return Get(targetUri, filename, string.Empty, string.Empty);
		}

		#endregion  

		#region public methods 

		/// <summary>
		/// Occurs when the progress of a transfer changes.
		/// This belongs to <see cref="IFileTransfer"/>
		/// </summary>
		public event ProgressChangedEventHandler TransferProgressChangedEvent;

		/// <summary>
		/// PUT a file to a server the file contained in HTTP body of the File
		/// of the filename parameter.
		/// NOTE. The target location will contain the name of the file that was used 
		/// in the file name parameter.
		/// </summary>
		/// <param name="targetUri">The uri of the server to transfer to.</param>
		/// <param name="fileName">The file to be transferred. </param>
		/// <param name="userName">The account to log into the server</param>
		/// <param name="password">The password for the account</param>
		/// <returns><see cref="IFileTransferError"/></returns>
		public IFileTransferError Put(string targetUri, string fileName, string userName, string password)
		{
			// Allows up to six attempts. Each failed attempt or semaphore timeout takes one off
			// retries (5, 4, ... 0, -1), and the loop stops once it goes below zero.
			int retries = 5;
			bool canProceed = false;
			long fileSize = -1;
			
            // Any non-negative size returned by PutFile ends the loop.
            do
			{
				// Wait for the semaphore to be availible up to the time defined in SEMAPAHORE_TIMEOUT...
				try
				{
					// get the defined semaphore locking other incomming threats.
					canProceed = semaphoreObject.WaitOne(SEMAPHORE_TIMEOUT);
					// if the threat is availible begin the transfer
					if (canProceed)
					{
						// A new client is made on every attempt and disposed by using, so a failed
						// connection is never reused on the next try.
						using (var client = new Ftp())
						{
							// The remote path is the server root plus the local file name, so
							// C:\fw\a.bin is uploaded as /a.bin.
							client.Connect(targetUri);
							client.Login(userName, password);
							// Attached after Login, so only the file transfer itself reports
							// progress.
							client.TransferProgressChanged += Client_TransferProgressChanged;
							// determins the file name for transfer 
							fileSize = client.PutFile(fileName, $"/{Path.GetFileName(fileName)}");
							// If PutFile throws, this line is skipped, but the using block still
							// disposes the client.
							client.TransferProgressChanged -= Client_TransferProgressChanged;
						}
					}
					else // we where not able to comply within the timeout period await resubmission
						retries--;
				}
				catch (FtpException ftpException)
				{
					// FTP and socket failures become FTPNetworkError and anything else becomes
					// FTPTransferError. The specific catches must stay ahead of the general one.
					_logger.Error("[RebexFTPTransfer][Put] 1 Error {0} ", ftpException.ToString());
					_error = new FTPNetworkError(ftpException);
				}
				catch (SocketException socketException)
				{
					_logger.Error("[RebexFTPTransfer][Put] 1 Error {0} {1} ", socketException.ToString(), fileName);
					// The cast selects the Exception overload of the FTPNetworkError constructor.
					_error = new FTPNetworkError((Exception)socketException);
				}
				catch (Exception exception)
				{
					_logger.Error("[RepexFTPTransfer][put] 2 Error {0} ", exception.ToString());
					_error = new FTPTransferError(exception);
				}
				finally
				{
					// release the semaphore on break transfer
					if (canProceed)
						semaphoreObject.Release();

                    // canProceed reflects this attempt only. A timeout has already taken a retry
                    // in the try block, so this branch does not take another. The "Retries
                    // exceeded" error is set only when the last attempt was a timeout.
                    if (retries < 0 && fileSize < 0)
						_error = new FTPNetworkError("[RebexFTPTransfer][Put] Retries exceeded file transfer FAILED.");
					else if (fileSize > 0)
						_error = null; // successfull transfer
					else if (canProceed)
						retries--; // if we have errord backoff and try again
				}
			} while (fileSize < 0 && retries >= 0 );
			// Null after a successful transfer; otherwise the error from the last attempt.
			return _error;
		}

		/// <summary>
		/// Raises the progress change event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Client_TransferProgressChanged(object sender, FtpTransferProgressChangedEventArgs e)
		{
            // The percentage is truncated to int, so 99.9 is reported as 99. The sender is the
            // Rebex client, not this object.
            TransferProgressChangedEvent?.Invoke(sender, new ProgressChangedEventArgs((int)e.ProgressPercentage, e.UserState));
		}

        /// <summary>
		/// Gets the file contained in the URI Filename 
		/// The Filename in the targetUri will be used 
		/// as the name of the file located on the local machine 
		/// see overlaod of <see cref="Put(string,string,string,string)"/>
		/// for a complete list of possiblities.
		/// </summary>
		/// <param name="targetUri">Uri and Filename for download, Filename will be used as the name of the file located on the local machine</param>
		/// <param name="fileName">The file to be transfered</param>
		/// <param name="userName">The account to log into the server, null will use an anonymous login</param>
		/// <param name="password">The password for the account, null will use an anonymous login</param>
		/// <returns> The tranfer status, will return null if successfull, on error will return a descriptional text
		/// indicating the cause of the failure</returns>
		public IFileTransferError Get(string targetUri, string fileName, string userName, string password)
		{
			// Allows up to six attempts. Every attempt that does not return a positive size costs
			// one retry, including a semaphore timeout, and a zero-byte download is retried as
			// well.
			int retries = 5;
			bool canProceed = false;
			long fileSize = -1;

            // Unlike Put, the loop continues while fileSize is zero.
            do
			{
				// Wait for the semaphore to be availible up to the time defined in SEMAPAHORE_TIMEOUT...
				try
				{
					// get the defined semaphore locking other incomming threats.
					canProceed = semaphoreObject.WaitOne(SEMAPHORE_TIMEOUT);
					// if the threat is availible begin the transfer
					if (canProceed)
					{
						using (var client = new Ftp())
						{
							client.Connect(targetUri);
							client.Login(userName, password);
							// determins the file name for transfer 
							fileSize = client.GetFile($"/{Path.GetFileName(fileName)}", fileName);
						}
					}
				}
				catch (FtpException ftpException)
				{
					_logger.Error("[RebexFTPTransfer][Get] 1 Error {0} {1} ", ftpException.ToString(), fileName);
					_error = new FTPNetworkError(ftpException);
				}
				catch (SocketException socketException)
				{
					_logger.Error("[RebexFTPTransfer][Get] 1 Error {0} {1} ", socketException.ToString(), fileName);
					_error = new FTPNetworkError((Exception)socketException);
				}
				catch (Exception exception)
				{
					_logger.Error("[RebexFTPTransfer][Get] 2 Error {0} {1} ", exception.ToString(), fileName);
					_error = new FTPTransferError(exception);
				}
				finally
				{
					// release the semaphore on break transfer
					if (canProceed)
						semaphoreObject.Release();

                    // The semaphore is released above only when it was acquired. Releasing a
                    // Semaphore(1,1) that is already free would throw.
                    if (retries < 0 && fileSize < 0)
						_error = new FTPNetworkError("[RebexFTPTransfer][Put] Retries exceeded file transfer FAILED.");
					else if (fileSize > 0)
						_error = null; // successfull transfer
					else
						retries--; // if we have errord backoff and try again
				}
			} while (fileSize <= 0 && retries >= 0);
			return _error;
		}


		#endregion

		#region Common functions 
		/// <summary>
		/// A common method use to construct the full uri for the sending and recieving sides of 
		/// the file transfer, correctly forms a complete uri even if the given parameter is 
		/// not fully specified 
		/// </summary>
		/// <param name="targetUri"> the partial or abbreviated Uri</param>
		/// <param name="fileName">the file name to be transfered</param>
		/// <returns></returns>
		private Uri BuildURI(string targetUri, string fileName)
		{
			if (targetUri.Contains(FTPURL))
				return new Uri($"{targetUri}/{Path.GetFileName(fileName)}");
			return new Uri($"{FTPURL}{targetUri}/{Path.GetFileName(fileName)}");
		}
		#endregion  
	}
}
