using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A microphone with an acoustic echo canceller; the echo canceller panel reads and writes it.
    /// </summary>
    public interface IHaveREchoCanceller
    {
        Byte EchoCancelEnable { get; set; }
        Byte PushToTalkEnable { get; set; }
        decimal PushToTalkThreshold { get; set; }
        Byte NonLinearProcessing { get; set; }
        Decimal RefGain { get; set; }

        // the channel's meters, which every protocol object carries (ChannelMeters.cs)
        bool MetersEnable { get; set; }
        CMeter PreGainMeter { get; }
        CMeter PTTPreGainMeter { get; }
        CMeter ERLEMeter { get; }
        CMeter ERLMeter { get; }
    }

    public partial class CHuddleMicrophone : IHaveREchoCanceller { }
    public partial class CMicrophone : IHaveREchoCanceller { }
}
