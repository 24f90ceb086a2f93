using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using EvveTor;
using ObroNia;
using RmrProtocol_V10;
using Xunit;
using C1Packet = RmrProtocol_V10.C1Packet;
using Constants = RmrProtocol_V10.Constants;

namespace Tests.EvveTor
{
    public class ConverterTests
    {
        /// <summary>
        /// A stack of one box (model ID 0, DID 1) whose room's audio configuration holds one
        /// microphone, the first one (node type 1004) under the box, with its four filters and its
        /// gain at -10.5.
        /// </summary>
        internal static CKernel MakeKernel()
        {
            var device = new CTimpDeviceProps { ID = 0, DID = 1, Name = "Box 1", SerialNumber = "SN1" };
            device.SetLocationNodes(new CIDNode[0]);
            var mic = new CMicrophone { ID = 0, Name = "Mic 1", Gain = -10.5m };
            mic.Filter = Enumerable.Range(0, 4).Select(i => new CFilter { ID = (uint)i }).ToArray();
            mic.LocationID = new CLocationID { IDNode = device.LocationID.IDNode.Concat(new[] { new CIDNode { Type = 1004, ObjectID = 0 } }).ToArray(), Count = 2 };
            var config = new CAudioConfiguration { Name = "Config" };
            config.Microphones = new[] { mic };
            var subroom = new CSubroom { ID = 0, Name = "Sub", IsAvailable = true };
            subroom.AudioConfigurations = new[] { config };
            var room = new CPhysicalRoom();
            room.Subrooms = new[] { subroom };
            var kernel = new CKernel { StackName = "Stack" };
            kernel.TimpDevicePropObjs = new[] { device };
            kernel.PhysicalRooms = new[] { room };
            return kernel;
        }

        internal static CVTable MakeVTable()
        {
            var device = new CVTableDevice { Name = "Box 1", SerialNumber = "SN1" };
            device.IDNode = new CIDNode { ObjectID = 1 };
            return new CVTable { Count = 1, VTableDevice = new[] { device } };
        }

        private static CMicrophone Mic(CKernel kernel)
        {
            return kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].Microphones[0];
        }

