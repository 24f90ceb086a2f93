using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using BrilaTor;
using CalsaFen;
using Xunit;

namespace Tests.BrilaTor
{
    public class DataTunnelTests
    {
        [Fact]
        public void AUnitThatDropsItsConnectionLeavesTheTunnel()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string connection = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            var statuses = new BlockingCollection<DataTunnelCommon.EStatusValue>();
            var tunnel = new DataTunnel();
            tunnel.DataReceived += (from, family, status, type, data) => statuses.Add(status);
            byte[] hello = { 0x01, 0x41, 0x02 };
            byte[] command = { 0x01, 0x42, 0x02 };

            Assert.Equal(DataTunnelCommon.EStatusValue.Success, tunnel.ConnectToDevice(C1LocatorCommon.EDeviceType.Telvevan, connection, hello));
            using (TcpClient unit = listener.AcceptTcpClient())
            {
                NetworkStream stream = unit.GetStream();
                Assert.Equal(hello, ConvergeDeviceTunnelTests.Read(stream, hello.Length));
                Assert.Equal(DataTunnelCommon.EStatusValue.MessagePending, tunnel.SendCommandToDevice(connection, DataTunnelCommon.EDataType.Command, command));
                Assert.Equal(command, ConvergeDeviceTunnelTests.Read(stream, command.Length));
            }
            listener.Stop();

            DataTunnelCommon.EStatusValue last = DataTunnelCommon.EStatusValue.Success;
            while (last != DataTunnelCommon.EStatusValue.DeviceDisconnected)
            {
                Assert.True(statuses.TryTake(out last, 15000), "the tunnel did not report the unit gone");
            }
            Assert.Equal(DataTunnelCommon.EStatusValue.DeviceNotFound, tunnel.SendCommandToDevice(connection, DataTunnelCommon.EDataType.Command, command));
        }

        [Fact]
        public void AConnectionStringWithoutAPortTakesTheUnitsPort()
        {
            var listener = new TcpListener(IPAddress.Loopback, C1LocatorCommon.TelvevanListenPort);
            listener.Start();
            var tunnel = new DataTunnel();
            try
            {
                Assert.Equal(DataTunnelCommon.EStatusValue.Success, tunnel.ConnectToDevice(C1LocatorCommon.EDeviceType.Telvevan, "127.0.0.1", null));
                listener.AcceptTcpClient().Close();
            }
            finally
            {
                tunnel.DisconnectFromDevice("127.0.0.1");
                listener.Stop();
            }
        }
    }
}
