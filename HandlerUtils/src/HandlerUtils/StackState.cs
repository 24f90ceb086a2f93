/*
 * Lists the states of a device connection. Many members are aliases that share a number with an
 * earlier member, so they compare equal and cannot be told apart at run time; only the values 0 to
 * 19 exist.
 */
namespace HandlerUtils
{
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

        // EPADeviceHandler and GRHandler: their names for these states
        STARTING = NONE,
        /// <summary>
        /// Because aliases share values, a switch cannot list two names of one value as separate
        /// cases, and ToString on such a value may return any of its names, so logs and stored
        /// names cannot rely on which one appears.
        /// </summary>
        STATE1_CONNECTINGTOUNIT = Connecting,
        DeviceConnecting = Connecting,
        ConnectingToStack = Connecting,
        WaitingConnect = Connecting,
        DeviceConnected = Connected,
        IS_CONNECTED = Connected,
        Idle = Connected,
        LiveValues = GetLiveValues,
        HANDLING_LIVE_VALUES = GetLiveValues,
        RetrieveCurrentValues = GetLiveValues,
        SendingLiveValuesRequest = GetLiveValues,
        GettingLiveValues = GetLiveValues,
        GetSystemFile = GetSolutionFile,
        VTReadingSolutionFile = GetSolutionFile,
        PullSDF = GetSolutionFile,
        GettingSolution = GetSolutionFile,
        RetrieveLogs = GetLogFiles,
        HANDLING_LOG = GetLogFiles,
        GettingLog = GetLogFiles,
        DanteDeviceDiscovery = GetDanteNameSpace,
        Busy = PushProjectFile,
        PushProject = PushProjectFile,
        PushSDF = PushProjectFile,
        PushingSDFFile = PushProjectFile,
        Pushing = PushProjectFile,
        STATEDISCONNECTED = Disconnected,
        DeviceDisconnected = Disconnected,
        HANDLING_FIRMWARE = FirmwareUpdate,
        Firmwareing = FirmwareUpdate,
        GetNetworkInfoState = GetNetworkInfo,

        // and the states of their own
        UpdatingLiveValues = 11,
        /// <summary>
        /// A new state needs a number above 19 unless it is meant as an alias of an existing one.
        /// </summary>
        RetrieveLiveValueCollection = UpdatingLiveValues,
        DisconnectingFromStack = 12,
        DeviceDisconnecting = DisconnectingFromStack,
        Disposing = 13,
        DisconnectFromClient = 14,
        DiscoveryMode = 15,
        Sync = 16,
        SystemDefault = 17,
        VTSaving = 18,
        DeviceReadingAllSettings = 19,
    }
}
