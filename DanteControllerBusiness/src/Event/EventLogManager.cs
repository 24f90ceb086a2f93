/*
 * Keeps one process-wide, in-memory list of event-log entries guarded by a lock. Each added entry
 * is also written to a log4net file on a background task, and static events notify the UI. The log
 * file's path is built once from the Unix time in milliseconds. The class can export the in-memory
 * list to a chosen file. It also finds and deletes log files whose name timestamp is at least
 * seven days old.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DanteController.Model.EventLog;
using System.IO;
using System.Threading.Tasks;
using System.Diagnostics;
using log4net;
using log4net.Config;
using DanteController.Configuration;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;

namespace DanteController.Business.Event
{
    public class EventLogManager
    {
        /// <summary>
        /// The Unix-epoch millisecond count is computed once, at type initialization. Every entry
        /// in this run goes to the same path. The final 0 is a second format argument.
        /// </summary>
        public static readonly string Location = string.Format(Constant.DanteEventLogLocation,
            Math.Round(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0)).TotalMilliseconds), 0);

        private static readonly ILog _logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private ILog _eventLogger;

        /// <summary>
        /// The singleton is created on first use of the type, and its constructor configures the
        /// file logger.
        /// </summary>
        private static EventLogManager instance { get; } = new EventLogManager();

        private readonly object _syncRoot = new object();

        private List<Model.EventLog.Event> _eventLogs = null;

        public static event EventHandler<Model.EventLog.Event> EventAdded;

        public static event EventHandler EventCleared;
        public static event EventHandler EventClockStatusCleared;
        private EventLogManager()
        {
            _eventLogs = new List<Model.EventLog.Event>();
            initEventLogger();

        }

        /// <summary>
        /// The global LogNameFullPath property is set before Configure, so the XML configuration
        /// can use it to name the log file. A header line is then written.
        /// </summary>
        private void initEventLogger()
        {
            log4net.GlobalContext.Properties["LogNameFullPath"] = EventLogManager.Location;
            _eventLogger = LogManager.GetLogger("EventLogger");
            XmlConfigurator.Configure(_eventLogger.Logger.Repository);
            this._eventLogger.Info(Constant.LogFileHeader);
            
        }

        /// <summary>
        /// Returns the live list, not a copy. SaveLogFile copies it under the lock before using it.
        /// </summary>
        public static List<Model.EventLog.Event> GetEventLogs()
        {
            return instance._eventLogs;
        }

        private static void SaveLogAutomatically(Model.EventLog.Event ev)
        {
            // The write is queued to the thread pool, so AddEvent returns before the line reaches
            // the file.
            Task.Run(() =>
            {
                instance._eventLogger.Info(string.Format(Constant.LogEntry, ev.Timestamp, ev.Type, ev.DeviceName, ev.Description));
            });
        }

        /// <summary>
        /// Copies the entries under the lock and writes outside it, so slow file I/O never holds
        /// the lock. An existing file at the location is overwritten. Any failure is logged and not
        /// rethrown.
        /// </summary>
        public static void SaveLogFile(string location)
        {
            try
            {
                List<Model.EventLog.Event> logEntries;
                lock (instance._syncRoot)
                {
                    logEntries = GetEventLogs().ToList();
                }
                using (StreamWriter sw = new StreamWriter(location))
                {
                    sw.WriteLine(Constant.LogFileHeader);
                    foreach (var logEntry in logEntries)
                    {
                        sw.WriteLine(string.Format(Constant.LogEntry,
                            logEntry.Timestamp,
                            logEntry.Type,
                            logEntry.DeviceName,
                            logEntry.Description));
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Clear the entire log entry. It removes the taken in account of the runtime. Not for log file.
        /// </summary>
        public static void ClearLogEntry()
        {
            lock (instance._syncRoot)
            {
                instance._eventLogs.Clear();
            }
            // The event is raised after the lock is released, so handlers can call back into this
            // class without deadlocking.
            EventCleared?.Invoke(instance, null);

        }

        /// <summary>
        /// Adds the entry under the lock, then mirrors it to the file in the background, then
        /// notifies subscribers on the caller's thread.
        /// </summary>
        public static void AddEvent(Model.EventLog.Event entry)
        {
            lock (instance._syncRoot)
            {
                instance._eventLogs.Add(entry);
            }

            SaveLogAutomatically(entry);
            EventAdded?.Invoke(instance, entry);
        }

        /// <summary>
        /// Return log file names to be delete.
        /// </summary>
        /// <returns></returns>
        public static HashSet<string> GetLogFilesToBeDelete()
        {
            // Only files whose names match one of the two patterns are considered. For example,
            // "DanteController-123.log" gives the timestamp "123", which is 123 ms after the epoch
            // and so is selected.
            HashSet<string> logFilesToBeDelete = new HashSet<string>();
            try
            {
                // Directory.GetFiles throws if the folder is missing. The catch then logs the
                // error and returns whatever was collected so far.
                foreach (var logFile in Directory.GetFiles(Constant.DanteEventLogFolder))
                {
                    string logFileName = Path.GetFileName(logFile);
                    MatchCollection matchs = Regex.Matches(logFileName, "^(DanteController)-(\\d+([.,]\\d+)?)(.log)$");
                    if (matchs.Count <= 0)
                    {
                        matchs = Regex.Matches(logFileName, "^(DanteController-internal)-(\\d+([.,]\\d+)?)(.log)$");
                        if (matchs.Count <= 0)
                        {
                            continue;
                        }
                    }
                    // Group 2 holds the number between the dash and the extension, in both
                    // patterns.
                    if (isOlderSevenDays(matchs[0].Groups[2].Value))
                        logFilesToBeDelete.Add(logFile);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                return logFilesToBeDelete;
            }
            return logFilesToBeDelete;
        }

        private static bool isOlderSevenDays(string timeStamp)
        {
            // The name's number is read as milliseconds since the epoch. Files exactly seven days
            // old count as old, because the test uses >=.
            DateTime date = new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(double.Parse(timeStamp));
            return DateTime.UtcNow.Subtract(date).TotalDays >= 7;
        }

        public static void DeleteOldLog(HashSet<string> logFilesToBeDelete)
        {
            try
            {
                // The first failed delete ends the loop, and any remaining files are kept.
                foreach (var logFileToBeDelete in logFilesToBeDelete)
                {
                    File.Delete(logFileToBeDelete);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Removes only the clock-status entries under the lock, keeps all others, and then
        /// notifies subscribers outside the lock.
        /// </summary>
        public static void ClearClockStatusLogEntry()
        {
            lock (instance._syncRoot)
            {
                instance._eventLogs.RemoveAll(p => p.IsClockStatusEvent);
            }
            EventClockStatusCleared?.Invoke(instance, null);
        }
    }
}
