using System.Collections.Generic;
using System;

namespace ZalviVio
{
    /// <summary>
    /// Allows accumulation of error and warning information, for later display or handling.
    /// </summary>
    public interface IErrorReporter
    {
        /// <summary>
        /// Number of accumulated error/warning entries.
        /// </summary>
        int Count { get; }

        /// <summary>
        /// Read-only IEnumerable of error strings.
        /// </summary>
        IEnumerable<string> Errors { get; }

        /// <summary>
        /// Read-only IEnumerable of warning strings.
        /// </summary>
        IEnumerable<string> Warnings { get; }

        /// <summary>
        /// Indicates that at least one error exists in the entry list.
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// Indicates that at least one warning exists in the entry list.
        /// </summary>
        bool HasWarnings { get; }

        /// <summary>
        /// Report a warning.
        /// </summary>
        /// <param name="warning">String representing a warning.</param>
        void ReportWarning(string warning);

        /// <summary>
        /// Report a warning.
        /// </summary>
        /// <param name="format">Format string for warning.</param>
        /// <param name="arg">Parameters for warning message format.</param>
        void ReportWarning(string format, params object[] arg);

        /// <summary>
        /// Report an error.
        /// </summary>
        /// <param name="error">String representing an error.</param>
        void ReportError(string error);

        /// <summary>
        /// Report an error.
        /// </summary>
        /// <param name="format">Format string for error.</param>
        /// <param name="arg">Parameters for error message format.</param>
        void ReportError(string format, params object[] arg);


        // Clear operations... 
        /// <summary>
        /// Clear List of accumulated errors and warnings.
        /// </summary>
        void ClearAll();


        /// <summary>
        /// Clear List of accumulated errors.
        /// </summary>
        void ClearErrors();


        /// <summary>
        /// Clear List of accumulated warnings.
        /// </summary>
        void ClearWarnings();
    }
}
