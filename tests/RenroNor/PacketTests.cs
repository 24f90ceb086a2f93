using DaldaVan;
using RenroNor;
using RmrProtocol_V10;
using Xunit;

namespace Tests.RenroNorV8
{
    public class PacketTests
    {
        [Fact]
        public void APacketParsesBackFromItsDataStreamAndNamesItsCommand()
        {
            var common = new EPPT2RoomRCommon();
            var command = new CEPCmd();
            command.EP.EP_EPT = 1;
            command.EP.EP_EPN = 101;
            command.EP.EP_GN = "Mic 1";
            command.EP.EP_GNL = 5;
            command.EP.EP_BN = 1;
            command.EP.EP_PN = 1;
            command.EP.EP_PV = "-3.5";
            command.EP.EP_PVL = 4;
            string payload = string.Empty;
            command.GetEPACommandPayload(ref payload);
            var packet = new CommPacketStructure(common, null) { CommandType = (uint)DaldaVan.Constants.EPayloadType.EPCmd, PayloadData = payload, Status = 1 };

            var back = new CommPacketStructure(common, null);

            Assert.True(back.SetDataFromStream(packet.GetDataStream()));
            Assert.Equal((uint)DaldaVan.Constants.EPayloadType.EPCmd, back.CommandType);
            Assert.Equal(payload, back.PayloadData);
            string text = back.OutputTranslatedString(true);
            Assert.Contains("Command Type        = EP" + System.Environment.NewLine, text);
            Assert.Contains("Group Name             = Mic 1", text);
            Assert.Contains("Block Number           = LEVEL", text);
            Assert.Contains("Parameter Value        = -3.5", text);
        }

        [Fact]
        public void AStreamWithoutItsStartOrEndByteIsRefused()
        {
            var common = new EPPT2RoomRCommon();
            byte[] stream = new CommPacketStructure(common, null) { PayloadData = "0004test" }.GetDataStream();
            var back = new CommPacketStructure(common, null);

            Assert.False(back.SetDataFromStream(new byte[3]));
            Assert.Equal(CommPacketStructure.EErrorCodes.ArrayTooSmall, back.LastError);
            stream[stream.Length - 1] = 0;
            Assert.False(back.SetDataFromStream(stream));
            Assert.Equal(CommPacketStructure.EErrorCodes.InvalidLastByte, back.LastError);
            stream[0] = 9;
            Assert.False(back.SetDataFromStream(stream));
            Assert.Equal(CommPacketStructure.EErrorCodes.InvalidStartByte, back.LastError);
        }

        [Fact]
        public void ACommandTheConverterDoesNotTakeSetsCommandNotSupported()
        {
            var converter = new EPAT2RoomR();
            var packet = new CommPacketStructure(new EPPT2RoomRCommon(), null) { CommandType = (uint)DaldaVan.Constants.EPayloadType.BOXMSGCmd, PayloadData = "0000" };

            converter.ConvertFromEpa(new CVTable(), packet.GetDataStream(), out IRCommand command, out bool notSupported);

            Assert.True(notSupported);
            Assert.Null(command);
        }
    }
}
