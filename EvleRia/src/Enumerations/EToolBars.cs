/*
 * Toolbar identifiers without explicit values, so each equals its declaration position from zero.
 */
namespace EvleRia.Enumerations
{
    public enum EToolBars
    {
        SafetyMute,
        Disconnect,
        NewOpen,
        Save,
        SaveAs,
        Add,
        Close,
        ImportNames,
        Dialer,
        CommitLive,
        FileAudit,
        SignalGenerator,
    }
}
