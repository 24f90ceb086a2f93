using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BrilaTor;
using CalsaFen;
using HandlerUtils;
using RmrProtocol_V10;
using Tests.BrilaTor;
using Tests.HandlerUtilsTests;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.EPADeviceHandlerTests
{
    /// <summary>
    /// The program's side of the handler, as the communication managers use it. It runs in an
    /// application domain of its own, whose configuration file holds the data tunnel's section.
    /// </summary>
    public class HandlerUser : MarshalByRefObject
    {
        /// <summary>
        /// The sections the program's configuration declares for the data tunnel and the handlers.
        /// </summary>
        internal const string ConfigText =
            "<configuration><configSections>" +
            "<section name=\"CDataTunnelSettings\" type=\"LocatorUtils.ConfigSections.CDataTunnelSettings, LocatorUtils\" />" +
            "<section name=\"HandlerSettings\" type=\"HandlerUtils.ConfigSections.HandlerSettings, HandlerUtils\" />" +
            "</configSections><CDataTunnelSettings /><HandlerSettings /></configuration>";

        private EPADeviceHandler.EPADeviceHandler _handler;
        private string _connection;
        private readonly BlockingCollection<C1Packet.SPacket> _up = new BlockingCollection<C1Packet.SPacket>();

        /// <summary>
        /// Connects as admin to the unit on the port, whose discovery data report the firmware
        /// version.
        /// </summary>
        public DataTunnelCommon.EStatusValue Connect(int port, int version)
        {
            _handler = new EPADeviceHandler.EPADeviceHandler();
            _handler.DataReceived_S += (connection, family, status, type, packet) => _up.Add(packet);
            var connect = new CConnect { SuccessStatus = true };
            connect.Connection.UsrName = "admin";
            connect.Connection.Password = "secret";
            _connection = "127.0.0.1:" + port;
            var discovery = new BasicDiscoveryData("S-1", "127.0.0.1", "Box1", 0, Constants.EDataType.eDtTIMP013, version + ".0.0.0", (ushort)port);
            return _handler.ConnectToDevice_S(C1LocatorCommon.EDeviceType.eAGDM3, _connection, connect.GetPacketData(), "admin", "secret", discovery);
        }

        /// <summary>
        /// Hands the handler a stack of that version's converter tests and sets the gain of its
        /// input or microphone.
        /// </summary>
        public void SendGain(int version, decimal gain)
        {
            CSetValue set;
            if (version == 1)
            {
                _handler.Kernel = EPATimp2RoomRV1.ConverterTests.KernelWithOneDevice();
                set = EPATimp2RoomRV1.ConverterTests.SetGain(gain);
            }
            else
            {
                CLocationID location;
                uint property;
                if (version == 2)
                {
                    _handler.Kernel = BraveRexV2.ConverterTests.KernelWithOneDevice();
                    location = BraveRexV2.ConverterTests.Endpoint(BraveRex.Constants.EDataType.Input, 2);
                    property = CInput.Gain_PropertyID;
                }
                else
                {
                    _handler.Kernel = CyviViaV5.ConverterTests.MakeKernel();
                    location = _handler.Kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].LocationID;
                    property = CMicrophone.Gain_PropertyID;
                }
                byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, gain);
                set = new CSetValue { LocationID = location, PropertyID = property, PropertyTypeID = (byte)Constants.EDataType.Decimal, ValueArrayLength = (uint)value.Length, ValueArray = value };
            }
            _handler.SendCommandToDevice_S(_connection, DataTunnelCommon.EDataType.Command, set.GetPacketData(), true);
        }

        /// <summary>
        /// Asks the unit for its logs, as the application does.
        /// </summary>
        public void RequestLogs()
        {
            _handler.SendCommandToDevice_S(_connection, DataTunnelCommon.EDataType.Command, new CGetLog().GetPacketData());
        }

        /// <summary>
        /// Has the handler update the unit's firmware with the file.
        /// </summary>
        public void UpdateFirmware(string name, byte[] firmware)
        {
            var update = new CFirmwareUpdate { Name = name, FirmwareLength = (uint)firmware.Length };
            update.Firmware = firmware;
            _handler.SendCommandToDevice_S(_connection, DataTunnelCommon.EDataType.Command, update.GetPacketData());
        }

        /// <summary>
        /// The next command of the type that comes up from the handler, as text: a set-value's
        /// value, a log's name and content, or a connect's success; null when none comes.
        /// </summary>
        public string NextUp(Constants.EPayloadType type)
        {
            C1Packet.SPacket packet;
            while (_up.TryTake(out packet, 10000))
            {
                object command = Common.Helpers.Decoder.CommandDecoder(packet).Item2;
                var set = command as CSetValue;
                var log = command as CGetLog;
                var connect = command as CConnect;
                if (set != null && type == Constants.EPayloadType.SetValue)
                {
                    return C1Packet.BytesToObject(Constants.EDataType.Decimal, set.ValueArray).ToString();
                }
                if (log != null && type == Constants.EPayloadType.GetLog)
                {
                    return log.Name + ":" + Encoding.ASCII.GetString(log.SystemLog);
                }
                if (connect != null && type == Constants.EPayloadType.Connect)
                {
                    return connect.SuccessStatus.ToString();
                }
            }
            return null;
        }

        public void Disconnect()
        {
            _handler.DisconnectFromDevice(_connection);
            _handler.Dispose();
        }
    }

    // Documents are read through ZenteZo's zipped-XML reader, which uses one Temp.xml in the temp folder.
    [Collection("Temp.xml")]
    public class EPADeviceHandlerTests
    {
        /// <summary>
        /// Starts the program's side and a listener playing the unit, connects them with discovery
        /// data of the version and hands the unit's end of the connection to the test.
        /// </summary>
        private static void WithUnit(int version, Action<HandlerUser, NetworkStream> test)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            AppDomain domain;
            string config;
            HandlerUser user = ConversionTunnelUser.Start<HandlerUser>(out domain, out config, HandlerUser.ConfigText);
            try
            {
                Assert.Equal(DataTunnelCommon.EStatusValue.Pending, user.Connect(port, version));
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    test(user, unit.GetStream());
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

        [Theory]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        public void SignsInWithTheConverterOfTheUnitsVersion(int version)
        {
            WithUnit(version, (user, unit) =>
            {
                byte[] signIn = ConversionDataTunnelTests.ReadFrame(unit);
                Assert.Equal(Tuple.Create(C1LocatorCommon.EDeviceType.Telvevan, (ushort)version), C1LocatorCommon.IsDataEPA(signIn));
                Assert.Contains("admin,secret", Encoding.ASCII.GetString(signIn));
            });
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(5)]
        public void ASetValueGoesOutAsEpaAndTheUnitsAnswerComesBackAsRoomR(int version)
        {
            WithUnit(version, (user, unit) =>
            {
                if (version >= 3)
                {
                    ConversionDataTunnelTests.ReadFrame(unit);
                }
                user.SendGain(version, -7.5m);
                byte[] frame = ConversionDataTunnelTests.ReadFrame(unit);
                Assert.Equal(Tuple.Create(C1LocatorCommon.EDeviceType.Telvevan, (ushort)version), C1LocatorCommon.IsDataEPA(frame));
                Assert.Contains("-7.5", Encoding.ASCII.GetString(frame));

                // The unit reports the value back with the same frame.
                unit.Write(frame, 0, frame.Length);
                Assert.Equal("-7.5", user.NextUp(Constants.EPayloadType.SetValue));
            });
        }

        /// <summary>
        /// The unit answers the sign-in with its status: accepted, the handler asks it for the
        /// table of its devices; refused, the failed connect comes up and the connection closes.
        /// </summary>
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        public void TheUnitsAnswerToTheSignInLeadsToItsTableOrToAFailedConnect(uint status)
        {
            WithUnit(5, (user, unit) =>
            {
                var signIn = new CyviVia.CommPacketStructure(new CyviVia.EPPT2RoomRCommon(), null);
                Assert.True(signIn.SetDataFromStream(ConversionDataTunnelTests.ReadFrame(unit)));
                signIn.Status = status;
                byte[] answer = signIn.GetDataStream();
                unit.Write(answer, 0, answer.Length);
                if (status == 1)
                {
                    var request = new CyviVia.CommPacketStructure(new CyviVia.EPPT2RoomRCommon(), null);
                    Assert.True(request.SetDataFromStream(ConversionDataTunnelTests.ReadFrame(unit)));
                    var upload = new ZenteZo.CUPLOADCmd();
                    upload.SetEPACommandPayload(request.PayloadData);
                    Assert.Equal(new[] { "Box1", "vboxtable.txt" }, new[] { upload.UPLOAD.UPLOAD_BXN, upload.UPLOAD.UPLOAD_PV });
                }
                else
                {
                    Assert.Equal("False", user.NextUp(Constants.EPayloadType.Connect));
                    unit.ReadTimeout = 5000;
                    Assert.Equal(-1, unit.ReadByte());
                }
            });
        }

        /// <summary>
        /// Asked for its logs, the unit names its log archive, which the handler fetches over FTP
        /// and hands up file by file; a firmware update puts its file on the unit over FTP, then
        /// tells the unit to install it.
        /// </summary>
        [Fact]
        public void FetchesTheLogArchiveFromAndPushesFirmwareToTheUnitsFtpServer()
        {
            string dir = FileTransferTests.TempDir();
            File.WriteAllText(Path.Combine(dir, "messages.log"), "boot ok");
            string archive = HandlerUtils.HandlerUtils.CompressTranslatedFiles("logs", dir).Item1;
            using (var ftp = new FileTransferTests.FtpUnit("admin", "secret"))
            {
                ftp.Files["/[Box1]syslog_all.tgz"] = File.ReadAllBytes(archive);
                WithUnit(5, (user, unit) =>
                {
                    ConversionDataTunnelTests.ReadFrame(unit);
                    user.RequestLogs();
                    var request = new CyviVia.CommPacketStructure(new CyviVia.EPPT2RoomRCommon(), null);
                    Assert.True(request.SetDataFromStream(ConversionDataTunnelTests.ReadFrame(unit)));
                    var upload = new ZenteZo.CUPLOADCmd();
                    upload.SetEPACommandPayload(request.PayloadData);
                    Assert.Equal("syslog_all.tgz", upload.UPLOAD.UPLOAD_BXN);

                    // The unit's archive is named for its box.
                    upload.UPLOAD.UPLOAD_BXN = "[Box1]syslog_all.tgz";
                    upload.UPLOAD.UPLOAD_BXNL = upload.UPLOAD.UPLOAD_BXN.Length;
                    string payload = string.Empty;
                    upload.GetEPACommandPayload(ref payload);
                    request.PayloadData = payload;
                    byte[] answer = request.GetDataStream();
                    unit.Write(answer, 0, answer.Length);
                    Assert.Equal("[Box1]messages.log:boot ok", user.NextUp(Constants.EPayloadType.GetLog));
                    Assert.Contains("RETR /[Box1]syslog_all.tgz", ftp.Commands);

                    byte[] firmware = Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray();
                    user.UpdateFirmware("cp2_gpio-v2.bin", firmware);
                    byte[] install = ConversionDataTunnelTests.ReadFrame(unit);
                    Assert.Equal(Tuple.Create(C1LocatorCommon.EDeviceType.Telvevan, (ushort)5), C1LocatorCommon.IsDataEPA(install));
                    Assert.Equal(firmware, ftp.Files["/cp2_gpio-v2.bin"]);
                });
            }
        }
    }
}
