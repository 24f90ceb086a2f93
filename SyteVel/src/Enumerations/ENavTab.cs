/*
 * Enumerations for navigation tabs and toolbar buttons. Converter parameter strings are parsed
 * against EToolBars member names, so renaming a member breaks matching XAML.
 */
namespace SyteVel.Enumerations
{
    /// <summary>
    /// Список вкладок для навигации
    /// </summary>
    public enum ENavTab
    {
        None,
        Start,
        Project,
        ControlPanel,
        Test
    }

    public enum EToolBars
    {
        SafetyMute,
        Disconnect,
        NewOpen,
        Commit,
        Save,
        SaveAs,
        Close,
        Dialer,
        SignalGenerator
    }
}
