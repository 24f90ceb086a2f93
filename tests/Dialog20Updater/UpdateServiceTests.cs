using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Dialog20Updater.CommandHelper;
using Dialog20Updater.Connection;
using Dialog20Updater.Service;
using ProductUpdateViewer.ViewModel;
using Tests.ProductUpdateViewerTests;
using Xunit;

namespace Tests.Dialog20UpdaterTests
{
    /// <summary>
    /// Mono opens no pseudo-terminal as a serial port ("Inappropriate ioctl for device"), so the
    /// transmitter is played by a connection that takes each frame and acknowledges it, and the
    /// update's frames are sent through the service's own senders.
    /// </summary>
    [Collection("Documents folder")]
    public class UpdateServiceTests
    {
        /// <summary>
        /// 1300 bytes holding the frame and escape bytes, so the image goes in two full frames and
        /// one of 276 bytes.
        /// </summary>
        private static readonly byte[] Image = Enumerable.Range(0, 1300).Select(i => (byte)(i % 7 == 0 ? 0xC0 : i % 11 == 0 ? 0xDB : i)).ToArray();

        private sealed class Transmitter : IConnection
        {
            public readonly List<byte[]> Frames = new List<byte[]>();
            private int _acks;

            public event EventHandler<string> OnDisconnect;

            public bool Open() => true;
            public bool Close() => true;
            public string GetAddress() => "transmitter";

