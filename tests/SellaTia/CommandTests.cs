using System.Collections.Generic;
using RmrProtocol_V10;
using SellaTia;
using Xunit;

namespace Tests.SellaTia
{
    public class CommandTests
    {
        [Fact]
        public void AMicrophoneGainGoesToTheDeviceAndComesBack()
        {
            var room = new Room();
            var converter = new EPAT2RoomR { Kernel = room.Kernel };
            var set = new CSetValue();
            set.LocationID = new CLocationID(room.Microphone.LocationID);
            set.PropertyID = CMicrophone.Gain_PropertyID;
            set.PropertyTypeID = (byte)Constants.EDataType.Decimal;
            byte[] gain = C1Packet.ObjectToBytes(Constants.EDataType.Decimal, -6.5m);
            set.ValueArrayLength = (uint)gain.Length;
            set.ValueArray = gain;

            Assert.True(converter.ConvertToEPA(set, out List<byte[]> packets, room.VTable));
            Assert.Single(packets);
            Assert.True(converter.ConvertFromEpa(room.VTable, packets[0], out IRCommand back, out bool notSupported));

            Assert.False(notSupported);
            var value = Assert.IsType<CSetValue>(back);
            Assert.Equal(room.Microphone.LocationID, value.LocationID);
            Assert.Equal(CMicrophone.Gain_PropertyID, value.PropertyID);
            Assert.Equal(-6.5m, C1Packet.BytesToObject(value.PropertyTypeID, value.ValueArray));
        }

        [Fact]
        public void AMatrixCrosspointGoesToTheDeviceAndComesBack()
        {
            var room = new Room();
            var converter = new EPAT2RoomR { Kernel = room.Kernel };
            var matrix = new CMatrixCmd { MatrixCmdType = 0, UseMute = true, UseAttenuation = true };
            matrix.Crosspoint = new CCrosspoint
            {
                InputRoutableType = (uint)Common.Utahsystem.RoutableType.MICROPHONE,
                InputChannelID = room.Microphone.ModelID,
                OutputRoutableType = (uint)Common.Utahsystem.RoutableType.OUTPUT,
                OutputChannelID = room.Output.ModelID,
                Mute = 1,
                Attenuation = -12m,
                CrosspointType = (ushort)Common.Utahsystem.CrosspointType.Gated,
            };

            Assert.True(converter.ConvertToEPA(matrix, out List<byte[]> packets, room.VTable));
            Assert.Single(packets);
            Assert.True(converter.ConvertFromEpa(room.VTable, packets[0], out IRCommand back, out bool notSupported));

            var crosspoint = Assert.IsType<CMatrixCmd>(back).Crosspoint;
            Assert.Equal((uint)Common.Utahsystem.RoutableType.MICROPHONE, crosspoint.InputRoutableType);
            Assert.Equal(room.Microphone.ModelID, crosspoint.InputChannelID);
            Assert.Equal((uint)Common.Utahsystem.RoutableType.OUTPUT, crosspoint.OutputRoutableType);
            Assert.Equal(room.Output.ModelID, crosspoint.OutputChannelID);
            Assert.Equal(1, crosspoint.Mute);
            Assert.Equal(-12m, crosspoint.Attenuation);
            Assert.Equal((ushort)Common.Utahsystem.CrosspointType.Gated, crosspoint.CrosspointType);
        }

        [Fact]
        public void ACommandTheConverterDoesNotTakeIsFlaggedNotSupported()
        {
            var room = new Room();
            var converter = new EPAT2RoomR { Kernel = room.Kernel };
            byte[] gpioInput = new CommPacketStructure { CommandType = (uint)global::ZalviVio.Constants.EPayloadType.GPIOATU_INCmd, PacketType = 1, PayloadData = string.Empty }.GetDataStream();
            byte[] unknown = new CommPacketStructure { CommandType = 250, PacketType = 1, PayloadData = string.Empty }.GetDataStream();

            Assert.True(converter.ConvertFromEpa(room.VTable, gpioInput, out IRCommand skipped, out bool skippedNotSupported));
            Assert.True(skippedNotSupported);
            Assert.Null(skipped);
            Assert.False(converter.ConvertFromEpa(room.VTable, unknown, out IRCommand none, out bool unknownNotSupported));
            Assert.True(unknownNotSupported);
        }

        [Fact]
        public void APacketWithoutItsStartByteIsRefused()
        {
            var room = new Room();
            var converter = new EPAT2RoomR { Kernel = room.Kernel };
            byte[] packet = new CommPacketStructure { CommandType = (uint)global::ZalviVio.Constants.EPayloadType.HEARTBEATCmd, PacketType = 1, PayloadData = "0000" }.GetDataStream();
            packet[0] = (byte)'X';

            Assert.False(converter.ConvertFromEpa(room.VTable, packet, out IRCommand command, out bool notSupported));
            Assert.Null(command);
            Assert.False(notSupported);
        }

        [Fact]
        public void AVoipUpdateGoesBackToTheDeviceAsAVoipUpdate()
        {
            var room = new Room();
            var converter = new EPAT2RoomR { Kernel = room.Kernel };
            var update = new global::ZalviVio.CVOIPUPDATECmd();
            update.VOIPUPDATE.VOIPUPDATE_BXN = room.Device.Name;
            string payload = string.Empty;
            update.GetEPACommandPayload(ref payload);
            byte[] packet = new CommPacketStructure { CommandType = (uint)global::ZalviVio.Constants.EPayloadType.VOIPUPDATECmd, PacketType = 1, PayloadData = payload }.GetDataStream();

            Assert.True(converter.ConvertFromEpa(room.VTable, packet, out IRCommand command, out bool notSupported));
            Assert.True(converter.ConvertToEPA(command, out List<byte[]> packets, room.VTable));

            Assert.Equal((uint)global::ZalviVio.Constants.EPayloadType.VOIPUPDATECmd, new CommPacketStructure(packets[0]).CommandType);
        }
    }
}
