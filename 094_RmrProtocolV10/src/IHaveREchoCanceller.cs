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
    }

    public partial class CHuddleMicrophone : IHaveREchoCanceller { }
    public partial class CMicrophone : IHaveREchoCanceller { }
}
