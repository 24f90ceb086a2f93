using Slf;

namespace Common.Helper
{
    /// <summary>
    /// Writes a line to the suite's log, prefixed with the class and method it comes from.
    /// </summary>
    public static class MyDebug
    {
        private static readonly ILogger logger = LoggerService.GetLogger();

        /// <summary>
        /// The same line at the debug level.
        /// </summary>
        public static void WriteLine(string className, string methodName, string message)
        {
            WriteLine(className, methodName, message, LogLevel.Debug);
        }

        public static void WriteLine(string className, string methodName, string message, LogLevel level)
        {
            logger.Log(new LogItem { LogLevel = level, Message = $"[{className}] {methodName}: {message}" });
        }
    }
}
