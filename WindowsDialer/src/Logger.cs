/*
 * Wraps log4net behind ILogger: a static constructor loads the log4net.config file next to this
 * assembly and sets up a default logger. Each instance then points the shared logger at a given
 * type, and each log method writes only when its level is enabled. Every logging failure is
 * printed to the console instead of propagating to the caller.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Globalization;
using log4net;

namespace WindowsDialer
{
    internal class Logger : ILogger
    {
        /// <summary>
        /// A static field shared by all instances, so every new Logger replaces the logger that all
        /// existing instances write through.
        /// </summary>
        private static ILog log;

        /// <summary>
        /// Runs once before the first use of Logger. ConfigureAndWatch also reloads the settings
        /// whenever log4net.config changes on disk.
        /// </summary>
        static Logger()
        {
           
            try
            {
                var currentExecutingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var Log4NetConfigPath = Path.Combine(currentExecutingPath, "log4net.config");
                log4net.Config.XmlConfigurator.ConfigureAndWatch(new FileInfo(Log4NetConfigPath));
                
                log = LogManager.GetLogger(typeof(Logger));
                // A global property that appenders in log4net.config can reference to tag each
                // entry with the machine name.
                log4net.GlobalContext.Properties["host"] = System.Environment.MachineName;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Repoints the shared static logger at logClass; the most recently constructed instance
        /// decides the logger name for every instance.
        /// </summary>
        public Logger(Type logClass)
        {
            log = LogManager.GetLogger(logClass);                    
        }

        public void LogException(Exception exception)
        {
            try
            {
                if (log.IsErrorEnabled)
                {
                    // The "{0}" format reproduces the message text unchanged; the exception object
                    // is passed as well so that appenders can record its stack trace.
                    log.Error(string.Format(CultureInfo.InvariantCulture, "{0}", exception.Message),
                              exception);
                }
            }
            catch(Exception ex) 
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void LogError(string message)
        {
            try
            {
                if (log.IsErrorEnabled)
                {
                    log.Error(string.Format(CultureInfo.InvariantCulture, "{0}", message));
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void LogWarningMessage(string message)
        {
            try
            {
                if (log.IsWarnEnabled)
                {
                    log.Warn(string.Format(CultureInfo.InvariantCulture, "{0}", message));
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void LogInfoMessage(string message)
        {
            try
            {
                if (log.IsInfoEnabled)
                {
                    log.Info(string.Format(CultureInfo.InvariantCulture, "{0}", message));
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void LogDebugMessage(string message)
        {
            try
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug(string.Format(CultureInfo.InvariantCulture, "{0}", message));
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
