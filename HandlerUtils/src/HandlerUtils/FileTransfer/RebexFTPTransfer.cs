/*
 * Moves single files to and from an FTP server with the Rebex client, under the IFileTransfer
 * contract. Put and Get each run a retry loop: take a semaphore shared by all instances, open a
 * fresh connection, log in, transfer the file to or from the server's root under its bare file
 * name, and release the semaphore in finally. Failures become IFileTransferError objects kept in
 * the _error field, which each call returns, null meaning success. The two-argument overloads take
 * the user name and password from SetCredentails, so that call must come first when the server
 * needs a login.
 */
using System;
using System.Linq;
using System.Threading;
using System.Net;

using System.Diagnostics;

using System.Net.Sockets;

using Rebex.Net;

using System.IO;

using Slf;

namespace HandlerUtils.FileTransfer
{
    public class RebexFTPTransfer : IFTAuthTransfer, IFileTransfer, IDisposable
    {

        public const Int32 BUFFERSIZE = 8192;
        /// <summary>
        /// Static with one slot, so across every instance in the process only one Put or Get holds
        /// a connection at a time; the others wait up to SEMAPHORE_TIMEOUT per attempt.
        /// </summary>
        private static Semaphore semaphoreObject = new Semaphore(1, 1);
        private ILogger _logger;
        /// <summary>
        /// Result of the last attempt, returned by Put and Get. It is set to null only by an
        /// attempt that moves more than 0 bytes, so until then it may still hold an earlier error.
        /// </summary>
        private IFileTransferError _error;

        /// <summary>
        /// A <see cref="ManualResetEvent"/> that will be used to signal that our 
        /// asynchronous operation has completed.
        /// </summary>
        private ManualResetEvent wait;

        /// <summary>
        /// The <see cref="Request"/> property contains a reference to a <see cref="FtpWebRequest"/>
        /// that contains information about the type of FTP operation we'll perform.
        /// </summary>
        private FtpWebRequest request;

        /// <summary>
        /// The <see cref="Response"/> property contains a reference to a <see cref="FtpWebResponse"/>
        /// that contains information that is the result of the FTP operation.
        /// </summary>
        private FtpWebResponse _response;

        /// <summary>
        /// Contains the name of the file that we're dealing with in this.
        /// </summary>
        private String fileName;

        /// <summary>
        /// The <see cref="OperationException"/> property contains an <see cref="Exception"/> instance
        /// that contains information about why our operation failed.
        /// </summary>
        private Exception operationException = null;

        /// <summary>
        /// The <see cref="ResponseStream"/> property contains the <see cref="Stream"/> object that contains the response from FTP server.
        /// </summary>
        private Stream _responseStream;

        private const string FTPURL = "ftp://";

        private String status;

        private NetworkCredential _credentails;

        private int _blockSize = BUFFERSIZE;

        /// <summary>
        /// 60 * 1000 milliseconds, the one-minute wait for the semaphore on each attempt.
        /// </summary>
        private const int SEMAPHORE_TIMEOUT = 60 * 1000;

