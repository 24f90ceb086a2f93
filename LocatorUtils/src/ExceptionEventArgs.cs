using System;

namespace LocatorUtils
{
    /// <summary>
    /// The exception a TCPAsyncClient met while connecting or reading.
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
