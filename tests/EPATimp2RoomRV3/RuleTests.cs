using System.Collections.Generic;
using System.IO;
using EPATimp2RoomR_V3;
using EPATimpProtocol_V3;
using RmrProtocol_V10;
using Xunit;

namespace Tests.EPATimp2RoomRV3
{
    public class RuleTests
    {
        private static byte[] EPPacket(decimal ept, decimal epn, decimal bn, decimal pn, string value)
        {
            var ep = new CEPCmd();
            ep.EP.EP_EPT = ept;
            ep.EP.EP_EPN = epn;
            ep.EP.EP_BN = bn;
            ep.EP.EP_PN = pn;
            ep.EP.EP_PV = value;
            string payload = string.Empty;
            ep.GetEPACommandPayload(ref payload);
            return new CommPacketStructure(new EPPT2RoomRCommon()) { CommandType = ep.CommandType, PacketType = 4, PayloadData = payload }.GetDataStream();
        }

        [Fact]
        public void PacketFramingIsCheckedAndTranslated()
        {
            byte[] bytes = EPPacket(1, 101, 1, 1, "-3");
            var packet = new CommPacketStructure(new EPPT2RoomRCommon());
            Assert.True(packet.SetDataFromStream(bytes));
            Assert.Contains("EP_PV = -3", packet.OutputTranslatedString(true));

            bytes[bytes.Length - 1] = 0;
            Assert.False(packet.SetDataFromStream(bytes));
            Assert.Equal(CommPacketStructure.EErrorCodes.InvalidLastByte, packet.LastError);
            Assert.False(packet.SetDataFromStream(new byte[10]));
            Assert.Equal(CommPacketStructure.EErrorCodes.ArrayTooSmall, packet.LastError);
        }

        [Fact]
        public void EndpointTheKernelDoesNotHoldIsNotSupported()
        {
            var converter = new EPAT2RoomR { Kernel = ConverterTests.MakeKernel() };
            CVTable vtable = ConverterTests.MakeVTable();

            // Microphone 1 of box 1 is there; there is no microphone 5.
            Assert.True(converter.ConvertFromEpa(vtable, EPPacket(1, 101, 1, 1, "1"), out IRCommand cmd, out bool notSupported));
            Assert.False(converter.ConvertFromEpa(vtable, EPPacket(1, 105, 1, 1, "1"), out cmd, out notSupported));
            Assert.True(notSupported);
        }

        [Fact]
        public void MissingKernelOrFolderGivesItsErrorCode()
        {
            CVTable vtable = ConverterTests.MakeVTable();
            uint error = 0;
            Assert.False(new EPAT2RoomR().ConvertToCSV(ref vtable, Path.GetTempPath(), ref error, false));
            Assert.Equal((uint)EPAT2RoomR.EErrorCodes.KernelIsNull, error);

            var commands = new List<IRCommand>();
            var vtableCmd = new CVTableCmd();
            Assert.False(new EPAT2RoomR().ConvertLiveValues(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), ref commands, ref error, ref vtableCmd));
            Assert.Equal((uint)EPAT2RoomR.EErrorCodes.FileDoesNotExist, error);
        }
    }
}
