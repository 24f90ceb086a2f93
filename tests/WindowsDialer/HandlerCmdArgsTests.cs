using WindowsDialer;
using WindowsDialer.Utils;
using Xunit;

namespace Tests.Dialer
{
    public class HandlerCmdArgsTests
    {
        [Fact]
        public void ReadsAConnectionProfileFromTheCommandLine()
        {
            // As the property panels start the dialer: -PT, -Telnet, -EPL, -Username, -Password.
            var handler = new HandlerCmdArgs();
            Assert.True(handler.parseCmdArgs(new[] { "CP2_Dialer.exe", "-PT", "Telco", "-Telnet", "127.0.0.1", "-EPL", "TR1",
                                                     "-Username", "admin", "-Password", "secret", "-AC", "-RD", "\"Lobby - East\"",
                                                     "-serial", "COM3", "-vdpc", "EP SPK RAMP DOWN", "-CUST2L", "Lights" }, 9));

            var profile = handler.ConnectionObj;
            Assert.Equal(9, profile.Id);
            Assert.Equal(DialerPhoneType.enTelco, profile.PhoneType);
            Assert.Equal(DialerConnectionMethod.enTelnetIP, profile.ConnectionMethod);
            Assert.Equal("127.0.0.1", profile.ConnectionIP);
            Assert.Equal("TR1", profile.Telco_VoIP_Label);
            Assert.False(profile.IsEPN);
            Assert.Equal("admin", profile.DeviceUserName);
            Assert.Equal("secret", profile.DevicePassword);
            Assert.True(profile.AutoConnect);
            Assert.Equal("Lobby", profile.ConnectionName);
            Assert.Equal("EP SPK RAMP DOWN", profile.LstVolumeControlCommands[1].VolumeCommandPress);
            Assert.Equal("Lights", profile.LstCustomCommands[1].CustomLabel);
            Assert.Equal(5, profile.LstCustomCommands.Count);
        }

        [Fact]
        public void AnOptionWithoutItsValueFailsAndSerialStandsWithoutTelnet()
        {
            var handler = new HandlerCmdArgs();
            Assert.False(handler.parseCmdArgs(new[] { "CP2_Dialer.exe", "-PT", "VoIP", "-Password" }, 1));

            Assert.True(handler.parseCmdArgs(new[] { "CP2_Dialer.exe", "-serial", "COM3", "-epn", "7" }, 2));
            Assert.Equal(DialerConnectionMethod.enSerial, handler.ConnectionObj.ConnectionMethod);
            Assert.Equal("COM3", handler.ConnectionObj.ConnectionIP);
            Assert.Equal(DialerPhoneType.enVoIP, handler.ConnectionObj.PhoneType);
            Assert.True(handler.ConnectionObj.IsEPN);
            Assert.Equal("7", handler.ConnectionObj.Telco_VoIP_EPN_Label);
        }
    }
}
