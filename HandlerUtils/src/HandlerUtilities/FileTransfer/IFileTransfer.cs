/*
 * Error objects for FTP work that hold an optional exception and an optional extra text. ToString
 * renders the exception text first, then the extra text after a space when that text is not blank.
 * With neither set, ToString returns an empty string.
 */
using System;
using System.Net;
using LorneDex.Diagnostics;
using GeneralUtils;
using Rebex.Net;

namespace HandlerUtilities.FileTransfer
{
    public class FTPNetworkError : IFileTransferError
    {
        readonly Exception _ex;
        readonly string _errString;

        public FTPNetworkError() {}

        /// <summary>
        /// Puts the FtpException's Status, Response, ProblemType and HResult into the extra text,
        /// so they appear after the exception's own text. Overloads bind by static type, so an
        /// FtpException held in an Exception variable goes to the Exception constructor and gets
        /// none of these details.
        /// </summary>
        public FTPNetworkError(FtpException ftpEx) : this()
        {
            _errString = string.Format("Status {0} Response{1} ProblemType {2} HResult {3}", ftpEx.Status, ftpEx.Response, ftpEx.ProblemType, ftpEx.HResult);
            _ex = ftpEx;
        }

        public FTPNetworkError(WebException webEx) : this()
        {
            _ex = webEx;
        }

        public FTPNetworkError(Exception ex) : this()
        {
            _ex = ex;
        }

        public FTPNetworkError(string err) : this()
        {
            _errString = err;
        }

        public override string ToString()
        {
            if (_ex != null)
            {
                return !string.IsNullOrWhiteSpace(_errString) ? string.Format("{0} {1}", _ex.ToString(), _errString) : _ex.ToString();
            }
            return !string.IsNullOrWhiteSpace(_errString) ? _errString : string.Empty;
        }
    }

    public class FTPTransferError : IFileTransferError
    {
        readonly Exception _ex;
        readonly string _errString;

        public FTPTransferError() { }

        public FTPTransferError(Exception Ex)
            : this()
        {
            _ex = Ex;
        }

        public FTPTransferError(string err) : this()
        {
            _errString = err;
        }

        public override string ToString()
        {
            if (_ex != null)
            {
                return !string.IsNullOrWhiteSpace(_errString) ? string.Format("{0} {1}", _ex.ToString(), _errString) : _ex.ToString();
            }
            return !string.IsNullOrWhiteSpace(_errString) ? _errString : string.Empty;
        }
    }
}
