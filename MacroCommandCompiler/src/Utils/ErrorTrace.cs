using System.Collections.Generic;
using ZalviVio;

namespace MacroCommandCompiler.Utils
{
    /// <summary>
    /// Keeps every error and warning reported while a command is compiled, in the order they
    /// came, so the caller can tell whether the command is good and show why not.
    /// </summary>
    public class ErrorTrace : IErrorReporter
    {
        private readonly List<string> _errors = new List<string>();
        private readonly List<string> _warnings = new List<string>();

        public int Count
        {
            get { return _errors.Count + _warnings.Count; }
        }

        public IEnumerable<string> Errors
        {
            get { return _errors.AsReadOnly(); }
        }

        public IEnumerable<string> Warnings
        {
            get { return _warnings.AsReadOnly(); }
        }

        public bool HasErrors
        {
            get { return _errors.Count > 0; }
        }

        public bool HasWarnings
        {
            get { return _warnings.Count > 0; }
        }

        public void ReportWarning(string warning)
        {
            _warnings.Add(warning);
        }

        public void ReportWarning(string format, params object[] arg)
        {
            _warnings.Add(string.Format(format, arg));
        }

        public void ReportError(string error)
        {
            _errors.Add(error);
        }

        public void ReportError(string format, params object[] arg)
        {
            _errors.Add(string.Format(format, arg));
        }

        public void ClearAll()
        {
            ClearErrors();
            ClearWarnings();
        }

        public void ClearErrors()
        {
            _errors.Clear();
        }

        public void ClearWarnings()
        {
            _warnings.Clear();
        }

        public override string ToString()
        {
            return string.Join("; ", _errors);
        }
    }
}
