using System.Text;

namespace Syslog.Utils
{
    /// <summary>
    /// Helpers for the numeric and escaped parts of a syslog message.
    /// </summary>
    public static class SyslogUtil
    {
        /// <summary>
        /// Splits a PRI value into its facility (PRI / 8) and severity (PRI % 8).
        /// </summary>
        public static void GetPriValues(int priority, out SyslogFacility facility, out SyslogSeverity severity)
        {
            facility = (SyslogFacility)(priority / 8);
            severity = (SyslogSeverity)(priority % 8);
        }

        /// <summary>
        /// Undoes the escaping of an SD-PARAM value (RFC 5424, section 6.3.3): \" gives ", \\ gives
        /// \ and \] gives ]. A backslash before any other character stays as written.
        /// </summary>
        public static string UnescapeStructuredDataValue(string value)
        {
            var sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '\\' && i + 1 < value.Length && (value[i + 1] == '"' || value[i + 1] == '\\' || value[i + 1] == ']'))
                {
                    c = value[++i];
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
