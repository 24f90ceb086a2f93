using RmrProtocol_V10;
using Xunit;

namespace Tests.RmrProtocolV10
{
    public class DevicePropsTests
    {
        [Fact]
        public void DevicePropsMadeForAProductTakeItsDefaultsOrTheTemplates()
        {
            var voip = new CTimpDeviceProps(5, DeviceInfo.ProductID.Timp_128V, null);
            Assert.Equal((ushort)DeviceInfo.ProductID.Timp_128V, voip.ProductID);
            Assert.Equal(DeviceInfo.DeviceID.Timp_128V, voip.DeviceType);
            Assert.Equal(5u, voip.ID);
            Assert.Equal(5u, voip.ObjectID);
            Assert.True(voip.HasVoIP);
            Assert.True(voip.Phone1.UAEnable);
            Assert.False(voip.Phone2.UAEnable);
            Assert.Equal(DeviceInfo.ESerialEchoEnable.On, voip.SerialEchoEnable);
            Assert.Equal(DeviceInfo.EFlowControl.None, voip.FlowControl);

            var plain = new CTimpDeviceProps(6, DeviceInfo.ProductID.Timp_128, null);
            Assert.Equal(DeviceInfo.DeviceID.Timp_128, plain.DeviceType);
            Assert.False(plain.HasVoIP);
            Assert.Empty(plain.VoipBase.VoipPhone);

            voip.Name = "Lobby";
            voip.TelnetPort = 2323;
            var fromTemplate = new CTimpDeviceProps(9, DeviceInfo.ProductID.Timp_128, voip);
            Assert.Equal("Lobby", fromTemplate.Name);
            Assert.Equal((ushort)2323, fromTemplate.TelnetPort);
            Assert.Equal((ushort)DeviceInfo.ProductID.Timp_128V, fromTemplate.ProductID);
            Assert.True(fromTemplate.HasVoIP);
        }

        [Fact]
        public void ValuesTheirChecksRefuseAreNotTaken()
        {
            var props = new CTimpDeviceProps(5, DeviceInfo.ProductID.Timp_128, null);
            props.SerialNumber = "12345678901234567890";
            props.SerialNumber = "123456789012345678901";
            Assert.Equal("12345678901234567890", props.SerialNumber);

            props.LocateTimeout = 0;
            Assert.Equal(1u, props.LocateTimeout);
            props.LocateTimeout = 90;
            Assert.Equal(60u, props.LocateTimeout);

            var setValue = new CSetValue();
            setValue.ValueArrayLength = 2;
            setValue.ValueArray = new byte[] { 1, 2, 3 };
            Assert.Empty(setValue.ValueArray);
            Assert.True(setValue.IsValid());
        }

        [Fact]
        public void ADeviceSyncedFromAnotherSharesNoNetworkOrSerialSettingsWithIt()
        {
            var source = new CTimpDeviceProps(1, DeviceInfo.ProductID.Timp_128, null);
            var target = new CTimpDeviceProps(2, DeviceInfo.ProductID.Timp_128, null);
            source.EthernetValues[0].IPAddress = "10.0.0.1";
            source.SerialPort.BaudRate = 3;

            target.SyncDevice(source);
            target.EthernetValues[0].IPAddress = "10.0.0.2";
            target.SerialPort.BaudRate = 4;

            Assert.Equal("10.0.0.1", source.EthernetValues[0].IPAddress);
            Assert.Equal(3, source.SerialPort.BaudRate);
        }
    }
}
