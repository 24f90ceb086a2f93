using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrilaTor;
using CalsaFen;
using RmrProtocol_V10;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.BrilaTor
{
    /// <summary>
    /// The program's side of the tunnel. It runs in an application domain of its own, whose
    /// configuration file holds the CDataTunnelSettings section as the program's does.
    /// </summary>
    public class ConversionTunnelUser : MarshalByRefObject
    {
        private const string ConfigText =
            "<configuration><configSections>" +
            "<section name=\"CDataTunnelSettings\" type=\"LocatorUtils.ConfigSections.CDataTunnelSettings, LocatorUtils\" />" +
            "</configSections><CDataTunnelSettings /></configuration>";

        private ConversionDataTunnel _tunnel;
        private CKernel _kernel;
        private string _connection;
        private readonly BlockingCollection<Tuple<string, C1Packet.SPacket>> _up = new BlockingCollection<Tuple<string, C1Packet.SPacket>>();

        internal static T Start<T>(out AppDomain domain, out string config, string configText = ConfigText) where T : MarshalByRefObject
        {
            config = Path.Combine(Path.GetTempPath(), "BrilaTor." + Guid.NewGuid() + ".config");
            File.WriteAllText(config, configText);
            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(typeof(ConversionTunnelUser).Assembly.Location),
                ConfigurationFile = config
            };
            domain = AppDomain.CreateDomain("ConversionDataTunnel", null, setup);
            return (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
        }

        /// <summary>
        /// Connects to a firmware-3 TIMP unit, with that version's converter and a stack of one box
        /// whose microphone is "Mic 1".
        /// </summary>
        public DataTunnelCommon.EStatusValue Connect(int port)
        {
            _kernel = EPATimp2RoomRV3.ConverterTests.MakeKernel();
            _tunnel = new ConversionDataTunnel(new EPATimp2RoomR_V3.EPAT2RoomR(), C1LocatorCommon.EDeviceType.eAGDM3, new Version(3, 0));
            _tunnel.Kernel = _kernel;
            _tunnel.VTable = EPATimp2RoomRV3.ConverterTests.MakeVTable();
            _tunnel.DataReceived_S += (connection, family, status, type, packet) => _up.Add(Tuple.Create(connection, packet));

            var connect = new CConnect { SuccessStatus = true };
            connect.Connection.UsrName = "admin";
            connect.Connection.Password = "secret";
            _connection = "127.0.0.1:" + port;
            return _tunnel.ConnectToDevice_S(C1LocatorCommon.EDeviceType.eAGDM3, _connection, connect.GetPacketData(), "admin", "secret");
        }

        public DataTunnelCommon.EStatusValue SendMicGain(decimal gain)
        {
            CMicrophone mic = _kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, gain);
            var set = new CSetValue
            {
                LocationID = mic.LocationID,
                PropertyID = CMicrophone.Gain_PropertyID,
                PropertyTypeID = (byte)Constants.EDataType.Decimal,
                ValueArrayLength = (uint)value.Length,
                ValueArray = value
            };
            return _tunnel.SendCommandToDevice_S(C1LocatorCommon.EDeviceType.eAGDM3, _connection, DataTunnelCommon.EDataType.Command, set.GetPacketData());
        }

        /// <summary>
        /// The connection and the microphone gain of the next RoomR set-value packet that comes
        /// up, or null when none comes.
        /// </summary>
        public string[] NextSetValueUp()
        {
            Tuple<string, C1Packet.SPacket> up;
            while (_up.TryTake(out up, 15000))
            {
                var set = Common.Helpers.Decoder.CommandDecoder(up.Item2).Item2 as CSetValue;
                if (set != null && set.PropertyID == CMicrophone.Gain_PropertyID)
                {
                    return new[] { up.Item1, C1Packet.BytesToObject(Constants.EDataType.Decimal, set.ValueArray).ToString() };
                }
            }
            return null;
        }

        public void Disconnect()
        {
            _tunnel.DisconnectFromDevice(_connection);
        }
    }

    public class ConversionDataTunnelTests
    {
        internal static byte[] ReadFrame(NetworkStream stream)
        {
            var frame = new MemoryStream();
            stream.ReadTimeout = 5000;
            int b;
            do
            {
                b = stream.ReadByte();
                Assert.True(b >= 0, "the connection closed");
                frame.WriteByte((byte)b);
            }
            while (b != 0x02);
            return frame.ToArray();
        }

        [Fact]
        public void TurnsARoomRCommandIntoEpaAndTheReplyBackIntoRoomR()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            AppDomain domain;
            string config;
            ConversionTunnelUser user = ConversionTunnelUser.Start<ConversionTunnelUser>(out domain, out config);
            try
            {
                Assert.Equal(DataTunnelCommon.EStatusValue.Success, user.Connect(port));
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    NetworkStream stream = unit.GetStream();
                    byte[] connectFrame = ReadFrame(stream);
                    Assert.Equal(Tuple.Create(C1LocatorCommon.EDeviceType.Telvevan, (ushort)3), C1LocatorCommon.IsDataEPA(connectFrame));

                    Assert.Equal(DataTunnelCommon.EStatusValue.MessagePending, user.SendMicGain(-10.5m));
                    byte[] gainFrame = ReadFrame(stream);
                    var packet = new EPATimp2RoomR_V3.CommPacketStructure(new EPATimp2RoomR_V3.EPPT2RoomRCommon());
                    Assert.True(packet.SetDataFromStream(gainFrame));
                    var ep = new EPATimpProtocol_V3.CEPCmd();
                    ep.SetEPACommandPayload(packet.PayloadData);
                    Assert.Equal("Mic 1", ep.EP.EP_GN);
                    Assert.Equal("-10.5", ep.EP.EP_PV);

                    // The unit reports the gain back with the same frame, which arrives in two reads.
                    stream.Write(gainFrame, 0, 12);
                    Thread.Sleep(200);
                    stream.Write(gainFrame, 12, gainFrame.Length - 12);
                    string[] up = user.NextSetValueUp();
                    Assert.NotNull(up);
                    Assert.Equal("127.0.0.1:" + port, up[0]);
                    Assert.Equal("-10.5", up[1]);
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
