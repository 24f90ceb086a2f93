using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Syslog;
using Syslog.Utils;
using Xunit;

namespace Tests.Syslog
{
    public class SyslogParserTests
    {
        private static SyslogMessage Parse(string line)
        {
            return new SyslogParser().Parse(line);
        }

        // Year-less timestamps take the current year (rfc3339Listener.ExitPartialdate).
        private static void AssertClock(DateTimeOffset stamp, int month, int day, int hour, int minute, int second)
        {
            Assert.Equal(new DateTime(DateTime.Now.Year, month, day, hour, minute, second), stamp.DateTime);
        }

        [Fact]
        public void Rfc3164LineGivesPriorityHostAppProcessAndMessage()
        {
            var msg = Parse("<34>Oct  7 22:14:15 mymachine su[123]: 'su root' failed on /dev/pts/8");

            Assert.Equal(SyslogFacility.Auth, msg.Facility);
            Assert.Equal(SyslogSeverity.Critical, msg.Severity);
            AssertClock(msg.TimeStamp, 10, 7, 22, 14, 15);
            Assert.Equal("mymachine", msg.HostName);
            Assert.Equal("su", msg.AppName);
            Assert.Equal("123", msg.ProcessID);
            Assert.Equal("'su root' failed on /dev/pts/8", msg.MessageText);
        }

        [Fact]
        public void Rfc3164LineWithAnAddressForHostKeepsItsPriority()
        {
            var msg = Parse("<13>Feb  5 17:32:18 10.0.0.99 Use the BFG!");

            Assert.Equal(SyslogFacility.User, msg.Facility);
            Assert.Equal(SyslogSeverity.Notice, msg.Severity);
            AssertClock(msg.TimeStamp, 2, 5, 17, 32, 18);
        }

        [Fact]
        public void Rfc5424LinesGiveHeaderStructuredDataAndMessageAndLeaveNilFieldsUnset()
        {
            var msg = Parse("<165>1 2003-10-11T22:14:15.003Z mymachine.example.com evntslog 8710 ID47 "
                + "[exampleSDID@32473 iut=\"3\" eventSource=\"Application\"][origin ip=\"192.0.2.1\"] An application event");

            Assert.Equal(SyslogFacility.Local4, msg.Facility);
            Assert.Equal(SyslogSeverity.Notice, msg.Severity);
            Assert.Equal("1", msg.Version);
            Assert.Equal(new DateTimeOffset(2003, 10, 11, 22, 14, 15, 3, TimeSpan.Zero), msg.TimeStamp);
            Assert.Equal(TimeSpan.Zero, msg.TimeStamp.Offset);
            Assert.Equal("mymachine.example.com", msg.HostName);
            Assert.Equal("evntslog", msg.AppName);
            Assert.Equal("8710", msg.ProcessID);
            Assert.Equal("ID47", msg.MessageID);
            Assert.Equal(new[] { "exampleSDID@32473", "origin" }, msg.StructuredData.Select(sd => sd.ID));
            Assert.Equal("Application", msg.StructuredData[0]["eventSource"]);
            Assert.Equal("192.0.2.1", msg.StructuredData[1]["ip"]);
            Assert.Equal("An application event", msg.MessageText);

            msg = Parse("<13>1 2003-08-24T05:14:15-05:30 host - - - - it's time");

            Assert.Equal(new TimeSpan(-5, -30, 0), msg.TimeStamp.Offset);
            Assert.Equal(new DateTime(2003, 8, 24, 5, 14, 15), msg.TimeStamp.DateTime);
            Assert.Null(msg.AppName);
            Assert.Null(msg.ProcessID);
            Assert.Null(msg.MessageID);
            Assert.Empty(msg.StructuredData);
            Assert.Equal("it's time", msg.MessageText);
        }

        [Fact]
        public void FractionalSecondsReadTheSameUnderACommaCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var msg = Parse("<165>1 2003-10-11T22:14:15.25Z host app - - - late");

