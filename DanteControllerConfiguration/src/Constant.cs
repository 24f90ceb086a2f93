/*
 * Builds the event-log folder path, log file-name template, entry format and file-name regexes
 * under the machine-wide application data folder.
 */
using System;

namespace DanteController.Configuration
{
    public class Constant
    {
        public static readonly string ApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + DanteApp;

        public static readonly string DanteEventLogFolder = ApplicationData + @"\Event Log";

        /// <summary>
        /// Still carries the {0} placeholder from DanteEventLog, so it must be passed through
        /// string.Format before use as a path.
        /// </summary>
        public static readonly string DanteEventLogLocation = DanteEventLogFolder + DanteEventLog;

        public static readonly string LogFileHeader = @"Dante Controller Event Log version 1.0.0";

        /// <summary>
        /// Formats four tab-separated fields, with the third and fourth wrapped in double quotes.
        /// </summary>
        public static readonly string LogEntry = "{0}" + "\t" + "{1}" + "\t" + "\"" + "{2}" + "\"" + "\t" + "\"" + "{3}" + "\"";

        public const string DanteApp = @"\ClearOne\LorneDex Dante Controller";

        public const string DanteEventLog = @"\DanteController-{0}.log";

        /// <summary>
        /// Group 2 captures the number in names such as DanteController-12.log or
        /// DanteController-1,5.log.
        /// </summary>
        public const string DanteEventLogPattern = @"^(DanteController)-(\d+([.,]\d+)?)(.log)$";

        public const string DanteEventInternalLogPattern = @"^(DanteController-internal)-(\d+([.,]\d+)?)(.log)$";
    }
}
