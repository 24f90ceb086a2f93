using System.Collections.Generic;
using DaldaVan;
using RenroNor;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RenroNorV8
{
    public class BlockTests
    {
        [Fact]
        public void ABeamformingMicrophoneBlockKeepsItsValuesThroughItsPayload()
        {
            var block = new CTIMP013Bma360_MicBF();
            block.TIMP013Bma360_MicBF_BF_BF_MODE = 3;
            block.TIMP013Bma360_MicBF_BF_ZONE_2 = 2;
            block.BF_ZONE_12 = 1;
            block.BF_ZONE_5_MUTE = 1;
            block.TIMP013Bma360_MicBF_BF_MUTE_ON = "GPIO 3 ON";
            block.TIMP013Bma360_MicBF_BF_SER_NUMBER = "BMA0001";
            block.BF_BEAM_WIDTH_4 = 3;
            block.BF_TALKER_HEIGHT_7 = 12;
            block.BF_X_1 = -12.5m;
            block.BF_Y_12 = 240;
            string payload = string.Empty;
            block.GetEPACommandPayload(ref payload);

            var back = new CTIMP013Bma360_MicBF();
            back.SetEPACommandPayload(payload);

            Assert.Equal(block, back);
            Assert.Equal("GPIO 3 ON", back.TIMP013Bma360_MicBF_BF_MUTE_ON);
            Assert.Equal(-12.5m, back.BF_X_1);
            Assert.Equal(240m, back.BF_Y_12);
        }

        [Fact]
        public void ABeamformingModeOutsideItsRangeIsDropped()
        {
            var block = new CTIMP013Bma360_MicBF();
            block.TIMP013Bma360_MicBF_BF_BF_MODE = 4;

            block.TIMP013Bma360_MicBF_BF_BF_MODE = 5;
            block.TIMP013Bma360_MicBF_BF_BF_MODE = 0;

            Assert.Equal(4, block.TIMP013Bma360_MicBF_BF_BF_MODE);
        }

        [Fact]
        public void ACameraCommandGoesToAViscaPacketAndComesBack()
        {
            var device = new CTimpDeviceProps { Name = "TIMP1", DID = 1, SerialNumber = "SN1" };
            device.CameraProps.ViscaID = 1;
            var kernel = new CKernel { TimpDevicePropObjs = new[] { device } };
            kernel.SetLocationNodes(new CIDNode[0]);
            var vtable = new CVTable { VTableDevice = new[] { new CVTableDevice { Name = "TIMP1", SerialNumber = "SN1" } } };
            var converter = new EPAT2RoomR { Kernel = kernel };
            var command = new CManualCameraCmd { LocationID = new CLocationID(device.CameraProps.LocationID), CameraControlEnum = (byte)ECameraCommand.PTZLeft };

            Assert.True(converter.ConvertToEPA(command, out List<byte[]> packets, vtable));
            Assert.Single(packets);
            Assert.Contains(@"0005TIMP10003RAW0036\x81\x01\x06\x01\x18\x17\x03\x01\xFF", System.Text.Encoding.ASCII.GetString(packets[0]));
            Assert.True(converter.ConvertFromEpa(vtable, packets[0], out IRCommand back, out bool notSupported));

            var camera = Assert.IsType<CManualCameraCmd>(back);
            Assert.False(notSupported);
            Assert.Equal((byte)ECameraCommand.PTZLeft, camera.CameraControlEnum);
            Assert.True(camera.LocationID.Equals(device.CameraProps.LocationID));
        }

        [Fact]
        public void AFilterCommandEqualToOneInASetIsFoundThere()
        {
            Assert.Contains(new CFILTERCmd(), new HashSet<CFILTERCmd> { new CFILTERCmd() });
        }
    }
}
