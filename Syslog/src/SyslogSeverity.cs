namespace Syslog
{
    /// <summary>
    /// The syslog severities, numbered as in the PRI (RFC 5424, section 6.2.1), 0 to 7.
    /// BusyBoxServerity uses the same numbers.
    /// </summary>
    public enum SyslogSeverity
    {
        /// <summary>
        /// No PRI or priority name was given.
        /// </summary>
        Unknown = -1,
        Emergency = 0,
        Alert = 1,
        Critical = 2,
        Error = 3,
        Warning = 4,
        Notice = 5,
        Informational = 6,
        Debug = 7
    }
}
