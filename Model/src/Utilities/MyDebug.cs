using Slf;

namespace Model.Utilities
{
    /// <summary>
    /// This class encapsulates the use of the SLF library.  It will hold
    /// the incoming data and determine the class type, line number and
    /// method name.  Then it will write this to the logging function
    /// of the SLF library.  The current logger should be the same as
    /// the RoomInterface to keep both in the same system log.  The logger
    /// is a static class and we won't have to create an object or track
    /// it in the Model class.  This keeps this a simple class.
    /// </summary>
    public class MyDebug
    {
        /// <summary>
        /// There is one shared logger for the process, obtained when the class is first used.
        /// </summary>
        private static ILogger logger = LoggerService.GetLogger();

        /// <summary>
        /// This function builds a string to print out.  Used when this info
        /// is not helpful.
        /// </summary>
        /// <param name="className"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="level"></param>
        /// <summary>
        /// The same line at the debug level.
        /// </summary>
        public static void WriteLine(string className, string methodName, string message)
        {
            WriteLine(className, methodName, message, LogLevel.Debug);
        }

        public static void WriteLine(string className, string methodName, string message, LogLevel level)
        {
            string logText = $"[{className}] {methodName}: {message}";
            switch (level)
            {
                case LogLevel.Debug:
                    logger.Debug(logText);
                    break;
                case LogLevel.Info:
                    logger.Info(logText);
                    break;
                case LogLevel.Warn:
                    logger.Warn(logText);
                    break;
                case LogLevel.Error:
                    logger.Error(logText);
                    break;
                case LogLevel.Fatal:
                    logger.Fatal(logText);
                    break;
                default:
                    break;
            }

        }
    }
}