        [Fact]
        public void SetValueOfAnInputsGainGoesToEpaAndBack()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable();
            var converter = new EPAT2RoomR { Kernel = kernel };
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, -10.5m);
            var set = new CSetValue
            {
                LocationID = Mic(kernel).LocationID,
                PropertyID = CMicrophone.Gain_PropertyID,
                PropertyTypeID = (byte)Constants.EDataType.Decimal,
                ValueArrayLength = (uint)value.Length,
                ValueArray = value
            };

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, vtable));
            var packet = new CommPacketStructure(new EPPT2RoomRCommon());
            Assert.True(packet.SetDataFromStream(Assert.Single(packets)));
            var ep = new CEPCmd();
            ep.SetEPACommandPayload(packet.PayloadData);
            // The microphone's level block (1), fine gain (1), named by its channel.
            Assert.Equal("Mic 1", ep.EP.EP_GN);
            Assert.Equal(1m, ep.EP.EP_BN);
            Assert.Equal(1m, ep.EP.EP_PN);
            Assert.Equal("-10.5", ep.EP.EP_PV);

            Assert.True(converter.ConvertFromEpa(vtable, packets[0], out IRCommand back, out bool notSupported));
            Assert.False(notSupported);
            var setBack = Assert.IsType<CSetValue>(back);
            Assert.Equal(set.LocationID, setBack.LocationID);
            Assert.Equal(set.PropertyID, setBack.PropertyID);
            Assert.Equal(set.PropertyTypeID, setBack.PropertyTypeID);
            Assert.Equal(set.ValueArray, setBack.ValueArray);
        }

        [Fact]
        public void Chud001BlockConfigStringIsReadBackEqual()
        {
            var block = new CHUD001CTH_Beamforming_MicBF { ID = 5001 };
            block.HUD001CTH_Beamforming_MicBF_BF_BF_MODE = 2;
            block.HUD001CTH_Beamforming_MicBF_BF_ZONE_1 = 1;
            block.HUD001CTH_Beamforming_MicBF_BF_ZONE_4 = 1;
            block.HUD001CTH_Beamforming_MicBF_BF_MUTE_ON = new string('M', 200);
            block.HUD001CTH_Beamforming_MicBF_BF_MUTE_OFF = new string('U', 200);
            block.HUD001CTH_Beamforming_MicBF_BF_SER_NUMBER = "SN12345678901";
            block.HUD001CTH_Beamforming_MicBF_BF_PCB_NUMBER = "PCB1234567890";
            string payload = string.Empty;
            block.GetEPACommandPayload(ref payload);
            var back = new CHUD001CTH_Beamforming_MicBF { ID = 5001 };
            back.SetEPACommandPayload(payload);

            string config = string.Empty, configBack = string.Empty;
            block.GetEPAConfigString(ref config);
            back.GetEPAConfigString(ref configBack);
            Assert.StartsWith("7,5001,7,1,2\r\n", config);
            Assert.Equal(config, configBack);

            // A generated block of the version's huddle microphone reads back the same way.
            var level = new CHUD001HMicrophoneLEVEL { ID = 3801 };
            level.HUD001HMicrophoneLEVEL_LEVEL_GAIN_FINE = -3.5m;
            level.HUD001HMicrophoneLEVEL_LEVEL_MUTE = 1;
            level.HUD001HMicrophoneLEVEL_LEVEL_LABEL = "Huddle mic";
            payload = string.Empty;
            level.GetEPACommandPayload(ref payload);
            var levelBack = new CHUD001HMicrophoneLEVEL { ID = 3801 };
            levelBack.SetEPACommandPayload(payload);
            config = configBack = string.Empty;
            level.GetEPAConfigString(ref config);
            levelBack.GetEPAConfigString(ref configBack);
            Assert.Contains("1,3801,1,1,-3.5\r\n", config);
            Assert.Equal(config, configBack);
        }

        [Fact]
        public void ShortTextsGoToAPayloadAndBack()
        {
            // The texts are shorter than their fields; the reader takes fixed slices.
            var test = new CBoxDevCOMTST { COMTST_ADDRESS = "10.0.0.1", COMTST_PORT = 5060 };
            string payload = string.Empty;
            test.GetEPACommandPayload(ref payload);
            var back = new CBoxDevCOMTST();
            back.SetEPACommandPayload(payload);
            Assert.Equal("10.0.0.1", back.COMTST_ADDRESS);
            Assert.Equal(5060, back.COMTST_PORT);

            var block = new CHUD001CTH_Beamforming_MicBF { ID = 5001 };
            block.HUD001CTH_Beamforming_MicBF_BF_ZONE_6 = 1;
            payload = string.Empty;
            block.GetEPACommandPayload(ref payload);
            var blockBack = new CHUD001CTH_Beamforming_MicBF { ID = 5001 };
            blockBack.SetEPACommandPayload(payload);
            Assert.Equal(block, blockBack);
        }

        [Fact]
        public void EqualBlocksAreOneKeyInAHashSet()
        {
            var set = new HashSet<object> { new CFILETX { ID = 3 }, new CFILETX { ID = 3 }, new CEPCmd(), new CEPCmd() };
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void ConfigLinesKeepTheDecimalPointUnderADecimalCommaCulture()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                var level = new CTIMP014CT_Beamforming_SpeakerLEVEL { ID = 5, TIMP014CT_Beamforming_SpeakerLEVEL_LEVEL_GAIN = -3.5m };
                string config = string.Empty;
                level.GetEPAConfigString(ref config);
                Assert.StartsWith("1,5,1,1,-3.5\r\n", config);
                string macro = string.Empty;
                level.GetEPAMacroString("M", 1, 1, ref macro);
                Assert.Equal("M,-3.5", macro);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void KernelGoesToCsvFilesAndLiveValuesReadThemBack()
        {
            CKernel kernel = MakeKernel();
            CVTable vtable = MakeVTable();
            string folder = Path.Combine(Path.GetTempPath(), "EvveTor_" + Path.GetRandomFileName());
            try
            {
                uint error = 0;
                Assert.True(new EPAT2RoomR { Kernel = kernel }.ConvertToCSV(ref vtable, folder, ref error, false));
                string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).ToArray();
                Assert.Contains("vboxtable.txt", files);
                Assert.Contains("Master_Init", files);
                Assert.Contains("Config_EPCF", files);

                var commands = new List<IRCommand>();
                var vtableCmd = new CVTableCmd();
                Assert.True(new EPAT2RoomR { Kernel = kernel }.ConvertLiveValues(folder, ref commands, ref error, ref vtableCmd));
                Assert.Equal((uint)EPAT2RoomR.EErrorCodes.None, error);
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
        public void AMacroCommandWithItsXmlFormGoesToTheMacroFileWithItsValues()
        {
            CKernel kernel = MakeKernel();
            kernel.PhysicalRooms[0].Macros = new[] { new CMacro { Name = "M1", BinaryCommands = new[] { Common.Helpers.Decoder.ToCCommand(new CMacroDelaySec { Delay = 7 }) } } };
            CVTable vtable = MakeVTable();
            string folder = Path.Combine(Path.GetTempPath(), "EvveTor_" + Path.GetRandomFileName());
            try
            {
                uint error = 0;
                new EPAT2RoomR { Kernel = kernel }.ConvertToCSV(ref vtable, folder, ref error, false);
                string macro = File.ReadAllText(Path.Combine(folder, "M1"));
                Assert.Contains("WAIT,5000", macro);
                Assert.Contains("WAIT,2000", macro);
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
        public void TwoSubroomsWithPresetsOfTheSameNameAreConverted()
        {
            CKernel kernel = MakeKernel();
            CSubroom first = kernel.PhysicalRooms[0].Subrooms[0];
            var second = new CSubroom { ID = 1, Name = "Sub 2", IsAvailable = true, AudioConfigurations = new[] { new CAudioConfiguration { Name = "Config 2" } } };
            foreach (CSubroom subroom in new[] { first, second })
            {
                var telco = new CTelcoReceive { ChannelName = "Telco " + subroom.ID, LocationID = new CLocationID(Mic(kernel).LocationID) };
                subroom.Presets = new[] { new CPreset { Name = "Preset", TelcoReceives = new[] { telco } } };
            }
            kernel.PhysicalRooms[0].Subrooms = new[] { first, second };
            CVTable vtable = MakeVTable();
            string folder = Path.Combine(Path.GetTempPath(), "EvveTor_" + Path.GetRandomFileName());
            try
            {
                uint error = 0;
                Assert.True(new EPAT2RoomR { Kernel = kernel }.ConvertToCSV(ref vtable, folder, ref error, false));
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
        public void NullKernelGivesKernelIsNull()
        {
            CVTable vtable = MakeVTable();
            uint error = 0;
            string folder = Path.Combine(Path.GetTempPath(), "EvveTor_" + Path.GetRandomFileName());
            Assert.False(new EPAT2RoomR().ConvertToCSV(ref vtable, folder, ref error, false));
            Assert.Equal((uint)EPAT2RoomR.EErrorCodes.KernelIsNull, error);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void MaxSupportedFirmwareVersionIsSeven()
        {
            Assert.Equal(7, new EPAT2RoomR().GetMaxSupportedFirmwareVersion());
        }
    }
}
