/*
 * Keeps one TCP connection to a device at a given address and port, writes command bytes to it and
 * passes every chunk it reads back up through the DataReceived event, tagged as Command data.
 * ConnectToDevice starts an asynchronous connect, OnConnect completes it and starts the first
 * read, and OnDataReceived then starts each further read from inside its own callback. Reading
 * therefore continues until a read fails or the device keeps returning nothing. _Connected,
 * _Client and _Stream are shared between the caller's thread and these callbacks, and SendCommand
 * writes only after OnConnect has set _Connected.
 */
using System;
using System.Net.Sockets;
using System.Text;
using CalsaFen;
using Slf;

namespace BrilaTor
{
    class TimpCommandHandler
    {
        public event DataTunnelCommon.DataReceivedDelegate DataReceived;

        // Incoming Command or Status data
        private byte[] _Buffer = new byte[8192];

        private string _Address;
        private TcpClient _Client;
        /// <summary>
        /// Stream of the current connection, used to tell whether a failed read belongs to the live
        /// connection or to one already replaced.
        /// </summary>
        private NetworkStream _Stream;
        private bool _Connected;
        private int _Port;
        /// <summary>
        /// Counts consecutive reads that returned zero bytes; any non-empty read resets it to zero.
        /// </summary>
        private uint _ZeroDataCount;
        private const uint MAXCount = 100;
        public TimpCommandHandler(string connectionString, int port) 
        {
            _Address = connectionString;
            _Port = port;
        }

        ~TimpCommandHandler()
        {
            DisconnectFromDevice();
        }

        public bool Connected { get { return _Connected; } }

        public void ConnectToDevice()
        {
            // Clearing the stream first means a read still pending on the old client that fails
            // later no longer matches _Stream, so its error is ignored.
            _Stream = null;
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }

            _ZeroDataCount = 0;
            _Client = new TcpClient();
            // Returns at once; _Connected stays false until OnConnect succeeds, so a SendCommand
            // call in between returns DeviceDisconnected.
            IAsyncResult r = _Client.BeginConnect(_Address, _Port, OnConnect, _Client);
        }

        public void DisconnectFromDevice()
        {
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }

            _Connected = false;
        }

        /// <summary>
        /// Writes synchronously and returns MessagePending on success, DeviceDisconnected when not
        /// connected, or DataSendFailed after logging any exception from the write.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendCommand(byte[] data)
        {
            DataTunnelCommon.EStatusValue retVal = DataTunnelCommon.EStatusValue.DeviceDisconnected;
            if (_Connected)
            {
                try
                {
                    _Client.GetStream().Write(data, 0, data.Length);

                    retVal = DataTunnelCommon.EStatusValue.MessagePending;

                }
                catch (Exception e)
                {
                    LoggerService.GetLogger().Error("[TimpCommandHandler][SendCommand] Error {0} ", e.ToString());
                    retVal = DataTunnelCommon.EStatusValue.DataSendFailed;
                }
            }

            return retVal;
        }

        private void OnConnect(IAsyncResult ar)
        {
            // Uses the client passed as state rather than _Client, so the callback completes the
            // connect it was started for.
            TcpClient c = ar.AsyncState as TcpClient;

            if (c != null)
            {
                try
                {
                    c.EndConnect(ar);
                    _Connected = true;

                    _Stream = c.GetStream();
                    IAsyncResult r = c.GetStream().BeginRead(_Buffer, 0, _Buffer.Length, OnDataReceived, c.GetStream());
                }
                catch (Exception  e)
                {
                    // EndConnect throws when the connect fails; the failure is reported as
                    // DeviceDisconnected with the exception message as the data.
                    SendMessageUp(C1LocatorCommon.EDeviceType.PA, DataTunnelCommon.EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(e.Message)); 
                    _Connected = false;
                }
            }
            
        }

        private void OnDataReceived(IAsyncResult ar)
        {
            NetworkStream s = ar.AsyncState as NetworkStream;

            if (s != null)
            {
                try
                {
                    int bytesReceived = s.EndRead(ar);
                    if (bytesReceived >0)
                    {
                        _ZeroDataCount = 0;
                        // HandleData copies the bytes out of _Buffer before the next read below is
                        // started, so this chunk is not overwritten by the next one.
                        HandleData(C1LocatorCommon.EDeviceType.PA, bytesReceived, DataTunnelCommon.EStatusValue.Success);
                    }
                    else
                    {
                        _ZeroDataCount++;
                    }

                    // Example: after 99 empty reads the 100th raises the count to 100, this test
                    // fails and the handler reports Device not responding and disconnects.
                    if(_ZeroDataCount < MAXCount)
                    {
                        IAsyncResult r = _Client.GetStream().BeginRead(_Buffer, 0, _Buffer.Length, OnDataReceived, _Client.GetStream());
                    }
                    else
                    {
                        SendMessageUp(C1LocatorCommon.EDeviceType.PA, DataTunnelCommon.EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes("Device not responding")); 
                        DisconnectFromDevice();
                    }
                }
                catch(Exception  e)
                {
                    // Only errors on the live stream cause a disconnect and a report.
                    if (s == _Stream)
                    {
                        DisconnectFromDevice();
                        SendMessageUp(C1LocatorCommon.EDeviceType.PA, DataTunnelCommon.EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(e.Message));
                    }
                }
            }
        }

        private void HandleData(C1LocatorCommon.EDeviceType devType, 
                                int bytesReceived, 
                                DataTunnelCommon.EStatusValue status)
        {
            // Move data into an array of just the right size
            byte[] tmp = new byte[_Buffer.Length];
            // Copies the whole buffer, then Array.Resize trims it; with 12 bytes received the
            // result is a 12-byte array holding the first 12 bytes.
            _Buffer.CopyTo(tmp, 0);
            Array.Resize(ref tmp, bytesReceived);

            // move data up
            SendMessageUp(devType, status, tmp);
        }

        private void SendMessageUp(C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, byte[] data)
        {
            // When no handler is attached, the data is dropped.
            if (DataReceived != null)
            {
                DataReceived(_Address, devType, status, 
                                DataTunnelCommon.EDataType.Command, data);
            }
        }
    }
}
