using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using VelreNex;
using Xunit;

namespace Tests.VelreNex
{
    public class DALVOTEC_TCPClientTests
    {
        [Fact]
        public void HandsOnWhatThePeerSendsWritesToItAndReportsItsClosing()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (var peer = new TcpClient())
                {
                    peer.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                    var received = new BlockingCollection<string>();
                    var closed = new BlockingCollection<string>();
                    using (var client = new DALVOTEC_TCPClient(listener.AcceptTcpClient()))
                    {
                        client.DataReceived += (address, message) => received.Add(address + " " + Encoding.ASCII.GetString(message));
                        client.SocketClosed += address => closed.Add(address);
                        string peerAddress = peer.Client.LocalEndPoint.ToString();
                        Assert.True(client.IsAlive());

                        byte[] hello = Encoding.ASCII.GetBytes("discover");
                        peer.GetStream().Write(hello, 0, hello.Length);
                        string line;
                        Assert.True(received.TryTake(out line, 15000));
                        Assert.Equal(peerAddress + " discover", line);

                        client.SendData(Encoding.ASCII.GetBytes("found"));
                        var buffer = new byte[16];
                        peer.ReceiveTimeout = 5000;
                        int count = peer.GetStream().Read(buffer, 0, buffer.Length);
                        Assert.Equal("found", Encoding.ASCII.GetString(buffer, 0, count));

                        client.Close();
                        Assert.True(closed.TryTake(out line, 15000));
                        Assert.Equal(peerAddress, line);
                        Assert.False(client.IsAlive());
                    }
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void APeerThatClosesItsSideIsReportedClosedAtOnce()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var peer = new TcpClient();
                peer.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                var closed = new BlockingCollection<string>();
                using (var client = new DALVOTEC_TCPClient(listener.AcceptTcpClient()))
                {
                    client.SocketClosed += address => closed.Add(address);
                    peer.Close();
                    string line;
                    Assert.True(closed.TryTake(out line, 15000), "the closed connection was not reported");
                    Assert.False(client.IsAlive());
                }
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