            public int Write(byte[] buffer)
            {
                Frames.Add(buffer);
                _acks++;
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

        private static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Dialog20Updater_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static string Package(string path, bool withImage)
        {
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(zip.CreateEntry("manifest.json").Open()))
                {
                    writer.Write("{\"firmware_crc16\": 4660, \"version\": \"1.2.3\"}");
                }
                if (withImage)
                {
                    using (Stream bin = zip.CreateEntry("DTX.bin").Open())
                    {
                        bin.Write(Image, 0, Image.Length);
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// The frame between its two 0xC0 bytes with DB DC and DB DD read back as C0 and DB.
        /// </summary>
        private static byte[] Unescape(byte[] frame)
        {
            Assert.Equal(0xC0, frame[0]);
            Assert.Equal(0xC0, frame[frame.Length - 1]);
            var result = new List<byte>();
            for (int i = 1; i < frame.Length - 1; i++)
            {
                Assert.NotEqual(0xC0, frame[i]);
                result.Add(frame[i] == 0xDB ? (frame[++i] == 0xDC ? (byte)0xC0 : (byte)0xDB) : frame[i]);
            }
            return result.ToArray();
        }

        private static void Send(UpdateService service, string sender, params object[] args)
        {
            typeof(UpdateService).GetMethod(sender, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, args);
        }

        [Fact]
        public void FirmwareReaderReadsTheImageAndItsCrc()
        {
            string dir = TempDir();
            FirmwareReader.FirmwareInfo info = FirmwareReader.ReadFirmwareFile(Package(Path.Combine(dir, "DTX_v1.2.3.zip"), true), "DTX");
            Assert.Equal(Image, info.ByteDatos);
            Assert.Equal(1300, info.FileSize);
            Assert.Equal(4660, info.FileCRC);

            FirmwareReader.FirmwareInfo empty = FirmwareReader.ReadFirmwareFile(Package(Path.Combine(dir, "empty.zip"), false), "DTX");
            Assert.Null(empty.ByteDatos);
            Assert.Equal(0, empty.FileSize);
        }

        [Fact]
        public void StartInitImageAndStopFramesCarryTheImageWithTheirSequenceAndCrc()
        {
            var service = new UpdateService();
            var transmitter = new Transmitter();
            var info = new FirmwareReader.FirmwareInfo { ByteDatos = Image, FileCRC = 0x1234 };
            typeof(UpdateService).GetField("_seqNumber", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, 1);

            Send(service, "SendStartPacket", info, transmitter);
            Send(service, "SendInitPacket", info, transmitter);
            Send(service, "SendImage", info, transmitter, CultureInfo.InvariantCulture, CultureInfo.InvariantCulture);
            Send(service, "SendStopPacket", transmitter);

            List<byte[]> packets = transmitter.Frames.Select(Unescape).ToList();
            Assert.Equal(6, packets.Count);
            for (int i = 0; i < packets.Count; i++)
            {
                byte[] packet = packets[i];
                Assert.Equal((i + 1) % 8, packet[0] & 7);
                Assert.Equal(0, packet.Take(4).Sum(b => b) % 256);
                Assert.Equal(packet.Length - 6, (packet[1] >> 4) | (packet[2] << 4));
                Assert.Equal(Crc16Ccitt.ComputeChecksumBytes(packet, Crc16Ccitt.InitialCrcValue.NonZero1, 0, packet.Length - 2), packet.Skip(packet.Length - 2));
            }

            Assert.Equal(new byte[] { 0x03, 0, 0, 0, 0x04 }, packets[0].Skip(4).Take(5));
            Assert.Equal(BitConverter.GetBytes(1300), packets[0].Skip(20).Take(4));
            Assert.Equal(0x01, packets[1][4]);
            Assert.Equal(new byte[] { 0x34, 0x12, 0, 0 }, packets[1].Skip(20).Take(4));
            Assert.Equal(Image, packets.Skip(2).Take(3).SelectMany(p => p.Skip(8).Take(p.Length - 10)));
            Assert.Equal(new byte[] { 0x05, 0, 0, 0 }, packets[5].Skip(4).Take(4));
        }

        [Fact]
        public void PackagesOnDiskAreListedNewestFirstFromTheFolderDownloadsGoTo()
        {
            using (new DocumentsFolder())
            {
                var service = new UpdateService();
                string folder = service.GetDefaultFirmwareFolderLocation();
                Assert.Equal(folder, AdminUtils.GetLocalDirectoryName("transmitter", "Transmitter").TrimEnd(Path.DirectorySeparatorChar));
                foreach (string name in new[] { "DTX_v1.2.3.zip", "DTX-v1.10.0.zip", "DTX_v1.9.9.zip", "notes.zip" })
                {
                    File.WriteAllText(Path.Combine(folder, name), string.Empty);
                }

                Assert.Equal(new[] { "1.10.0", "1.9.9", "1.2.3" }, service.ReadFirmwareFromDisk().Select(f => f.HubFirmwareVersion));
                Assert.Equal(Path.Combine(folder, "DTX-v1.10.0.zip"), service.GetFirmwareLocationByVersion("1.10.0"));
                Assert.Equal(Path.Combine(folder, "DTX_v1.2.3.zip"), service.GetFirmwareLocationByVersion("1.2.3"));
            }
        }

        [Fact]
        public void WithoutATransmitterThePingFailsAndTheUpdateStopsAtTheStartPacket()
        {
            string port = Path.Combine(TempDir(), "ttyNone");
            var service = new UpdateService { UpdatePort = port, FirmwareLocation = Package(Path.Combine(TempDir(), "DTX_v1.2.3.zip"), true) };
            Assert.False(service.CheckIfDeviceIsAlive(port));

            var events = new List<Tuple<UpdateEventType, object>>();
            var ended = new ManualResetEventSlim();
            service.UpdateEvent += (type, data) =>
            {
                events.Add(Tuple.Create(type, data.Length > 2 ? data[2] : null));
                if (type == UpdateEventType.Error || type == UpdateEventType.UpdateFinish)
                {
                    ended.Set();
                }
            };
            service.Update();

            Assert.True(ended.Wait(20000));
            Assert.Equal(new[] { UpdateEventType.UpdateStart, UpdateEventType.FirmwareLoading, UpdateEventType.FirmwareLoaded, UpdateEventType.StartPkg, UpdateEventType.Error },
                events.Select(e => e.Item1).ToArray());
            Assert.Equal("1.2.3", events[0].Item2);
            Assert.Equal(1300L, events[2].Item2);
            Assert.IsType<TimeoutException>(events[4].Item2);
        }
    }
}
