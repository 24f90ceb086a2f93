namespace RmrProtocol_V10
{
    /// <summary>
    /// A processing block with a feedback eliminator; the feedback panel and the command
    /// handlers reach the block through it.
    /// </summary>
    public interface IHaveRFeedbackElimination
    {
        CFeedbackElimination FeedbackElimination { get; }
    }

    public partial class CProcBlock : IHaveRFeedbackElimination { }
}