                Assert.Equal(new DateTimeOffset(2003, 10, 11, 22, 14, 15, 250, TimeSpan.Zero), msg.TimeStamp);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void StructuredDataValuesAreUnescaped()
        {
            var sd = SyslogParser.ParseStructuredData("[a x=\"say \\\"hi\\\"\" y=\"[1\\]\"][b z=\"c:\\\\d\"]");

            Assert.Equal("say \"hi\"", sd[0]["x"]);
            Assert.Equal("[1]", sd[0]["y"]);
            Assert.Equal("c:\\d", sd[1]["z"]);
        }

        [Fact]
        public void BusyBoxLineMapsFacilityAndPriorityNamesAndKeepsUnknownNamesUnknown()
        {
            var msg = Parse("Jan 10 09:05:01 router daemon.info[42]: dhcp lease renewed");

            Assert.Equal(SyslogFacility.Daemon, msg.Facility);
            Assert.Equal(SyslogSeverity.Informational, msg.Severity);
            AssertClock(msg.TimeStamp, 1, 10, 9, 5, 1);
            Assert.Equal("router", msg.HostName);
            Assert.Equal("42", msg.ProcessID);
            Assert.Equal("dhcp lease renewed", msg.MessageText);

            msg = Parse("Jan 10 09:05:01 router gadget.loud: up");

            Assert.Equal(SyslogFacility.Unknown, msg.Facility);
            Assert.Equal(SyslogSeverity.Unknown, msg.Severity);
            Assert.Equal("up", msg.MessageText);
        }

        [Fact]
        public void SipSkypeLineKeepsColonsAfterTheAppNameInTheMessage()
        {
            var msg = Parse("Mar 14 10:00:00 phone local3.warn sip stack: register: failed 401");

            Assert.Equal(SyslogFacility.Local3, msg.Facility);
            Assert.Equal(SyslogSeverity.Warning, msg.Severity);
            AssertClock(msg.TimeStamp, 3, 14, 10, 0, 0);
            Assert.Equal("phone", msg.HostName);
            Assert.Equal("sip stack", msg.AppName);
            Assert.Equal("register: failed 401", msg.MessageText);
        }

        [Fact]
        public void CsvLineGivesDateHostAndMessageWithoutPriority()
        {
            var msg = Parse("03/14/2023 10:00:00 my-host: System started");

            Assert.Equal(SyslogFacility.Unknown, msg.Facility);
            Assert.Equal(SyslogSeverity.Unknown, msg.Severity);
            Assert.Equal(new DateTime(2023, 3, 14, 10, 0, 0), msg.TimeStamp.DateTime);
            Assert.Equal("my-host", msg.HostName);
            Assert.Equal(" System started", msg.MessageText);
        }

        [Fact]
        public void LineWithOnlyATimestampKeepsItsTextAndOtherLinesGiveNull()
        {
            var msg = Parse("  Mar 14 10:00:00 just some text  ");

            AssertClock(msg.TimeStamp, 3, 14, 10, 0, 0);
            Assert.Null(msg.HostName);
            Assert.Equal("just some text", msg.MessageText);

            Assert.Null(Parse("no timestamp at all"));
            Assert.Null(Parse(null));
        }

        [Fact]
        public void MessagesToDataTableMakesARowPerMessage()
        {
            var parser = new SyslogParser();
            var table = SyslogMessagesToDataTable.MessagesToDataTable(new[]
            {
                parser.Parse("<165>1 2003-10-11T22:14:15Z host1 app - - - first"),
                parser.Parse("03/14/2023 10:00:00 host2: second"),
            });

            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new DateTime(2003, 10, 11, 22, 14, 15), table.Rows[0]["DateTime"]);
            Assert.Equal(5, table.Rows[0]["Severity"]);
            Assert.Equal(20, table.Rows[0]["Facility"]);
            Assert.Equal("host1", table.Rows[0]["HostName"]);
            Assert.Equal("first", table.Rows[0]["Message"]);
            Assert.Equal(-1, table.Rows[1]["Facility"]);
            Assert.Equal("host2", table.Rows[1]["HostName"]);
        }
    }
}
