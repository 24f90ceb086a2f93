namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel with a noise cancellation block.
    /// </summary>
    public interface IHaveRNoiseCancellation
    {
        CNoiseCancellation NoiseCancellation { get; }
    }

    public partial class CBasicMicrophone : IHaveRNoiseCancellation { }
    public partial class CHuddleMicrophone : IHaveRNoiseCancellation { }
    public partial class CMicrophone : IHaveRNoiseCancellation { }
}
