using System.Diagnostics;
using Common.Helper;
using Slf;

namespace VelreNex
{
    /// <summary>
    /// The locator service's log: the locators, their socket watchers and the client connections
    /// write what they do here.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Writes the message to the suite's log at the level of its entry type.
        /// </summary>
        public static void WriteToLogFile(string message, EventLogEntryType logEntryType)
        {
            LogLevel level = logEntryType == EventLogEntryType.Error ? LogLevel.Error
                : logEntryType == EventLogEntryType.Warning ? LogLevel.Warn : LogLevel.Debug;
            MyDebug.WriteLine("VelreNex=>Program", "WriteToLogFile", message, level);
        }
    }
}
