using FlowView.Extension;
using FlowView.InternalEnumerations;
using RmrProtocol_V10;
using Xunit;

namespace Tests.FlowView
{
    /// <summary>
    /// A camera dragged onto a gating group joins it and its view has the gating area, while only
    /// a microphone carries a microphone reference.
    /// </summary>
    public class G8_GatingGroupKindsTests
    {
        [Fact]
        public void ACamerasTypeSupportsTheGatingGroupAndNotTheReferenceAndAMicrophonesBoth()
        {
            Assert.True(ERoutableType.Camera.IsGatingGroupSupported());
            Assert.False(ERoutableType.Camera.IsSupported(VisualComponentType.MicReferenceTag));

            Assert.True(ERoutableType.BeamformingMic.IsGatingGroupSupported());
            Assert.True(ERoutableType.BeamformingMic.IsSupported(VisualComponentType.MicReferenceTag));
        }
    }
}
