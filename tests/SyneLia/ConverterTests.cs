using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RmrProtocol_V10;
using SyneLia;
using VelviRix;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.SyneLiaV6
{
    public class ConverterTests
    {
        private static CLocationID Location(params CIDNode[] nodes)
        {
            return new CLocationID { VersionNumber = 1, Count = (byte)nodes.Length, IDNode = nodes };
        }

        private static CMicrophone Microphone()
        {
            return new CMicrophone { ID = 1, ChannelName = "Mic 2", LocationID = Location(new CIDNode { Type = 1104, ObjectID = 0 }, new CIDNode { Type = 1004, ObjectID = 1 }) };
        }

        /// <summary>
        /// One box (box number 1) with the second microphone of its first room, and the VTable
        /// that names the box.
        /// </summary>
        private static EPAT2RoomR Converter(out CVTable vtable)
        {
            CTimpDeviceProps device = new CTimpDeviceProps { Name = "Box1", SerialNumber = "S-1", DID = 1, VoipLanPort = 2, LongDistancePlink = true, LocationID = Location(new CIDNode { Type = 1104, ObjectID = 0 }) };
            CSubroom subroom = new CSubroom { AudioConfigurations = new[] { new CAudioConfiguration { Microphones = new[] { Microphone() } } } };
            vtable = new CVTable { VTableDevice = new[] { new CVTableDevice { Name = "Box1", SerialNumber = "S-1", IDNode = new CIDNode { Type = 1104, ObjectID = 1 } } } };
            return new EPAT2RoomR { Kernel = new CKernel { TimpDevicePropObjs = new[] { device }, PhysicalRooms = new[] { new CPhysicalRoom { Subrooms = new[] { subroom } } } } };
        }

        [Fact]
        public void SetValueOfAnInputsGainGoesToEpaAndBack()
        {
            CVTable vtable;
            EPAT2RoomR converter = Converter(out vtable);
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, -3.5m);
            CSetValue set = new CSetValue { LocationID = Microphone().LocationID, PropertyID = CMicrophone.Gain_PropertyID, PropertyTypeID = (byte)Constants.EDataType.Decimal, ValueArrayLength = (uint)value.Length, ValueArray = value };

            List<byte[]> packets;
            Assert.True(converter.ConvertToEPA(set, out packets, vtable));
            CommPacketStructure frame = new CommPacketStructure();
            Assert.True(frame.SetDataFromStream(packets.Single()));
            Assert.Equal((uint)SyneLia.Constants.EPayloadType.EPCmd, frame.CommandType);

            IRCommand command;
            bool notSupported;
            Assert.True(converter.ConvertFromEpa(vtable, packets.Single(), out command, out notSupported));
            CSetValue back = Assert.IsType<CSetValue>(command);
            Assert.Equal(set.LocationID, back.LocationID);
            Assert.Equal(CMicrophone.Gain_PropertyID, back.PropertyID);
            Assert.Equal(-3.5m, C1Packet.BytesToObject((Constants.EDataType)back.PropertyTypeID, back.ValueArray));
        }

        [Fact]
        public void BoxBlocksConfigStringIsReadBackEqual()
        {
            CBoxDev box = new CBoxDev { ID = 5 };
            box.BoxDevUNIT.UNIT_VOIP_MODE = 1;
            box.BoxDevETHERNET_PORT.ETHERNET_PORT_STATIC_IP = "10.0.0.5";
            box.BoxDevDANTE.DANTE_BDNAME1 = "Room, left";
            box.BoxDevTLS_CERTIFICATES.TLS_CERTIFICATES_LOCAL_CERT = "local.pem";
            string configString = string.Empty;
            box.GetEPAConfigString(ref configString);
            Assert.Contains("116,5,7,1,Room, left\r\n", configString);

            CBoxDev back = new CBoxDev();
            Assert.True(back.SetEPAConfigString(configString));
            Assert.Equal(box, back);
            string backString = string.Empty;
            back.GetEPAConfigString(ref backString);
            Assert.Equal(configString, backString);

            // A parameter the box does not configure (the unit's MAC) is not read.
            Assert.False(back.SetEPAConfigString("116,5,1,4,00:11:22:33:44:55\r\n"));
        }

        [Fact]
        public void ItServesFirmwareVersion6()
        {
            Assert.Equal(6, new EPAT2RoomR().GetMaxSupportedFirmwareVersion());
        }

        [Fact]
        public void FrameIsReadBackAndRefusedWhenCutOrWithoutItsStartByte()
        {
            CUPLOADCmd upload = new CUPLOADCmd();
            upload.UPLOAD.UPLOAD_BXN = "Box1";
            upload.UPLOAD.UPLOAD_FT = (decimal)EPAT2RoomR.EUploadDownloadFileTypes.Live;
            upload.UPLOAD.UPLOAD_PV = "live.tgz";
            upload.UPLOAD.UPLOAD_BXNL = upload.UPLOAD.UPLOAD_BXN.Length;
            upload.UPLOAD.UPLOAD_PVL = upload.UPLOAD.UPLOAD_PV.Length;
            string payload = string.Empty;
            upload.GetEPACommandPayload(ref payload);
            byte[] data = new CommPacketStructure { CommandType = 14, PacketType = 2, PayloadData = payload }.GetDataStream();

            CommPacketStructure frame = new CommPacketStructure();
            Assert.True(frame.SetDataFromStream(data));
            Assert.Equal(14u, frame.CommandType);
            Assert.Equal(2u, frame.PacketType);
            CUPLOADCmd back = new CUPLOADCmd();
            back.SetEPACommandPayload(frame.PayloadData);
            Assert.Equal(upload, back);

            Assert.False(frame.SetDataFromStream(data.Take(data.Length - 1).ToArray()));
            Assert.Equal(CommPacketStructure.EErrorCodes.ArrayTooSmall, frame.LastError);
            data[0] = 0x02;
            Assert.False(frame.SetDataFromStream(data));
            Assert.Equal(CommPacketStructure.EErrorCodes.InvalidStartByte, frame.LastError);
        }

        [Fact]
        public void CommandsTheVersionDoesNotConvertAreFlagged()
        {
            CVTable vtable;
            byte[] data = new CommPacketStructure { CommandType = (uint)SyneLia.Constants.EPayloadType.ENGCmd }.GetDataStream();
            IRCommand command;
            bool notSupported;
            Converter(out vtable).ConvertFromEpa(vtable, data, out command, out notSupported);
            Assert.True(notSupported);
            Assert.Null(command);
        }

        [Fact]
        public void KernelGoesToCsvFilesAndLiveValuesReadTheBoxBack()
        {
            string directory = Path.Combine(Path.GetTempPath(), "V6Csv" + Guid.NewGuid().ToString("N"));
            try
            {
                CVTable vtable;
                EPAT2RoomR converter = Converter(out vtable);
                uint error = 0;
                CVTable none = null;
                Assert.False(converter.ConvertToCSV(ref none, directory, ref error, false));
                Assert.Equal((uint)EPAT2RoomR.EErrorCodes.VTableIsNull, error);
                Assert.False(new EPAT2RoomR().ConvertToCSV(ref vtable, directory, ref error, false));
                Assert.Equal((uint)EPAT2RoomR.EErrorCodes.KernelIsNull, error);

                error = 0;
                Assert.True(converter.ConvertToCSV(ref vtable, directory, ref error, false));
                List<IRCommand> commands = new List<IRCommand>();
                CVTableCmd vtableCmd = new CVTableCmd();
                Assert.True(converter.ConvertLiveValues(directory, ref commands, ref error, ref vtableCmd));
                Assert.Equal("S-1", vtableCmd.VTable.VTableDevice.Single().SerialNumber);
                Assert.Same(vtableCmd, commands.First());
                CSetValue port = commands.OfType<CSetValue>().Single(c => c.PropertyID == CTimpDeviceProps.VoipLanPort_PropertyID);
                Assert.Equal(2, C1Packet.BytesToObject((Constants.EDataType)port.PropertyTypeID, port.ValueArray));
                CSetValue plink = commands.OfType<CSetValue>().Single(c => c.PropertyID == CTimpDeviceProps.LongDistancePlink_PropertyID);
                Assert.Equal(true, C1Packet.BytesToObject((Constants.EDataType)plink.PropertyTypeID, plink.ValueArray));
            }
            finally
            {
                if (Directory.Exists(directory))
                {
                    Directory.Delete(directory, true);
                }
            }
        }

        [Fact]
        public void AFilterBlockEqualToOneInASetIsFoundThere()
        {
            Assert.Contains(new CFILTER(), new HashSet<CFILTER> { new CFILTER() });
        }

        [Fact]
        public void AVoipUpdateGoesBackToTheBoxAsAVoipUpdate()
        {
            CVTable vtable;
            EPAT2RoomR converter = Converter(out vtable);
            CVOIPUPDATECmd update = new CVOIPUPDATECmd();
            update.VOIPUPDATE.VOIPUPDATE_BXN = "Box1";
            string payload = string.Empty;
            update.GetEPACommandPayload(ref payload);
            byte[] data = new CommPacketStructure { CommandType = (uint)SyneLia.Constants.EPayloadType.VOIPUPDATECmd, PayloadData = payload }.GetDataStream();

            IRCommand command;
            bool notSupported;
            Assert.True(converter.ConvertFromEpa(vtable, data, out command, out notSupported));
            List<byte[]> packets;
            Assert.True(converter.ConvertToEPA(command, out packets, vtable));
            CommPacketStructure frame = new CommPacketStructure();
            Assert.True(frame.SetDataFromStream(packets.Single()));
            Assert.Equal((uint)SyneLia.Constants.EPayloadType.VOIPUPDATECmd, frame.CommandType);
        }
    }
}
