using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveRex;
using EPATimpProtocol_V2;
using RmrProtocol_V10;
using Xunit;
using V2 = BraveRex.Constants.EDataType;

namespace Tests.BraveRexV2
{
    public class ConverterTests
    {
        internal static CKernel KernelWithOneDevice()
        {
            CTimpDeviceProps device = new CTimpDeviceProps { ID = 0, Name = "Box1", SerialNumber = "S-1", DeviceType = (ushort)V2.Timp128, LocateTimeout = 45 };
            return new CKernel { TimpDevicePropObjs = new[] { device } };
        }

        private static EPAT2RoomR Converter()
        {
            return new EPAT2RoomR { Kernel = KernelWithOneDevice() };
        }

        internal static CLocationID Endpoint(V2 type, uint index)
        {
            CLocationID location = new CLocationID();
            location.VersionNumber = 1;
            location.Count = 2;
            location.IDNode = new[]
            {
                new CIDNode { Type = (uint)V2.TimpDeviceProps, ObjectID = 0 },
                new CIDNode { Type = (uint)type, ObjectID = index },
            };
            return location;
        }

        private static IRCommand Answer(string box, ushort ept, ushort epn, string value)
        {
            CEPCmd reply = new CEPCmd();
            reply.EP.EP_BXN = box;
            reply.EP.EP_BXNL = box.Length;
            reply.EP.EP_EPT = ept;
            reply.EP.EP_EPN = epn;
            reply.EP.EP_BN = (ushort)BraveRex.Constants.EC_EPAEndPointBlock.EC_EPABlock_Level;
            reply.EP.EP_PN = 1;
            reply.EP.EP_PV = value;
            reply.EP.EP_PVL = value.Length;
            string payload = string.Empty;
            reply.GetEPACommandPayload(ref payload);
            byte[] frame = new CommPacketStructure { CommandType = (uint)EPAT2RoomR.EPATCommand.CMD_EP, PacketType = (uint)EPAT2RoomR.EPacketType.RESPONSE, Status = 1, PayloadData = payload }.GetDataStream();
            IRCommand command;
            bool notSupported;
            Converter().ConvertFromEpa(null, frame, out command, out notSupported);
            return command;
        }

        [Fact]
        public void SetValueOfAnInputsGainGoesToEpaAndBack()
        {
            EPAT2RoomR converter = Converter();
            byte[] value = C1Packet.ObjectToBytes(RmrProtocol_V10.Constants.EDataType.Decimal, -3.5m);
            CSetValue set = new CSetValue { LocationID = Endpoint(V2.Input, 2), PropertyID = CInput.Gain_PropertyID, PropertyTypeID = (byte)RmrProtocol_V10.Constants.EDataType.Decimal, ValueArrayLength = (uint)value.Length, ValueArray = value };
            List<byte[]> packets;
            Assert.True(converter.ConvertToEPA(set, out packets, null));

            IRCommand command;
            bool notSupported;
            Assert.True(converter.ConvertFromEpa(null, packets.Single(), out command, out notSupported));
            CSetValue back = Assert.IsType<CSetValue>(command);
            Assert.Equal(Endpoint(V2.Input, 2), back.LocationID);
            Assert.Equal(CInput.Gain_PropertyID, back.PropertyID);
            Assert.Equal(-3.5m, C1Packet.BytesToObject(back.PropertyTypeID, back.ValueArray));
        }

        [Fact]
        public void GetValueAndTheDevicesReplyAreReadBack()
        {
            EPAT2RoomR converter = Converter();
            CGetValue get = new CGetValue { LocationID = Endpoint(V2.Microphone, 4), PropertyID = CInput.Gain_PropertyID };
            List<byte[]> packets;
            Assert.True(converter.ConvertToEPA(get, out packets, null));
            IRCommand command;
            bool notSupported;
            Assert.True(converter.ConvertFromEpa(null, packets.Single(), out command, out notSupported));
            CGetValue back = Assert.IsType<CGetValue>(command);
            Assert.Equal(Endpoint(V2.Microphone, 4), back.LocationID);
            Assert.Equal(CInput.Gain_PropertyID, back.PropertyID);

            // The device answers for its fifth microphone (endpoint type 1) with the gain.
            CSetValue reply = Assert.IsType<CSetValue>(Answer("Box1", 1, 5, "-20"));
            Assert.Equal(Endpoint(V2.Microphone, 4), reply.LocationID);
            Assert.Equal(-20m, C1Packet.BytesToObject(reply.PropertyTypeID, reply.ValueArray));
        }

