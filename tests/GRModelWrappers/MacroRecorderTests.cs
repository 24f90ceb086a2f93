using System.Collections.Generic;
using System.Linq;
using Common.Helpers;
using GRCommMgr.Helpers;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.GRModelWrappers
{
    /// <summary>
    /// The macro recorder as GRSystemView's macro recorder screen drives it: the commands of a macro are
    /// applied to its kernel, the edits made in its configuration come back as commands.
    /// </summary>
    public class MacroRecorderTests
    {
        private readonly GRRoom _gr = new GRRoom();

        [Fact]
        public void ProcessCommandAppliesSetValuesAPeqFilterAndMatrixCommandsToTheKernel()
        {
            _gr.Recorder.ProcessCommand(SPacketHelpers.PropertyToSPacket(_gr.Mic("Mic1").LocationID, CMicrophone.Gain_PropertyID, Constants.EDataType.Decimal, -6.5m));
            var mute = (CSetValue)Decoder.CommandDecoder(SPacketHelpers.PropertyToSPacket(_gr.Mic("Mic1").LocationID, CMicrophone.Mute_PropertyID, Constants.EDataType.UInt_8, (byte)1)).Item2;
            mute.GroupName = "Mics";
            _gr.Recorder.ProcessCommand(mute.GetPacketData());
            _gr.Recorder.ProcessCommand(new CPeqFilterCmd { LocationID = _gr.BasicMic.Filter[1].LocationID, Frequency = 2500m, FilterGain = -3m, Bandwidth = 0.5m, Enable = 1 }.GetPacketData());

            Assert.Equal(-6.5m, _gr.Mic("Mic1").Gain);
            Assert.Equal(0m, _gr.Mic("Mic2").Gain);
            Assert.Equal(new byte[] { 1, 1 }, new[] { _gr.Mic("Mic1").Mute, _gr.Mic("Mic2").Mute });
            CFilter filter = _gr.BasicMic.Filter[1];
            Assert.Equal(new object[] { (byte)6, 2500m, -3m, 0.5m, (byte)1 }, new object[] { filter.FilterType, filter.Frequency, filter.FilterGain, filter.Bandwidth, filter.Enable });
            Assert.Equal(0, _gr.BasicMic.Filter[0].FilterType);

            _gr.Recorder.ProcessCommand(GRRoom.Route(_gr.Channel("Mic2"), _gr.Channel("Out1"), CrosspointType.Crosspoint, -4m).GetPacketData());
            Assert.Equal(new[] { "Mic1>Out1 -3", "Mic2>Out1 -4" }, _gr.Routes(_gr.Config));

            CMatrixCmd group = GRRoom.Route(_gr.Channel("Mic1"), _gr.Channel("Out1"), CrosspointType.Crosspoint, -9m);
            group.InputGroupName = "Mics";
            _gr.Recorder.ProcessCommand(group.GetPacketData());
            Assert.Equal(new[] { "Mic1>Out1 -9", "Mic2>Out1 -9" }, _gr.Routes(_gr.Config));

            _gr.Recorder.ProcessCommand(GRRoom.Route(_gr.Channel("Mic2"), _gr.Channel("Out1"), CrosspointType.None, -9m).GetPacketData());
            Assert.Equal(new[] { "Mic1>Out1 -9" }, _gr.Routes(_gr.Config));
        }

        [Fact]
        public void ARouteEditInTheContextComesBackAsAMatrixCommandAndRestoringBringsBackTheBaseline()
        {
            var commands = new List<C1Packet.SPacket>();
            _gr.Recorder.NewCommandGenerated += commands.Add;

            _gr.Config.AddCrosspoint(_gr.Channel("Mic2").ID, ERoutableType.Microphone, _gr.Channel("Out1").ID, ERoutableType.AudioOutput, "-12", false, CrosspointType.Crosspoint, true);
            _gr.Recorder.ProcessCommand(SPacketHelpers.PropertyToSPacket(_gr.Mic("Mic1").LocationID, CMicrophone.Gain_PropertyID, Constants.EDataType.Decimal, -6.5m));

            var route = Decoder.CommandDecoder(commands.Single());
            Assert.Equal(Constants.EPayloadType.MatrixCmd, route.Item1);
            CCrosspoint crosspoint = ((CMatrixCmd)route.Item2).Crosspoint;
            Assert.Equal(new[] { _gr.Channel("Mic2").ID, _gr.Channel("Out1").ID }, new[] { crosspoint.InputChannelID, crosspoint.OutputChannelID });
            Assert.Equal(-12m, crosspoint.Attenuation);

            _gr.Recorder.RestoreAudioConfiguration();

            var restored = _gr.Room.GetSubroom(10001u).GetAudioConfigurationByID(_gr.Config.ID);
            Assert.Equal(new[] { "Mic1>Out1 -3" }, _gr.Routes(restored));
            Assert.Equal(0m, ((CMicrophone)restored.GetPropertyObject(_gr.Channel("Mic1").ID).GetRoomRObject()).Gain);
            restored.AddCrosspoint(_gr.Channel("Mic2").ID, ERoutableType.Microphone, _gr.Channel("Out1").ID, ERoutableType.AudioOutput, "-1", false, CrosspointType.Crosspoint, true);
            Assert.Equal(2, commands.Count);
        }

        [Fact]
        public void AGroupRouteAndAClearedMatrixGoOutAsAGroupMatrixCommandAndAClearMatrixThatReplayTheEdit()
        {
            var commands = new List<C1Packet.SPacket>();
            _gr.Recorder.NewCommandGenerated += commands.Add;
            uint mics = _gr.Room.GetComponentGroup("Mics").ID;

            _gr.Config.AddMultipleCrosspoints(new List<uint> { _gr.Channel("Mic1").ID, _gr.Channel("Mic2").ID }, ERoutableType.Microphone, mics, new List<uint> { _gr.Channel("Out1").ID }, ERoutableType.AudioOutput, 0, CrosspointType.Crosspoint, "-5");
            var group = (CMatrixCmd)Decoder.CommandDecoder(commands.Single()).Item2;
            Assert.Equal("Mics", group.InputGroupName);
            Assert.Equal(_gr.Channel("Out1").ID, group.Crosspoint.OutputChannelID);

            _gr.Config.DeleteAllCrosspoints(true);
            Assert.Equal(Constants.EPayloadType.ClearMatrix, Decoder.CommandDecoder(commands.Last()).Item1);

            _gr.Recorder.RestoreAudioConfiguration();
            var restored = _gr.Room.GetSubroom(10001u).GetAudioConfigurationByID(_gr.Config.ID);
            _gr.Recorder.ProcessCommand(commands.First());
            Assert.Equal(new[] { "Mic1>Out1 -5", "Mic2>Out1 -5" }, _gr.Routes(restored));
            _gr.Recorder.ProcessCommand(commands.Last());
            Assert.Empty(_gr.Routes(restored));
        }
    }
}
