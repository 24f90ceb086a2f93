using System.Collections.Generic;
using System.Linq;
using Model;
using RmrProtocol_V10;
using Xunit;

namespace Tests.Model
{
    public class AudioConfigTests
    {
        private static AudioConfiguration FirstConfig(PhysicalRoom room)
        {
            return room.GetAllSubrooms()[0].AudioConfigs.Values.First();
        }

        [Fact]
        public void AttenuationSavedForAnOutputGroupOrForTwoGroupsIsGivenBackForThatCrosspoint()
        {
            AudioConfiguration config = FirstConfig(new Kernel().AddPhysicalRoom("Room"));
            config.AddSavedAttenuationOutputGroup(1, 20, "-6", true);
            config.AddSavedAttenuationTwoGroups(10, 20, "-12", false);

            Assert.Equal(System.Tuple.Create("-6", true), config.GetSavedAttenuation(1, 20, false, true));
            Assert.Equal(System.Tuple.Create("-12", false), config.GetSavedAttenuation(10, 20, true, true));
        }

        [Fact]
        public void ATruthConfigCopiedFromAnotherConfigIsClearedByItsModelID()
        {
            var kernel = new Kernel();
            Subroom partition = kernel.AddPhysicalRoom("Room").GetAllSubrooms()[0];
            AudioConfiguration source = FirstConfig(kernel.AddPhysicalRoom("Other"));
            var camera = new CLocationID { IDNode = new[] { new CIDNode { ObjectID = 1 } } };
            var controller = new CLocationID { IDNode = new[] { new CIDNode { ObjectID = 2 } } };
            source.AddTruthPropObj(new TruthConfig(5, 1, camera, controller));
            AudioConfiguration config = partition.AudioConfigs.Values.First();

            partition.ReplaceCrosspointsAndChannels(config.ID, source);
            config.UpdateTruthConfig(5, 0);

            Assert.Empty(config.GetAllTruthConfigObj());
        }

        [Fact]
        public void AForcedReorderThatLacksAMemberLeavesTheMixerBlockSideAsItWas()
        {
            AudioConfiguration config = FirstConfig(new Kernel().AddPhysicalRoom("Room"));
            config.AddMixerBlockProps(50);
            config.AddToLeftSideMixerBlock(50, new List<uint> { 1, 2, 3 });

            Assert.False(config.UpdateLeftChannelOrders(50, new List<uint> { 3, 2 }, true, false));
            Assert.Equal(new uint[] { 1, 2, 3 }, config.GetMxbMemberList(50, false));
        }
    }
}
