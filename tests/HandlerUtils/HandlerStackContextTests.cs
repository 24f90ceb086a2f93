using System.Collections.Generic;
using System.Net;
using System.Text;
using HandlerUtils;
using RmrProtocol_V10;
using Xunit;

namespace Tests.HandlerUtilsTests
{
    public class HandlerStackContextTests
    {
        [Fact]
        public void SavedStatesComeBackAndDisconnectingDropsThemWithTheConnection()
        {
            var context = new HandlerStackContext();
            Assert.Equal(StackState.Disconnected, context.CurrentState);

            context.StackAddress = "127.0.0.1";
            context.Credentials = new NetworkCredential("admin", "secret");
            context.ChangeState(StackState.Connected);
            context.ChangeState(StackState.GetLiveValues, true);
            Assert.Equal(StackState.Connected, context.ChangeState());
            Assert.Equal("secret", context.FTPCredentials.Password);

            context.ChangeState(StackState.GetLogFiles, true);
            context.ChangeState(StackState.Disconnected);
            Assert.Equal(string.Empty, context.StackAddress);
            Assert.Null(context.Credentials);
            Assert.Null(context.FTPCredentials);
            Assert.Equal(StackState.Disconnected, context.ChangeState());
        }

        private static C1Packet.SPacket NetValue(string serial, uint nic, uint propertyID, byte[] value, Constants.EDataType nodeType = Constants.EDataType.STACK_PRIMARY_NET_INFO)
        {
            var setValue = new CSetValue
            {
                SerialNumber = serial,
                PropertyID = propertyID,
                ValueArrayLength = (uint)value.Length,
                ValueArray = value,
                LocationID = new CLocationID
                {
                    IDNode = new[] { new CIDNode { Type = 1104, ObjectID = 1 }, new CIDNode { Type = (uint)nodeType, ObjectID = nic } }
                }
            };
            return setValue.GetPacketData();
        }

        [Fact]
        public void ProcessIPInfoFillsEachDevicesNicSlotsFromItsNetworkSetValues()
        {
            var context = new HandlerStackContext();
            var packets = new List<C1Packet.SPacket>
            {
                NetValue("SN-1", 1, 0x0024, Encoding.UTF8.GetBytes("10.0.0.5")),
                NetValue("SN-1", 1, 0x0076, Encoding.UTF8.GetBytes("00:11:22:33:44:55")),
                NetValue("SN-1", 3, 0x00BA, new byte[] { 1, 0 }, Constants.EDataType.STACK_DEVICE_ETH_INFO2),
                NetValue("SN-1", 6, 0x0024, Encoding.UTF8.GetBytes("10.0.0.99")),
                NetValue("SN-2", 0, 0x102C1, Encoding.UTF8.GetBytes("192.168.1.7")),
                NetValue("SN-3", 0, 0x0024, Encoding.UTF8.GetBytes("10.9.9.9"), Constants.EDataType.UInt_8),
            };

            CGetStackNetworkInfo info = context.ProcessIPInfo(packets);

            Assert.True(context.ProcessedNetworkInfo);
            Assert.Equal(new[] { "SN-1", "SN-2" }, new[] { info.DeviceNetworkInfo[0].SerialNumber, info.DeviceNetworkInfo[1].SerialNumber });
            CEthernetValues[] first = info.DeviceNetworkInfo[0].EthernetValues;
            Assert.Equal(6, first.Length);
            Assert.Equal("10.0.0.5", first[1].IPAddress);
            Assert.Equal("00:11:22:33:44:55", first[1].MacAddress);
            Assert.Equal(1, first[3].LinkStatus);
            Assert.DoesNotContain(first, v => v.IPAddress == "10.0.0.99");
            Assert.Equal("192.168.1.7", info.DeviceNetworkInfo[1].EthernetValues[0].CurrentIP);

            context.ChangeState(StackState.Connected);
            context.ChangeState(StackState.Disconnected);
            Assert.False(context.ProcessedNetworkInfo);
            Assert.Empty(context.ProcessIPInfo(new List<C1Packet.SPacket>()).DeviceNetworkInfo);
        }
    }
}
