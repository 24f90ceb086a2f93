/*
 * Moves files to and from FTP servers through WebClient and reports the outcome as an
 * IFileTransferError that is null on success. The two-argument Put and Get use the credentials
 * stored by SetCredentails, or an empty user name and password, and pass them to the four-argument
 * forms. Those forms build the remote URI with BuildURI, make one blocking WebClient call, and map
 * any exception to FTPNetworkError or FTPTransferError. The instance also holds a request, a file
 * name, a block size and a ManualResetEvent for two completion callbacks. Each callback records a
 * status or an exception on the instance passed as async state, then sets the event.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Threading;
using Slf;

namespace HandlerUtilities.FileTransfer
{
    public class FTPTransfer : IFTAuthTransfer
    {
        /// <summary>
        /// Default block size of 8 * 1024 = 8192 bytes, which sizes the read buffer in
        /// EndGetStreamResponseCallback until BlockSize is changed.
        /// </summary>
        public const int BUFFERSIZE = 1024 * 8;
        private readonly ILogger _logger;


        #region Constructor
        public FTPTransfer()
        {
            _logger = LoggerService.GetLogger("network.transfer.ftp");
            // The event starts unsignalled, and the completion callbacks set it once a response
            // has been handled.
            wait = new ManualResetEvent(false);
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~FTPTransfer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the two-argument Put and Get read the stored credentials; with null stored, they
        /// send an empty user name and password.
        /// </summary>
        public void SetCredentails(NetworkCredential creds)
        {
            _credentails = creds;
        }

        /// <summary>
        /// With disposing false, as from the finalizer, the wait event is not touched, and the
        /// unmanaged step does nothing.
        /// </summary>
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
            _logger.Debug("[FTPTransfer][ReleaseManagedResources] Releasing Managed Resources");
            wait?.Dispose();
        }

        private void ReleaseUnmangedResources()
        {
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Read-only view of the wait event, so the static put callback can reach it through the
        /// state object.
        /// </summary>
        private ManualResetEvent OperationComplete => wait;

        private FtpWebRequest Request
        {
            get { return request; }
            set { request = value; }
        }

        private FtpWebResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }

        private Stream ResponseStream
        {
            get { return _responseStream; }
            set { _responseStream = value; }
        }

        private string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private Exception OperationException
        {
            get { return operationException; }
            set { operationException = value; }
        }

        private string StatusDescription
        {
            get { return status; }
            set { status = value; }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The value is not checked. It becomes both the buffer length and the read count in
        /// EndGetStreamResponseCallback, so 0 gives an empty buffer and a first Read that returns
        /// 0, which ends the loop at once.
        /// </summary>
        public int BlockSize
        {
            get { return _blockSize; }
            set { _blockSize = value; }
        }

        public bool TraceEnabled { get; set; }
        /// <summary>
        /// When false, each call sets WebClient.Proxy to null, so the request goes straight to the
        /// server instead of through the system default proxy.
        /// </summary>
        public bool UseWebProxy { get; set; }
        public event ProgressChangedEventHandler TransferProgressChangedEvent;
        #endregion

        #region Public functions

        /// <summary>
        ///     This function calls the appropriate file transfer function. This cal can be called directly or shouold be used
        ///     to call from a collection.
        /// </summary>
        /// <param name="targetUri">The remote targit uri</param>
        /// <param name="fileName">The file name to copy to remore location</param>
        /// <param name="userName">The user name for auth</param>
        /// <param name="password">The password for auth</param>
        /// <returns>Success or failure</returns>
        public IFileTransferError Put(string targetUri, string fileName, string userName, string password)
        {
            _logger.Debug($"[FTPTransfer][Put] Received PUT request for {fileName} going to {targetUri}");
            var client = new WebClient();
            if (!UseWebProxy)
            {
                client.Proxy = null;
            }
            // An empty user name and password still produce a credential object; the two-argument
            // Put sends these when nothing was stored.
            client.Credentials = new NetworkCredential(userName, password);
            _logger.Debug($"[FTPTransfer][Put] Received PUT request for {fileName} going to {targetUri}");
            var ftpTarget = BuildURI(targetUri, fileName);
            _error = null;
            try
            {
                client.DownloadProgressChanged += WebClient_DownloadProgressChanged;
                // UploadFile blocks until the transfer ends or fails, so the result is settled
                // when this method returns.
                client.UploadFile(ftpTarget, fileName);
            }
            catch (WebException we)
            {
                // Network and protocol failures arrive as WebException and are wrapped apart from
                // every other failure type.
                _error = new FTPNetworkError(we);
            }
            catch (Exception e)
            {
                _error = new FTPTransferError(e);
            }
            finally
            {
                if (client != null)
                {
                    // The handler is detached before disposal, so the client keeps no reference
                    // back to this instance.
                    client.DownloadProgressChanged -= WebClient_DownloadProgressChanged;
                    client.Dispose();
                }
            }
            _logger.Debug($"[FTPTransfer][Put] Completed PUT request for {fileName} going to {targetUri}");
            // Null means success. _error is cleared at the start of each call and assigned
            // only on failure.
            return _error;
        }

        /// <summary>
        /// Copies the percentage and user state from WebClient's arguments into a general
        /// ProgressChangedEventArgs for listeners of TransferProgressChangedEvent, and keeps the
        /// original sender.
        /// </summary>
        private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            TransferProgressChangedEvent.Invoke(sender,
                new ProgressChangedEventArgs(e.ProgressPercentage, e.UserState));
        }

        /// <summary>
        /// Stored credentials take priority; without them the server gets an empty user name and
        /// password.
        /// </summary>
        public IFileTransferError Put(string targetUri, string fileName)
        {
            if (_credentails != null)
            {
                return Put(targetUri, fileName, _credentails.UserName, _credentails.Password);
            }
            return Put(targetUri, fileName, string.Empty, string.Empty);
        }

        /// <summary>
        ///     This function calls the appropriate file transfer function. This cal can be called directly or shouold be used
        ///     to call from a collection.
        /// </summary>
        /// <param name="targetUri">The remote target uri</param>
        /// <param name="fileName">The file name to copy to remote location</param>
        /// <param name="userName">The username for auth</param>
        /// <param name="password">The password for auth</param>
        public IFileTransferError Get(string targetUri, string fileName, string userName, string password)
        {
            var client = new WebClient();
            if (!UseWebProxy)
            {
                client.Proxy = null;
            }
            client.Credentials = new NetworkCredential(userName, password);
            _logger.Debug($"[FTPTransfer][Get] Received GET request for {fileName} going to {targetUri}");
            // Here fileName is the local destination. The remote URI uses only its last segment,
            // and DownloadFile writes to the full path.
            var ftpTarget = BuildURI(targetUri, fileName);
            _error = null;

            try
            {
                client.DownloadFile(ftpTarget, fileName);
            }
            catch (WebException we)
            {
                _error = new FTPNetworkError(we);
            }
            catch (Exception e)
            {
                _error = new FTPTransferError(e);
            }
            finally
            {
                client?.Dispose();
            }
            _logger.Debug($"[FTPTransfer][Get] Completed GET request for {fileName} going to {targetUri}");
            // As in Put, null means success, because _error was cleared before the transfer.
            return _error;
        }

        /// <summary>
        /// Completion handler for an asynchronous GetResponse on state.Request. It streams the
        /// response body into state.FileName in blocks of _blockSize and always sets
        /// OperationComplete, first recording any exception on the state.
        /// </summary>
        private void EndGetStreamResponseCallback(IAsyncResult ar)
        {
            var state = ar.AsyncState as FTPTransfer;
            FileStream writeStream = null;
            WebResponse response = null;
            Stream writer = null;
            // Any name that contains ".txt", for example "log.txt.old", turns on logging of each
            // block's text decoded as UTF-8.
            var doPrint = state.FileName.Contains(".txt");
            try
            {
                response = state.Request.EndGetResponse(ar);
                // OpenOrCreate opens an existing file without truncating it and writes from its
                // start.
                writeStream = new FileStream(state.FileName, FileMode.OpenOrCreate);

                writer = response.GetResponseStream();
                var buff = new byte[_blockSize];
                var offset = 0;
                var totalcnt = 0;
                int lastcnt;

                // Read returns 0 only at the end of the stream. That last pass writes zero bytes
                // and ends the loop. Blocks can be shorter than _blockSize, so each pass writes
                // only lastcnt bytes.
                do
                {
                    lastcnt = writer.Read(buff, offset, _blockSize);
                    _logger.Debug($"[FTPTransfer][EndGetStreamResponseCallback] read {lastcnt} bytes to file {state.fileName}");
                    var enc = System.Text.Encoding.UTF8;
                    if (doPrint)
                    {
                        _logger.Debug("[FTPTransfer][EndGetStreamResponseCallback] The contents of the file are :{0}",
                            enc.GetString(buff, offset, lastcnt));
                    }
                    writeStream.Write(buff, offset, lastcnt);
                    totalcnt += lastcnt;
                } while (lastcnt != 0);
            }
            catch (WebException we)
            {
                LoggerService.GetLogger()
                    .Error("[FTPTransfer][EndGetStreamResponseCallback] 1 Error {0} ", we.ToString());
                Console.WriteLine("[FTPTransfer][EndGetStreamResponseCallback] Could not get the request stream. {0}",
                    we.ToString());
                // The exception is stored on the state so the thread waiting on the event can
                // inspect it.
                state.OperationException = we;
            }
            catch (Exception e)
            {
                LoggerService.GetLogger()
                    .Error("[FTPTransfer][EndGetStreamResponseCallback] 2 Error {0} ", e.ToString());
                Console.WriteLine("[FTPTransfer][EndGetStreamResponseCallback] Could not get the request stream.");
                state.OperationException = e;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                    writer.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                    response.Dispose();
                }
                // Set in finally, so a waiting thread is released on success and on every caught
                // failure.
                state.OperationComplete.Set();
            }
        }

        public IFileTransferError Get(string targetUri, string filename)
        {
            if (_credentails != null)
            {
                return Get(targetUri, filename, _credentails.UserName, _credentails.Password);
            }
            return Get(targetUri, filename, string.Empty, string.Empty);
        }


        /// <summary>
        /// Static, so all state comes from AsyncState, which must be an FTPTransfer whose Request
        /// started the asynchronous GetResponse.
        /// </summary>
        private static void EndPutResponseCallback(IAsyncResult ar)
        {
            var state = ar.AsyncState as FTPTransfer;
            FtpWebResponse response = null;
            try
            {
                response = (FtpWebResponse) state.Request.EndGetResponse(ar);
                response.Close();
                // The server's status text is stored before the event is set, so a waiter sees it
                // as soon as it is released.
                state.StatusDescription = response.StatusDescription;
                state.OperationComplete.Set();
            }
            catch (Exception e)
            {
                LoggerService.GetLogger()
                    .Error("[FTPTransfer][EndPutResponseCallback] Error {0} ", e.ToString());
                Console.WriteLine("[FTPTransfer][EndPutResponseCallback] Error getting response.");
                // The event is set on this path too, after the exception is stored, so a waiter is
                // not left blocked when the response fails.
                state.OperationException = e;
                state.OperationComplete.Set();
            }
        }
        #endregion

        #region misc
        /// <summary>
        ///     It accepts a Target uri and outputs
        ///     ftp://targetUri/filename
        /// </summary>
        /// <param name="targetUri">The target uri</param>
        /// <param name="fileName">The file name to use</param>
        /// <returns>Returns a properly structured target URI</returns>
        private Uri BuildURI(string targetUri, string fileName)
        {
            if (targetUri.Contains(FTPURL))
            {
                return
                    new Uri($"{targetUri}/{Path.GetFileName(fileName)}");
            }
            return new Uri(
                $"{FTPURL}{targetUri}/{Path.GetFileName(fileName)}");
        }

        private string BuildURIString(string targetUri)
        {
            if (targetUri.Contains(FTPURL))
            {
                return
                    $"{targetUri}/";
            }
            return $"{FTPURL}{targetUri}/";
        }
        #endregion
        #region Data Members

        /// <summary>
        /// Result of the most recent Put or Get on this instance, which is null after a successful
        /// call.
        /// </summary>
        private IFileTransferError _error;
        private readonly ManualResetEvent wait;
        private const string FTPURL = @"ftp://";
        private FtpWebRequest request;
        private FtpWebResponse _response;
        private string fileName;
        private Exception operationException;
        private Stream _responseStream;
        private string status;
        private NetworkCredential _credentails;
        private int _blockSize = BUFFERSIZE;

        #endregion
    }
}
