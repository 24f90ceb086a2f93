using WindowsDialer.ShareModel;
using Xunit;

namespace Tests.Dialer
{
    public class ConnectionsTests
    {
        [Fact]
        public void ConnectionsWithoutAVoIPLabelCompareByTheirInfo()
        {
            var connection = new Connections { ConnectionIP = "10.0.0.5", DeviceUserName = "admin", DevicePassword = "pw" };
            var same = new Connections { ConnectionIP = "10.0.0.5", DeviceUserName = "admin", DevicePassword = "pw" };

            Assert.True(connection.IsConnectionInfoEqual(same));
            Assert.False(connection.IsConnectionInfoEqual(new Connections { ConnectionIP = "10.0.0.6", DeviceUserName = "admin", DevicePassword = "pw" }));
        }
    }
}
