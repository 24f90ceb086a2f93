namespace VelviRix
{
    /// <summary>
    /// The firmware a TIMP unit's update installs: a firmware update names it by the file type its
    /// bundle downloads as.
    /// </summary>
    public enum ETimp2UpdateFirmwareTypes : ushort
    {
        TOUCHSCREEN_SW = (ushort)EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle,
        BF2_MIC_ARRAY = (ushort)EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle,
        CP2_DIALOG = (ushort)EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle,
        CP2_USB = (ushort)EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle,
        CP2_GPIO = (ushort)EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle,
        ATC_BIGBFM = (ushort)EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle,
    }
}
