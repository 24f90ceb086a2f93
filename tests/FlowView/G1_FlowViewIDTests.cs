using FlowView.InternalEnumerations;
using FlowView.Utilities;
using Xunit;

namespace Tests.FlowView
{
    /// <summary>
    /// The canvas finds its nodes, routes and violation copies by flow IDs made of the model IDs
    /// and the item's kind, whose name is read back from the ID.
    /// </summary>
    public class G1_FlowViewIDTests
    {
        [Fact]
        public void NodeRouteAndCopyIDsGiveBackTheirIDsAndKind()
        {
            Assert.True(FlowViewID.DescriptFlowID(FlowViewID.GenerateFlowID(12, FlowTypes.InputGroupTag), out uint[] ids, out FlowTypes kind));
            Assert.Equal(new uint[] { 12 }, ids);
            Assert.Equal(FlowTypes.InputGroupTag, kind);

            string routeID = FlowViewID.GenerateFlowID(3, 4, FlowTypes.ExternalRouteGroupChannel, 1, 2);
            Assert.True(FlowViewID.DescriptFlowRouteID(routeID, out ids, out kind));
            Assert.Equal(new uint[] { 3, 4, 0, 1, 2 }, ids);
            Assert.Equal(FlowTypes.ExternalRouteGroupChannel, kind);

            Assert.True(FlowViewID.DescriptFlowIDViolation(FlowViewID.GenerateFlowID(7, 2, FlowTypes.MixerBlock), out ids, out string copy, out kind));
            Assert.Equal(new uint[] { 7 }, ids);
            Assert.Equal("Copy2", copy);
            Assert.Equal(FlowTypes.MixerBlock, kind);
        }

        [Fact]
        public void AnIDOfNoPatternIsRefused()
        {
            Assert.False(FlowViewID.DescriptFlowID("Input", out uint[] ids, out FlowTypes kind));
            Assert.Null(ids);
            Assert.Equal(FlowTypes.None, kind);
        }

        [Fact]
        public void ACopyIDReadAsAPlainIDIsRefused()
        {
            Assert.False(FlowViewID.DescriptFlowID(FlowViewID.GenerateFlowID(7, 2, FlowTypes.MixerBlock), out uint[] ids, out FlowTypes kind));
            Assert.Null(ids);
            Assert.Equal(FlowTypes.None, kind);
        }
    }
}
