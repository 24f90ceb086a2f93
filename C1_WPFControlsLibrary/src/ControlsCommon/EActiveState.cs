namespace C1_WPFControlsLibrary.ControlsCommon
{
    /// <summary>
    /// The state a status or toggle button shows; Indeterminate where a group's members differ.
    /// </summary>
    public enum EActiveState
    {
        Off = 0,
        On = 1,
        Indeterminate = 2
    }
}
