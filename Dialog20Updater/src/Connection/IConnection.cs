/*
 * Contract for a byte-stream link: open, close, read, write, report the address, and notify on
 * disconnect with that address.
 */
using System;

namespace Dialog20Updater.Connection
{
    public interface IConnection
    {
        bool Open();
        bool Close();
        byte[] Receive();
        int Write(byte[] buffer);
        string GetAddress();
        event EventHandler<string> OnDisconnect;
    }
}
