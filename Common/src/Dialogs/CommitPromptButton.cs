namespace Common.Dialogs
{
    /// <summary>
    /// The buttons a CommitPromptDlg offers, as MessageBoxButton does for a message box.
    /// </summary>
    public enum CommitPromptButton
    {
        OK,
        OKCancel,
        YesNo,
        YesNoCancel
    }

    /// <summary>
    /// The button the user chose in a CommitPromptDlg; None when the window closed without a choice.
    /// </summary>
    public enum ECommitPromptResult
    {
        None,
        OK,
        Cancel,
        Yes,
        No
    }
}
