/*
 * Exposes capacities as uint counts, one for each kind of input, output, microphone, submix,
 * fader, generator, timed event, virtual reference and gating group, along with a CGRDevice.
 */
using IxteLix;

namespace IxteLix
{
    public partial interface ITelvevanLite
    {
        uint InputCount { get; set; }
        uint MicrophoneCount { get; set; }
        uint OutputCount { get; set; }
        uint TelcoReceiveCount { get; set; }
        uint TelcoTransmitCount { get; set; }
        uint UsbTransmitCount { get; set; }
        uint SubmixCount { get; set; }
        uint FaderCount { get; set; }
        uint UsbReceiveCount { get; set; }
        uint SignalGeneratorCount { get; set; }
        uint BeamFormingMicrophoneCount { get; set; }
        uint TimedEventCount { get; set; }
        CGRDevice GRDevice { get; set; }
        uint VirtualReferenceCount { get; set; }
        uint GatingGroupCount { get; set; }

    }
}
