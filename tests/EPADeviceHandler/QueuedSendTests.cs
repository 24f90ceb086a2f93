using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using BrilaTor;
using CalsaFen;
using RmrProtocol_V10;
using Tests.BrilaTor;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.EPADeviceHandlerTests
{
    /// <summary>
    /// The TN manager's side of a push, in an application domain whose configuration holds the
    /// data tunnel's section.
    /// </summary>
    public class PushUser : MarshalByRefObject
    {
        private EPADeviceHandler.EPADeviceHandler _handler;
        private string _connection;

        public void Connect(int port)
        {
            _handler = new EPADeviceHandler.EPADeviceHandler();
            _connection = "127.0.0.1:" + port;
            var discovery = new BasicDiscoveryData("S-1", "127.0.0.1", "Box1", 0, Constants.EDataType.eDtTIMP013, "5.0.0.0", (ushort)port);
            var connect = new CConnect { SuccessStatus = true };
            connect.Connection.UsrName = "admin";
            connect.Connection.Password = "secret";
            _handler.ConnectToDevice_S(C1LocatorCommon.EDeviceType.eAGDM3, _connection, connect.GetPacketData(), "admin", "secret", discovery);
        }

        /// <summary>
        /// Hands the handler a firmware push as the TN manager's PushFirmware builds it; gives the
        /// handler's answer.
        /// </summary>
        public DataTunnelCommon.EStatusValue PushFirmware(string name)
        {
            var push = new CFirmwareUpdate { Name = name, Firmware = new byte[16], FirmwareLength = 16 };
            return _handler.SendCommandToDevice_S(_connection, DataTunnelCommon.EDataType.Command, push.GetPacketData());
        }

        public void Disconnect()
        {
            _handler.DisconnectFromDevice(_connection);
            _handler.Dispose();
        }
    }

    public class QueuedSendTests
    {
        [Fact]
        public void APushWhoseRequestGoesOutIsAnsweredAsTheTnManagerTakesASend()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            AppDomain domain;
            string config;
            PushUser user = ConversionTunnelUser.Start<PushUser>(out domain, out config, HandlerUser.ConfigText);
            try
            {
                user.Connect(((IPEndPoint)listener.LocalEndpoint).Port);
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    ConversionDataTunnelTests.ReadFrame(unit.GetStream());
                    DataTunnelCommon.EStatusValue status = user.PushFirmware("cp2_gpio-v2.bin");

                    // TNCommunicationManager.PushFirmware's (and PushSDF's) check.
                    Assert.True(status == DataTunnelCommon.EStatusValue.Success || status == DataTunnelCommon.EStatusValue.Success_ResidueData);
                }
                user.Disconnect();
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
