using System.IO;
using System.Text;

namespace Syslog
{
    /// <summary>
    /// The reading steps SyslogParser.ParseStructuredData takes through an SD string.
    /// </summary>
    internal static class StringReaderExtensions
    {
        /// <summary>
        /// Reads up to the next space and consumes it; returns the text before it, or the rest of
        /// the string when no space follows.
        /// </summary>
        public static string ReadUntilSpace(this StringReader reader)
        {
            return reader.ReadUntilCharAndThenConsume(' ');
        }

        /// <summary>
        /// Reads up to the next <paramref name="c"/> and consumes it; returns the text before it,
        /// or the rest of the string when no such character follows.
        /// </summary>
        public static string ReadUntilCharAndThenConsume(this StringReader reader, char c)
        {
            var sb = new StringBuilder();
            int i;
            while ((i = reader.Read()) != -1 && i != c)
            {
                sb.Append((char)i);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Consumes the spaces at the current position, if any.
        /// </summary>
        public static void MaybeConsumeSpaces(this StringReader reader)
        {
            while (reader.Peek() == ' ')
            {
                reader.Read();
            }
        }
    }
}
