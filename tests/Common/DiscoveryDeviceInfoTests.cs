using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrilaTor;
using CalsaFen;
using Common;
using RmrProtocol_V10;
using Tests.BrilaTor;
using Tests.EPADeviceHandlerTests;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.CommonTests
{
    /// <summary>
    /// TNCommMgr's TNCommunicationManager.Connect, which names WPF's Application and so can't run here:
    /// it hands its handler the device's address and authentication port and the discovery data
    /// made from the device's info.
    /// </summary>
    public class TNConnectUser : MarshalByRefObject
    {
        private EPADeviceHandler.EPADeviceHandler _handler;
        private string _connection;

        public DataTunnelCommon.EStatusValue Connect(byte[] answer)
        {
            DiscoveryDeviceInfo info = DiscoveryDeviceInfoTests.FromAnswer(answer);
            _handler = new EPADeviceHandler.EPADeviceHandler();
            _connection = string.Format("{0}:{1}", info.IPAddress, info.AuthenticationPort);
            var connect = new CConnect();
            connect.Connection.UsrName = "admin";
            connect.Connection.Password = "secret";
            var data = new BasicDiscoveryData(info.SerialNumber, info.IPAddress, info.DeviceName, info.DeviceFamily, info.DeviceType, info.Version, info.AuthenticationPort);
            return _handler.ConnectToDevice_S(C1LocatorCommon.EDeviceType.eAGDM3, _connection, connect.GetPacketData(), "admin", "secret", data);
        }

        public void Disconnect()
        {
            _handler.DisconnectFromDevice(_connection);
            _handler.Dispose();
        }
    }

    public class DiscoveryDeviceInfoTests
    {
        /// <summary>
        /// The device's info as Selection's DiscoveryAgent makes it from a TIMP unit's answer.
        /// </summary>
        internal static DiscoveryDeviceInfo FromAnswer(byte[] answer)
        {
            uint index = 0;
            var discovery = new CDiscovery();
            Assert.True(discovery.SetPacketData(C1Packet.ByteArrayToPacket(answer, ref index)));
            return new DiscoveryDeviceInfo(new DeviceIdentifier((ushort)EDeviceType.TIMP, "S-1", IPAddress.Loopback), discovery, new DateTime(1));
        }

        [Fact]
        public void AFoundUnitsInfoCarriesItsPortNameTypeAndVersionAndTheTNConnectReachesIt()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var answer = new CDiscovery();
            answer.VTable.AuthenticationPort = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            answer.VTable.Count = 1;
            answer.VTable.VTableDevice = new[] { new CVTableDevice { Name = "Stack East", Version = "5.1.0.0", DeviceType = (ushort)Constants.EDataType.eDtTIMP013, IPAddress = "127.0.0.1" } };
            byte[] bytes = C1Packet.PacketToByteArray(answer.GetPacketData());

            DiscoveryDeviceInfo info = FromAnswer(bytes);
            Assert.Equal("Stack East", info.DeviceName);
            Assert.Equal(answer.VTable.AuthenticationPort, info.AuthenticationPort);
            Assert.Equal(Constants.EDataType.eDtTIMP013, info.DeviceType);
            Assert.Equal("5.1.0.0", info.Version);

            AppDomain domain;
            string config;
            TNConnectUser user = ConversionTunnelUser.Start<TNConnectUser>(out domain, out config, HandlerUser.ConfigText);
            try
            {
                Assert.Equal(DataTunnelCommon.EStatusValue.Pending, user.Connect(bytes));
                Assert.True(SpinWait.SpinUntil(listener.Pending, 10000));
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    // The sign-in comes in the EPA version of the unit's answer.
                    byte[] signIn = ConversionDataTunnelTests.ReadFrame(unit.GetStream());
                    Assert.Equal(Tuple.Create(C1LocatorCommon.EDeviceType.Telvevan, (ushort)5), C1LocatorCommon.IsDataEPA(signIn));
                    user.Disconnect();
                }
            }
            finally
            {
                listener.Stop();
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }
    }
}
