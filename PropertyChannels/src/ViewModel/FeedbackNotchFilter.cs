using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// wrapping the CFilter so that we can access the other information in a CFeedbackNotch
    /// </summary>
    public class FeedbackNotchFilter : CFilter
    {
        /// <summary>
        /// Index and FixedNode are copied once here; a null notch throws before the base
        /// constructor runs.
        /// </summary>
        public FeedbackNotchFilter(CFeedbackNotch feedbacknotch) : base(feedbacknotch.Filter)
        {
            Index = feedbacknotch.Index;
            FixedNode = feedbacknotch.FixedNode;
        }
        public byte Index { get; private set; }
        public bool FixedNode { get; private set; }
    }
}