        /// <summary>
        /// Initializes a new instance of the <see cref="RebexFTPTransfer"/> class.
        /// </summary>
        public RebexFTPTransfer()
        {
            // Normal progress goes to this named logger; the errors caught in Put and Get go to
            // LoggerService's default logger instead.
            _logger = LoggerService.GetLogger("network.transfer.ftp");
            wait = new ManualResetEvent(false);
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~RebexFTPTransfer()
        {
            // The finalizer passes false, so only ReleaseUnmangedResources runs; the wait event is
            // disposed only through Dispose().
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

        /// <summary>
        /// set the credentials to connect to the FTP Server
        /// </summary>
        /// <param name="creds"></param>
        public void SetCredentails(NetworkCredential creds)
        {
            // Stored without checks; the two-argument Put and Get read it on every call, and while
            // it is null they log in with empty strings.
            _credentails = creds;
        }

        private void ReleaseManagedResources()
        {
            _logger.Debug("[RebconFTPTransfer][ReleaseManagedResources] Releasing Managed Resources");
            if (wait != null)
            {
                wait.Dispose();
            }
        }

        private void ReleaseUnmangedResources()
        {
        }

        /// <summary>
        /// access to wait variable
        /// </summary>
        private ManualResetEvent OperationComplete
        {
            get { return wait; }
        }

        /// <summary>
        /// access to request variable
        /// </summary>
        private FtpWebRequest Request
        {
            get { return request; }
            set { request = value; }
        }

        /// <summary>
        /// access to response variable
        /// </summary>
        private FtpWebResponse Response
        {
            get { return _response; }
            set { _response = value; }
        }

        /// <summary>
        /// access to responsestream variable
        /// </summary>
        private Stream ResponseStream
        {
            get { return _responseStream; }
            set { _responseStream = value; }
        }

        /// <summary>
        /// access to filename variable
        /// </summary>
        private String FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// access to operationexception variable 
        /// </summary>
        private Exception OperationException
        {
            get { return operationException; }
            set { operationException = value; }
        }

        /// <summary>
        /// access to status variable
        /// </summary>
        private String StatusDescription
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// access to blocksize variable
        /// </summary>
        public int BlockSize
        {
            get { return _blockSize; }
            set { _blockSize = value; }
        }

        /// <summary>
        /// Gets or sets whether tracing is enabled
        /// </summary>
        public bool TraceEnabled { get; set; }

        public bool UseWebProxy { get; set; }

        /// <summary>Uploads a file to a remote FTP server.</summary>
        public IFileTransferError Put(String targetUri, String fileName, String userName, String password)
        {
            // Counts down from 5 and the loop still runs at 0, so up to six attempts are made.
            // Example: six connection errors take it 5, 4, 3, 2, 1, 0 and then -1, the loop ends,
            // and the sixth error is returned.
            int numOfTries = 5;
            bool semaphoreResult = false;
            // Bytes sent by PutFile; -1 means no transfer has finished yet, and the loop stops as
            // soon as it is 0 or more.
            long grc = -1;

            do
            {
                try
                {
                    _logger.Info("[RebexFTPTransfer][Put] Entering critical section. retry {0}", numOfTries);


                    // Returns false after SEMAPHORE_TIMEOUT if another transfer still holds the
                    // slot; that path skips the connection and spends an attempt.
                    semaphoreResult = semaphoreObject.WaitOne(SEMAPHORE_TIMEOUT);

                    if (semaphoreResult)
                    {
                        _logger.Debug("[RebexFTPTransfer][Put] Got semaphore.");
                        // A new client per attempt; the using block disposes it before finally
                        // releases the semaphore, also when Connect, Login or PutFile throws.
                        using (Rebex.Net.Ftp ftpClient = new Rebex.Net.Ftp())
                        {
                            ftpClient.Connect(targetUri);
                            ftpClient.Login(userName, password);

                            // The remote name is the root plus the local file's bare name, e.g.
                            // C:\out\proj.sdf is stored as /proj.sdf, so directories in fileName
                            // are dropped.
                            grc = ftpClient.PutFile(fileName, String.Format("/{0}", Path.GetFileName(fileName)));
                            _logger.Debug("[RebexFTPTransfer][Put] PuFile transfered {0} bytes.", grc);
                            // continue jumps to the loop test, but the using block disposes the
                            // client and finally runs first, releasing the semaphore and clearing
                            // _error on a positive byte count.
                            continue;
                        }
                    }
                    // Reached only when the semaphore was not obtained; the counter is decremented
                    // here, and finally leaves it alone because semaphoreResult is false.
                    _logger.Debug("[RebexFTPTransfer][Put]Semaphore Timeout exceeded going to retry {0} times", numOfTries);
                    --numOfTries;
                }
                catch (Rebex.Net.FtpException ftpEx)
                {
                    // FtpException and SocketException become FTPNetworkError, any other exception
                    // FTPTransferError; the general Exception clause must stay last.
                    LoggerService.GetLogger().Error("[RebexFTPTransfer][Put] 1 Error {0} ", ftpEx.ToString());
                    _error = new FTPNetworkError(ftpEx);
                }
                catch (System.Net.Sockets.SocketException sktEx)
                {
                    LoggerService.GetLogger().Error("[RebexFTPTransfer][Put] 1 Error {0} {1} ", sktEx.ToString(), fileName);
                    _error = new FTPNetworkError(sktEx);
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[RepexFTPTransfer][put] 2 Error {0} ", ex.ToString());
                    _error = new FTPTransferError(ex);
                }
                finally
                {
                    // True only if this attempt's WaitOne succeeded, so the slot is released once
                    // for each attempt that held it.
                    if (semaphoreResult)
                    {
                        _logger.Debug("[RebexFTPTransfer][Put] Releasing semaphore.");
                        semaphoreObject.Release();
                    }

                    // The counter is already below 0 here only after a semaphore timeout on the
                    // last attempt, since that path decrements in try; then the retries-exceeded
                    // error replaces _error, while a failed connection on the last attempt keeps
                    // its own error.
                    if (numOfTries < 0 && grc < 0)
                    {
                        _logger.Debug("[RebexFTPTransfer][Put] Retries exceeded file transfer FAILED. retry count {0}");
                        _error = new FTPNetworkError("[RebexFTPTransfer][Put] Retries exceeded file transfer FAILED.");
                    }
                    else if (grc > 0)
                    {
                        // Success: any error stored by an earlier attempt is discarded.
                        _error = null;
                    }
                    else if (semaphoreResult)
                    {
                        // Counts attempts that held the semaphore but moved no bytes; a 0-byte
                        // transfer also lands here, and since the loop repeats only while grc is
                        // below 0, it ends the call with _error unchanged.
                        --numOfTries;
                    }
                }
            }
            while ((grc < 0) && (numOfTries >= 0));

            _logger.Debug(String.Format("[RebconFTPTransfer][Put] Completed GET request for {0} going to {1}", fileName, targetUri));
            return _error;
        }


        /// <summary>
        /// Uses the credentials from SetCredentails when they are set, otherwise an empty user name
        /// and password.
        /// </summary>
        public IFileTransferError Put(String targetUri, String fileName)
        {
            if (_credentails != null)
            {
                return Put(targetUri, fileName, _credentails.UserName, _credentails.Password);
            }
            else
            {
                return Put(targetUri, fileName, String.Empty, String.Empty);
            }
        }

        /// <summary>Retrieves a file from a remote FTP server.</summary>
        public IFileTransferError Get(String targetUri, String fileName, String userName, String password)
        {
            // Same six attempts as Put, but here every failed attempt, including a semaphore
            // timeout, is counted in finally.
            int numOfTries = 5;
            bool semaphoreResult = false;
            long grc = -1;

            do
            {
                try
                {
                    _logger.Debug("[RebexFTPTransfer][Get] Entering critical section.");

                    semaphoreResult = semaphoreObject.WaitOne(SEMAPHORE_TIMEOUT);

                    if (semaphoreResult)
                    {
                        _logger.Debug("[RebexFTPTransfer][Get] Got semaphore.");
                        using (Rebex.Net.Ftp ftpClient = new Rebex.Net.Ftp())
                        {
                            _logger.Debug("[RebexFTPTransfer[Get] Connecting");
                            ftpClient.Connect(targetUri);
                            ftpClient.Login(userName, password);

                            // GetFile reads /name from the server root and writes to the full
                            // local path, so fileName gives both the remote name and the
                            // destination.
                            grc = ftpClient.GetFile(String.Format("/{0}", Path.GetFileName(fileName)), fileName);
                            _logger.Debug("[RebexFTPTransfer][Get] GetFile transfered {0} bytes.", grc);
                            continue;
                        }
                    }
                    // Unlike Put, this path does not decrement; the else branch in finally counts
                    // it.
                    _logger.Debug("[RebexFTPTransfer][Get]Semaphore Timeout exceeded going to retry {0} times", numOfTries);
                }
                catch (Rebex.Net.FtpException ftpEx)
                {
                    LoggerService.GetLogger().Error("[RebexFTPTransfer][Get] 1 Error {0} {1} ", ftpEx.ToString(), fileName);
                    _error = new FTPNetworkError(ftpEx);

                }
                catch (System.Net.Sockets.SocketException sktEx)
                {
                    LoggerService.GetLogger().Error("[RebexFTPTransfer][Get] 1 Error {0} {1} ", sktEx.ToString(), fileName);
                    _error = new FTPNetworkError(sktEx);
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[RebexFTPTransfer][Get] 2 Error {0} {1} ", ex.ToString(), fileName);
                    _error = new FTPTransferError(ex);
                }
                finally
                {
                    if (semaphoreResult)
                    {
                        _logger.Debug("[RebexFTPTransfer][Get] Releasing semaphore.");
                        semaphoreObject.Release();
                    }

                    if (numOfTries < 0 && grc < 0)
                    {
                        _logger.Debug("[RebexFTPTransfer][Put] Retries exceeded file transfer FAILED. retry count {0}");
                        _error = new FTPNetworkError("[RebexFTPTransfer][Put] Retries exceeded file transfer FAILED.");
                    }
                    else if (grc > 0)
                    {
                        _error = null;
                    }
                    else
                    {
                        // Counts every attempt that moved no bytes, whether from a semaphore
                        // timeout, an exception or a 0-byte file; unlike Put, a 0-byte result is
                        // retried because the loop test is grc <= 0.
                        --numOfTries;
                    }
                }
            }
            while ((grc <= 0) && (numOfTries >= 0));

            _logger.Debug(String.Format("[RebconFTPTransfer][Get] Completed GET request for {0} going to {1}", fileName, targetUri));
            return _error;
        }

        /// <summary>
        /// Same credential choice as the two-argument Put.
        /// </summary>
        public IFileTransferError Get(String targetUri, String filename)
        {
            if (_credentails != null)
            {
                return Get(targetUri, filename, _credentails.UserName, _credentails.Password);
            }
            else
            {
                return Get(targetUri, filename, String.Empty, String.Empty);
            }
        }

        private Uri BuildURI(String targetUri, String fileName)
        {
            if (targetUri.Contains(FTPURL))
            {
                return new Uri(String.Format("{0}/{1}", targetUri, Path.GetFileName(fileName)));
            }
            return new Uri(String.Format("{0}{1}/{2}", FTPURL, targetUri, Path.GetFileName(fileName)));
        }

    }

}
