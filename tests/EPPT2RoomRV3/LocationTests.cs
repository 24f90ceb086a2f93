using System;
using System.Collections.Generic;
using System.Linq;
using EPPT2RoomR_V3;
using EpptProtocol_V3;
using RmrProtocol_V10;
using Xunit;

namespace Tests.EPPT2RoomRV3
{
    public class LocationTests
    {
        private const byte DeviceId = 7;

        internal static CGreenRiver GreenRiver()
        {
            CGreenRiver greenRiver = new CGreenRiver();
            greenRiver.BasicMicrophoneCount = 6;
            greenRiver.OutputGRCount = 6;
            greenRiver.GRDevice.DeviceID = DeviceId;
            return greenRiver;
        }

        internal static CSetValue Set(CLocationID location, uint propertyId, float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            return new CSetValue { LocationID = location, PropertyID = propertyId, PropertyTypeID = (byte)RmrProtocol_V10.Constants.EDataType.Decimal, ValueArrayLength = (uint)bytes.Length, ValueArray = bytes };
        }

        /// <summary>
        /// Sends the value to the device and reads its frame back as the device's answer; gives
        /// the frame's endpoint command too.
        /// </summary>
        private static CSetValue ThereAndBack(CSetValue set, out CEPCmd sent)
        {
            List<byte[]> frames;
            Assert.True(CommandConverter.ConvertToEPA(set, out frames, DeviceId));
            CommPacketStructure frame = new CommPacketStructure(frames.Single());
            Assert.Equal((uint)EPPT2RoomRCommon.ECommands.EP_CMD, frame.CommandType);
            Assert.Equal((uint)DeviceId, frame.DestinationAddress);
            sent = new CEPCmd();
            sent.SetEPACommandPayload(frame.PayloadData);

            IRCommand back;
            Assert.True(CommandConverter.ConvertFromEpa(CGreenRiver.GreenRiverType, DeviceId, frames.Single(), out back));
            return Assert.IsType<CSetValue>(back);
        }

        [Fact]
        public void RoomRLocationsMapToEpptBlocksAndParametersAndBack()
        {
            // The gain of the third input is endpoint 1, number 3, block 1, parameter 1.
            CLocationID micGain = GreenRiver().GetBasicMicrophone(2).LocationID;
            CEPCmd sent;
            CSetValue back = ThereAndBack(Set(micGain, 2, -3.5f), out sent);
            Assert.Equal(new decimal[] { 1, 3, 1, 1, -3.5m }, new[] { sent.EP.EP_EPT, sent.EP.EP_EPN, sent.EP.EP_BN, sent.EP.EP_PN, sent.EP.EP_PV });
            Assert.Equal(micGain, back.LocationID);
            Assert.Equal(2u, back.PropertyID);
            Assert.Equal(-3.5f, BitConverter.ToSingle(back.ValueArray, 0));

            // The frequency of the fifth output's third filter is endpoint 7, number 5, block 5
            // (the output's filters take blocks 3 to 6), parameter 2.
            CLocationID filterFrequency = GreenRiver().GetOutputGR(4).Filter[2].LocationID;
            back = ThereAndBack(Set(filterFrequency, 29, 1250f), out sent);
            Assert.Equal(new decimal[] { 7, 5, 5, 2 }, new[] { sent.EP.EP_EPT, sent.EP.EP_EPN, sent.EP.EP_BN, sent.EP.EP_PN });
            Assert.Equal(filterFrequency, back.LocationID);
            Assert.Equal(29u, back.PropertyID);
            Assert.Equal(1250f, BitConverter.ToSingle(back.ValueArray, 0));
        }

        [Fact]
        public void ADiscoveryAndADevicesAnswerConvert()
        {
            CDiscovery query = new CDiscovery();
            query.VTable.AuthenticationPort = 5000;
            query.StatusMessage = "ok";
            query.VirtualDID = "1F";
            List<byte[]> frames;
            Assert.True(CommandConverter.ConvertToEPA(query, out frames, 0));

            IRCommand back;
            Assert.True(CommandConverter.ConvertFromEpa(0, 0, frames.Single(), out back));
            CDiscovery answer = Assert.IsType<CDiscovery>(back);
            Assert.Equal(5000, answer.VTable.AuthenticationPort);
            Assert.Equal("ok", answer.StatusMessage);
            Assert.Equal("1F", answer.VTable.VTableDevice.Single().VirtualDID);
        }
    }
}
