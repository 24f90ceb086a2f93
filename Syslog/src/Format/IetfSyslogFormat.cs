using System.Text;

namespace Syslog.Format
{
    /// <summary>
    /// The IETF (RFC 5424) text layout of syslog message parts.
    /// </summary>
    public class IetfSyslogFormat
    {
        /// <summary>
        /// Appends the SD element as [ID name="value" ...], one name="value" per value, with ",
        /// \ and ] escaped in each value (RFC 5424, section 6.3.3).
        /// </summary>
        public void GetStructuredDataString(StructuredDataElement sde, StringBuilder sb)
        {
            sb.Append('[').Append(sde.ID);
            foreach (string name in sde.Properties.AllKeys)
            {
                foreach (string value in sde.GetValues(name))
                {
                    sb.Append(' ').Append(name).Append("=\"");
                    foreach (char c in value)
                    {
                        if (c == '"' || c == '\\' || c == ']')
                        {
                            sb.Append('\\');
                        }
                        sb.Append(c);
                    }
                    sb.Append('"');
                }
            }
            sb.Append(']');
        }
    }
}
