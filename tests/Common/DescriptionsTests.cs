using System.Reflection;
using Common.Attributes;
using Common.Enumerations;
using Common.Extensions;
using RmrProtocol_V10;
using Xunit;

namespace Tests.CommonTests
{
    public class DescriptionsTests
    {
        private static string Describe<T>(T value)
        {
            return typeof(T).GetField(value.ToString()).GetCustomAttribute<LocalizableDescriptionAttribute>().Description;
        }

        [Fact]
        public void LocalizableDescriptionGivesTheResourceTextOfItsKeyOnce()
        {
            Assert.Equal(Common.Properties.Resources.ChannelSortBy_Device, Describe(EChannelSortBy.Device_ConnectorIndex));
            Assert.Equal(CommonResources.Properties.Resources.BMACoveragePattern_Circle, Describe(ECT2BFCoveragePattern.Circle));

            var unknownKey = new LocalizableDescriptionAttribute("NoSuchResourceKey", typeof(Common.Properties.Resources));
            Assert.Null(unknownKey.Description);
            Assert.Null(unknownKey.Description);
        }

        [Fact]
        public void RoutableTypeExtensionsPairCombosAndGiveTheirSuffixes()
        {
            Assert.True(ERoutableType.eTS80LVSSFibreReceiver.IsComboType());
            Assert.False(ERoutableType.eTS80LVSSFibreReceiver.IsTripleType());
            Assert.True(ERoutableType.e84NQuadOutputCR.IsTripleType());
            Assert.Equal(new[] { "_L_Rx", "_R_Rx" }, ERoutableType.eAES67QuadNetworkReceiver.GetSuffixes());
            Assert.Equal(new[] { "_Tx" }, ERoutableType.eAES67QuadNetworkTransmitter.GetSuffixes());

            Assert.False(ERoutableType.Microphone.IsComboType());
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => ERoutableType.Microphone.GetSuffixes());
        }

        [Fact]
        public void OnlyTheFourMainframesAreMainPlinkComponents()
        {
            Assert.True(EPhysicalComponentType.e3RUFibre.IsMainPlinkComponent());
            Assert.True(EPhysicalComponentType.eC200Fusion4RU.IsMainPlinkComponent());
            Assert.False(EPhysicalComponentType.BeamformingMic2.IsMainPlinkComponent());
        }
    }
}
