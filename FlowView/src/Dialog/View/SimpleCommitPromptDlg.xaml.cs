using System.Windows;

namespace FlowView.Dialog.View
{
    /// <summary>
    /// How a <see cref="SimpleCommitPromptDlg"/> was closed: delete, delete keeping the
    /// crosspoints, or closed with neither.
    /// </summary>
    public enum ClosedState
    {
        Closed,
        Deleted,
        KeeptCrosspoints,
    }

    /// <summary>
    /// Outcome of one prompt: the button chosen and whether the prompt is to be shown again.
    /// </summary>
    public class CommitResult
    {
        public ClosedState state { get; set; }

        public bool ShowAgain { get; set; }
    }

    /// <summary>
    /// A prompt before a delete, with its "show again" box; its view model sets
    /// <see cref="Result"/> and closes it.
    /// </summary>
    public partial class SimpleCommitPromptDlg : Window
    {
        /// <summary>
        /// Starts as a closed result, so closing the window without a choice reads as Closed.
        /// </summary>
        public CommitResult Result { get; set; } = new CommitResult();

        public SimpleCommitPromptDlg()
        {
            InitializeComponent();
        }
    }
}
