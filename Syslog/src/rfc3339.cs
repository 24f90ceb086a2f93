/*
 * Turns a timestamp string into a DateTimeOffset by lexing and parsing it with ANTLR-generated
 * classes, then walking the parse tree with a listener. The listener's callbacks run as each
 * grammar rule is exited and build up shared fields: a date rule fills in the date, time rules
 * replace its time of day, and the offset rule records the zone. The timestamp rule exits last and
 * combines these fields into the result. Blank input or a recognition error yields
 * DateTimeOffset.MinValue, while conversion and DateTime range errors propagate to the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Globalization;

using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace Syslog
{
    // Public methods to parse a RFC-3339 timestamp.
    // this is the only method that should have to be called in this code
    public static class rfc3339
    {
        public static DateTimeOffset ParseTimeStamp(string timeString)
        {
            // Starting at MinValue means a caught RecognitionException falls through and returns
            // MinValue.
            DateTimeOffset result = DateTimeOffset.MinValue;

            if (string.IsNullOrWhiteSpace(timeString)) { return DateTimeOffset.MinValue; }

            try
            {
                // The string is encoded as UTF-8 bytes so it can be read as a stream by
                // AntlrInputStream.
                rfc3339Lexer lex = new rfc3339Lexer(new AntlrInputStream(
                    new MemoryStream(Encoding.UTF8.GetBytes(timeString))));

                var tokens = new CommonTokenStream(lex);

                rfc3339Parser parser = new rfc3339Parser(tokens);

                ParseTreeWalker walker = new ParseTreeWalker();
                rfc3339Listener listn = new rfc3339Listener();

                // Parsing starts at the timestamp rule, and the walk fires Exit callbacks children
                // first, so the date, time and offset handlers all run before ExitTimestamp reads
                // their fields.
                walker.Walk(listn, parser.timestamp());
                result = listn.TimeStamp;
            }
            catch (RecognitionException e)
            {
                Console.Error.WriteLine("exception: " + e);
            }

            return result;
        }
    }


    internal class rfc3339Listener : rfc3339BaseListener
    {
        /// <summary>
        /// Holds the parsed date, with the time of day merged in later by the time handlers.
        /// </summary>
        private DateTime _date;
        /// <summary>
        /// Stays zero unless ExitTimeOffset sets it, and is only used when useOffset is true.
        /// </summary>
        private TimeSpan _offset;

        // resulting timestamp
        private DateTimeOffset _timeStamp;
        // convenience method to access the resulting timestamp
        public DateTimeOffset TimeStamp { get { return _timeStamp; } }

        // flag for if a time offset was present or not
        private bool useOffset;



        public override void ExitNewdatetime(rfc3339Parser.NewdatetimeContext context)
        {
        }

        public override void ExitOlddatetime(rfc3339Parser.OlddatetimeContext context)
        {
        }

        //
        // Parsing full dates
        //
        public override void ExitFulldate(rfc3339Parser.FulldateContext context)
        {
            // context.GetText() gets all the matched text
            if (context.INT().Count() == 3)
            {
                // dates given in YYYY MM DD order
                var datenums = context.INT();
                int year = 0;
                int month = 0;
                int day = 0;
                year = Convert.ToInt32(datenums[0].GetText(), CultureInfo.InvariantCulture);
                // A first number below 1970 is read as month-day-year: "03 07 2015" gives month 3,
                // day 7, year 2015, while "2015 03 07" goes to the else branch with the same
                // result.
                if (year < 1970) {
                    month = Convert.ToInt32(datenums[0].GetText(), CultureInfo.InvariantCulture);
                    day = Convert.ToInt32(datenums[1].GetText(), CultureInfo.InvariantCulture);
                    year = Convert.ToInt32(datenums[2].GetText(), CultureInfo.InvariantCulture);
                } else {
                    month = Convert.ToInt32(datenums[1].GetText(), CultureInfo.InvariantCulture);
                    day = Convert.ToInt32(datenums[2].GetText(), CultureInfo.InvariantCulture);
                }
                                
                // An impossible date such as month 13 or day 31 in April makes this constructor
                // throw ArgumentOutOfRangeException, which the caller does not catch.
                _date = new DateTime(year, month, day);
            }
        }

        public override void ExitTimestamp(rfc3339Parser.TimestampContext context)
        {
            // With no offset, the date's Kind is Unspecified, so DateTimeOffset(DateTime) applies
            // the local machine's UTC offset.
            if (useOffset)
            {
                _timeStamp = new DateTimeOffset( _date, _offset );
            }
            else
            {
                _timeStamp = new DateTimeOffset(_date);
            }
             
            base.ExitTimestamp(context);
        }

        public override void ExitPartialtime(rfc3339Parser.PartialtimeContext context)
        {

            if (!context.hhmmss().IsEmpty)
            {
                // yes, have to order these exactly
                var hmsNums = context.hhmmss().INT();
                int hour   = Convert.ToInt32(hmsNums[0].GetText(), CultureInfo.InvariantCulture);
                int minute = Convert.ToInt32(hmsNums[1].GetText(), CultureInfo.InvariantCulture);
                int second = Convert.ToInt32(hmsNums[2].GetText(), CultureInfo.InvariantCulture);

                // ensure that we keep the date matched earlier
                Debug.Assert(_date != null, "context.GetText()");
                // Rebuilding from only the year, month and day drops any time already set, so the
                // new hour, minute and second replace it rather than add to it.
                var tmp = new DateTime( _date.Year, _date.Month, _date.Day );

                _date = new DateTime(tmp.Year, tmp.Month, tmp.Day, hour, minute, second);
            }

            if (context.timesecfrac() != null)
            {
                // The fraction text is parsed as a number of seconds and scaled to milliseconds;
                // for example, ".25" parses as 0.25 and adds 250 ms.
                double seconds = Convert.ToDouble(context.timesecfrac().GetText(), CultureInfo.InvariantCulture) * 1000;
                _date = _date.AddMilliseconds(seconds);
            }

        }

        public override void ExitTimeOffset(rfc3339Parser.TimeOffsetContext context)
        {
            // Z gives an explicit zero offset, so the result is UTC rather than local time.
            if (context.ZEE() != null)  // ZULU time, no offset, UTC
            {
                useOffset = true;
                _offset = TimeSpan.Zero;
                return;
            }
            else
            {
                useOffset = true;

                int hour = 0;
                int minute = 0;
                if (!context.timeNumOffset().IsEmpty)
                {
                    var temp = context.timeNumOffset().INT();
                    hour = Convert.ToInt32(temp[0].GetText(), CultureInfo.InvariantCulture);
                    minute = Convert.ToInt32(temp[1].GetText(), CultureInfo.InvariantCulture);

                    // Both parts are negated so they share a sign; "-05:30" gives hour -5 and
                    // minute -30, which is a TimeSpan of minus five and a half hours.
                    if (context.timeNumOffset().HYPHEN() != null)
                    {
                        hour = -hour;
                        minute = -minute;
                    }
                }

                // If no numeric offset was matched, hour and minute stay 0 and the offset is zero.
                _offset = new TimeSpan(hour, minute, 0);
            }
        }

        //
        // Parsing partial dates
        // 
        public override void ExitPartialdate(rfc3339Parser.PartialdateContext context)
        {
            // Any missing part falls back to a default; for example, "Mar" alone becomes March of
            // the current year on today's day number, which throws if that day does not exist in
            // March.
            int month = 1;                              // default to beginning of year (Jan)
            int day = DateTime.Now.Day;       // default to the current day
            int year = DateTime.Now.Year;

            if (context.MONTHS() != null)
            {
                month = NameToMonthNumber(context.MONTHS().GetText());
            }

            if (context.datedigits() != null)
            {
                day = Convert.ToInt32(context.datedigits().GetText());
            }
            
            _date = new DateTime(year, month, day);
        }

        public override void ExitHhmmss(rfc3339Parser.HhmmssContext context)
        {

            var tmp = context.INT();
            int hour = Convert.ToInt32(tmp[0].GetText(), CultureInfo.InvariantCulture);
            int minute = Convert.ToInt32(tmp[1].GetText(), CultureInfo.InvariantCulture);
            int second = Convert.ToInt32(tmp[2].GetText(), CultureInfo.InvariantCulture);

            // ensure that we keep the date matched earlier
            Debug.Assert(_date != null, "context.GetText()");
            var datetmp = new DateTime(_date.Year, _date.Month, _date.Day);

            _date = new DateTime(datetmp.Year, datetmp.Month, datetmp.Day, hour, minute, second);
        }

        /// <summary>
        /// Only exact, case-sensitive three-letter English abbreviations are recognised; any other
        /// name returns 1 (January).
        /// </summary>
        private int NameToMonthNumber(string name)
        {
            var month = 1;
            switch (name)
            {
                case "Jan":
                    month = 1;
                    break;
                case "Feb":
                    month = 2;
                    break;
                case "Mar":
                    month = 3;
                    break;
                case "Apr":
                    month = 4;
                    break;
                case "May":
                    month = 5;
                    break;
                case "Jun":
                    month = 6;
                    break;
                case "Jul":
                    month = 7;
                    break;
                case "Aug":
                    month = 8;
                    break;
                case "Sep":
                    month = 9;
                    break;
                case "Oct":
                    month = 10;
                    break;
                case "Nov":
                    month = 11;
                    break;
                case "Dec":
                    month = 12;
                    break;
            }

            return month;
        }
    }

}
