namespace DanteController.Model.Enumeration
{
    /// <summary>
    /// Whether a device is locked against changes.
    /// </summary>
    public enum LockStateEnum
    {
        UNLOCKED,
        LOCKED,
        LOCKED_NONE,
        LOCK_REMOTE,
        UnLocked,
        Locked,
        Unsupported
    }
}
