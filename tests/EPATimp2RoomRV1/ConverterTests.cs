using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EPATimp2RoomR_V1;
using EPATimpProtocol_V1;
using RmrProtocol_V10;
using Xunit;
using V1 = EPATimp2RoomR_V1.Constants.EDataType;

namespace Tests.EPATimp2RoomRV1
{
    public class ConverterTests
    {
        internal static CKernel KernelWithOneDevice()
        {
            CTimpDeviceProps device = new CTimpDeviceProps { ID = 0, Name = "Box1", SerialNumber = "S-1", LocateTimeout = 45, EnableFTP = true };
            device.SetLocationNodes(new CIDNode[0]);
            return new CKernel { TimpDevicePropObjs = new[] { device } };
        }

        private static EPAT2RoomR Converter()
        {
            return new EPAT2RoomR { Kernel = KernelWithOneDevice() };
        }

        /// <summary>
        /// The gain block of input 3 on the stack's first device.
        /// </summary>
        private static CLocationID InputGain()
        {
            CLocationID location = new CLocationID();
            location.VersionNumber = 1;
            location.Count = 3;
            location.IDNode = new[]
            {
                new CIDNode { Type = (uint)V1.TYPE_BOX_CONTROL, ObjectID = 0 },
                new CIDNode { Type = (uint)V1.eObjTypeEInput, ObjectID = 2 },
                new CIDNode { Type = (uint)V1.TYPE_IN_PORT, ObjectID = 0 },
            };
            return location;
        }

        internal static CSetValue SetGain(decimal gain)
        {
            byte[] value = C1Packet.ObjectToBytes(RmrProtocol_V10.Constants.EDataType.Decimal, gain);
            return new CSetValue { LocationID = InputGain(), PropertyID = CInput.Gain_PropertyID, PropertyTypeID = (byte)RmrProtocol_V10.Constants.EDataType.Decimal, ValueArrayLength = (uint)value.Length, ValueArray = value };
        }

        [Fact]
        public void SetValueOfAnInputsGainGoesToEpaAndBack()
        {
            EPAT2RoomR converter = Converter();
            List<byte[]> packets;
            Assert.True(converter.ConvertToEPA(SetGain(-3.5m), out packets, null));

            IRCommand command;
            bool notSupported;
            Assert.True(converter.ConvertFromEpa(null, packets.Single(), out command, out notSupported));
            CSetValue back = Assert.IsType<CSetValue>(command);
            Assert.False(notSupported);
            Assert.Equal(InputGain(), back.LocationID);
            Assert.Equal(CInput.Gain_PropertyID, back.PropertyID);
            Assert.Equal(-3.5m, C1Packet.BytesToObject(back.PropertyTypeID, back.ValueArray));
        }

        [Fact]
        public void GetValueAndTheDevicesReplyAreReadBack()
        {
            EPAT2RoomR converter = Converter();
            CGetValue get = new CGetValue { LocationID = InputGain(), PropertyID = CInput.Gain_PropertyID };
            List<byte[]> packets;
            Assert.True(converter.ConvertToEPA(get, out packets, null));
            IRCommand command;
            bool notSupported;
            Assert.True(converter.ConvertFromEpa(null, packets.Single(), out command, out notSupported));
            CGetValue back = Assert.IsType<CGetValue>(command);
            Assert.Equal(InputGain(), back.LocationID);
            Assert.Equal(CInput.Gain_PropertyID, back.PropertyID);

            // The device answers the query with the same endpoint and the value.
            CommPacketStructure query = new CommPacketStructure(packets.Single());
            CEPCmd reply = new CEPCmd();
            reply.SetEPACommandPayload(query.PayloadData);
            reply.EP.EP_PV = "-12";
            reply.EP.EP_PVL = reply.EP.EP_PV.Length;
            string payload = string.Empty;
            reply.GetEPACommandPayload(ref payload);
            byte[] answer = new CommPacketStructure { CommandType = query.CommandType, PacketType = (uint)EPAT2RoomR.EPacketType.RESPONSE, Status = 1, PayloadData = payload }.GetDataStream();
            Assert.True(converter.ConvertFromEpa(null, answer, out command, out notSupported));
            CSetValue value = Assert.IsType<CSetValue>(command);
            Assert.Equal(InputGain(), value.LocationID);
            Assert.Equal(-12m, C1Packet.BytesToObject(value.PropertyTypeID, value.ValueArray));
        }

        [Fact]
        public void KernelGoesToCsvFilesAndLiveValuesReadThemBack()
        {
            string directory = Path.Combine(Path.GetTempPath(), "V1Csv" + Guid.NewGuid().ToString("N"));
            try
            {
                EPAT2RoomR converter = Converter();
                CVTable vtable = new CVTable();
                uint error = 0;
                Assert.True(converter.ConvertToCSV(ref vtable, directory, ref error, false));
                Assert.NotEmpty(Directory.GetFiles(directory, "*.csv"));

                List<IRCommand> commands = new List<IRCommand>();
                CVTableCmd vtableCmd = new CVTableCmd();
                Assert.True(converter.ConvertLiveValues(directory, ref commands, ref error, ref vtableCmd));
                Assert.Equal("Box1", vtableCmd.VTable.VTableDevice.Single().Name);
                CSetValue timeout = commands.OfType<CSetValue>().Single(c => c.PropertyID == CTimpDeviceProps.LocateTimeout_PropertyID);
                Assert.Equal(45u, C1Packet.BytesToObject(timeout.PropertyTypeID, timeout.ValueArray));
                CSetValue ftp = commands.OfType<CSetValue>().Single(c => c.PropertyID == CTimpDeviceProps.EnableFTP_PropertyID);
                Assert.Equal(true, C1Packet.BytesToObject(ftp.PropertyTypeID, ftp.ValueArray));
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
        public void CommandsTheVersionDoesNotSupportAreFlagged()
        {
            EPAT2RoomR converter = Converter();
            CUPLOADCmd upload = new CUPLOADCmd();
            upload.UPLOAD.UPLOAD_BXN = "Box1";
            upload.UPLOAD.UPLOAD_BXNL = 4;
            string payload = string.Empty;
            upload.GetEPACommandPayload(ref payload);
            byte[] frame = new CommPacketStructure { CommandType = (uint)EPAT2RoomR.EPATCommand.CMD_UPLOAD, PacketType = (uint)EPAT2RoomR.EPacketType.CMD, PayloadData = payload }.GetDataStream();

            IRCommand command;
            bool notSupported;
            Assert.False(converter.ConvertFromEpa(null, frame, out command, out notSupported));
            Assert.True(notSupported);

            // A RoomR command with no version 1 EPA command gives no frame.
            List<byte[]> packets;
            Assert.False(converter.ConvertToEPA(new CHeartBeat(), out packets, null));
            Assert.Empty(packets);
        }

        [Fact]
        public void ItServesFirmwareVersion1()
        {
            Assert.Equal(1, new EPAT2RoomR().GetMaxSupportedFirmwareVersion());
        }
    }
}
