namespace Syslog.Format
{
    /// <summary>
    /// Interface for representing a syslog message as a string
    /// </summary>
    public interface ISyslogFormat
    {
        /// <summary>
        /// Represent a syslog message as a string
        /// </summary>
        /// <param name="msg">Syslog.SyslogMessage to represent</param>
        /// <returns>String representation of the message</returns>
        string GetString(SyslogMessage msg);
    }
}
