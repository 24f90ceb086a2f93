namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel that carries its delay, as the property panels read it.
    /// </summary>
    public interface IHaveRDelay
    {
        CDelay Delay { get; }
    }

    public partial class COutput : IHaveRDelay { }
    public partial class COutputGR : IHaveRDelay { }
    public partial class CSpeakerOutput : IHaveRDelay { }

    // The huddle processing block holds its delay as DelayObject; the delay panel opens it too.
    public partial class CHuddleProcBlock : IHaveRDelay { CDelay IHaveRDelay.Delay { get { return DelayObject; } } }
}
