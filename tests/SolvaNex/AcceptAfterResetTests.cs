using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SolvaNex;
using Xunit;

namespace Tests.SolvaNex
{
    [Collection("Locator service port")]
    public class AcceptAfterResetTests
    {
        private static TcpClient Connect()
        {
            var client = new TcpClient();
            client.Connect(IPAddress.Loopback, LocatorServicePort.Port);
            client.LingerState = new LingerOption(true, 0);
            return client;
        }

        [Fact]
        public void TheServiceTakesAClientAfterConnectionsResetBeforeTheyAreRead()
        {
            LocatorServicePort.WaitFree();
            var handler = new DiscoveryConnectionHandler();
            try
            {
                handler.StartListening();
                for (int run = 0; run < 3; run++)
                {
                    TcpClient[] dropped = Enumerable.Range(0, 20).Select(i => Connect()).ToArray();
                    Array.ForEach(dropped, c => c.Close());
                }
                Assert.True(SpinWait.SpinUntil(() => !handler.HasClients(), 20000));

                using (TcpClient client = Connect())
                {
                    Assert.True(SpinWait.SpinUntil(handler.HasClients, 15000));
                }
                Assert.True(SpinWait.SpinUntil(() => !handler.HasClients(), 20000));
            }
            finally
            {
                ((IDisposable)handler).Dispose();
            }
        }
    }
}
