using System;

namespace LocatorUtils
{
    /// <summary>
    /// The bytes one read of a TCPAsyncClient returned.
    /// </summary>
    public class DataReadEventArgs : EventArgs
    {
        public DataReadEventArgs(byte[] data)
        {
            Data = data;
        }

        public byte[] Data { get; private set; }
    }
}
