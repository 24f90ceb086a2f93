using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BrilaTor;
using CalsaFen;
using EPPT2RoomR_V3;
using EpptProtocol_V3;
using GRHandler;
using RmrProtocol_V10;
using Tests.BrilaTor;
using Tests.EPADeviceHandlerTests;
using Tests.EPPT2RoomRV3;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.GRHandlerTests
{
    /// <summary>
    /// The program's side of the GR handler, in an application domain of its own whose
    /// configuration declares the data tunnel's and the handlers' sections.
    /// </summary>
    public class GRUser : MarshalByRefObject
    {
        private GRHandler.GRHandler _handler;
        private string _connection;
        private readonly BlockingCollection<C1Packet.SPacket> _up = new BlockingCollection<C1Packet.SPacket>();

        /// <summary>
        /// Connects as admin to the GreenRiver unit of device ID 7 on the port.
        /// </summary>
        public DataTunnelCommon.EStatusValue Connect(int port)
        {
            _handler = new GRHandler.GRHandler();
            _handler.DataReceived_S += (connection, family, status, type, packet) => _up.Add(packet);
            var connect = new CConnect { SuccessStatus = true };
            connect.Connection.UsrName = "admin";
            connect.Connection.Password = "secret";
            connect.Connection.DeviceID = 7;
            _connection = "127.0.0.1:" + port;
            var discovery = new BasicDiscoveryData("S-7", "127.0.0.1", "GR", 0, (Constants.EDataType)CGreenRiver.GreenRiverType, "3.0.0", (ushort)port);
            return _handler.ConnectToDevice_S(C1LocatorCommon.EDeviceType.eEPP500, _connection, connect.GetPacketData(), "admin", "secret", discovery);
        }

        /// <summary>
        /// Sets the gain of the third input of the stack's GreenRiver.
        /// </summary>
        public void SendInputGain(float gain)
        {
            _handler.Kernel = new CKernel { Devices = new[] { LocationTests.GreenRiver().GRDevice } };
            _handler.SendCommandToDevice_S(_connection, DataTunnelCommon.EDataType.Command, InputGain(gain).GetPacketData());
        }

        internal static CSetValue InputGain(float gain)
        {
            return LocationTests.Set(LocationTests.GreenRiver().GetBasicMicrophone(2).LocationID, 2, gain);
        }

        /// <summary>
        /// The gain of the next set-value that comes up from the handler, or null.
        /// </summary>
        public float? NextGainUp()
        {
            C1Packet.SPacket packet;
            while (_up.TryTake(out packet, 10000))
            {
                var set = Common.Helpers.Decoder.CommandDecoder(packet).Item2 as CSetValue;
                if (set != null && set.LocationID.Equals(InputGain(0).LocationID))
                {
                    return BitConverter.ToSingle(set.ValueArray, 0);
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
    public class GRHandlerTests
    {
        [Fact]
        public void ConnectsThroughGREpptConverterWhoseCommandFormsTakeASetValueToEpptAndBack()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            AppDomain domain;
            string config;
            GRUser user = ConversionTunnelUser.Start<GRUser>(out domain, out config, HandlerUser.ConfigText);
            try
            {
                Assert.Equal(DataTunnelCommon.EStatusValue.Pending, user.Connect(port));
                using (TcpClient unit = listener.AcceptTcpClient())
                {
                    NetworkStream stream = unit.GetStream();
                    byte[] signIn = ConversionDataTunnelTests.ReadFrame(stream);
                    Assert.Equal(Tuple.Create(C1LocatorCommon.EDeviceType.GreenRiver, (ushort)0), C1LocatorCommon.IsDataEPA(signIn));
                    Assert.Equal((uint)EPPT2RoomRCommon.ECommands.AUTHENTICATION_CMD, new CommPacketStructure(signIn).CommandType);

                    user.SendInputGain(-3.5f);
                    byte[] frame = ConversionDataTunnelTests.ReadFrame(stream);
                    var packet = new CommPacketStructure(frame);
                    Assert.Equal((uint)EPPT2RoomRCommon.ECommands.EP_CMD, packet.CommandType);
                    Assert.Equal(7u, packet.DestinationAddress);
                    var ep = new CEPCmd();
                    ep.SetEPACommandPayload(packet.PayloadData);
                    Assert.Equal(new decimal[] { 1, 3, 1, 1, -3.5m }, new[] { ep.EP.EP_EPT, ep.EP.EP_EPN, ep.EP.EP_BN, ep.EP.EP_PN, ep.EP.EP_PV });

                    // The converter reads the frame back as the same set-value, and so does the
                    // handler when the unit reports it.
                    var converter = new GREpptConverter { Kernel = new CKernel { Devices = new[] { LocationTests.GreenRiver().GRDevice } } };
                    IRCommand back;
                    bool notSupported;
                    Assert.True(converter.ConvertFromEpa(null, frame, out back, out notSupported));
                    CSetValue set = Assert.IsType<CSetValue>(back);
                    Assert.Equal(GRUser.InputGain(0).LocationID, set.LocationID);
                    Assert.Equal(-3.5f, BitConverter.ToSingle(set.ValueArray, 0));

                    stream.Write(frame, 0, frame.Length);
                    Assert.Equal(-3.5f, user.NextGainUp());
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
