namespace C1_WPFControlsLibrary.ControlsCommon
{
    /// <summary>
    /// The state a status or toggle button shows; Indeterminate where a group's members differ.
    /// The panels' Active/Inactive, Yes/No, Enabled/Disabled, Checked/Unchecked mean On and Off.
    /// </summary>
    public enum EActiveState
    {
        Off = 0,
        On = 1,
        Indeterminate = 2
    }
}
