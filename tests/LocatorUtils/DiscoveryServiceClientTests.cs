using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CalsaFen;
using Common;
using Common.Enumerations;
using Common.Interfaces;
using LocatorUtils;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.LocatorUtils
{
    /// <summary>
    /// The test plays the locator service: a TcpListener on 127.0.0.1 that the client is pointed
    /// at, reading the client's discovery packets and writing the devices it announces.
    /// </summary>
    public class DiscoveryServiceClientTests
    {
        private static TcpListener Listen(int port = 0)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            return listener;
        }

        private static NetworkStream Accept(TcpListener listener, int timeout = 5000)
        {
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(timeout));
            // Closed, the service's end resets the connection and leaves nothing on the port:
            // Mono counts every connection on a port as listening on it.
            accept.Result.LingerState = new LingerOption(true, 0);
            var stream = accept.Result.GetStream();
            stream.ReadTimeout = 5000;
            return stream;
        }

        private static CDiscovery Read(NetworkStream stream)
        {
            var packet = ReadBytes(stream, 12, null);
            packet = ReadBytes(stream, (int)BitConverter.ToUInt32(packet, 8), packet);
            uint index = 0;
            var discovery = new CDiscovery();
            Assert.True(discovery.SetPacketData(C1Packet.ByteArrayToPacket(packet, ref index)));
            return discovery;
        }

        private static byte[] ReadBytes(NetworkStream stream, int length, byte[] start)
        {
            var bytes = new byte[length];
            int count = start == null ? 0 : start.Length;
            if (start != null)
            {
                start.CopyTo(bytes, 0);
            }
            while (count < length)
            {
                int read = stream.Read(bytes, count, length - count);
                Assert.NotEqual(0, read);
                count += read;
            }
            return bytes;
        }

        /// <summary>
        /// Writes the announcement of a device at 127.0.0.1, the first split bytes of it alone.
        /// </summary>
        private static void Announce(Stream stream, ushort app, string serialNumber, int split = 0)
        {
            var discovery = new CDiscovery { DeviceType = app };
            discovery.VTable.Count = 1;
            discovery.VTable.VTableDevice = new[] { new CVTableDevice { IPAddress = "127.0.0.1", SerialNumber = serialNumber } };
            var bytes = C1Packet.PacketToByteArray(discovery.GetPacketData());
            stream.Write(bytes, 0, split);
            Thread.Sleep(split == 0 ? 0 : 300);
            stream.Write(bytes, split, bytes.Length - split);
        }

        private static void WaitRunning(DiscoveryServiceClient client)
        {
            Assert.True(SpinWait.SpinUntil(() => client.LocatorServiceState == LocatorServiceStates.Running, 15000));
        }

        [Fact]
        public void ADeviceTheServiceAnnouncesArrivesFiledUnderItsFamily()
        {
            var listener = Listen();
            var arrivals = new BlockingCollection<Tuple<C1LocatorCommon.EDeviceType, DeviceIdentifier>>();
            using (var client = new DiscoveryServiceClient(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                client.DeviceArrival += (type, identifier, data, ticks) => arrivals.Add(Tuple.Create(type, identifier));
                client.StartLocating(EActiveProduct.Apps | EActiveProduct.ManageHD);
                var stream = Accept(listener);

                CDiscovery request = Read(stream);
                Assert.Equal((ushort)(EUtahConsoleApp.Console | EUtahConsoleApp.ManageHD), request.DeviceType);
                Assert.Equal(1, request.Enable);
                WaitRunning(client);

                // A family the client was not built for is dropped; the next device still arrives.
                Announce(stream, 0x7777, "1");
                Announce(stream, (ushort)EUtahConsoleApp.Console, "1234567");

                Tuple<C1LocatorCommon.EDeviceType, DeviceIdentifier> arrival;
                Assert.True(arrivals.TryTake(out arrival, 15000));
                var expected = new DeviceIdentifier((ushort)C1LocatorCommon.EDeviceType.DEVICE_TYPE_SOUNDWEB_LONDON, "1234567", IPAddress.Loopback);
                Assert.Equal(C1LocatorCommon.EDeviceType.DEVICE_TYPE_SOUNDWEB_LONDON, arrival.Item1);
                Assert.Equal(expected, arrival.Item2);
                Assert.Equal(new[] { expected }, client.Devices.Keys);
                Assert.False(arrivals.TryTake(out arrival, 200));

                // An announcement that comes in two reads arrives whole.
                Announce(stream, (ushort)EUtahConsoleApp.ManageHD, "7654321", 20);
                Assert.True(arrivals.TryTake(out arrival, 15000));
                Assert.Equal(C1LocatorCommon.EDeviceType.DEVICE_TYPE_MANAGEHD, arrival.Item1);
                Assert.Equal("7654321", arrival.Item2.SerialNumber);
                listener.Stop();
            }
        }

        /// <summary>
        /// Announcements that come back to back, more of them than one read takes, all arrive.
        /// </summary>
        [Fact]
        public void AnnouncementsThatComeBackToBackAllArrive()
        {
            var listener = Listen();
            var arrivals = new BlockingCollection<string>();
            using (var client = new DiscoveryServiceClient(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                client.DeviceArrival += (type, identifier, data, ticks) => arrivals.Add(identifier.SerialNumber);
                client.StartLocating(EActiveProduct.Apps);
                var stream = Accept(listener);
                Read(stream);
                WaitRunning(client);

                var burst = new MemoryStream();
                for (int i = 0; i < 20; i++)
                {
                    Announce(burst, (ushort)EUtahConsoleApp.Console, i.ToString());
                }
                stream.Write(burst.ToArray(), 0, (int)burst.Length);

                SpinWait.SpinUntil(() => arrivals.Count >= 20, 15000);
                Assert.Equal(Enumerable.Range(0, 20).Select(i => i.ToString()), arrivals.OrderBy(int.Parse));
                listener.Stop();
            }
        }

        /// <summary>
        /// When the service goes, every device it announced is reported removed, and the client
        /// connects again once the service listens again.
        /// </summary>
        [Fact]
        public void WhenTheServiceGoesItsDevicesAreRemovedAndTheClientComesBack()
        {
            var listener = Listen();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var removals = new BlockingCollection<DeviceIdentifier>();
            using (var client = new DiscoveryServiceClient(IPAddress.Loopback, port))
            {
                client.DeviceRemoval += identifier => removals.Add(identifier);
                client.StartLocating(EActiveProduct.Apps);
                var stream = Accept(listener);
                Read(stream);
                WaitRunning(client);
                Announce(stream, (ushort)EUtahConsoleApp.Console, "1234567");
                Assert.True(SpinWait.SpinUntil(() => client.Devices.Count == 1, 15000));

                listener.Stop();
                stream.Close();
                DeviceIdentifier removed;
                Assert.True(removals.TryTake(out removed, 15000));
                Assert.Equal("1234567", removed.SerialNumber);
                Assert.Equal(LocatorServiceStates.Offline, client.LocatorServiceState);

                listener = Listen(port);
                stream = Accept(listener, 15000);
                Assert.Equal(1, Read(stream).Enable);
                listener.Stop();
            }
        }

        /// <summary>
        /// A device the service has not announced for more than 100 s is removed and reported
        /// removed at the next pass of the removal timer (every 10 s) while the client is connected.
        /// </summary>
        [Fact]
        public void ADeviceThatGoesSilentIsRemoved()
        {
            var listener = Listen();
            var removals = new BlockingCollection<DeviceIdentifier>();
            using (var client = new DiscoveryServiceClient(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                client.DeviceRemoval += identifier => removals.Add(identifier);
                client.StartLocating(EActiveProduct.Apps);
                var stream = Accept(listener);
                Read(stream);
                WaitRunning(client);
                Announce(stream, (ushort)EUtahConsoleApp.Console, "1234567");
                Assert.True(SpinWait.SpinUntil(() => client.Devices.Count == 1, 15000));

                client.Devices.Values.Single().TicksSinceLastSeen = DateTime.Now.Ticks - TimeSpan.FromSeconds(101).Ticks;
                DeviceIdentifier removed;
                Assert.True(removals.TryTake(out removed, 25000));
                Assert.Equal("1234567", removed.SerialNumber);
                Assert.Empty(client.Devices);
                listener.Stop();
            }
        }

        /// <summary>
        /// An address asked for directly is held and sent to the running service with every
        /// address held; turning it off sends the turning off for it, then lets it go.
        /// </summary>
        [Fact]
        public void AnAddressAskedForDirectlyIsSentToTheServiceAndWithdrawn()
        {
            var listener = Listen();
            using (var client = new DiscoveryServiceClient(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                client.StartLocating(EActiveProduct.Apps);
                var stream = Accept(listener);
                Read(stream);
                WaitRunning(client);

                var request = new CDiscovery { Enable = 1 };
                request.VTable.Count = 1;
                request.VTable.VTableDevice = new[] { new CVTableDevice { IPAddress = "010.000.000.007" } };
                client.SendToLocator(request);

                Assert.Equal(new[] { IPAddress.Parse("10.0.0.7") }, client.StaticRequest.Keys);
                CDiscovery sent = Read(stream);
                Assert.True(sent.DirectedIP);
                Assert.Equal(1, sent.Enable);
                Assert.Equal("010.000.000.007", sent.VTable.VTableDevice.Single().IPAddress);

                request.Enable = 0;
                client.SendToLocator(request);

                sent = Read(stream);
                Assert.Equal(0, sent.Enable);
                Assert.Equal("010.000.000.007", sent.VTable.VTableDevice.Single().IPAddress);
                Assert.Empty(client.StaticRequest);
                listener.Stop();
            }
        }

        /// <summary>
        /// A TIMP NR unit's and a Huddle's announcements arrive filed under the families the suite
        /// loads the TN and HDL workspaces for (036 maps them through Selection's Helpers).
        /// </summary>
        [Fact]
        public void TheSuitesOwnUnitsArriveUnderTheFamiliesOfTheirProducts()
        {
            var listener = Listen();
            var arrivals = new BlockingCollection<DeviceIdentifier>();
            using (var client = new DiscoveryServiceClient(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port))
            {
                client.DeviceArrival += (type, identifier, data, ticks) => arrivals.Add(identifier);
                client.StartLocating(EActiveProduct.TimpNR | EActiveProduct.Huddle);
                var stream = Accept(listener);
                // SolvaNex's service relays a unit only to a client that asked for its app.
                Assert.Equal((ushort)(EUtahConsoleApp.TelvevanNR | EUtahConsoleApp.Huddle), Read(stream).DeviceType);
                WaitRunning(client);

                DeviceIdentifier arrival;
                Announce(stream, (ushort)EUtahConsoleApp.TelvevanNR, "1");
                Assert.True(arrivals.TryTake(out arrival, 15000));
                Assert.Equal(EActiveProduct.TimpNR, global::Selection.Helpers.Helpers.LocatorDeviceTypeToDeviceFamily((EDeviceType)arrival.DeviceFamily));
                Announce(stream, (ushort)EUtahConsoleApp.Huddle, "2");
                Assert.True(arrivals.TryTake(out arrival, 15000));
                Assert.Equal(EActiveProduct.Huddle, global::Selection.Helpers.Helpers.LocatorDeviceTypeToDeviceFamily((EDeviceType)arrival.DeviceFamily));
                listener.Stop();
            }
        }

        [Fact]
        public void DeviceModelsAreFiledUnderTheirConsoleApps()
        {
            Assert.Equal(EUtahConsoleApp.ceiling_mic, DeviceFamilyMap.EDataTypeToUtahConsoleApp(RmrProtocol_V10.Constants.EDataType.eMX300));
            Assert.Equal(EUtahConsoleApp.audio_dsp, DeviceFamilyMap.EDataTypeToUtahConsoleApp(RmrProtocol_V10.Constants.EDataType.eTesiraForte));
            Assert.Equal(EUtahConsoleApp.video_locator, DeviceFamilyMap.EDataTypeToUtahConsoleApp(RmrProtocol_V10.Constants.EDataType.eCC_910));
            Assert.Equal(EUtahConsoleApp.touchpanel, DeviceFamilyMap.EDataTypeToUtahConsoleApp(RmrProtocol_V10.Constants.EDataType.eTTP_207));
            Assert.Equal(EUtahConsoleApp.undefined, DeviceFamilyMap.EDataTypeToUtahConsoleApp(RmrProtocol_V10.Constants.EDataType.EDT_VSM_2));
        }
    }
}
