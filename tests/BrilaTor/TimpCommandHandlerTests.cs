using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrilaTor;
using Xunit;

namespace Tests.BrilaTor
{
    public class TimpCommandHandlerTests
    {
        [Fact]
        public void ConnectingAgainKeepsTheNewConnection()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var statuses = new BlockingCollection<DataTunnelCommon.EStatusValue>();
            var handler = new TimpCommandHandler("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            handler.DataReceived += (from, family, status, type, data) => statuses.Add(status);
            byte[] command = { 0x01, 0x42, 0x02 };
            try
            {
                handler.ConnectToDevice();
                using (TcpClient first = listener.AcceptTcpClient())
                {
                    DataTunnelCommon.EStatusValue status;
                    first.GetStream().Write(command, 0, command.Length);
                    Assert.True(statuses.TryTake(out status, 15000));
                    Assert.Equal(DataTunnelCommon.EStatusValue.Success, status);
                    // The first connection's next read is pending when the handler connects again.
                    handler.ConnectToDevice();
                    using (TcpClient second = listener.AcceptTcpClient())
                    {
                        Assert.False(statuses.TryTake(out status, 1000), "the new connection was reported gone");
                        Assert.Equal(DataTunnelCommon.EStatusValue.MessagePending, handler.SendCommand(command));
                        Assert.Equal(command, ConvergeDeviceTunnelTests.Read(second.GetStream(), command.Length));
                    }
                }
            }
            finally
            {
                handler.DisconnectFromDevice();
                listener.Stop();
            }
        }
    }
}
