using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using CalsaFen;
using Common;
using Common.Enumerations;
using Common.Interfaces;
using LocatorUtils;
using RmrProtocol_V10;
using SolvaNex;
using Xunit;

namespace Tests.SolvaNex
{
    /// <summary>
    /// The locator service as its programs start it, on the port its code names (127.0.0.1:21336),
    /// so these tests run one after another.
    /// </summary>
    [CollectionDefinition("Locator service port", DisableParallelization = true)]
    public class LocatorServicePort
    {
        public const int Port = 21336;

        /// <summary>
        /// Waits until nothing on this machine holds the service's port: Mono counts a closed
        /// connection that waits out its time on the port as listening on it, which keeps the
        /// service from starting.
        /// </summary>
        public static void WaitFree()
        {
            Assert.True(SpinWait.SpinUntil(() => !IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(e => e.Port == Port), 70000));
        }

        /// <summary>
        /// True when a connection to the service's port is taken; the connection is then reset, so
        /// that it leaves nothing on the port.
        /// </summary>
        public static bool Connects()
        {
            using (var client = new TcpClient())
            {
                try
                {
                    client.Connect(IPAddress.Loopback, Port);
                }
                catch (SocketException)
                {
                    return false;
                }
                client.LingerState = new LingerOption(true, 0);
                return true;
            }
        }
    }

    [Collection("Locator service port")]
    public class LocatorServiceTests
    {
        /// <summary>
        /// A unit on this machine, on the units' port, that speaks EPA version 3: it answers the
        /// locators' discovery queries of its version with a discovery of its own.
        /// </summary>
        private sealed class Unit : IDisposable
        {
            private readonly UdpClient _socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 3602));
            public readonly BlockingCollection<CDiscovery> Queries = new BlockingCollection<CDiscovery>();

            public Unit()
            {
                Task.Run(() => Answer());
            }

            private void Answer()
            {
                var converter = new EPATimp2RoomR_V3.EPAT2RoomR();
                try
                {
                    while (true)
                    {
                        var from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] query = _socket.Receive(ref from);
                        IRCommand command = null;
                        bool notSupported;
                        if (C1LocatorCommon.IsDataEPA(query).Item2 == 3)
                        {
                            converter.ConvertFromEpa(null, query, out command, out notSupported);
                        }
                        var discovery = command as CDiscovery;
                        if (discovery == null)
                        {
                            continue;
                        }
                        Queries.Add(discovery);
                        var answer = new CDiscovery { StatusMessage = "ready", VirtualDID = "1F" };
                        answer.VTable.AuthenticationPort = 4321;
                        List<byte[]> frames;
                        Assert.True(converter.ConvertToEPA(answer, out frames, null));
                        _socket.Send(frames[0], frames[0].Length, from);
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Dispose()
            {
                _socket.Close();
            }
        }

        /// <summary>
        /// The unit is a TIMP NR unit (the type the service's EPA locator is made for); the client
        /// is started for TimpNR | Huddle, among the products Selection's DiscoveryAgent starts it for, so
        /// it asks for those apps and the service relays the typed announcement to it, filed under
        /// TimpNR.
        /// </summary>
        [Fact]
        public void AClientGetsInItsVersionTheDiscoveryOfTheUnitAtTheAddressItAsksFor()
        {
            LocatorServicePort.WaitFree();
            using (var unit = new Unit())
            using (var service = new LocatorServiceHandler())
            {
                service.StartService();
                Assert.True(service.IsServiceRunning);

                var arrivals = new BlockingCollection<Tuple<DeviceIdentifier, byte[]>>();
                var client = new DiscoveryServiceClient(IPAddress.Loopback, LocatorServicePort.Port);
                try
                {
                    client.DeviceArrival += (type, identifier, data, ticks) => arrivals.Add(Tuple.Create(identifier, data));
                    client.StartLocating(EActiveProduct.TimpNR | EActiveProduct.Huddle);
                    Assert.True(SpinWait.SpinUntil(() => client.LocatorServiceState == LocatorServiceStates.Running, 10000));

                    var request = new CDiscovery { Enable = 1 };
                    request.VTable.Count = 1;
                    request.VTable.VTableDevice = new[] { new CVTableDevice { IPAddress = "127.0.0.1" } };
                    client.SendToLocator(request);

                    // The locator asks on its next round, up to ten seconds on.
                    CDiscovery query;
                    Assert.True(unit.Queries.TryTake(out query, 25000));
                    Tuple<DeviceIdentifier, byte[]> arrival;
                    Assert.True(arrivals.TryTake(out arrival, 10000));
                    Assert.Equal(IPAddress.Loopback, arrival.Item1.IPAddress);
                    Assert.Equal(EActiveProduct.TimpNR, global::Selection.Helpers.Helpers.LocatorDeviceTypeToDeviceFamily((EDeviceType)arrival.Item1.DeviceFamily));
                    Assert.Equal(C1Packet.PacketVersion, RmrMessageFramingBuffer.PacketVersionOfByteArray(arrival.Item2));
                    uint index = 0;
                    var found = new CDiscovery();
                    Assert.True(found.SetPacketData(C1Packet.ByteArrayToPacket(arrival.Item2, ref index)));
                    Assert.True(found.DirectedIP);
                    Assert.Equal("ready", found.StatusMessage.TrimStart('0'));
                    Assert.Equal(4321, found.VTable.AuthenticationPort);
                    Assert.Equal("31", found.VirtualDID);
                    Assert.Equal("31", found.VTable.VTableDevice[0].FamilyID);
                }
                finally
                {
                    client.Dispose();
                }
            }
        }

        [Fact]
        public void SuspendStopsTheListenerAndResumeAndTheWatchdogStartItAgain()
        {
            LocatorServicePort.WaitFree();
            var other = new TcpListener(IPAddress.Loopback, LocatorServicePort.Port);
            other.Start();
            using (var service = new LocatorServiceHandler())
            {
                // While another program holds the port the service does not listen; once it is
                // free, the watchdog starts the service.
                service.StartService();
                Assert.False(service.IsServiceRunning);
                other.Stop();
                Assert.True(SpinWait.SpinUntil(() => service.IsServiceRunning, 15000));
                Assert.True(LocatorServicePort.Connects());

                service.SuspendService();
                Assert.False(service.IsServiceRunning);
                Assert.False(LocatorServicePort.Connects());
                Thread.Sleep(2500);
                Assert.False(service.IsServiceRunning);

                service.ResumeService();
                Assert.True(service.IsServiceRunning);
                Assert.True(LocatorServicePort.Connects());
            }
            Assert.False(LocatorServicePort.Connects());
        }
    }
}
