using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BrilaTor;
using CalsaFen;
using Xunit;

namespace Tests.BrilaTor
{
    public class ConvergeDeviceTunnelTests
    {
        /// <summary>
        /// Holds each test's connection and tunnel, so neither is closed or finalized while the
        /// tests run.
        /// </summary>
        private static readonly List<object> Open = new List<object>();

        internal static byte[] Read(NetworkStream stream, int count)
        {
            var data = new byte[count];
            int read = 0;
            stream.ReadTimeout = 5000;
            while (read < count)
            {
                int n = stream.Read(data, read, count - read);
                Assert.True(n > 0, "the connection closed");
                read += n;
            }
            return data;
        }

        private static string ReadText(NetworkStream stream, string expected)
        {
            return Encoding.ASCII.GetString(Read(stream, expected.Length));
        }

        private static void Say(NetworkStream stream, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            stream.Write(data, 0, data.Length);
        }

        [Fact]
        public void LogsInToTheUnitThenCarriesBinaryFrames()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var received = new BlockingCollection<byte[]>();
            var tunnel = new ConvergeDeviceTunnel("127.0.0.1", port, "admin", "secret");
            tunnel.DataReceived += (connection, family, status, type, data) =>
            {
                Assert.Equal(C1LocatorCommon.EDeviceType.Converge, family);
                received.Add(data);
            };

            Assert.Equal(DataTunnelCommon.EStatusValue.ConnectionPending, tunnel.Connect());
            TcpClient unit = listener.AcceptTcpClient();
            GC.SuppressFinalize(tunnel);
            Open.Add(tunnel);
            Open.Add(unit);
            NetworkStream stream = unit.GetStream();
            Say(stream, "user:");
            Assert.Equal("admin\r\n", ReadText(stream, "admin\r\n"));
            Say(stream, "pass:");
            Assert.Equal("secret\r\n", ReadText(stream, "secret\r\n"));
            Say(stream, "Level: Administrator");
            Assert.Equal("\r\nBinaryMode\r\n", ReadText(stream, "\r\nBinaryMode\r\n"));
            Say(stream, "Binary Mode Engaged");
            // A reply read together with the login text would be taken as text: the unit answers
            // once the tunnel has engaged binary mode.
            var loginComplete = typeof(ConvergeDeviceTunnel).GetField("_LoginComplete", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => (bool)loginComplete.GetValue(tunnel), 15000));

            byte[] frame = { 0xF0, 0x01, 0x00, 0x02, 0xFF };
            Assert.Equal(DataTunnelCommon.EStatusValue.MessagePending, tunnel.SendMessage(DataTunnelCommon.EDataType.Command, frame));
            Assert.Equal(frame, Read(stream, frame.Length));

            byte[] reply = { 0xF1, 0x7F, 0x80 };
            stream.Write(reply, 0, reply.Length);
            byte[] last = null;
            while (last == null || last[0] != 0xF1)
            {
                Assert.True(received.TryTake(out last, 15000), "no frame came up");
            }
            Assert.Equal(reply, last);
            listener.Stop();
        }

        [Fact]
        public void AUnitThatRefusesTheConnectionIsReportedGone()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var gone = new BlockingCollection<string>();
            var tunnel = new ConvergeDeviceTunnel("127.0.0.1", port, "admin", "secret");
            tunnel.DeviceDisconnected += message => gone.Add(message);

            Assert.Equal(DataTunnelCommon.EStatusValue.ConnectionPending, tunnel.Connect());
            string reason;
            Assert.True(gone.TryTake(out reason, 15000), "the failed connect was not reported");
        }

        [Fact]
        public void AUnitThatClosesTheConnectionIsReportedGone()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var gone = new BlockingCollection<string>();
            var tunnel = new ConvergeDeviceTunnel("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "admin", "secret");
            tunnel.DeviceDisconnected += message => gone.Add(message);

            tunnel.Connect();
            listener.AcceptTcpClient().Close();
            listener.Stop();
            string reason;
            Assert.True(gone.TryTake(out reason, 15000), "the closed connection was not reported");
            Assert.False(tunnel.Connected);
        }
    }
}
