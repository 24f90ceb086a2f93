/*
 * Implements IErrorReporter so that reported errors and warnings are only written to the logger at
 * debug level and never kept. The counts are zero, the two has-flags are false, the lists are new
 * and empty on each read, and the clear methods do nothing.
 */
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Slf;

namespace ZalviVio {
    /// <summary>
    /// Used when parsing commands on parameter editors.
    /// </summary>
    public class NullErrorReporter : IErrorReporter
    {
        private readonly ILogger _logger;

        public NullErrorReporter()
        {
            // The logger is fetched once per instance, and all four report overloads write to it.
            _logger = LoggerService.GetLogger();
        }

        public int Count { get { return 0; } }

        public IEnumerable<string> Errors { get { return new List<string>();} }

        public bool HasErrors { get { return false;} }

        public IEnumerable<string> Warnings { get { return new List<string>(); } }

        public bool HasWarnings { get { return false; } }

        public void ReportError(string error)
        {
            _logger.Debug(error);

        }

        public void ReportError(string format, params object[] arg)
        {
            _logger.Debug(format, arg);
        }

        public void ClearErrors()
        {
        }

        public void ReportWarning(string warning)
        {
            _logger.Debug(warning);
        }

        public void ReportWarning(string format, params object[] arg)
        {
            _logger.Debug(format, arg);
        }

        /// <summary>
        /// This only chains the two empty clear methods, so it has no effect.
        /// </summary>
        public void ClearAll()
        {
            ClearErrors();
            ClearWarnings();
        }

        public void ClearWarnings()
        {
        }
    }
}
