namespace ZalviVio
{
    /// <summary>
    /// Used to indicate which command can support editors.
    /// </summary>
    public enum CmdEditorSupported
    {        
        /// <summary>
        /// Values are implicit, counting up from zero, so inserting a member renumbers the ones
        /// after it.
        /// </summary>
        None,
        MacroEditor,
        GPIOControlEditor,
        GPIOStatusEditor,
        MacroRecorder,
        TimedEventsEditor,
        ConvergeMatrixEventEditor,
        // 051_VellaRel: the editor its file up-converter repairs a file's macros for
        RCWorks
    };
}
