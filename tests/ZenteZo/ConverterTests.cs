using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CyviVia;
using RmrProtocol_V10;
using Xunit;
using C1Packet = RmrProtocol_V10.C1Packet;
using CEPCmd = ZenteZo.CEPCmd;
using Constants = RmrProtocol_V10.Constants;
using EpaConstants = ZenteZo.Constants;

namespace Tests.CyviViaV5
{
    public class ConverterTests
    {
        /// <summary>
        /// A stack named "Stack 1" of one TIMP-013 box (model ID 0, DID 1) whose room's audio
        /// configuration holds one microphone, with its four filters, placed under the box.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var device = new CTimpDeviceProps { ID = 0, DID = 1, Name = "Box 1", SerialNumber = "SN1", DeviceType = (ushort)Constants.EDataType.eDtTIMP013 };
            device.SetLocationNodes(new CIDNode[0]);
            var mic = new CMicrophone { ID = 0, Name = "Mic 1", ChannelName = "Mic 1", Gain = -10.5m };
            mic.Filter = Enumerable.Range(0, 4).Select(i => new CFilter { ID = (uint)i }).ToArray();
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
            kernel.StackName = "Stack 1";
            return kernel;
        }

        /// <summary>
        /// A huddle device (DID 2) whose room's audio configuration holds one huddle microphone.
        /// </summary>
        internal static CKernel MakeHuddleKernel()
        {
            var device = new CHuddleDeviceProps { ID = 0, DID = 2, Name = "Huddle 1", SerialNumber = "SN2" };
            device.SetLocationNodes(new CIDNode[0]);
            var mic = new CHuddleMicrophone { ID = 0, Name = "HMic 1", ChannelName = "HMic 1", Gain = -6m };
            mic.SetLocationNodes(device.LocationID.IDNode);
            var config = new CAudioConfiguration { Name = "Config" };
            config.HuddleMicrophones = new[] { mic };
            var subroom = new CSubroom { ID = 0, Name = "Sub" };
            subroom.AudioConfigurations = new[] { config };
            var room = new CPhysicalRoom();
            room.Subrooms = new[] { subroom };
            var kernel = new CKernel();
            kernel.HuddleDeviceProps = new[] { device };
            kernel.PhysicalRooms = new[] { room };
            return kernel;
        }

        /// <summary>
        /// The VTable entry of a TIMP-013 device, its ID node numbered by the device's DID.
        /// </summary>
        internal static CVTable MakeVTable(string name, string serialNumber, uint did)
        {
            var device = new CVTableDevice { Name = name, SerialNumber = serialNumber };
            device.IDNode = new CIDNode { ObjectID = did, Type = (uint)Constants.EDataType.eDtTIMP013 };
            return new CVTable { Count = 1, VTableDevice = new[] { device } };
        }

