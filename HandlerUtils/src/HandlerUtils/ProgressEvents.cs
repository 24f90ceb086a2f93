namespace HandlerUtils
{
    /// <summary>
    /// The steps of a handler's operations (connect, project push and retrieval, live values, logs,
    /// firmware) that it reports to its progress observer, which receives each as its number.
    /// </summary>
    public enum ProgressEvents : uint
    {
        // Connection
        ConnectToDevice_FTPConnectionStart,
        ConnectDevice,
        ConnectingDeviceFailure,
        ExtractedVTable,
        ExtractedSolution,
        RetrieveSerializationTranslationsSuccess,
        ReportDiscoveryFailed,
        DEVICE_CONNECT_TIMEOUT,
        EPPT_ConnectClicked,
        EPPT_Connecting2Device,
        EPPT_DeviceConnectFaild,

        // Requests passed down by the application
        ProcessSendPacket_EPayloadType_SendFileToSpecifiedProtocol,
        ProcessSendPacket_EPayloadType_SendFilenameForRequestViaSpecifiedProtocol,
        ProcessSendPacket_EPayloadType_Get_SystemFileNamesRequest,
        ProcessSendPacket_EPayloadType_Set_PLinkDeviceFirmwareUpdateCommand,

        // Project push
        PushSolution,
        PushingButtonCaption,
        EPPT_StartSolutionPush,
        EPPT_SolutionPushingToDevice,
        EPPT_WaitingActivation,
        ConfigurationProcessingCSVPush,
        ConfigurationProcessingEXESdfPush,
        ConfigurationActiveWait,
        ConfigurationActiveSuccess,
        SDFActivate,
        SDFActivationFailure,
        UploadSuccess,
        UploadFailure,
        PushSDF_ReportFailure,
        LOADPROJECT_COMPLETE,

        // Project retrieval
        GetSolution,
        RetrieveSolution,
        GetProjectDone,
        PullSDF_ReportFailure,

        // Live values
        EPPT_GetLiveValues,
        EPPT_GettingLiveValues,
        EPPT_ReceivedLV,
        GettingLiveValuesButtonCaption,
        GET_LIVE_VALUES_REQUESTED,
        LiveValuesStep2,
        LiveValuesStep3,
        WaitProcessingFile,
        Live_Retrieved,
        LiveValuesDone,
        PCQLoadLiveValuesSuccess,
        GET_LIVE_VALUES_COMPLETE,
        GET_LIVE_VALUES_TIMEOUT,
        ReportGetLiveValuesFailure,

        // Logs
        GetLog,
        Log_Retrieved,
        TransferLogFilesFailure,
        GET_LOG_FAILED,

        // Firmware
        UpdateFirmware,
        EPPT_DownloadStarted,
        FIRMWARE_UPDATE_START,
        FIRMWARE_UPDATE_END,
        EPPT_FirmwareUpdateFailure,
        ReportFirmwareUploadFail,
    }
}
