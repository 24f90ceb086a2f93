using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using CalsaFen;
using Makaretu.Dns;
using RmrProtocol_V10;
using Xunit;
using Zeroconf;

namespace Tests.VelreNex
{
    /// <summary>
    /// The mDNS scanners against a device that the test plays on the loopback adapter alone,
    /// which Zeroconf's setting points the scanners at too.
    /// </summary>
    public class MDNSDiscoveryScannerTests : IDisposable
    {
        private static readonly IPAddress Group = IPAddress.Parse("224.0.0.251");
        private const string ServiceName = "_lornedexdisc._udp.local";

        private readonly UdpClient _device = new UdpClient(AddressFamily.InterNetwork);
        private readonly BlockingCollection<CDiscovery> _arrivals = new BlockingCollection<CDiscovery>();
        private readonly BlockingCollection<CDiscovery> _removals = new BlockingCollection<CDiscovery>();

        public MDNSDiscoveryScannerTests()
        {
            ZeroconfResolver.Adapters = new[] { IPAddress.Loopback };
            _device.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _device.Client.Bind(new IPEndPoint(IPAddress.Any, 5353));
            _device.JoinMulticastGroup(Group, IPAddress.Loopback);
            _device.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
            Task.Run(AnswerQueries);
        }

        public void Dispose()
        {
            _device.Close();
            ZeroconfResolver.Adapters = null;
        }

        /// <summary>
        /// The device answers each question for the discovery service's instances.
        /// </summary>
        private async Task AnswerQueries()
        {
            try
            {
                while (true)
                {
                    var received = await _device.ReceiveAsync();
                    var message = new Message();
                    message.Read(received.Buffer, 0, received.Buffer.Length);
                    if (message.IsQuery && message.Questions.Any(q => q.Name == ServiceName && q.Type == DnsType.PTR))
                    {
                        Announce(4500);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// Sends out the device's service, unit1 on port 4567 at 127.0.0.1, valid for ttl seconds.
        /// </summary>
        private void Announce(int ttl)
        {
            var answer = new Message { QR = true, AA = true };
            var life = TimeSpan.FromSeconds(ttl);
            answer.Answers.Add(new PTRRecord { Name = ServiceName, DomainName = "unit1." + ServiceName, TTL = life });
            answer.AdditionalRecords.Add(new SRVRecord { Name = "unit1." + ServiceName, Port = 4567, Target = "unit1.local", TTL = life });
            answer.AdditionalRecords.Add(new ARecord { Name = "unit1.local", Address = IPAddress.Loopback, TTL = life });
            byte[] data = answer.ToByteArray();
            _device.Send(data, data.Length, new IPEndPoint(Group, 5353));
        }

        private void Watch(IIPDeviceLocator scanner)
        {
            scanner.DeviceArrival += packet => _arrivals.Add(Decode(packet));
            scanner.DeviceRemoval += packet => _removals.Add(Decode(packet));
        }

        private static CDiscovery Decode(C1Packet.SPacket packet)
        {
            var discovery = new CDiscovery();
            discovery.SetPacketData(packet);
            return discovery;
        }

        private void AssertNames(CDiscovery discovery, byte enable)
        {
            Assert.Equal(enable, discovery.Enable);
            Assert.True(discovery.DirectedIP);
            Assert.Equal("127.0.0.1", discovery.VTable.VTableDevice[0].IPAddress);
        }

        [Fact]
        public void ReportsADeviceOnceAndItsGoodbye()
        {
            var scanner = new MDNSDiscoveryScanner();
            Watch(scanner);
            scanner.StartLocating();
            try
            {
                CDiscovery found;
                Assert.True(_arrivals.TryTake(out found, 15000));
                AssertNames(found, 1);
                Assert.Equal(4567, found.VTable.AuthenticationPort);

                Announce(120);
                Assert.False(_arrivals.TryTake(out found, 1500));

                Announce(0);
                CDiscovery gone;
                Assert.True(_removals.TryTake(out gone, 15000));
                AssertNames(gone, 0);
            }
            finally
            {
                scanner.StopLocating();
            }
            CDiscovery none;
            Assert.False(_removals.TryTake(out none, 200));
        }

        [Fact]
        public void RemovesTheDevicesItFoundWhenStopped()
        {
            var scanner = new mDNSDiscoveryScanner();
            Watch(scanner);
            scanner.StartLocating();
            CDiscovery found;
            Assert.True(_arrivals.TryTake(out found, 15000));
            AssertNames(found, 1);

            scanner.StopLocating();
            CDiscovery gone;
            Assert.True(_removals.TryTake(out gone, 15000));
            AssertNames(gone, 0);
        }
    }
}
