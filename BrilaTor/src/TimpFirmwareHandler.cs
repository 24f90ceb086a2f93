/*
 * Keeps one TCP connection to a device for firmware transfer: it writes firmware bytes to the
 * device and raises DataReceived, tagged as Firmware data, for each chunk it reads back.
 * ConnectToDevice starts an asynchronous connect, and OnConnect finishes it and issues the first
 * read. OnDataReceived hands each non-empty chunk to HandleData and then issues the next read,
 * stopping after too many empty reads in a row or on a read error. The receive buffer is large, so
 * a single read can deliver a big chunk. Errors from connecting, sending and reading are logged.
 */
using System;
using System.Net.Sockets;
using System.Text;
using CalsaFen;
using Slf;

namespace BrilaTor
{
    class TimpFirmwareHandler
    {
        public event DataTunnelCommon.DataReceivedDelegate DataReceived;

        // Incoming Command or Status data
        private byte[] _Buffer = new byte[20971520];

        private string _Address;
        private TcpClient _Client;
        private bool _Connected;
        private int _Port;
        /// <summary>
        /// Consecutive zero-byte reads; reset by any read that returns data.
        /// </summary>
        private uint _ZeroDataCount;
        /// <summary>
        /// Stream of the live connection; a failing read on any other stream is only logged.
        /// </summary>
        private NetworkStream _Stream;
        private const uint MAXCount = 100;
        public TimpFirmwareHandler(string connectionString, int port) 
        {
            _Address = connectionString;
            _Port = port;
        }

        ~TimpFirmwareHandler()
        {
            DisconnectFromDevice();
        }

        public bool Connected { get { return _Connected; } }

        public void ConnectToDevice()
        {
            if (_Client != null)
            {
                _Client.Close();
                _Client = null;
            }

            // With _Stream cleared, a read still pending on the closed client fails without
            // matching it, so that error does not disconnect or report.
            _Stream = null;
            _ZeroDataCount = 0;
            _Client = new TcpClient();
            // The connect completes on a callback thread; until then _Connected is false and
            // SendFirmware returns DeviceDisconnected.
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
        /// Returns MessagePending once the whole array is written, DeviceDisconnected if not
        /// connected, and DataSendFailed after logging an exception from the write.
        /// </summary>
        public DataTunnelCommon.EStatusValue SendFirmware(byte[] data)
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
                    LoggerService.GetLogger().Error("[TimpFirmwareHandler][SendFirmware] Error {0} ", e.ToString());
                    retVal = DataTunnelCommon.EStatusValue.DataSendFailed;
                }
            }

            return retVal;
        }

        private void OnConnect(IAsyncResult ar)
        {
            // The client from the async state is used, so the callback finishes the connect it
            // belongs to, not whatever _Client now holds.
            TcpClient c = ar.AsyncState as TcpClient;

            if (c != null)
            {
                try
                {
                    c.EndConnect(ar);
                    // _Stream is set before _Connected and before the first read, so a failure on
                    // this read is recognised as belonging to the live connection.
                    _Stream = c.GetStream();
                    _Connected = true;

                    IAsyncResult r = c.GetStream().BeginRead(_Buffer, 0, _Buffer.Length, OnDataReceived, c.GetStream());
                }
                catch (Exception  e)
                {
                    LoggerService.GetLogger().Error("[X][Y] Error {0} ", e.ToString());
                    // A failed connect is reported upward as DeviceDisconnected, with the
                    // exception message encoded as UTF-8 bytes.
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
                        // The chunk is copied out before the next read reuses _Buffer.
                        HandleData(C1LocatorCommon.EDeviceType.PA, bytesReceived, DataTunnelCommon.EStatusValue.Success);
                    }
                    else
                    {
                        _ZeroDataCount++;
                    }

                    // Example: 99 empty reads leave the count at 99 and reading goes on; the 100th
                    // makes it 100, so the handler reports Device not responding and disconnects.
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
                    LoggerService.GetLogger().Error("[TimpFirmwareHandler][OnDataReceived] Error {0} ", e.ToString());
                    // Errors from a stream that has since been replaced are logged and otherwise
                    // ignored.
                    if (s != _Stream)
                    {
                        return;
                    }
                    DisconnectFromDevice();
                    SendMessageUp(C1LocatorCommon.EDeviceType.PA, DataTunnelCommon.EStatusValue.DeviceDisconnected, Encoding.UTF8.GetBytes(e.Message));
                }
            }
        }

        private void HandleData(C1LocatorCommon.EDeviceType devType, 
                                int bytesReceived, 
                                DataTunnelCommon.EStatusValue status)
        {
            // Move data into an array of just the right size
            byte[] tmp = new byte[_Buffer.Length];
            // The full buffer is copied and then shortened to bytesReceived, so subscribers get an
            // array exactly as long as the chunk read.
            _Buffer.CopyTo(tmp, 0);
            Array.Resize(ref tmp, bytesReceived);

            // move data up
            SendMessageUp(devType, status, tmp);
        }

        private void SendMessageUp(C1LocatorCommon.EDeviceType devType, DataTunnelCommon.EStatusValue status, byte[] data)
        {
            // If there are no subscribers, the data is dropped.
            if (DataReceived != null)
            {
                DataReceived(_Address, devType, status, 
                                DataTunnelCommon.EDataType.Firmware, data);
            }
        }
    }
}
