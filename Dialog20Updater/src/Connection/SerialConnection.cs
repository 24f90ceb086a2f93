/*
 * Implements IConnection over a SerialPort at 115200 baud, 8 data bits, no parity and one stop
 * bit, with DTR and RTS on and two-second timeouts. The constructor only configures the port;
 * Receive and Write open it when needed. Failures are caught and turned into return values (false,
 * null or -1). OnDisconnect is raised with the port name once per run of failures, guarded by
 * isAlreadyRaise.
 */
using System;
using System.IO.Ports;

namespace Dialog20Updater.Connection
{
    public class SerialConnection : IConnection
    {
        #region member variables

        private const int BAUD_RATE = 115200;
        private const int DATA_BITS = 8;
        private const Parity PARITY = Parity.None;
        private const StopBits STOP_BIT = StopBits.One;
        private const int BUFFER_SIZE = 20240000;
        private const bool DTR_ENABLE = true;
        private const bool RTS_ENABLE = true;
        private const int TIME_OUT = 2000;

        private SerialPort _comPort;
        /// <summary>
        /// Set once OnDisconnect has fired. It is cleared by a successful Open or Write, or by
        /// Receive finding the port open with nothing to read, so the next failure fires the event
        /// again.
        /// </summary>
        private bool isAlreadyRaise = false;

        public SerialPort ComPort
        {
            get { return _comPort; }
        }

        public event EventHandler<string> OnDisconnect;

        public SerialConnection(string portName)
        {
            _comPort = new SerialPort(portName, BAUD_RATE, PARITY, DATA_BITS, STOP_BIT)
            {
                ReadBufferSize = BUFFER_SIZE,
                WriteBufferSize = BUFFER_SIZE,
                DtrEnable = DTR_ENABLE,
                RtsEnable = RTS_ENABLE,
                WriteTimeout = TIME_OUT,
                ReadTimeout = TIME_OUT
            };
            _comPort.Handshake = Handshake.None;            
        }

        #endregion

        public bool Close()
        {
            try
            {
                // DiscardInBuffer and DiscardOutBuffer throw on a port that is not open, so
                // closing a connection that was never opened returns false and keeps the port
                // object.
                _comPort.DiscardInBuffer();
                _comPort.DiscardOutBuffer();
                _comPort.Close();
                _comPort.Dispose();
                // Cleared, so a closed instance has no port left to reopen.
                _comPort = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Open()
        {
            try
            {
                _comPort.Open();
                isAlreadyRaise = false;
                return _comPort.IsOpen;
            }
            catch (Exception)
            {
                if (!isAlreadyRaise)
                {
                    // When Open itself fails it raises the event. Write or Receive then sees the
                    // port still closed and returns -1 or null without raising it a second time.
                    OnDisconnect?.Invoke(this, GetAddress());
                    isAlreadyRaise = true;
                }
                return false;            
            }
        }

        public byte[] Receive()
        {
            try
            {
                if (!_comPort.IsOpen)
                {
                    Open();
                }

                if (_comPort.IsOpen)
                {
                    // Reads only what is already buffered and does not wait, so one reply can
                    // arrive split across several calls.
                    int byteRead = _comPort.BytesToRead;

                    if (byteRead > 0)
                    {
                        byte[] data = new byte[byteRead];
                        _comPort.Read(data, 0, byteRead);
                        return data;
                    }

                    isAlreadyRaise = false;

                }

                // Null covers both an empty buffer and a port that failed to open.
                return null;
            }
            catch (Exception)
            {
                if (!isAlreadyRaise)
                {
                    OnDisconnect?.Invoke(this, GetAddress());
                    isAlreadyRaise = true;
                }
                return null;
            }
        }

        public int Write(byte[] buffer)
        {
            try
            {
                if (!_comPort.IsOpen)
                {
                    Open();
                }

                if (_comPort.IsOpen)
                {
                    // Writes the whole buffer in one call. A write that exceeds the two-second
                    // WriteTimeout throws and is handled by the catch below.
                    _comPort.Write(buffer, 0, buffer.Length);
                    isAlreadyRaise = false;
                    return buffer.Length;
                }

                return -1;
            }
            catch (Exception )
            {
                if (!isAlreadyRaise)
                {
                    OnDisconnect?.Invoke(this, GetAddress());
                    isAlreadyRaise = true;
                }

                return -1;
            }
        }

        public override string ToString()
        {
            return "ComPort: " + _comPort.PortName;
        }

        public string GetAddress()
        {
            return ComPort.PortName;
        }
    }
}
