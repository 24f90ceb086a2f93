/*
 * Contract for buffering received bytes and extracting message byte arrays from them.
 */
using System.Collections.Generic;

namespace LocatorUtils
{
    public interface IMessageFramer
    {
        List<byte[]> ExtractMsgs();
        void PrependBuffer(byte[] oldMsg);
        void AppendBuffer(byte[] d, uint len);
        bool StillHasData();
        byte[] Data { get; }
    }
}
