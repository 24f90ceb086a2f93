using System.Net;
using System.Text;
using CalsaFen;
using Xunit;

namespace Tests.CalsaFen
{
    public class DeviceInfoTests
    {
        private static readonly byte[] Mac = { 0x00, 0x10, 0x7F, 0x0A, 0x0B, 0x0C };

        private static void Text(byte[] reply, int offset, string text)
        {
            Encoding.ASCII.GetBytes(text).CopyTo(reply, offset);
        }

        /// <summary>
        /// A Converge unit's answer to the discovery query: its address in network order, the
        /// host device's serial number high byte first, its name and its room.
        /// </summary>
        [Fact]
        public void DecodesAConvergeReplyIntoNameSerialAddressAndMac()
        {
            var reply = new byte[516];
            reply[0] = 0x77;
            reply[2] = 0x02;
            reply[3] = 0x04;
            reply[4] = 0x04;
            new byte[] { 192, 168, 1, 20 }.CopyTo(reply, 8);
            Mac.CopyTo(reply, 12);
            reply[20] = 9;
            new byte[] { 0x00, 0x12, 0xD6, 0x87 }.CopyTo(reply, 24);
            Text(reply, 29, "Board Room Mixer");
            Text(reply, 55 + 6 * 64, "Room 4");

            var info = new ConvergeDeviceInfo(reply);

            Assert.Equal("Board Room Mixer", info.Name);
            Assert.Equal(1234567UL, info.SerialNumber);
            Assert.Equal("192.168.1.20", new IPAddress((long)info.IpAddress).ToString());
            Assert.Equal(Mac, info.MacAddress);
            Assert.Equal((byte)9, info.TypeId);
            Assert.Equal((byte)4, info.FamilyId);
            Assert.Equal("Room 4", info.Room);
        }

        /// <summary>
        /// An Interact unit writes its serial number low byte first and its address high byte
        /// first, the other way round from a Converge unit.
        /// </summary>
        [Fact]
        public void DecodesAnInteractReplyWithItsOwnByteOrders()
        {
            var reply = new byte[2 + 17 + 4 + 4 + 6 + 33 + 33 + 31 + 1];
            reply[0] = 3;
            Text(reply, 2, "Lobby");
            new byte[] { 0x87, 0xD6, 0x12, 0x00 }.CopyTo(reply, 19);
            new byte[] { 10, 0, 0, 7 }.CopyTo(reply, 23);
            Mac.CopyTo(reply, 27);
            Text(reply, 33, "Company");
            Text(reply, 99, "Room 2");
            reply[reply.Length - 1] = 1;

            var info = new InteractDeviceInfo(reply);

            Assert.Equal("Lobby", info.Name);
            Assert.Equal(1234567UL, info.SerialNumber);
            Assert.Equal(0x0A000007UL, info.IpAddress);
            Assert.Equal(Mac, info.MacAddress);
            Assert.Equal("Company", info.Company);
            Assert.Equal("Room 2", info.Room);
            Assert.Equal((byte)1, info.UnitFlags);
        }
    }
}
