using System.Collections.Generic;
using System.IO;
using System.Linq;
using EPATimp2RoomR_V3;
using EPATimpProtocol_V3;
using RmrProtocol_V10;
using Xunit;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.EPATimp2RoomRV3
{
    public class ConverterTests
    {
        /// <summary>
        /// A stack of one box (model ID 0, DID 1) whose room's audio configuration holds one
        /// microphone, placed under the box, with its gain at -10.5.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var device = new CTimpDeviceProps { ID = 0, DID = 1, Name = "Box 1", SerialNumber = "SN1" };
            device.SetLocationNodes(new CIDNode[0]);
            var mic = new CMicrophone { ID = 0, Name = "Mic 1", Gain = -10.5m };
            mic.SetLocationNodes(device.LocationID.IDNode);
            var config = new CAudioConfiguration { Name = "Config" };
            config.Microphones = new[] { mic };
            var subroom = new CSubroom { ID = 0, Name = "Sub" };
            subroom.AudioConfigurations = new[] { config };
            var room = new CPhysicalRoom();
            room.Subrooms = new[] { subroom };
            var kernel = new CKernel();
            kernel.TimpDevicePropObjs = new[] { device };
            kernel.PhysicalRooms = new[] { room };
            return kernel;
        }

        internal static CVTable MakeVTable()
        {
            var device = new CVTableDevice { Name = "Box 1", SerialNumber = "SN1", DeviceType = 60003 };
            device.IDNode = new CIDNode { ObjectID = 1, Type = 60003 };
            return new CVTable { Count = 1, VTableDevice = new[] { device } };
        }

        private static CMicrophone Mic(CKernel kernel)
        {
            return kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
        }

        private static CSetValue GainValue(CKernel kernel, decimal gain)
        {
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, gain);
            return new CSetValue
            {
                LocationID = Mic(kernel).LocationID,
                PropertyID = CMicrophone.Gain_PropertyID,
                PropertyTypeID = (byte)Constants.EDataType.Decimal,
                ValueArrayLength = (uint)value.Length,
                ValueArray = value
            };
        }

        [Fact]
        public void SetValueOfAnInputsGainGoesToEpaAndBack()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable();
            var converter = new EPAT2RoomR { Kernel = kernel };
            CSetValue set = GainValue(kernel, -10.5m);

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, vtable));
            Assert.Single(packets);
            var packet = new CommPacketStructure(new EPPT2RoomRCommon());
            Assert.True(packet.SetDataFromStream(packets[0]));
            Assert.Equal((uint)EPAT2RoomR.EPATCommand.CMD_EP, packet.CommandType);
            var ep = new CEPCmd();
            ep.SetEPACommandPayload(packet.PayloadData);
            // The channel goes by its name, with the level block's gain parameter.
            Assert.Equal("Mic 1", ep.EP.EP_GN);
            Assert.Equal(1m, ep.EP.EP_BN);
            Assert.Equal(1m, ep.EP.EP_PN);
            Assert.Equal("-10.5", ep.EP.EP_PV);

            Assert.True(converter.ConvertFromEpa(vtable, packets[0], out IRCommand back, out bool notSupported));
            Assert.False(notSupported);
            var setBack = Assert.IsType<CSetValue>(back);
            Assert.Equal(set.LocationID, setBack.LocationID);
            Assert.Equal(set.PropertyID, setBack.PropertyID);
            Assert.Equal(set.ValueArray, setBack.ValueArray);
        }

        [Fact]
        public void SetValueOfAnInputsMuteGoesToEpaAndBack()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable();
            var converter = new EPAT2RoomR { Kernel = kernel };
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, (byte)1);
            var set = new CSetValue { LocationID = Mic(kernel).LocationID, PropertyID = CMicrophone.Mute_PropertyID, PropertyTypeID = (byte)Constants.EDataType.UInt_8, ValueArrayLength = (uint)value.Length, ValueArray = value };

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, vtable));
            Assert.True(converter.ConvertFromEpa(vtable, Assert.Single(packets), out IRCommand back, out bool notSupported));

            var mute = Assert.IsType<CSetValue>(back);
            Assert.Equal(set.LocationID, mute.LocationID);
            Assert.Equal(CMicrophone.Mute_PropertyID, mute.PropertyID);
            Assert.Equal((byte)1, C1Packet.BytesToObject(Constants.EDataType.UInt_8, mute.ValueArray));
        }

        [Fact]
        public void GetValueReplyGoesToEpaAndBack()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable();
            var converter = new EPAT2RoomR { Kernel = kernel };
            CSetValue set = GainValue(kernel, 3.25m);
            var get = new CGetValue
            {
                LocationID = set.LocationID,
                PropertyID = set.PropertyID,
                PropertyTypeID = set.PropertyTypeID,
                ValueArrayLength = set.ValueArrayLength,
                ValueArray = set.ValueArray
            };

            Assert.True(converter.ConvertToEPA(get, out List<byte[]> packets, vtable));
            var packet = new CommPacketStructure(new EPPT2RoomRCommon());
            Assert.True(packet.SetDataFromStream(packets[0]));
            Assert.Equal((uint)EPAT2RoomR.EPacketType.READ, packet.PacketType);

            Assert.True(converter.ConvertFromEpa(vtable, packets[0], out IRCommand back, out bool notSupported));
            var getBack = Assert.IsType<CGetValue>(back);
            Assert.Equal(get.LocationID, getBack.LocationID);
            Assert.Equal(get.PropertyID, getBack.PropertyID);
            Assert.Equal(get.ValueArray, getBack.ValueArray);
        }

        [Fact]
        public void KernelGoesToCsvFilesAndLiveValuesReadThemBack()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable();
            string folder = Path.Combine(Path.GetTempPath(), "EPATimp2RoomRV3_" + Path.GetRandomFileName());
            try
            {
                uint error = 0;
                Assert.True(new EPAT2RoomR { Kernel = kernel }.ConvertToCSV(ref vtable, folder, ref error, false));
                Assert.True(File.Exists(Path.Combine(folder, "vboxtable.txt")));
                Assert.Contains("1,101,1,1,-10.5", File.ReadAllLines(Path.Combine(folder, "Config_EPCF.txt")));

                var commands = new List<IRCommand>();
                var vtableCmd = new CVTableCmd();
                Assert.True(new EPAT2RoomR { Kernel = kernel }.ConvertLiveValues(folder, ref commands, ref error, ref vtableCmd));
                Assert.Equal(0u, error);
                CVTableDevice box = Assert.Single(Assert.IsType<CVTableCmd>(commands[0]).VTable.VTableDevice);
                Assert.Equal("SN1", box.SerialNumber);
                Assert.Equal(60003, box.DeviceType);
                Assert.Equal(1u, box.IDNode.ObjectID);
                CSetValue gain = Assert.Single(commands.OfType<CSetValue>(), c => c.PropertyID == CMicrophone.Gain_PropertyID);
                Assert.Equal(Mic(kernel).LocationID, gain.LocationID);
                Assert.Equal(-10.5m, (decimal)C1Packet.BytesToObject(Constants.EDataType.Decimal, gain.ValueArray));
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void CommandTheVersionDoesNotCarrySetsCommandNotSupported()
        {
            var stack = new CSTACKCmd();
            stack.STACK.STACK_BN = 1;
            stack.STACK.STACK_PN = 2;
            stack.STACK.STACK_PV = "1";
            string payload = string.Empty;
            stack.GetEPACommandPayload(ref payload);
            byte[] bytes = new CommPacketStructure(new EPPT2RoomRCommon()) { CommandType = stack.CommandType, PacketType = 1, PayloadData = payload }.GetDataStream();

            var converter = new EPAT2RoomR { Kernel = MakeKernel() };
            Assert.False(converter.ConvertFromEpa(MakeVTable(), bytes, out IRCommand back, out bool notSupported));
            Assert.True(notSupported);
            Assert.Null(back);
        }

        [Fact]
        public void MaxSupportedFirmwareVersionIsThree()
        {
            Assert.Equal(3, new EPAT2RoomR().GetMaxSupportedFirmwareVersion());
        }
    }
}
