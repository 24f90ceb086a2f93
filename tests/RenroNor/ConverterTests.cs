using System.Collections.Generic;
using System.IO;
using System.Linq;
using RenroNor;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RenroNorV8
{
    public class ConverterTests
    {
        private readonly CKernel _Kernel = new CKernel { StackName = "Stack1" };
        private readonly CMicrophone _Microphone = new CMicrophone { Name = "Mic 1" };
        private readonly COutput _Output = new COutput { Name = "Out 1" };
        private readonly CVTable _VTable = new CVTable { VTableDevice = new[] { new CVTableDevice { Name = "TIMP1", SerialNumber = "SN1" } } };

        public ConverterTests()
        {
            _Kernel.TimpDevicePropObjs = new[] { new CTimpDeviceProps { Name = "TIMP1", DID = 1, SerialNumber = "SN1" } };
            _Microphone.Filter = new[] { new CFilter(), new CFilter(), new CFilter(), new CFilter() };
            var config = new CAudioConfiguration { Name = "Config 1", Microphones = new[] { _Microphone }, Outputs = new[] { _Output } };
            var room = new CPhysicalRoom { Name = "Room 1", Subrooms = new[] { new CSubroom { Name = "Sub 1", AudioConfigurations = new[] { config } } } };
            room.ComponentGroups = new[] { new CComponentGroup { Name = "Mics" }, new CComponentGroup { Name = "Speakers" } };
            _Kernel.PhysicalRooms = new[] { room };
            _Kernel.SetLocationNodes(new CIDNode[0]);
        }

        [Fact]
        public void AnInputsGainSetValueGoesToAnEpPacketAndComesBack()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, -10.5m);
            var set = new CSetValue { LocationID = new CLocationID(_Microphone.LocationID), PropertyID = CMicrophone.Gain_PropertyID, PropertyTypeID = (byte)Constants.EDataType.Decimal, ValueArrayLength = (uint)value.Length, ValueArray = value };

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, _VTable));
            Assert.Contains("Mic 1", System.Text.Encoding.ASCII.GetString(Assert.Single(packets)));
            Assert.True(converter.ConvertFromEpa(_VTable, packets[0], out IRCommand back, out bool notSupported));

            var gain = Assert.IsType<CSetValue>(back);
            Assert.False(notSupported);
            Assert.True(gain.LocationID.Equals(_Microphone.LocationID));
            Assert.Equal(CMicrophone.Gain_PropertyID, gain.PropertyID);
            Assert.Equal(set.PropertyTypeID, gain.PropertyTypeID);
            Assert.Equal(value, gain.ValueArray);
        }

        [Fact]
        public void AnOutputsMuteSetValueGoesToAnEpPacketAndComesBack()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, (byte)1);
            var set = new CSetValue { LocationID = new CLocationID(_Output.LocationID), PropertyID = COutput.Mute_PropertyID, PropertyTypeID = (byte)Constants.EDataType.UInt_8, ValueArrayLength = (uint)value.Length, ValueArray = value };

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, _VTable));
            Assert.Contains("Out 1", System.Text.Encoding.ASCII.GetString(Assert.Single(packets)));
            Assert.True(converter.ConvertFromEpa(_VTable, packets[0], out IRCommand back, out bool notSupported));

            var mute = Assert.IsType<CSetValue>(back);
            Assert.True(mute.LocationID.Equals(_Output.LocationID));
            Assert.Equal(COutput.Mute_PropertyID, mute.PropertyID);
            Assert.Equal(set.PropertyTypeID, mute.PropertyTypeID);
            Assert.Equal((byte)1, C1Packet.BytesToObject(Constants.EDataType.UInt_8, mute.ValueArray));
        }

        [Fact]
        public void AnInputsMuteSetValueGoesToAnEpPacketAndComesBackAsTheMicrophonesMute()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            byte[] value = C1Packet.ObjectToBytes(Constants.EDataType.UInt_8, (byte)1);
            var set = new CSetValue { LocationID = new CLocationID(_Microphone.LocationID), PropertyID = CMicrophone.Mute_PropertyID, PropertyTypeID = (byte)Constants.EDataType.UInt_8, ValueArrayLength = (uint)value.Length, ValueArray = value };

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, _VTable));
            Assert.True(converter.ConvertFromEpa(_VTable, Assert.Single(packets), out IRCommand back, out bool notSupported));

            var mute = Assert.IsType<CSetValue>(back);
            Assert.True(mute.LocationID.Equals(_Microphone.LocationID));
            Assert.Equal(CMicrophone.Mute_PropertyID, mute.PropertyID);
            Assert.Equal((byte)1, C1Packet.BytesToObject(Constants.EDataType.UInt_8, mute.ValueArray));
        }

        [Fact]
        public void AFilterCommandGoesToAFilterPacketAndComesBack()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            var filter = new CPeqFilterCmd { LocationID = new CLocationID(_Microphone.Filter[1].LocationID), GroupName = "Mic 1", Frequency = 1000, FilterGain = -3, Bandwidth = 1, Enable = 1 };

            Assert.True(converter.ConvertToEPA(filter, out List<byte[]> packets, _VTable));
            Assert.Single(packets);
            Assert.True(converter.ConvertFromEpa(_VTable, packets[0], out IRCommand back, out bool notSupported));

            var peq = Assert.IsType<CPeqFilterCmd>(back);
            Assert.True(peq.LocationID.Equals(_Microphone.Filter[1].LocationID));
            Assert.Equal(1000m, peq.Frequency);
            Assert.Equal(-3m, peq.FilterGain);
            Assert.Equal(1m, peq.Bandwidth);
            Assert.Equal(1, peq.Enable);
        }

        [Fact]
        public void AMatrixCrosspointGoesToAnMtxPacketAndComesBack()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            var matrix = new CMatrixCmd { InputGroupName = "Mics", OutputGroupName = "Speakers", UseMute = true, UseAttenuation = true };
            matrix.Crosspoint.Mute = 1;
            matrix.Crosspoint.Attenuation = -6;

            Assert.True(converter.ConvertToEPA(matrix, out List<byte[]> packets, _VTable));
            Assert.Single(packets);
            Assert.True(converter.ConvertFromEpa(_VTable, packets[0], out IRCommand back, out bool notSupported));

            var crosspoint = Assert.IsType<CMatrixCmd>(back);
            Assert.Equal(0, crosspoint.MatrixCmdType);
            Assert.Equal("Mics", crosspoint.InputGroupName);
            Assert.Equal("Speakers", crosspoint.OutputGroupName);
            Assert.True(crosspoint.UseMute);
            Assert.True(crosspoint.UseAttenuation);
            Assert.Equal(1, crosspoint.Crosspoint.Mute);
            Assert.Equal(-6m, crosspoint.Crosspoint.Attenuation);
        }

        [Fact]
        public void AKernelGoesToACsvFileSetAndItsLiveValuesComeBackWithItsVTable()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                var converter = new EPAT2RoomR { Kernel = _Kernel };
                var vtable = new CVTable();
                uint error = 0;

                Assert.True(converter.ConvertToCSV(ref vtable, folder, ref error, false));
                Assert.Contains("MCCF,Stack1", File.ReadAllText(Path.Combine(folder, "Master_Init")));
                Assert.Contains("1,101,1,5,Mic 1", File.ReadAllText(Path.Combine(folder, "Config 1_EPCF")));
                Assert.True(File.Exists(Path.Combine(folder, "BMA360BeamDefinition.txt")));

                var commands = new List<IRCommand>();
                var vtableCmd = new CVTableCmd();
                Assert.True(converter.ConvertLiveValues(folder, ref commands, ref error, ref vtableCmd));

                Assert.Same(vtableCmd, commands[0]);
                Assert.Equal("SN1", vtableCmd.VTable.VTableDevice.Single().SerialNumber);
                Assert.Contains(commands.OfType<CSetValue>(), c => c.LocationID.Equals(_Microphone.LocationID));
                Assert.Contains(commands.OfType<CSetValue>(), c => c.LocationID.Equals(_Microphone.Filter[1].LocationID));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AMacroCommandWithItsXmlFormGoesToTheMacroFileWithItsValues()
        {
            _Kernel.PhysicalRooms[0].Macros = new[] { new CMacro { Name = "M1", BinaryCommands = new[] { Common.Helpers.Decoder.ToCCommand(new CMacroDelaySec { Delay = 7 }) } } };
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                var vtable = new CVTable();
                uint error = 0;
                new EPAT2RoomR { Kernel = _Kernel }.ConvertToCSV(ref vtable, folder, ref error, false);
                string macro = File.ReadAllText(Path.Combine(folder, "M1"));
                Assert.Contains("WAIT,5000", macro);
                Assert.Contains("WAIT,2000", macro);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AVoipUpdateGoesBackToTheDeviceAsAVoipUpdate()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            var common = new EPPT2RoomRCommon();
            var update = new DaldaVan.CVOIPUPDATECmd();
            update.VOIPUPDATE.VOIPUPDATE_BXN = "TIMP1";
            update.VOIPUPDATE.VOIPUPDATE_BXNL = 5;
            string payload = string.Empty;
            update.GetEPACommandPayload(ref payload);
            var packet = new CommPacketStructure(common, null) { CommandType = (uint)DaldaVan.Constants.EPayloadType.VOIPUPDATECmd, PayloadData = payload };

            Assert.True(converter.ConvertFromEpa(_VTable, packet.GetDataStream(), out IRCommand command, out bool notSupported));
            Assert.True(converter.ConvertToEPA(command, out List<byte[]> packets, _VTable));

            var back = new CommPacketStructure(common, null);
            Assert.True(back.SetDataFromStream(Assert.Single(packets)));
            Assert.Equal((uint)DaldaVan.Constants.EPayloadType.VOIPUPDATECmd, back.CommandType);
        }

        [Fact]
        public void AFileTransmitReplyBecomesTheCommandOfItsFileType()
        {
            var converter = new EPAT2RoomR { Kernel = _Kernel };
            var transmit = new DaldaVan.CFILETXCmd();
            transmit.FILETX.FILETX_FT = (decimal)EPAT2RoomR.EUploadDownloadFileTypes.Syslog;
            string payload = string.Empty;
            transmit.GetEPACommandPayload(ref payload);
            var packet = new CommPacketStructure(new EPPT2RoomRCommon(), null) { CommandType = (uint)DaldaVan.Constants.EPayloadType.FILETXCmd, PayloadData = payload, Status = 1 };

            Assert.True(converter.ConvertFromEpa(_VTable, packet.GetDataStream(), out IRCommand command, out bool notSupported));
            Assert.IsType<CGetLog>(command);
        }

        [Fact]
        public void PresetsOfOneNameInTwoSubroomsWithPhoneReceivesStillGoToCsvFiles()
        {
            var room = _Kernel.PhysicalRooms[0];
            room.Subrooms = new[] { room.Subrooms[0], new CSubroom { Name = "Sub 2", IsAvailable = true } };
            foreach (CSubroom subroom in room.Subrooms)
            {
                subroom.Presets = new[] { new CPreset { Name = "P1", TelcoReceives = new[] { new CTelcoReceive { ChannelName = "Phone" } } } };
            }
            _Kernel.SetLocationNodes(new CIDNode[0]);
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                var vtable = new CVTable();
                uint error = 0;
                Assert.True(new EPAT2RoomR { Kernel = _Kernel }.ConvertToCSV(ref vtable, folder, ref error, false));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ATruthTableWhoseControllerIsInTheSecondRoomGoesToCsvFiles()
        {
            var preset = new CCameraPreset { Name = "Home" };
            _Kernel.TimpDevicePropObjs[0].CameraProps = new CCameraProps { CameraPreset = new[] { preset } };
            var controller = new CMicrophone { Name = "Mic 2", Filter = new[] { new CFilter() } };
            var second = new CPhysicalRoom { ID = 1, Name = "Room 2", Subrooms = new[] { new CSubroom { Name = "Sub 2",
                AudioConfigurations = new[] { new CAudioConfiguration { Name = "Config 2", Microphones = new[] { controller } } } } } };
            _Kernel.PhysicalRooms = new[] { _Kernel.PhysicalRooms[0], second };
            _Kernel.SetLocationNodes(new CIDNode[0]);
            var truth = new CTruthConfig { TruthConfigState = 1 };
            truth.ControllerLocationID = new CLocationID(controller.Filter[0].LocationID);
            truth.CameraPresetLocationID = new CLocationID(preset.LocationID);
            _Kernel.PhysicalRooms[0].Subrooms[0].AudioConfigurations[0].TruthConfig = new[] { truth };
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                var vtable = new CVTable();
                uint error = 0;
                Assert.True(new EPAT2RoomR { Kernel = _Kernel }.ConvertToCSV(ref vtable, folder, ref error, false));
                Assert.Contains(Directory.GetFiles(folder, "*", SearchOption.AllDirectories), file => File.ReadAllText(file).Contains(",Mic 2,"));
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
