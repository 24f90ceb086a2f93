using System.Linq;
using FlowView.Manager.Route;
using RmrProtocol_V10;
using Xunit;
using static Common.Utahsystem;

namespace Tests.FlowView
{
    /// <summary>
    /// The route manager puts every crosspoint change of one gesture into a BatchRequest and sends
    /// what it hands back, kind by kind: requests of one kind between the same routable types come
    /// back merged, those of another kind or other types apart, a mixer block's lines per block.
    /// </summary>
    public class G4_BatchRequestTests
    {
        private static RequestInfo Line(BatchRequest.RequestType kind, ERoutableType from, ERoutableType to, uint inputId, uint outputId)
        {
            return RequestInfo.GenerateInputChannelToOutputChannel(kind, from, to, inputId, outputId, CrosspointType.Gated, "-6", true);
        }

        [Fact]
        public void TheRequestsPutComeBackByKindMergedByTheirRoutableTypes()
        {
            var batch = new BatchRequest();
            batch.PutRequest(Line(BatchRequest.RequestType.Add, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 1, 10));
            batch.PutRequest(Line(BatchRequest.RequestType.Add, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 2, 10));
            batch.PutRequest(Line(BatchRequest.RequestType.Add, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 1, 11));
            batch.PutRequest(Line(BatchRequest.RequestType.Add, ERoutableType.LineInput, ERoutableType.SpeakerOutput, 3, 10));
            batch.PutRequest(Line(BatchRequest.RequestType.Delete, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 4, 12));

            var added = batch.GetRequests(BatchRequest.RequestType.Add).Cast<CrosspointRequest>().ToList();
            Assert.Equal(2, added.Count);
            var mics = added[0];
            Assert.Equal(ERoutableType.StandardMicrophone, mics.InputRoutableType);
            Assert.Equal(BatchRequest.RequestType.Add, mics.Type);
            Assert.Equal(new uint[] { 10, 11 }, mics.InputChannel_OutputChannel[1]);
            Assert.Equal(new uint[] { 10 }, mics.InputChannel_OutputChannel[2]);
            Assert.Equal(CrosspointType.Gated, mics.CrosspointType);
            Assert.Equal("-6", mics.Attenuation);
            Assert.True(mics.IsMuted);
            Assert.Equal(new uint[] { 10 }, added[1].InputChannel_OutputChannel[3]);

            var deleted = Assert.IsType<CrosspointRequest>(Assert.Single(batch.GetRequests(BatchRequest.RequestType.Delete)));
            Assert.Equal(new uint[] { 12 }, deleted.InputChannel_OutputChannel[4]);
            Assert.Empty(batch.GetRequests(BatchRequest.RequestType.Edit));
        }

        [Fact]
        public void AGroupSideIsKeptAsAGroupAndARepeatedPairOnce()
        {
            var batch = new BatchRequest();
            var kind = BatchRequest.RequestType.Edit;
            batch.PutRequest(CrosspointRequestInfo.GenerateInputGroupToOutputGroup(kind, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 7, 8));
            batch.PutRequest(CrosspointRequestInfo.GenerateInputGroupToOutputChannel(kind, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 7, 20));
            batch.PutRequest(CrosspointRequestInfo.GenerateInputChannelToOutputGroup(kind, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 5, 8));
            batch.PutRequest(CrosspointRequestInfo.GenerateInputChannelToOutputGroup(kind, ERoutableType.StandardMicrophone, ERoutableType.SpeakerOutput, 5, 8));

            var request = Assert.IsType<CrosspointRequest>(Assert.Single(batch.GetRequests(kind)));
            Assert.Equal(new uint[] { 8 }, request.InputGroup_OutputGroup[7]);
            Assert.Equal(new uint[] { 20 }, request.InputGroup_OutputChannel[7]);
            // an input channel to an output group is kept under the group
            Assert.Equal(new uint[] { 5 }, request.OutputGroup_InputChannel[8]);
            Assert.Empty(request.InputChannel_OutputChannel);
        }

        [Fact]
        public void AMixerBlocksLinesBecomeOneMemberLineRequestPerBlock()
        {
            var batch = new BatchRequest();
            var kind = BatchRequest.RequestType.AddMemberLine;
            batch.PutRequest(Line(kind, ERoutableType.StandardMicrophone, ERoutableType.MixerBlock, 1, 50));
            batch.PutRequest(Line(kind, ERoutableType.MixerBlock, ERoutableType.SpeakerOutput, 50, 10));
            batch.PutRequest(Line(kind, ERoutableType.LineInput, ERoutableType.MixerBlock, 2, 50));
            batch.PutRequest(Line(kind, ERoutableType.LineInput, ERoutableType.MixerBlock, 3, 60));

            var requests = batch.GetRequests(kind).Cast<MemberLineRequest>().ToList();
            Assert.Equal(new uint[] { 50, 60 }, requests.Select(r => r.MixerBlockID));
            Assert.Equal(new uint[] { 1, 2 }, requests[0].InputChannels);
            Assert.Equal(new uint[] { 10 }, requests[0].OutputChannels);
            Assert.Equal(new uint[] { 3 }, requests[1].InputChannels);
        }

        [Fact]
        public void ANodeNumberedLikeAQueuedBlockGoesToItsOwnBlock()
        {
            var batch = new BatchRequest();
            var kind = BatchRequest.RequestType.AddMemberLine;
            batch.PutRequest(Line(kind, ERoutableType.StandardMicrophone, ERoutableType.MixerBlock, 1, 50));
            batch.PutRequest(Line(kind, ERoutableType.StandardMicrophone, ERoutableType.MixerBlock, 50, 60));

            var requests = batch.GetRequests(kind).Cast<MemberLineRequest>().ToList();
            Assert.Equal(new uint[] { 50, 60 }, requests.Select(r => r.MixerBlockID));
            Assert.Empty(requests[0].OutputChannels);
            Assert.Equal(new uint[] { 50 }, requests[1].InputChannels);
        }
    }
}
