/*
 * Collects parser errors and warnings as plain strings for later inspection. ANTLR syntax errors
 * arrive through the explicit SyntaxError implementation, which formats them and adds them to the
 * error list. Other code can add errors or warnings directly through the ReportError and
 * ReportWarning overloads. Both lists keep growing until one of the Clear methods empties them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Antlr4.Runtime;

namespace ZalviVio
{
    public class ErrorListener : BaseErrorListener, IAntlrErrorListener<IToken>, IErrorReporter
    {
        protected List<string> _errors;
        protected List<string> _warnings;

        public ErrorListener()
        {
            _errors = new List<string>();
            _warnings = new List<string>();
        }

        /// <summary>
        /// Count covers errors only; warnings are not included.
        /// </summary>
        public int Count { get { return _errors.Count(); } }

        public IEnumerable<string> Errors { get { return _errors; } }
        public bool HasErrors
        {
            get { return _errors.Count > 0; }
        }

        public IEnumerable<string> Warnings { get { return _warnings; } }

        public bool HasWarnings { get { return _warnings.Count() > 0; } }

        public void ReportError(string error)
        {
            _errors.Add(error);
        }

        /// <summary>
        /// Uses string.Format, so a format string with unbalanced braces or too few arguments
        /// throws FormatException and nothing is recorded.
        /// </summary>
        public void ReportError(string format, params object[] arg)
        {
            _errors.Add(string.Format(format, arg));
        }

        /// <summary>
        /// Warnings are kept; use ClearAll to empty both lists.
        /// </summary>
        public void ClearErrors()
        {
            _errors.Clear();
        }

        public void ReportWarning(string warning)
        {
            _warnings.Add(warning);
        }

        public void ReportWarning(string format, params object[] arg)
        {
            _warnings.Add(string.Format(format, arg));
        }
        
        /// <summary>
        /// Removes all warnings and errors
        /// </summary>
        public void ClearAll()
        {
            ClearErrors();
            ClearWarnings();
        }

        /// <summary>
        /// Removes all warnings
        /// </summary>
        public void ClearWarnings()
        {
            _warnings.Clear();
        }

        public override string ToString()
        {
            // Each header already ends with NewLine and AppendLine adds another, so a blank line
            // follows both headers; warnings are listed before errors.
            var stringBuilder = new StringBuilder("Warnings: " + Environment.NewLine);
            foreach (var warning in _warnings)
            {
                stringBuilder.AppendLine(warning);
            }
            stringBuilder.AppendLine("Errors: " + Environment.NewLine);
            foreach (var error in _errors)
            {
                stringBuilder.AppendLine(error);
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// As an explicit implementation, this is callable only through the
        /// IAntlrErrorListener&lt;IToken&gt; interface, which is how an ANTLR recognizer invokes
        /// it.
        /// </summary>
        void IAntlrErrorListener<IToken>.SyntaxError(IRecognizer recognizer, IToken offendingSymbol, int line,
            int charPositionInLine, string msg, RecognitionException e)
        {
            // Syntax errors are recorded whether or not they carry a RecognitionException. The line
            // number is not included, so messages only suit single-line input.
            ReportError("column {0} at {1}: {2}", charPositionInLine, offendingSymbol.Text, msg);
        }

    }
}