        private static CSetValue GainValue(CLocationID location, uint gainPropertyID, decimal gain)
        {
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, gain);
            return new CSetValue
            {
                LocationID = location,
                PropertyID = gainPropertyID,
                PropertyTypeID = (byte)Constants.EDataType.Decimal,
                ValueArrayLength = (uint)value.Length,
                ValueArray = value
            };
        }

        private static decimal ValueOf(CSetValue set)
        {
            return (decimal)C1Packet.BytesToObject((Constants.EDataType)set.PropertyTypeID, set.ValueArray);
        }

        /// <summary>
        /// Sends a value command to the EPA side and reads the packet back: the single packet is an
        /// endpoint (EP) command, handed out through ep.
        /// </summary>
        private static CSetValue RoundTrip(CKernel kernel, CVTable vtable, CSetValue set, out CEPCmd ep)
        {
            var converter = new EPAT2RoomR { Kernel = kernel };
            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, vtable));
            Assert.Single(packets);
            var packet = new CommPacketStructure(new EPPT2RoomRCommon(), kernel);
            Assert.True(packet.SetDataFromStream(packets[0]));
            Assert.Equal((uint)EpaConstants.EPayloadType.EPCmd, packet.CommandType);
            ep = new CEPCmd();
            ep.SetEPACommandPayload(packet.PayloadData);

            Assert.True(converter.ConvertFromEpa(vtable, packets[0], out IRCommand back, out bool notSupported));
            Assert.False(notSupported);
            return Assert.IsType<CSetValue>(back);
        }

        [Fact]
        public void SetValueOfAnInputsGainGoesToEpaAndBack()
        {
            CKernel kernel = MakeKernel();
            CMicrophone mic = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
            CSetValue set = GainValue(mic.LocationID, CMicrophone.Gain_PropertyID, -10.5m);

            CSetValue back = RoundTrip(kernel, MakeVTable("Box 1", "SN1", 1), set, out CEPCmd ep);

            // The channel goes by its name, with the level block's gain parameter.
            Assert.Equal("Mic 1", ep.EP.EP_GN);
            Assert.Equal(1m, ep.EP.EP_BN);
            Assert.Equal(1m, ep.EP.EP_PN);
            Assert.Equal("-10.5", ep.EP.EP_PV);
            Assert.Equal(set.LocationID, back.LocationID);
            Assert.Equal(set.PropertyID, back.PropertyID);
            Assert.Equal(-10.5m, ValueOf(back));
        }

        [Fact]
        public void SetValueOfAHuddleMicrophoneGoesToEpaAndBack()
        {
            CKernel kernel = MakeHuddleKernel();
            CVTable vtable = MakeVTable("Huddle 1", "SN2", 2);
            CHuddleMicrophone mic = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].HuddleMicrophones[0];
            CSetValue set = GainValue(mic.LocationID, CHuddleMicrophone.Gain_PropertyID, -6m);

            CSetValue back = RoundTrip(kernel, vtable, set, out CEPCmd ep);

            Assert.Equal("HMic 1", ep.EP.EP_GN);
            Assert.Equal(set.LocationID, back.LocationID);
            Assert.Equal(set.PropertyID, back.PropertyID);
            Assert.Equal(-6m, ValueOf(back));

            // The device addresses the same value by its CHUD001HMicrophone endpoint (type 38),
            // numbered after its DID: the first microphone of DID 2 is 201.
            var reply = new CEPCmd();
            reply.EP.EP_EPT = 38;
            reply.EP.EP_EPN = 201;
            reply.EP.EP_BN = 1;
            reply.EP.EP_PN = 1;
            reply.EP.EP_PV = "-3";
            reply.EP.EP_PVL = reply.EP.EP_PV.Length;
            string payload = string.Empty;
            reply.GetEPACommandPayload(ref payload);
            byte[] frame = new CommPacketStructure(new EPPT2RoomRCommon(), kernel)
            {
                CommandType = (uint)EpaConstants.EPayloadType.EPCmd,
                PacketType = (uint)EpaConstants.EPacketType.ptData,
                Status = (uint)EpaConstants.EStatus.sOK,
                PayloadData = payload
            }.GetDataStream();
            var converter = new EPAT2RoomR { Kernel = kernel };
            Assert.True(converter.ConvertFromEpa(vtable, frame, out IRCommand answer, out bool notSupported));
            CSetValue answered = Assert.IsType<CSetValue>(answer);
            Assert.Equal(mic.LocationID, answered.LocationID);
            Assert.Equal(CHuddleMicrophone.Gain_PropertyID, answered.PropertyID);
            Assert.Equal(-3m, ValueOf(answered));
        }

        [Fact]
        public void ConvertToCsvRefusesAMissingVTableOrKernel()
        {
            var converter = new EPAT2RoomR();
            string directory = Path.Combine(Path.GetTempPath(), "V5Csv" + Guid.NewGuid().ToString("N"));
            uint error = 0;
            CVTable none = null;
            Assert.False(converter.ConvertToCSV(ref none, directory, ref error, false));
            Assert.Equal((uint)EPAT2RoomR.EErrorCodes.VTableIsNull, error);

            CVTable vtable = MakeVTable("Box 1", "SN1", 1);
            Assert.False(converter.ConvertToCSV(ref vtable, directory, ref error, false));
            Assert.Equal((uint)EPAT2RoomR.EErrorCodes.KernelIsNull, error);
            Assert.False(Directory.Exists(directory));
        }

        [Fact]
        public void KernelGoesToCsvFilesThatLiveValuesAndCsvToKernelReadBack()
        {
            string directory = Path.Combine(Path.GetTempPath(), "V5Csv" + Guid.NewGuid().ToString("N"));
            try
            {
                CKernel kernel = MakeKernel();
                CMicrophone mic = kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
                var converter = new EPAT2RoomR { Kernel = kernel };
                CVTable vtable = MakeVTable("Box 1", "SN1", 1);
                uint error = 0;
                Assert.True(converter.ConvertToCSV(ref vtable, directory, ref error, false));

                // The box table, the stack's macro file named after it, the configuration's
                // endpoint file and the baseline of the box's endpoints.
                string[] files = Directory.GetFiles(directory).Select(Path.GetFileName).ToArray();
                Assert.Contains("vboxtable.txt", files);
                Assert.Contains("Stack 1", files);
                Assert.Contains("Config_EPCF", files);
                Assert.Contains("Stack 1_Baseline_EPCF", files);
                Assert.Contains("TIMP-013,SN1,1,1,", File.ReadAllLines(Path.Combine(directory, "vboxtable.txt"))[7]);

                var commands = new List<IRCommand>();
                var vtableCmd = new CVTableCmd();
                Assert.True(converter.ConvertLiveValues(directory, ref commands, ref error, ref vtableCmd));
                CVTableDevice box = Assert.Single(vtableCmd.VTable.VTableDevice);
                Assert.Equal("SN1", box.SerialNumber);
                Assert.Equal((uint)Constants.EDataType.eDtTIMP013, box.IDNode.Type);
                Assert.Contains(commands.OfType<CSetValue>(), c => c.LocationID.Equals(mic.LocationID) && c.PropertyID == CMicrophone.Gain_PropertyID && ValueOf(c) == -10.5m);

                // RoomRConverter2 reads the same folder into a kernel of the stack: the box table
                // into its VTable, the endpoint values into its objects. The baseline tables hold
                // every endpoint's defaults and are read in the folder's order, so they go first.
                File.Delete(Path.Combine(directory, "Stack 1_Baseline_EPCF"));
                File.Delete(Path.Combine(directory, "Stack 1_Baseline_MTCF"));
                Type type = typeof(EPAT2RoomR).Assembly.GetType("CyviVia.RoomRConverter2");
                Type commandConverter = typeof(EPAT2RoomR).Assembly.GetType("CyviVia.CommandConverter");
                var common = new EPPT2RoomRCommon();
                object reader = Activator.CreateInstance(type, common, Activator.CreateInstance(commandConverter, common));
                CKernel read = MakeKernel();
                read.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].Gain = 0m;
                var readTable = new CVTable();
                var readCommands = new List<IRCommand>();
                var readError = EPAT2RoomR.EErrorCodes.None;
                object[] arguments = { directory, read, readTable, readCommands, readError };
                Assert.True((bool)type.GetMethod("CSVtoKernel").Invoke(reader, arguments));
                read = (CKernel)arguments[1];
                readTable = (CVTable)arguments[2];
                Assert.Equal("SN1", Assert.Single(readTable.VTableDevice).SerialNumber);
                Assert.Equal(-10.5m, read.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0].Gain);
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
        public void AMacroCommandWithItsXmlFormGoesToTheMacroFileWithItsValues()
        {
            string directory = Path.Combine(Path.GetTempPath(), "V5Csv" + Guid.NewGuid().ToString("N"));
            try
            {
                CKernel kernel = MakeKernel();
                kernel.PhysicalRooms[0].Macros = new[] { new CMacro { Name = "M1", BinaryCommands = new[] { Common.Helpers.Decoder.ToCCommand(new CMacroDelaySec { Delay = 7 }) } } };
                CVTable vtable = MakeVTable("Box 1", "SN1", 1);
                uint error = 0;
                new EPAT2RoomR { Kernel = kernel }.ConvertToCSV(ref vtable, directory, ref error, false);
                string macro = File.ReadAllText(Path.Combine(directory, "M1"));
                Assert.Contains("WAIT,5000", macro);
                Assert.Contains("WAIT,2000", macro);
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
        public void PacketAndByteArrayAreInverse()
        {
            global::ZenteZo.C1Packet.InitPacket(out global::ZenteZo.C1Packet.SPacket packet, 77, 5);
            packet.Payload.Payload = new byte[] { 1, 2, 3, 250 };
            global::ZenteZo.C1Packet.CalculatePacketLength(ref packet);

            byte[] bytes = global::ZenteZo.C1Packet.PacketToByteArray(packet);
            Assert.Equal(30 + 8 + 4, bytes.Length);
            uint index = 0;
            global::ZenteZo.C1Packet.SPacket back = global::ZenteZo.C1Packet.ByteArrayToPacket(bytes, ref index);
            Assert.Equal((uint)bytes.Length, index);
            Assert.Equal(packet.Header.PacketSignature, back.Header.PacketSignature);
            Assert.Equal(packet.Header.PacketLength, back.Header.PacketLength);
            Assert.Equal(packet.Payload.Header.PayloadType, back.Payload.Header.PayloadType);
            Assert.Equal(packet.Payload.Payload, back.Payload.Payload);
            Assert.Equal(bytes, global::ZenteZo.C1Packet.PacketToByteArray(back));

            // Bytes that do not start with the signature give back only the signature read.
            index = 0;
            bytes[0] ^= 0xFF;
            Assert.Null(global::ZenteZo.C1Packet.ByteArrayToPacket(bytes, ref index).Payload.Payload);
            Assert.Equal(0u, index);
        }

        [Fact]
        public void EqualBlocksHashAlike()
        {
            var first = new global::ZenteZo.CTIMP017USB_Exp_RxLEVEL { ID = 3 };
            var second = new global::ZenteZo.CTIMP017USB_Exp_RxLEVEL { ID = 3 };
            Assert.Equal(first, second);
            Assert.Contains(second, new HashSet<global::ZenteZo.CTIMP017USB_Exp_RxLEVEL> { first });
        }

        [Fact]
        public void AFilterWithShortTextsGoesToPayloadAndBack()
        {
            var filter = new global::ZenteZo.CTIMP014MicrophoneFILTER_1 { TIMP014MicrophoneFILTER_1_FILTER_1_FCY = "1000", TIMP014MicrophoneFILTER_1_FILTER_1_GAIN = "-3" };
            string payload = string.Empty;
            filter.GetEPACommandPayload(ref payload);
            var back = new global::ZenteZo.CTIMP014MicrophoneFILTER_1();
            back.SetEPACommandPayload(payload);
            Assert.Equal("1000", back.TIMP014MicrophoneFILTER_1_FILTER_1_FCY);
            Assert.Equal("-3", back.TIMP014MicrophoneFILTER_1_FILTER_1_GAIN);
        }

        [Fact]
        public void ConfigLinesWriteADecimalPointUnderADecimalCommaCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                string config = string.Empty;
                new global::ZenteZo.CTIMP014MicrophoneLEVEL { TIMP014MicrophoneLEVEL_LEVEL_GAIN_FINE = -0.5m }.GetEPAConfigString("1,0,", ref config);
                Assert.StartsWith("1,0,1,1,-0.5\r\n", config);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AVoipUpdateGoesBackToTheDeviceAsAVoipUpdate()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable("Box 1", "SN1", 1);
            var update = new global::ZenteZo.CVOIPUPDATECmd();
            update.VOIPUPDATE.VOIPUPDATE_BXN = "Box 1";
            string payload = string.Empty;
            update.GetEPACommandPayload(ref payload);
            byte[] frame = new CommPacketStructure(new EPPT2RoomRCommon(), kernel) { CommandType = (uint)EpaConstants.EPayloadType.VOIPUPDATECmd, PayloadData = payload }.GetDataStream();
            var converter = new EPAT2RoomR { Kernel = kernel };

            Assert.True(converter.ConvertFromEpa(vtable, frame, out IRCommand command, out bool notSupported));
            Assert.True(converter.ConvertToEPA(command, out List<byte[]> packets, vtable));

            var back = new CommPacketStructure(new EPPT2RoomRCommon(), kernel);
            Assert.True(back.SetDataFromStream(Assert.Single(packets)));
            Assert.Equal((uint)EpaConstants.EPayloadType.VOIPUPDATECmd, back.CommandType);
        }

        [Fact]
        public void ADownloadReplyOfAFileTypeWithNoCommandIsNotConverted()
        {
            CKernel kernel = MakeKernel();
            var reply = new global::ZenteZo.CDNLOADCmd();
            reply.DNLOAD.DNLOAD_BXN = "Box 1";
            reply.DNLOAD.DNLOAD_BXNL = reply.DNLOAD.DNLOAD_BXN.Length;
            reply.DNLOAD.DNLOAD_FT = (decimal)EPAT2RoomR.EUploadDownloadFileTypes.TFTP;
            string payload = string.Empty;
            reply.GetEPACommandPayload(ref payload);
            byte[] frame = new CommPacketStructure(new EPPT2RoomRCommon(), kernel) { CommandType = (uint)EpaConstants.EPayloadType.DNLOADCmd, Status = (uint)EpaConstants.EStatus.sOK, PayloadData = payload }.GetDataStream();
            var converter = new EPAT2RoomR { Kernel = kernel };

            Assert.False(converter.ConvertFromEpa(MakeVTable("Box 1", "SN1", 1), frame, out IRCommand command, out bool notSupported));
            Assert.Null(command);
        }

        [Fact]
        public void AnAtomicSubroomWithAConfigurationNamedAsAnotherGoesToCsv()
        {
            string directory = Path.Combine(Path.GetTempPath(), "V5Csv" + Guid.NewGuid().ToString("N"));
            try
            {
                CKernel kernel = MakeKernel();
                CTimpDeviceProps device = kernel.TimpDevicePropObjs[0];
                kernel.PhysicalRooms[0].Subrooms = Enumerable.Range(0, 2).Select(i =>
                {
                    var mic = new CBasicMicrophone { ID = (uint)i, Name = "Basic " + i, ChannelName = "Basic " + i };
                    mic.SetLocationNodes(device.LocationID.IDNode);
                    var config = new CAudioConfiguration { Name = "Config" };
                    config.BasicMicrophones = new[] { mic };
                    // The second is an atomic subroom that is not available on its own: its
                    // configuration is read but gets no file of its own.
                    var subroom = new CSubroom { ID = (uint)i, Name = "Sub " + i, IsAvailable = i == 0, IsAtomicSubroom = i == 1 };
                    subroom.AudioConfigurations = new[] { config };
                    return subroom;
                }).ToArray();
                var converter = new EPAT2RoomR { Kernel = kernel };
                CVTable vtable = MakeVTable("Box 1", "SN1", 1);
                uint error = 0;

                Assert.True(converter.ConvertToCSV(ref vtable, directory, ref error, false));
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
        public void TheConverterIsForFirmwareVersionFive()
        {
            Common.Interfaces.IRoomrConverter converter = new EPAT2RoomR();
            Assert.Equal(5, converter.GetMaxSupportedFirmwareVersion());
        }
    }
}
