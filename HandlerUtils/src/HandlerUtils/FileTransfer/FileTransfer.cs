/*
 * Chooses a transfer implementation for each call and forwards one Put or Get to it. The settings
 * held here (block size, proxy use, trace flag and credentials) are copied onto a fresh
 * RebexFTPTransfer or TFTPTransfer. That object is disposed as soon as the call returns its error
 * result.
 */
using System;
using System.Net;
using Slf;

namespace HandlerUtils.FileTransfer
{
    public class FileTransfer : IFTAuthTransfer, IFileTransfer, IDisposable
    {
        /// <summary>
        /// Defaults to 1024 bytes and is passed to whichever transfer object is created.
        /// </summary>
        private int _blockSize = 1024;
        private NetworkCredential _credentails;
        private bool _traceEnabled = false;
        private bool _useFTP = false;
        private bool _useWebProxy = false;

        public FileTransfer()
        { }

        /// <summary>
        /// Copies only the user name and password into a new NetworkCredential, and a null creds
        /// throws NullReferenceException. It also forces the FTP path for good, since _useFTP is
        /// never cleared, even if SetCredentails later sets null.
        /// </summary>
        public FileTransfer(NetworkCredential creds)
        {
            _credentails = new NetworkCredential(creds.UserName, creds.Password);
            _useFTP = true;
        }
        #region - IDisposable Implementation - 
         
        ~FileTransfer()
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

        private void ReleaseManagedResources()
        {}

        private void ReleaseUnmangedResources()
        {}

        #endregion - IDisposable Implementation - 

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
                return _useWebProxy;
            }
            set
            {
                _useWebProxy = value;
            }
        }
        public IFileTransferError Put(string uri, string fileName)
        {
            IFileTransferError returnError = null;
            IFileTransfer _fileTransfer = null;
            // Credentials, or the credentialed constructor, select FTP. With neither, the transfer
            // falls back to TFTP, which receives no credentials.
            if (_credentails != null || _useFTP == true)
            {
                _fileTransfer = new RebexFTPTransfer();
                (_fileTransfer as IFTAuthTransfer).SetCredentails(this._credentails);
            }
            else
            {               
                _fileTransfer = new TFTPTransfer();
            }
            _fileTransfer.UseWebProxy = this._useWebProxy;
            _fileTransfer.BlockSize = this._blockSize;
            returnError = _fileTransfer.Put(uri, fileName);
            // The transfer object lives for this call only; its error object is returned after it
            // has been disposed.
            _fileTransfer.Dispose();
            _fileTransfer = null;

            return returnError;
        }

        public IFileTransferError Get(string uri, string fileName)
        {
            IFileTransferError returnError = null;
            IFileTransfer _fileTransfer = null;
            if (_credentails != null|| _useFTP == true)
            {
                _fileTransfer = new RebexFTPTransfer();
                (_fileTransfer as IFTAuthTransfer).SetCredentails(_credentails);
            }
            else
            {
                _fileTransfer = new TFTPTransfer();
                _fileTransfer.BlockSize = _blockSize;
            }
            _fileTransfer.BlockSize = _blockSize;
            _fileTransfer.UseWebProxy = _useWebProxy;
            _fileTransfer.TraceEnabled = _traceEnabled;
            returnError = _fileTransfer.Get(uri, fileName);
            _fileTransfer.Dispose();
            _fileTransfer = null;

            return returnError;
        }

        public void SetCredentails(NetworkCredential creds)
        {
            // Stores the caller's object itself, whereas the constructor copies it. Setting
            // non-null credentials switches later calls to FTP.
            this._credentails = creds;
        }
        
    }
}
