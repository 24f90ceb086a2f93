/*
 * Lists update progress events, with default values from 0 (UpdateStart) to 8 (Error).
 */
namespace Dialog20Updater.Service
{
    public enum UpdateEventType
    {
        UpdateStart,
        FirmwareLoading,
        FirmwareLoaded,
        StartPkg,
        InitPkg,
        ImagePkg,
        StopPkg,
        UpdateFinish,
        Error
    }
}
