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
        // VellaRel: the editor its file up-converter repairs a file's macros for
        RCWorks,
        // MacroCommandCompiler: the editors its compiler and platform editors name; each has a
        // value of its own, NotSupported is no editor
        NotSupported = None,
        Timp = 8300,
        TimpMultiRoute,
        TimpLite,
        TimpGPIOControl,
        TimpGPIOControl2,
        TimpGPIOStatus,
        TimpUI,
        Sundance,
        Ideal,
        Basic,
        Standard,
        StandardAssist,
        Advanced,
        Cstandard,
        Cno,
        Cdalvero,
        Help,
        CmdHelp,
        Navigation,
        NavigationAssist,
        KeypadSetDevice,
        MatrixCommand,
        ROOMR_DESIGNER
    };
}
