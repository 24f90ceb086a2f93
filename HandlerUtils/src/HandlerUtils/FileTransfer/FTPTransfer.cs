/*
 * Moves single files to and from an FTP server, and wraps transfer failures in error objects whose
 * text combines an exception with an optional message. FTPNetworkError covers network-level
 * failures, including Rebex FtpException details, and FTPTransferError covers everything else;
 * both only build strings in ToString. FTPTransfer's Put and Get create a WebClient for each call
 * and aim it at a URI that BuildURI makes from the target and the local file's name. They map
 * WebException to FTPNetworkError and any other exception to FTPTransferError. The asynchronous
 * response callbacks share the instance's request, file name, status and exception fields, and
 * they signal one ManualResetEvent when they finish.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using Slf;
using System.Threading;

namespace HandlerUtils.FileTransfer
{
    public class FTPNetworkError: IFileTransferError
    {
        private Exception _ex = null;
        string _errString = null;

        public FTPNetworkError()
        { }

        public FTPNetworkError(Rebex.Net.FtpException ftpEx)
            : this()
        {
            // Captures the FTP status, server response, problem type and HResult as text, so
            // ToString reports them after the exception's own text.
            _errString = string.Format("Status {0} Response{1} ProblemType {2} HResult {3}", ftpEx.Status, ftpEx.Response, ftpEx.ProblemType, ftpEx.HResult);
            _ex = ftpEx;
        }

        public FTPNetworkError(WebException webEx)
            : this()
        {
            // Only the exception is kept, so its details appear only as far as its own ToString
            // includes them.
            _ex = webEx;
        }

        public FTPNetworkError(Exception ex)
            : this()
        {
            _ex = ex;
        }

        public FTPNetworkError(string err)
            : this()
        {
            _errString = err;
        }

        /// <summary>
        /// Exception text comes first, then the message after a single space. A message that is
        /// null or whitespace is left out, and an instance with neither part yields an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            if (_ex != null)
            {
                if (!string.IsNullOrWhiteSpace(_errString))
                {
                    return string.Format("{0} {1}", _ex.ToString(),_errString);
                }
                else
                {
                    return _ex.ToString();
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(_errString))
                {
                    return _errString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }

    public class FTPTransferError : IFileTransferError
    {
        private Exception _ex  = null;
        string _errString = null;

        public FTPTransferError()
        { }

        public FTPTransferError(Exception Ex)
            : this()
        {
            _ex = Ex;
        }
     
        public FTPTransferError(string err)
            : this()
        {
            _errString = err;
        }

        /// <summary>
        /// Follows the same rule as FTPNetworkError.ToString: exception text, then any non-blank
        /// message, or an empty string when both are absent.
        /// </summary>
        public override string ToString()
        {
            if (_ex != null)
            {
                if (!string.IsNullOrWhiteSpace(_errString))
                {
                    return string.Format("{0} {1}", _ex.ToString(), _errString);
                }
                else
                {
                    return _ex.ToString();
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(_errString))
                {
                    return _errString;
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// This solution is almost a straight copy of 
    /// http://msdn.microsoft.com/en-us/library/ms229711(v=vs.90).aspx
    /// Some Updates and tweaks to get it to work under .net 4.5 may need 
    /// to be applied.
    /// </summary>
    public class FTPTransfer : IFTAuthTransfer, IFileTransfer, IDisposable
    {
        /// <summary>
        /// FTP transfer through WebClient, one file per call. Put and Get return the recorded
        /// IFileTransferError, which each call clears first, so it is null unless that call fails.
        /// </summary>
        public bool UseWebProxy { get; set; }
        /// <summary>
        /// Serves as both the buffer length and the read size in EndGetStreamResponseCallback.
        /// </summary>
        private int _blockSize = 8192; 
        public const int BUFFERSIZE = 8192;
        private ILogger _logger = null;
        private IFileTransferError _error = null;
        /// <summary>
        /// Starts unsignalled. The response callbacks set it in every outcome, so a thread waiting
        /// on OperationComplete wakes even after a failure. Nothing in this class resets it, so
        /// once set it stays set.
        /// </summary>
        private ManualResetEvent wait;
        FtpWebRequest request = null;
        FtpWebResponse _response = null;
        String fileName = null;
        Exception operationException = null;
        String status;
        private const String FTPURL = "ftp://";
        System.IO.Stream _responseStream = null;
        NetworkCredential _credentails = null;

        public FTPTransfer()
        {
            _logger = LoggerService.GetLogger("network.transfer.ftp");
            wait = new ManualResetEvent(false);
        }

        #region - IDisposable Implementation - 

        /// <summary>
        /// The finalizer passes false, so the event handle is disposed only through an explicit
        /// Dispose call.
        /// </summary>
        ~FTPTransfer()
        {
            Dispose(false);
        }
        
        public void Dispose()
        {
            Dispose(true);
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

        public void SetCredentails(NetworkCredential creds)
        {
            this._credentails = creds;
        }

        private void ReleaseManagedResources()
        {
            _logger.Debug("[FTPTransfer][ReleaseManagedResources] Releasing Managed Resources");
            if (wait != null)
            {
                wait.Dispose();
            }
        }

        private void ReleaseUnmangedResources()
        {}

        private ManualResetEvent OperationComplete
        {
            get
            {
                return wait;
            }
        }

        private FtpWebRequest Request
        {
            get
            {
                return request;
            }
            set
            {
                request = value;
            }
        }

        private FtpWebResponse Response
        {
            get
            {
                return _response;
            }
            set
            {
                _response = value;
            }
        }

        private Stream ResponseStream
        {
            get
            {
                return _responseStream;
            }
            set
            {
                _responseStream = value;
            }
        }

        private String FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        private Exception OperationException
        {
            get
            {
                return operationException;
            }
            set
            {
                operationException = value;
            }
        }

        private String StatusDescription
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        #endregion - IDisposable Implementation - 

        /// <summary>
        /// Changing BlockSize affects the buffer used by the streamed download callback; the
        /// WebClient-based Put and Get do not read it.
        /// </summary>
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
            get;
            set;
        }

        public IFileTransferError Put(string targetUri, string fileName, string userName, string password)
        {
            _logger.Debug(string.Format("[FTPTransfer][Put] Received PUT request for {0} going to {1}", fileName, targetUri));
            
            WebClient client = new WebClient();
            // With UseWebProxy false the client's proxy is cleared, so the request goes directly
            // to the server instead of through the system default proxy.
            if (UseWebProxy == false)
            {
                client.Proxy = null;            
            }
            client.Credentials = new NetworkCredential(userName, password);

            _logger.Debug(string.Format("[FTPTransfer][Put] Received PUT request for {0} going to {1}", fileName, targetUri));
            _error = null;
            // BuildURI runs before the try, so a target that cannot be parsed as a URI throws to
            // the caller instead of coming back as an error object.
            Uri target = BuildURI(targetUri, fileName);        
            try
            {
                // fileName is the local path to read; only its last segment names the remote file,
                // because BuildURI strips the directory part.
                client.UploadFile(target, fileName);
            }
            catch (WebException ex)
            {
                _error = new FTPNetworkError(ex);
            }
            catch (Exception e)
            {
                _error = new FTPTransferError(e);
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
            _logger.Debug(string.Format("[FTPTransfer][Put] Completed PUT request for {0} going to {1}", fileName, targetUri));
            return _error;
        }

        /// <summary>
        /// The two-argument overloads use the credentials stored by SetCredentails when present;
        /// otherwise they log in with an empty user name and password.
        /// </summary>
        public IFileTransferError Put(string targetUri, string fileName)
        {
            if (this._credentails != null)
            {
                return Put(targetUri, fileName, this._credentails.UserName, this._credentails.Password);
            }
            else
            {
                return Put(targetUri, fileName, string.Empty,string.Empty);
            }
        }
        
        public IFileTransferError Get(string targetUri, string fileName, string userName, string password)
        {
            //Uses Webclient DownloadFile and performed as a Get operation - no need for Rebex ftp client
            WebClient client = new WebClient();
            if (UseWebProxy == false)
            {
                client.Proxy = null;
            }
            client.Credentials = new NetworkCredential(userName, password);
            _logger.Debug(string.Format("[FTPTransfer][Get] Received GET request for {0} going to {1}", fileName, targetUri));            
            _error = null;
            Uri target = BuildURI(targetUri, fileName);
            try
            {                
                // The download is written to the full local path fileName, while the remote side
                // uses only that path's file name.
                client.DownloadFile(target, fileName);
            }
            catch (WebException ex)
            {
                _error = new FTPNetworkError(ex);
            }
            catch (Exception e)
            {
                _error = new FTPTransferError(e);
            }
            finally
            {
                if (client != null)
                {
                    client.Dispose();
                }
            }
            _logger.Debug(string.Format("[FTPTransfer][Get] Completed GET request for {0} going to {1}", fileName, targetUri));
            return _error;
        }

        private void EndGetStreamResponseCallback(IAsyncResult ar)
        {
            // The instance travels as the async state, so the fields read and written here belong
            // to whichever FTPTransfer started the request.
            FTPTransfer state = ar.AsyncState as FTPTransfer;
            FileStream writeStream = null;
            WebResponse response = null;
            Stream responseStream = null;
            // Any file name containing .txt turns on logging of every chunk, decoded as UTF-8.
            bool debugOutput = state.FileName.Contains(".txt");

            try
            {
                response = state.Request.EndGetResponse(ar);
                writeStream = new FileStream(state.FileName, FileMode.OpenOrCreate);

                responseStream = response.GetResponseStream();

                byte[] readBuffer = new byte[BlockSize];

                int offset = 0;
                int totalBytesRead = 0;
                int bytesRead = 0;

                do
                {
                    // offset stays 0, so each read refills the buffer from its start with up to
                    // BlockSize bytes, and exactly bytesRead of them are written. A read of 0
                    // marks the end of the stream and ends the loop.
                    bytesRead = responseStream.Read(readBuffer, offset, BlockSize);
                    _logger.Debug(string.Format("[FTPTransfer][EndGetStreamResponseCallback] read {0} bytes to file {1}", bytesRead,state.fileName));

                    Encoding enc = Encoding.UTF8;
                    if (debugOutput)
                    {
                        _logger.Debug("[FTPTransfer][EndGetStreamResponseCallback] The contents of the file are :{0}", enc.GetString(readBuffer, offset, bytesRead));
                    }
                    writeStream.Write(readBuffer, offset, bytesRead);

                    totalBytesRead += bytesRead;
                } while (bytesRead !=  0);
            }
            catch (WebException e)
            {
                LoggerService.GetLogger().Error("[FTPTransfer][EndGetStreamResponseCallback] 1 Error {0} ", e.ToString());
                Console.WriteLine("[FTPTransfer][EndGetStreamResponseCallback] Could not get the request stream. {0}",e.ToString());
                // Failures are stored on the state rather than rethrown, so a thread woken by the
                // event has to read OperationException to tell failure from success.
                state.OperationException = e;
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[FTPTransfer][EndGetStreamResponseCallback] 2 Error {0} ", e.ToString());
                Console.WriteLine("[FTPTransfer][EndGetStreamResponseCallback] Could not get the request stream.");
                state.OperationException = e;
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Flush();
                    responseStream.Close();
                    responseStream.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                    response.Dispose();
                }

                // Set in finally so the waiter is released whether the read succeeded or failed.
                state.OperationComplete.Set();
            }

        }

        public IFileTransferError Get(string targetUri, string filename)
        {
            if (this._credentails != null)
            {
                return Get(targetUri, filename, this._credentails.UserName, this._credentails.Password);
            }
            else
            {
                return Get(targetUri, filename, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// Static, so the FTPTransfer instance is recovered from ar.AsyncState. Both paths set the
        /// event, but the status description is saved only on success.
        /// </summary>
        private static void EndPutResponseCallback(IAsyncResult ar)
        {
            FTPTransfer state = ar.AsyncState as FTPTransfer;

            FtpWebResponse response = null;
            try
            {
                response = (FtpWebResponse)state.Request.EndGetResponse(ar);
                response.Close();
                state.StatusDescription = response.StatusDescription;
                // Signal the main application thread that 
                // the operation is complete.
                state.OperationComplete.Set();
            }
            catch (Exception e)
            {
                LoggerService.GetLogger().Error("[FTPTransfer][EndPutResponseCallback] Error {0} ", e.ToString());
                Console.WriteLine("[FTPTransfer][EndPutResponseCallback] Error getting response.");
                state.OperationException = e;
                state.OperationComplete.Set();
            }
        }

        private Uri BuildURI(String targetUri, String fileName)
        {
            if (targetUri.Contains(FTPURL))
            {
                return new Uri(string.Format("{0}/{1}", targetUri, Path.GetFileName(fileName)));
            }
            else
            {                
                return new Uri(string.Format("{0}{1}/{2}", FTPURL, targetUri, Path.GetFileName(fileName)));
            }
        }
        private String BuildURIString(String targetUri)
        {
            if (targetUri.Contains(FTPURL))
            {
                return string.Format("{0}/", targetUri);
            }
            else
            {
                return string.Format("{0}{1}/", FTPURL, targetUri);
            }
        }        
    }
}
