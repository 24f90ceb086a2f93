// Part of the Slf stand-in (see LoggerService.cs): the logger that drops every entry.
namespace Slf
{
    /// <summary>
    /// A logger that writes nothing, for code whose logging is turned off.
    /// </summary>
    public class NullLogger : ILogger
    {
        public static readonly NullLogger Instance = new NullLogger();

        public void Error(string message)
        {
        }

        public void Error(string format, params object[] args)
        {
        }

        public void Error(System.Exception exception, string message)
        {
        }

        public void Error(System.Exception exception)
        {
        }

        public void Fatal(string message)
        {
        }

        public void Log(LogItem item)
        {
        }

        public void Debug(string message)
        {
        }

        public void Debug(string format, params object[] args)
        {
        }

        public void Warn(string message)
        {
        }

        public void Info(string message)
        {
        }

        public void Info(string format, params object[] args)
        {
        }

        public void Warn(string format, params object[] args)
        {
        }
    }
}