        [Fact]
        public void KernelGoesToCsvFilesAndLiveValuesReadThemBack()
        {
            string directory = Path.Combine(Path.GetTempPath(), "V2Csv" + Guid.NewGuid().ToString("N"));
            try
            {
                EPAT2RoomR converter = Converter();
                CVTable vtable = new CVTable();
                uint error = 0;
                Assert.True(converter.ConvertToCSV(ref vtable, directory, ref error, false));

                // The stack reports the gain of its twelfth microphone and of a thirteenth, which
                // its model (a Timp128, twelve microphones) does not have.
                File.WriteAllLines(Path.Combine(directory, "endpoints.csv"), new[] { "END POINT TABLE - START", "BXN,EPT,EPN,BN,PN,PV", "Box1,1,12,1,1,-7", "Box1,1,13,1,1,-8", "END POINT TABLE - END" });

                List<IRCommand> commands = new List<IRCommand>();
                CVTableCmd vtableCmd = new CVTableCmd();
                Assert.True(converter.ConvertLiveValues(directory, ref commands, ref error, ref vtableCmd));
                Assert.Equal("Box1", vtableCmd.VTable.VTableDevice.Single().Name);
                CSetValue timeout = commands.OfType<CSetValue>().Single(c => c.PropertyID == CTimpDeviceProps.LocateTimeout_PropertyID);
                Assert.Equal(45u, C1Packet.BytesToObject(timeout.PropertyTypeID, timeout.ValueArray));
                CSetValue gain = commands.OfType<CSetValue>().Single(c => c.PropertyID == CInput.Gain_PropertyID);
                Assert.Equal(Endpoint(V2.Microphone, 11), gain.LocationID);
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
            CVERSIONCmd version = new CVERSIONCmd();
            version.VERSION.VERSION_BXN = "Box1";
            version.VERSION.VERSION_BXNL = 4;
            string payload = string.Empty;
            version.GetEPACommandPayload(ref payload);
            byte[] frame = new CommPacketStructure { CommandType = (uint)EPAT2RoomR.EPATCommand.CMD_VERSION, PacketType = (uint)EPAT2RoomR.EPacketType.RESPONSE, PayloadData = payload }.GetDataStream();

            IRCommand command;
            bool notSupported;
            Assert.False(converter.ConvertFromEpa(null, frame, out command, out notSupported));
            Assert.True(notSupported);

            // A processing block (the compressor) has no value this version translates.
            CEPCmd compressor = new CEPCmd();
            compressor.EP.EP_BXN = "Box1";
            compressor.EP.EP_BXNL = 4;
            compressor.EP.EP_EPT = (ushort)CCommandProcessor.EC_EPATimp_EPT.EC_EPABlockCOMP;
            compressor.EP.EP_EPN = 1;
            compressor.GetEPACommandPayload(ref payload);
            frame = new CommPacketStructure { CommandType = (uint)EPAT2RoomR.EPATCommand.CMD_EP, PacketType = (uint)EPAT2RoomR.EPacketType.RESPONSE, PayloadData = payload }.GetDataStream();
            Assert.False(converter.ConvertFromEpa(null, frame, out command, out notSupported));
            Assert.True(notSupported);
        }

        [Fact]
        public void ItServesFirmwareVersion2()
        {
            Assert.Equal(2, new EPAT2RoomR().GetMaxSupportedFirmwareVersion());
        }
    }
}
