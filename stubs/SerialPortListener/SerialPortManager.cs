// Stand-in for the SerialPortListener library (SerialPortManager and its settings), which no
// package registry serves. It holds only the members the dialer calls and does the work with the
// framework's System.IO.Ports.SerialPort.
using System;
using System.IO.Ports;

namespace SerialPortListener.Serial
{
    /// <summary>
    /// The bytes one read took from the port.
    /// </summary>
    public class SerialDataEventArgs : EventArgs
    {
        public SerialDataEventArgs(byte[] dataInByteArray)
        {
            Data = dataInByteArray;
        }

        public byte[] Data { get; }
    }

    /// <summary>
    /// The port to open and how; the port names are those this machine has now.
    /// </summary>
    public class SerialSettings
    {
        public string PortName { get; set; } = "";
        public int BaudRate { get; set; } = 9600;
        public Parity Parity { get; set; } = Parity.None;
        public int DataBits { get; set; } = 8;
        public StopBits StopBits { get; set; } = StopBits.One;

        public string[] PortNameCollection
        {
            get { return SerialPort.GetPortNames(); }
        }
    }

    /// <summary>
    /// Opens the port of CurrentSerialSettings, raises NewSerialDataRecieved with each read and
    /// writes the messages given to it, each ended by a line break.
    /// </summary>
    public class SerialPortManager : IDisposable
    {
        private SerialPort _serialPort;

        public SerialSettings CurrentSerialSettings { get; set; } = new SerialSettings();

        public event EventHandler<SerialDataEventArgs> NewSerialDataRecieved;

        public void StartListening()
        {
            StopListening();

            _serialPort = new SerialPort(CurrentSerialSettings.PortName, CurrentSerialSettings.BaudRate,
                                         CurrentSerialSettings.Parity, CurrentSerialSettings.DataBits,
                                         CurrentSerialSettings.StopBits);
            _serialPort.DataReceived += SerialPort_DataReceived;
            _serialPort.Open();
        }

        public void StopListening()
        {
            if (_serialPort != null)
            {
                _serialPort.DataReceived -= SerialPort_DataReceived;
                if (_serialPort.IsOpen)
                    _serialPort.Close();
                _serialPort.Dispose();
                _serialPort = null;
            }
        }

        public void sendMessage(string message)
        {
            if (_serialPort == null || !_serialPort.IsOpen)
                throw new InvalidOperationException("The serial port is not open.");

            _serialPort.Write(message + Environment.NewLine);
        }

        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int count = _serialPort.BytesToRead;
            byte[] data = new byte[count];
            count = _serialPort.Read(data, 0, count);
            if (count < data.Length)
                Array.Resize(ref data, count);

            NewSerialDataRecieved?.Invoke(this, new SerialDataEventArgs(data));
        }

        public void Dispose()
        {
            StopListening();
        }
    }
}
