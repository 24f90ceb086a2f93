using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Dialog20Updater.CommandHelper;
using Dialog20Updater.Connection;
using Dialog20Updater.Service;
using Xunit;

namespace Tests.Dialog20UpdaterTests
{
    public class FrameEscapeTests
    {
        /// <summary>
        /// Reads what it is written as a byte stream split at 0xC0, and acknowledges each frame
        /// whose CRC holds, keeping the image bytes of its data frames.
        /// </summary>
        private sealed class SlipTransmitter : IConnection
        {
            private readonly List<byte> _frame = new List<byte>();
            public readonly List<byte> Image = new List<byte>();
            private int _acks;

            public event EventHandler<string> OnDisconnect;

            public bool Open() => true;
            public bool Close() => true;
            public string GetAddress() => "transmitter";

            public int Write(byte[] buffer)
            {
                foreach (byte b in buffer)
                {
                    if (b != 0xC0)
                    {
                        _frame.Add(b);
                        continue;
                    }
                    var packet = new List<byte>();
                    for (int i = 0; i < _frame.Count; i++)
                    {
                        packet.Add(_frame[i] == 0xDB && i + 1 < _frame.Count ? (_frame[++i] == 0xDC ? (byte)0xC0 : (byte)0xDB) : _frame[i]);
                    }
                    _frame.Clear();
                    byte[] p = packet.ToArray();
                    if (p.Length >= 10 && Crc16Ccitt.ComputeChecksumBytes(p, Crc16Ccitt.InitialCrcValue.NonZero1, 0, p.Length - 2).SequenceEqual(p.Skip(p.Length - 2)))
                    {
                        if (p[4] == 0x04)
                        {
                            Image.AddRange(p.Skip(8).Take(p.Length - 10));
                        }
                        _acks++;
                    }
                }
                return buffer.Length;
            }

            public byte[] Receive()
            {
                if (_acks == 0)
                {
                    return null;
                }
                _acks--;
                return new byte[] { 0xC0, 0x10, 0, 0, 0xF0, 0xC0 };
            }
        }

        private static void Send(UpdateService service, string sender, params object[] args)
        {
            typeof(UpdateService).GetMethod(sender, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, args);
        }

        [Fact]
        public void AnImageWhoseLastFrameHeaderHoldsAFrameByteArrivesWhole()
        {
            // 1231 bytes: the last frame, the fifth, carries 207 bytes and its header ends in 0xC0.
            byte[] image = Enumerable.Range(0, 1231).Select(i => (byte)(i * 7)).ToArray();
            var service = new UpdateService();
            var transmitter = new SlipTransmitter();
            var info = new FirmwareReader.FirmwareInfo { ByteDatos = image, FileCRC = 0x1234 };
            typeof(UpdateService).GetField("_seqNumber", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, 1);

            Send(service, "SendStartPacket", info, transmitter);
            Send(service, "SendInitPacket", info, transmitter);
            Send(service, "SendImage", info, transmitter, CultureInfo.InvariantCulture, CultureInfo.InvariantCulture);

            Assert.Equal(image, transmitter.Image);
        }
    }
}
