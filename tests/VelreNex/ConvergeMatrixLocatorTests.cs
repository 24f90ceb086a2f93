using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using EPPT2RoomR_V3;
using RmrProtocol_V10;
using SolvaNex;
using VelreNex;
using Xunit;
using static RmrProtocol_V7.Constants;

namespace Tests.VelreNex
{
    public class ConvergeMatrixLocatorTests
    {
        /// <summary>
        /// The matrix locator with this machine's loopback adapter, which LocatorBase leaves out of
        /// its adapters: the test gives it a socket watcher the way LocatorBase gives one to each
        /// adapter, sending to the device's port.
        /// </summary>
        private class LoopbackMatrixLocator : ConvergeMatrixLocator
        {
            private SocketWatcher _watcher;

            public int QueryCount
            {
                get { return _DiscoveryQueryBuffers.Count; }
            }

            public bool Polling
            {
                get { return _Timer.Enabled; }
            }

            public void WatchLoopback(int devicePort)
            {
                _watcher = new SocketWatcher { ListenPort = devicePort, NetworkCardAddress = IPAddress.Loopback, DiscoveryStrategy = _DiscoveryStrategy };
                _watcher.GotData += SocketWatcher_GotData;
                foreach (var query in _DiscoveryQueryBuffers)
                {
                    _watcher.AddDiscoveryQuery(query);
                }
                _watcher.UpdateDirectedQueries(_UnicastIPDict.Keys, true);
                _watcher.StartLocating();
            }

            public override void Dispose()
            {
                _watcher?.Dispose();
                base.Dispose();
            }
        }

        private static CDiscovery Directed(byte enable, params string[] addresses)
        {
            var discovery = new CDiscovery { Enable = enable, DiscoveryStrategies = (uint)EDiscoveryStrategy.Unicast };
            discovery.VTable.Count = (ushort)addresses.Length;
            var devices = new List<CVTableDevice>();
            foreach (var address in addresses)
            {
                devices.Add(new CVTableDevice { IPAddress = address });
            }
            discovery.VTable.VTableDevice = devices.ToArray();
            return discovery;
        }

        [Fact]
        public void AsksTheDeviceItIsPointedAtAndReportsItsAnswerFromItsAddress()
        {
            using (var device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var locator = new LoopbackMatrixLocator())
            {
                device.Client.ReceiveTimeout = 5000;
                var arrivals = new BlockingCollection<C1Packet.SPacket>();
                locator.GotDataEvt += (packet, isUSB) => arrivals.Add(packet);

                ((ILocatorBase)locator).ConfigureFromDiscovery(Directed(1, "127.0.0.1"));
                locator.WatchLoopback(((IPEndPoint)device.Client.LocalEndPoint).Port);

                var from = new IPEndPoint(IPAddress.Any, 0);
                IRCommand query;
                Assert.True(CommandConverter.ConvertFromEpa(0, 0, device.Receive(ref from), out query));
                Assert.IsType<CDiscovery>(query);

                // A datagram that is no EPA frame is dropped, and the watcher goes on listening.
                device.Send(new byte[] { 1, 2, 3 }, 3, from);
                var answer = new CDiscovery { StatusMessage = "ready" };
                answer.VTable.AuthenticationPort = 4321;
                List<byte[]> frames;
                Assert.True(CommandConverter.ConvertToEPA(answer, out frames, 0));
                device.Send(frames[0], frames[0].Length, from);

                C1Packet.SPacket arrived;
                Assert.True(arrivals.TryTake(out arrived, 15000));
                var found = new CDiscovery();
                Assert.True(found.SetPacketData(arrived));
                Assert.Equal("127.0.0.1", found.VTable.VTableDevice[0].IPAddress);
                Assert.Equal(4321, found.VTable.AuthenticationPort);
                Assert.Equal("ready", found.StatusMessage);
                Assert.False(arrivals.TryTake(out arrived, 500));
            }
        }

        [Fact]
        public void KeepsLocatingUntilTheLastDirectedAddressIsTurnedOff()
        {
            using (var locator = new LoopbackMatrixLocator())
            {
                ((ILocatorBase)locator).ConfigureFromDiscovery(Directed(1, "127.0.0.1", "127.0.0.2"));
                Assert.Equal(1, locator.QueryCount);
                Assert.True(locator.Polling);

                locator.ConfigureFromDiscovery(Directed(0, "127.0.0.2"));
                Assert.Equal(1, locator.QueryCount);
                Assert.True(locator.Polling);

                locator.ConfigureFromDiscovery(Directed(0, "127.0.0.1"));
                Assert.Equal(0, locator.QueryCount);
                Assert.False(locator.Polling);
            }
        }

        [Fact]
        public void AMalformedDirectedAddressDoesNotKeepTheQueryFromTheOthers()
        {
            using (var device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var locator = new LoopbackMatrixLocator())
            {
                device.Client.ReceiveTimeout = 5000;
                ((ILocatorBase)locator).ConfigureFromDiscovery(Directed(1, "not an address", "127.0.0.1"));
                locator.WatchLoopback(((IPEndPoint)device.Client.LocalEndPoint).Port);

                var from = new IPEndPoint(IPAddress.Any, 0);
                IRCommand query;
                Assert.True(CommandConverter.ConvertFromEpa(0, 0, device.Receive(ref from), out query));
                Assert.IsType<CDiscovery>(query);
            }
        }

        [Fact]
        public void TurningOffADiscoveryWithStrategiesNeverTurnedOnStopsTheLastOne()
        {
            using (var locator = new LoopbackMatrixLocator())
            {
                ((ILocatorBase)locator).ConfigureFromDiscovery(Directed(1, "127.0.0.1"));
                Assert.True(locator.Polling);

                var off = Directed(0, "127.0.0.1");
                off.DiscoveryStrategies = (uint)(EDiscoveryStrategy.Unicast | EDiscoveryStrategy.Broadcast);
                locator.ConfigureFromDiscovery(off);
                Assert.Equal(0, locator.QueryCount);
                Assert.False(locator.Polling);
            }
        }

        [Fact]
        public void StopsLocatingWhenTheConnectionCloses()
        {
            using (var locator = new LoopbackMatrixLocator())
            {
                ((ILocatorBase)locator).ConfigureFromDiscovery(Directed(1, "127.0.0.1"));
                Assert.True(locator.Polling);

                ((ILocatorBase)locator).ConnectionClosed();
                Assert.Equal(0, locator.QueryCount);
                Assert.False(locator.Polling);
            }
        }
    }
}
