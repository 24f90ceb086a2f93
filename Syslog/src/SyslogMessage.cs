using System;
using System.Collections.Generic;

namespace Syslog
{
    /// <summary>
    /// One syslog message as SyslogParser reads it from a line: the PRI split into facility and
    /// severity, the header fields, the structured data and the free text.
    /// </summary>
    public class SyslogMessage
    {
        /// <summary>
        /// Ctor. Facility and severity start Unknown, so a line that carries neither keeps them so.
        /// </summary>
        public SyslogMessage()
        {
            Facility = SyslogFacility.Unknown;
            Severity = SyslogSeverity.Unknown;
            StructuredData = new List<StructuredDataElement>();
        }

        /// <summary>
        /// The facility, from the PRI or a BusyBox facility name.
        /// </summary>
        public SyslogFacility Facility { get; set; }

        /// <summary>
        /// The severity, from the PRI or a BusyBox priority name.
        /// </summary>
        public SyslogSeverity Severity { get; set; }

        /// <summary>
        /// The RFC 5424 version field, as written.
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// The message's timestamp, with its offset.
        /// </summary>
        public DateTimeOffset TimeStamp { get; set; }

        /// <summary>
        /// The date and time of TimeStamp as the message states them, without the offset.
        /// </summary>
        public DateTime DateTime
        {
            get { return TimeStamp.DateTime; }
        }

        /// <summary>
        /// The host that sent the message.
        /// </summary>
        public string HostName { get; set; }

        /// <summary>
        /// The application (or tag) that wrote the message.
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// The process id, as written.
        /// </summary>
        public string ProcessID { get; set; }

        /// <summary>
        /// The RFC 5424 message id.
        /// </summary>
        public string MessageID { get; set; }

        /// <summary>
        /// The RFC 5424 structured-data elements, in the order they appear.
        /// </summary>
        public IList<StructuredDataElement> StructuredData { get; private set; }

        /// <summary>
        /// The free text of the message.
        /// </summary>
        public string MessageText { get; set; }
    }
}
