using System;
using System.Text;
using CalsaFen;
using RmrProtocol_V10;
using Xunit;
using EDeviceType = CalsaFen.C1LocatorCommon.EDeviceType;

namespace Tests.CalsaFen
{
    public class C1LocatorCommonTests
    {
        /// <summary>
        /// A query frame of the given TIMP revision as that version's CommPacketStructure writes
        /// it, and what that version prints for it.
        /// </summary>
        private static byte[] TimpFrame(ushort revision, CKernel kernel, CVTable vtable, out string printed)
        {
            const uint command = 17;
            const uint packetType = 1;
            byte[] frame;
            switch (revision)
            {
                case 1:
                    frame = new global::EPATimp2RoomR_V1.CommPacketStructure { CommandType = command, PacketType = packetType }.GetDataStream();
                    printed = new global::EPATimp2RoomR_V1.CommPacketStructure(frame).OutputTranslatedString(true, true);
                    return frame;
                case 2:
                    frame = new global::BraveRex.CommPacketStructure { CommandType = command, PacketType = packetType }.GetDataStream();
                    printed = new global::BraveRex.CommPacketStructure(frame).OutputTranslatedString(true, true);
                    return frame;
                case 3:
                    var v3 = new global::EPATimp2RoomR_V3.EPPT2RoomRCommon();
                    frame = new global::EPATimp2RoomR_V3.CommPacketStructure(v3, kernel) { CommandType = command, PacketType = packetType }.GetDataStream();
                    var p3 = new global::EPATimp2RoomR_V3.CommPacketStructure(v3, kernel);
                    p3.SetDataFromStream(frame);
                    printed = p3.OutputTranslatedString(true, true);
                    return frame;
                case 4:
                    var v4 = new global::SellaTia.EPPT2RoomRCommon();
                    frame = new global::SellaTia.CommPacketStructure(v4, kernel) { CommandType = command, PacketType = packetType }.GetDataStream();
                    var p4 = new global::SellaTia.CommPacketStructure(v4, kernel);
                    p4.SetDataFromStream(frame);
                    printed = p4.OutputTranslatedString(true, true);
                    return frame;
                case 5:
                    var v5 = new global::CyviVia.EPPT2RoomRCommon();
                    frame = new global::CyviVia.CommPacketStructure(v5, kernel) { CommandType = command, PacketType = packetType }.GetDataStream();
                    var p5 = new global::CyviVia.CommPacketStructure(v5, kernel);
                    p5.SetDataFromStream(frame);
                    p5.VTable = vtable;
                    printed = p5.OutputTranslatedString(true, true);
                    return frame;
                default:
                    var v6 = new global::VelviRix.EPPT2RoomRCommon();
                    frame = new global::VelviRix.CommPacketStructure(v6, kernel) { CommandType = command, PacketType = packetType }.GetDataStream();
                    var p6 = new global::VelviRix.CommPacketStructure(v6, kernel);
                    p6.SetDataFromStream(frame);
                    p6.VTable = vtable;
                    printed = p6.OutputTranslatedString(true, true);
                    return frame;
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        public void TellsATimpFramesRevisionAndPrintsItThroughThatVersion(ushort revision)
        {
            var kernel = new CKernel();
            var vtable = new CVTable();
            string printed;
            byte[] frame = TimpFrame(revision, kernel, vtable, out printed);

            var kind = C1LocatorCommon.IsDataEPA(frame);

            Assert.Equal(EDeviceType.Telvevan, kind.Item1);
            Assert.Equal(revision, kind.Item2);
            Assert.NotEqual(string.Empty, printed);
            Assert.Equal(printed, C1LocatorCommon.PrintEpaPacket(true, frame, kind.Item1, kind.Item2, kernel, vtable));
        }

        [Fact]
        public void TellsAGreenRiverFrameAndPrintsItThroughTheEpptVersion()
        {
            byte[] frame = new global::EPPT2RoomR_V3.CommPacketStructure { CommandType = 17, PacketType = 1 }.GetDataStream();

            var kind = C1LocatorCommon.IsDataEPA(frame);

            Assert.Equal(EDeviceType.GreenRiver, kind.Item1);
            Assert.Equal((ushort)0, kind.Item2);
            string printed = new global::EPPT2RoomR_V3.CommPacketStructure(frame).OutputTranslatedString(false, false);
            Assert.Equal(printed, C1LocatorCommon.PrintEpaPacket(false, frame, kind.Item1, kind.Item2, null, null));
        }

        [Fact]
        public void TakesNoOtherBytesForAnEpaFrame()
        {
            byte[] timp = new global::EPATimp2RoomR_V1.CommPacketStructure().GetDataStream();
            var none = Tuple.Create(EDeviceType.None, (ushort)0);

            // A revision no TIMP converter reads.
            byte[] revision7 = (byte[])timp.Clone();
            Encoding.ASCII.GetBytes("0007").CopyTo(revision7, 5);
            Assert.Equal(none, C1LocatorCommon.IsDataEPA(revision7));
            // GreenRiver frames of a revision other than 0 clash with RoomR SIMPL+ ones.
            byte[] greenRiver1 = new global::EPPT2RoomR_V3.CommPacketStructure { Revision = 1 }.GetDataStream();
            Assert.Equal(none, C1LocatorCommon.IsDataEPA(greenRiver1));
            // Not a frame's start byte, a product that is no number, too short.
            byte[] notStart = (byte[])timp.Clone();
            notStart[0] = 2;
            Assert.Equal(none, C1LocatorCommon.IsDataEPA(notStart));
            byte[] notNumber = (byte[])timp.Clone();
            Encoding.ASCII.GetBytes("10x0").CopyTo(notNumber, 1);
            Assert.Equal(none, C1LocatorCommon.IsDataEPA(notNumber));
            Assert.Equal(none, C1LocatorCommon.IsDataEPA(new byte[] { 1, 48, 49, 48, 48 }));
            Assert.Equal(none, C1LocatorCommon.IsDataEPA(null));
        }

        [Fact]
        public void TellsMeterFramesByTheirCommandType()
        {
            var meter = new global::EPATimp2RoomR_V1.CommPacketStructure { CommandType = (uint)Constants.EPayloadType.RoomrMeter };
            var command = new global::EPATimp2RoomR_V1.CommPacketStructure { CommandType = 12 };

            Assert.True(C1LocatorCommon.IsMeterData(meter.GetDataStream()));
            Assert.False(C1LocatorCommon.IsMeterData(command.GetDataStream()));
            Assert.False(C1LocatorCommon.IsMeterData(new byte[10]));
        }
    }
}
