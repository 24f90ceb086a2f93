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
        ConvergeMatrixEventEditor
    };
}
