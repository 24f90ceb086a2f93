namespace TNKernelManagerDataTypes.EventLog
{
    /// <summary>
    /// The kinds of run command a TN unit executes and reports back (CRunCommand.CommandType):
    /// running a macro by name and changing a subroom's audio configuration.
    /// </summary>
    public enum EventLogEntryType
    {
        MACRO_EXECUTE = 0,
        CONFIGURATION_CHANGED = 1
    }
}
