// Stand-in for the Slf (Simple Logging Facade) library, which no package registry serves.
// It holds only the members this suite calls and writes each entry to standard error.
using System;

namespace Slf
{
    /// <summary>
    /// A logger that the suite writes its entries to.
    /// </summary>
    public interface ILogger
    {
        void Error(string message);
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

        private class ConsoleLogger : ILogger
        {
            public void Error(string message)
            {
                Write("ERROR", message);
            }

            private static void Write(string level, string message)
            {
                Console.Error.WriteLine("{0:u} {1} {2}", DateTime.Now, level, message);
            }
        }
    }
}
