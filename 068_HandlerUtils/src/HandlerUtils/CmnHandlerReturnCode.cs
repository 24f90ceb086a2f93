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
        DecompressionError = 0x009

    };
}
