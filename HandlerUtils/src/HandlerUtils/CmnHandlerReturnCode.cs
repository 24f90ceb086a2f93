namespace HandlerUtils
{
    /// <summary>
    /// Defines the end of operation handler code
    /// </summary>
    public enum CmnHandlerReturnCode
    {
        /// <summary>
        /// Codes run 0 through 9 with no gaps. 0x003 and 0x0003 are the same value.
        /// </summary>
        NoError = 0x0000,
        /// <summary>
        /// The name of the solution is missing
        /// </summary>
        //Solution Name is not present in the SolutionConfiguration
        NoSolutionName = 0x0001,
        SetSystemFilePacketDataFailure = 0x0002,
        //Failed to create zip archive (*.clroproj)
        ArchiveCreationFailure = 0x003,
        //Failed to perform solution-specific translation
        SolutionTranslationFailure = 0x004,
        //Failed to transfer solution file package
        SolutionFileTransferFailure = 0x005,
        //Failed to transfer translated configation file
        TranslatedConfigTransferFailure = 0x006,
        //Failed to perform remote directory cleanup
        RemoteDirectoryCleanupFailure = 0x007,
        //Failed to activate new configuration
        SolutionActivationFailure = 0x008,
        /// <summary>
        /// Last code, 9.
        /// </summary>
        DecompressionError = 0x009,

        // EPADeviceHandler and GRHandler: their names for these codes, and codes of their
        // own
        OK = NoError,
        Success = NoError,
        CmnTrue = NoError,
        HANDLER_CLEANDEVICE_ERR_OK = NoError,
        ERROR_NULL_FILE_NAME = NoSolutionName,
        FileNameMissingError = NoSolutionName,
        HANDLER_CLEANDEVICE_ERR_01 = RemoteDirectoryCleanupFailure,
        DeleteFilesError = RemoteDirectoryCleanupFailure,
        DecompressFailure = DecompressionError,
        //The solution file could not be read from the command or written to disk
        ERROR_FILE_NOT_FOUND = 0x00A,
        //The solution file could not be prepared for the transfer
        FileTransferError = 0x00B

    };
}
