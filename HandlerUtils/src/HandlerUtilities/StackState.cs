/*
 * Lists stack connection states, covering connecting, connected, the file, live value, firmware
 * and network info operations, and disconnected; NONE is 0, the default.
 */
using RmrProtocol_V10;

namespace HandlerUtilities
{
    /// <summary>
    /// handler communication state values
    /// </summary>
    public enum StackState
    {
        NONE,
        Connecting,
        Connected,
        GetLiveValues,
        GetSolutionFile,
        GetLogFiles,
        GetDanteNameSpace,
        PushProjectFile,
        Disconnected,
        FirmwareUpdate,
        GetNetworkInfo,
    }
}
