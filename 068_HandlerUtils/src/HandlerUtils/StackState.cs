namespace HandlerUtils
{
    /// <summary>
    /// NONE is 0, the default value. The numbers do not follow a lifecycle, since Disconnected (8)
    /// falls between PushProjectFile and FirmwareUpdate.
    /// </summary>
    public enum StackState
    {
        NONE = 0,
        Connecting= 1,
        Connected = 2,
        GetLiveValues = 3,
        GetSolutionFile = 4,
        GetLogFiles = 5,
        GetDanteNameSpace = 6,
        PushProjectFile = 7,
        Disconnected = 8,
        FirmwareUpdate = 9,
        /// <summary>
        /// also referred to as gathering network data
        /// </summary>
        GetNetworkInfo = 10,
    }
}
