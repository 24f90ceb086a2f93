// Stand-in for the Slf (Simple Logging Facade) library, which no package registry serves.
// It holds only the members this suite calls and writes each entry to standard error.
using System;

namespace Slf
{
    /// <summary>
    /// How important a log entry is.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal,

        // The names the firmware-4 converter (SellaTia) logs at.
        EXTRADEBUG = Debug,
        DEVINFO = Debug,
        INFO = Info,
        NOTICE = Info,
        WARN = Warn,
        CRIT = Fatal,
        Always = Fatal,
        // EvveTor: the names its converter gives the levels
        DEBUG = Debug,
        Trace = Debug,
        Verbose = Debug,
        V = Debug,
        MINIMAL = Debug,
        I = Info,
        Information = Info,
        NORMAL = Info,
        G = Info,
        IMPORTANT = Warn,
        ERROR = Error,
        // PropertyChannels: the beam panels' names
        ERR = Error,
        NFO = Info,
        ErrorLev1 = Error,
        ErrorLev2 = Error,
        DevError = Error,
        Heavy = Error,
        C = Error,
        FATAL = Fatal,
        // EPATimp2RoomRV3: the names its converter gives the levels
        DEVELOP = Debug,
        Crit = Error,
        // RenroNor: the names its converter gives the levels
        DEBUG1 = Debug,
        L1_DEBUG = Debug,
        Lvl1 = Debug,
        Low = Debug,
        DVR = Debug,
        INFORMATIONAL = Info,
        eInfo = Info,
        Medium = Info,
        Subscribed = Info,
        WARNING = Warn,
        Warning = Warn,
        L2_WARN = Warn,
        eWarning = Warn,
        LOG_ERROR = Error,
        L5_ERROR = Error,
        eError = Error,
        Lvl4 = Error,
        CRITICAL = Fatal,
        // ObbeTo: the names its firmware helpers log at
        Critical = Fatal,
        Event = Info,
        // ZenteZo: the names its converter gives the levels
        DBG = Debug,
        DbgErr = Error,
        Exception = Error,
        FULLDEBUG = Debug,
        INFORMATION = Info,
        LOG_WARNING = Warn,
        Minor = Warn,
        Spam = Debug,
        debug = Debug,
        warn = Warn,
        // Model: the levels the model logs at
        DebugOnly = Debug,
        L1_CALL_FLOW = Debug,
        VERY_LOW = Debug,
    }

    /// <summary>
    /// One log entry.
    /// </summary>
    public class LogItem
    {
        public LogLevel LogLevel { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// A logger that the suite writes its entries to.
    /// </summary>
    public interface ILogger
    {
        void Error(string message);

        void Error(string format, params object[] args);

        // Model: an error with the exception that caused it, and the fatal level.
        void Error(System.Exception exception, string message);

        // HandlerUtils: an error that is only the exception.
        void Error(System.Exception exception);

        void Fatal(string message);

        void Log(LogItem item);

        void Debug(string message);

        void Debug(string format, params object[] args);

        void Warn(string message);

        void Info(string message);

        void Info(string format, params object[] args);

        void Warn(string format, params object[] args);
    }

    /// <summary>
    /// Hands out the suite's loggers.
    /// </summary>
    public static class LoggerService
    {
        private static readonly ILogger DefaultLogger = new ConsoleLogger();

        public static ILogger GetLogger()
        {
            return DefaultLogger;
        }

        /// <summary>
        /// A named logger; the stand-in writes every name's entries to the one place.
        /// </summary>
        public static ILogger GetLogger(string name)
        {
            return DefaultLogger;
        }

        private class ConsoleLogger : ILogger
        {
            public void Error(string message)
            {
                Write(LogLevel.Error, message);
            }

            public void Error(System.Exception exception, string message)
            {
                Write(LogLevel.Error, message + " " + exception);
            }

            public void Error(System.Exception exception)
            {
                Write(LogLevel.Error, exception.ToString());
            }

            public void Fatal(string message)
            {
                Write(LogLevel.Fatal, message);
            }

            public void Error(string format, params object[] args)
            {
                Write(LogLevel.Error, string.Format(format, args));
            }

            public void Log(LogItem item)
            {
                Write(item.LogLevel, item.Message);
            }

            public void Debug(string message)
            {
                Write(LogLevel.Debug, message);
            }

            public void Debug(string format, params object[] args)
            {
                Write(LogLevel.Debug, string.Format(format, args));
            }

            public void Warn(string message)
            {
                Write(LogLevel.Warn, message);
            }

            public void Info(string message)
            {
                Write(LogLevel.Info, message);
            }

            public void Info(string format, params object[] args)
            {
                Write(LogLevel.Info, string.Format(format, args));
            }

            public void Warn(string format, params object[] args)
            {
                Write(LogLevel.Warn, string.Format(format, args));
            }

            private static void Write(LogLevel level, string message)
            {
                // The levels have other names too; each is written under its first name.
                string[] names = { "Debug", "Info", "Warn", "Error", "Fatal" };
                Console.Error.WriteLine("{0:u} {1} {2}", DateTime.Now, names[(int)level], message);
            }
        }
    }
}
