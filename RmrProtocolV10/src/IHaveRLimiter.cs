namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel that carries its limiter, as the property panels read it.
    /// </summary>
    public interface IHaveRLimiter
    {
        CLimiter Limiter { get; }
    }

    public partial class CHuddleOutput : IHaveRLimiter { }
    public partial class CHuddleSpeakerOutput : IHaveRLimiter { }
    public partial class COutput : IHaveRLimiter { }
    public partial class COutputGR : IHaveRLimiter { }
    public partial class CSpeakerOutput : IHaveRLimiter { }
}
