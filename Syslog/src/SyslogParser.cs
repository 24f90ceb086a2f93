/*
 * Turns one line of syslog text into a SyslogMessage. It tries a fixed, ordered list of regular
 * expressions and hands the first match to a per-format function, which copies the named groups
 * into a new message. The format functions share conventions: a "-" value means nil and is
 * skipped, a numeric PRI is split into facility and severity by SetPriorityValues, and textual
 * facility.priority names are mapped through the BusyBox enums. RFC 5424 structured data is split
 * into elements by ParseStructuredData. The instance helpers further down fill an existing
 * message, either from a match or from pre-split header parts, and read timestamps through an
 * ANTLR RFC 3339 grammar.
 */
using Antlr4.Runtime;
using Common.Converters;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syslog
{
	/// <summary>
	/// Class to parse Syslog messages
	/// </summary>
	public class SyslogParser
	{
		/// <summary>
		/// Regex for RFC3164 formatted Syslog messages
		/// </summary>
		public const string RFC3164Format = @"(\<(?<PRI>\d+)\>)?(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})(\ (?<YEAR>\d{2,4}))?\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>\w+)\ (?<APPNAME>\w+)(\[(?<PROCESSID>\d+)\])?:\ ((?<MESSAGE>.*))";

		/// <summary>
		/// Differs from RFC3164Format in two ways: the text after the colon is optional, and a
		/// leading bracketed block is captured as STRUCTDATA. GetRFC3164Results never reads that
		/// group, so the block is left out of MessageText.
		/// </summary>
		public const string RFC3164Format2 = @"(\<(?<PRI>\d+)\>)?(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})(\ (?<YEAR>\d{2,4}))?\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>\w+)\ (?<APPNAME>\w+)(\[(?<PROCESSID>\d+)\])?:(\ (?<STRUCTDATA>\[.*\]))?(\ ?(?<MESSAGE>.*))?";

		/// <summary>
		/// Shape "Mon dd HH:mm:ss host facility.priority ...:" with no PRI. The alternation lets
		/// either a space-separated APPNAME or an optional bracketed PROCESSID stand before the
		/// colon, not both.
		/// </summary>
		public const string BusyBoxFormat = @"(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})(\ (?<YEAR>\d{2,4}))?\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>\w+)\ (?<FACILITY>\w+)\.(?<PRIORITY>\w+)(\ (?<APPNAME>\w+)|(\[(?<PROCESSID>\d+)\])?):(\ ?(?<MESSAGE>.*))?";

		/// <summary>
		/// Unlike BusyBoxFormat, APPNAME is required and may be followed by [PROCESSID]. The
		/// message starts right after the colon with no space skipped, which is why the handler
		/// trims it.
		/// </summary>
		public const string BusyBoxFWFormat = @"(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})(\ (?<YEAR>\d{2,4}))?\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>\w+)\ (?<FACILITY>\w+)\.(?<PRIORITY>\w+)(\ (?<APPNAME>\w+)(\[(?<PROCESSID>\d+)\])?)\:(?<MESSAGE>.*)?";

		/// <summary>
		/// Numeric MM/dd/yyyy timestamp, then a host name of at least two characters made of word
		/// characters, '_' or '-', then a colon.
		/// </summary>
		public const string CSVFormat = @"(?<TIMESTAMP>(?<MONTH>\d{2})/(?<DAY>\w\d|\d{2})/(?<YEAR>\d{2,4})\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>(\w(_|-|\w)+))\:(?<MESSAGE>.*)";

		/// <summary>
		/// Regexp for RFC5424 formatted Syslog messages
		/// </summary>
		public const string RFC5424Format =
@"((\<(?<PRI>\d+)\>)?(?<VERSION>\d+)?\ )?(?<TIMESTAMP>-|((?<YEAR>\d{4})-(?<MONTH>\d{2})-(?<DAY>\d{2})T(?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2})(\.(?<MILLISECONDS>\d+))?(?<OFFSET>Z|(\+|\-)\d{2}:\d{2})))\ (?<HOSTNAME>-|([\w!-~]+(\.[\w!-~]+)*))\ (?<APPNAME>-|[\w!-~]+)\ (?<PROCESSID>-|[\w!-~]+)\ (?<MSGID>-|[\w!-~]+)\ (?<SD>-|(\[.*\])+)(\ (?<MESSAGE>.*))?";

		/// <summary>
		/// Same prefix as the BusyBox shapes but with "app:pid:" before the message; APPNAME and
		/// PROCESSID each take any run of non-colon characters.
		/// </summary>
		public const string CP2Format = @"(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})(\ (?<YEAR>\d{2,4}))?\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>\w+) (?<FACILITY>\w+)\.(?<PRIORITY>\w+)\ (?<APPNAME>[^:]+)\:(?<PROCESSID>[^:]+)\:(?<MESSAGE>.*)?";

		/// <summary>
		/// Fallback that needs only an optional PRI and a "Mon dd HH:mm:ss" timestamp; everything
		/// after it becomes the message.
		/// </summary>
		public const string TIMESTAMPONLY = @"(\<(?<PRI>\d+)\>)?(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})(\ (?<YEAR>\d{2,4}))?\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<MESSAGE>.*)?";

		/// <summary>
		/// Has no YEAR group and takes everything up to the first colon as APPNAME. A CP2-shaped
		/// line without a year therefore matches here too, and because this pattern is tried first,
		/// its process id stays at the start of MessageText.
		/// </summary>
		public const string SIPSKYPEFORMAT= @"(?<TIMESTAMP>(?<MONTH>(A|F|M|J|S|O|N|D)[a-z]{2})\ (?<DAY>\ \d|\d{2})\ (?<HOUR>\d{2}):(?<MINUTE>\d{2}):(?<SECOND>\d{2}))\ (?<HOSTNAME>\w+) (?<FACILITY>\w+)\.(?<PRIORITY>\w+)\ (?<APPNAME>[^:]+)\:(?<MESSAGE>.*)?";

		/// <summary>
		/// Parse tries these top to bottom and the first successful match wins, so the order
		/// decides the format when a line fits several patterns. None of the patterns is anchored,
		/// so Regex.Match may find a format anywhere inside the line. The DAY group accepts a
		/// space-padded single digit, as in "Jan  5".
		/// </summary>
		internal List<Tuple<Regex, ParseMessage>> patternParsers = new List<Tuple<Regex, ParseMessage>>()
		{
			new Tuple<Regex,ParseMessage>(new Regex(SIPSKYPEFORMAT, RegexOptions.CultureInvariant), GetSipSkypeResults),
			new Tuple<Regex, ParseMessage>(new Regex(CP2Format, RegexOptions.CultureInvariant),GetBusyBoxFWResults),
			new Tuple<Regex, ParseMessage>(new Regex(BusyBoxFWFormat, RegexOptions.CultureInvariant),GetBusyBoxFWResults),
			new Tuple<Regex, ParseMessage>(new Regex(BusyBoxFormat, RegexOptions.CultureInvariant),GetBusyBoxResults),
			new Tuple<Regex, ParseMessage>(new Regex(RFC3164Format2, RegexOptions.CultureInvariant), GetRFC3164Results),
			new Tuple<Regex, ParseMessage>(new Regex(RFC3164Format, RegexOptions.CultureInvariant),GetRFC3164Results),
			new Tuple<Regex, ParseMessage>(new Regex(RFC5424Format, RegexOptions.CultureInvariant),GetRFC5424Results),
			new Tuple<Regex, ParseMessage>(new Regex(CSVFormat, RegexOptions.CultureInvariant),GetCSVFormatResults),
			new Tuple<Regex, ParseMessage>(new Regex(TIMESTAMPONLY, RegexOptions.CultureInvariant),GetBusyBoxFWResults),
		};

		private static SyslogMessage GetCSVFormatResults(Match m)
		{
			var msg = new SyslogMessage();
			// The CSV shape carries no priority, so both are set to Unknown.
			msg.Facility = SyslogFacility.Unknown;
			msg.Severity = SyslogSeverity.Unknown;
			// The exact MM/dd/yyyy pattern needs a four-digit year. A two-digit year that the
			// regex accepts makes ParseExact throw FormatException, which propagates out of Parse.
			msg.TimeStamp = DateTime.ParseExact(m.Groups["TIMESTAMP"].Value, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			if (m.Groups["HOSTNAME"].Value != "-")
			{
				msg.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (m.Groups["MESSAGE"].Success && m.Groups["MESSAGE"].Value != "-")
			{
				msg.MessageText = m.Groups["MESSAGE"].Value;
			}
			return msg;
		}

		private static SyslogMessage GetRFC3164Results(Match m)
		{
			var msg = new SyslogMessage();
			// A missing PRI gives Unknown facility and severity. PRI digits beyond the int range
			// make Int32.Parse throw OverflowException, which also leaves Parse.
			if (m.Groups["PRI"].Success)
			{
				var p = Int32.Parse(m.Groups["PRI"].Value);
				SetPriorityValues(msg, p);
			}
			else
			{
				msg.Facility = SyslogFacility.Unknown;
				msg.Severity = SyslogSeverity.Unknown;
			}
			msg.TimeStamp = rfc3339.ParseTimeStamp(m.Groups["TIMESTAMP"].Value);
			if (m.Groups["HOSTNAME"].Success && m.Groups["HOSTNAME"].Value != "-")
			{
				msg.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (m.Groups["APPNAME"].Value != "-")
			{
				msg.AppName = m.Groups["APPNAME"].Value;
			}
			// PROCESSID is optional in both RFC 3164 patterns. When it is absent the group's Value
			// is the empty string, which is not "-", so ProcessID is set to "".
			if (m.Groups["PROCESSID"].Value != "-")
			{
				msg.ProcessID = m.Groups["PROCESSID"].Value;
			}
			if (m.Groups["MESSAGE"].Success)
			{
				msg.MessageText = m.Groups["MESSAGE"].Value;
			}
			return msg;
		}

		/// <summary>
		/// Also handles BusyBoxFWFormat, CP2Format and TIMESTAMPONLY through GetBusyBoxFWResults.
		/// Patterns without a PRI group yield an unsuccessful group here, so facility and severity
		/// come only from the FACILITY and PRIORITY names. TIMESTAMPONLY has a PRI group but no
		/// name groups, so for it the number is the only source.
		/// </summary>
		public static SyslogMessage GetBusyBoxResults(Match m)
		{
			var msg = new SyslogMessage();
			if (m.Groups["PRI"].Success)
			{
				var p = Int32.Parse(m.Groups["PRI"].Value);
				SetPriorityValues(msg, p);
			}
			msg.TimeStamp = rfc3339.ParseTimeStamp(m.Groups["TIMESTAMP"].Value);
			if (m.Groups["HOSTNAME"].Success && !String.IsNullOrWhiteSpace(m.Groups["HOSTNAME"].Value))
			{
				msg.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (!String.IsNullOrWhiteSpace(m.Groups["FACILITY"].Value))
			{
				try
				{
					// The name is looked up in BusyBoxFacility and its integer value is reused as
					// a SyslogFacility, so both enums must keep matching numbers. A lookup failure
					// is swallowed, and Facility keeps whatever the new message already holds.
					BusyBoxFacility bbf = EnumDescription.ValueOf<BusyBoxFacility>(m.Groups["FACILITY"].Value);
					msg.Facility = (SyslogFacility)Convert.ToInt32(bbf);
				}
				catch { }
			}
			if (!String.IsNullOrWhiteSpace(m.Groups["PRIORITY"].Value))
			{
				try
				{
					// Same mapping for severity through BusyBoxServerity; a name that fails to map
					// leaves Severity unchanged.
					BusyBoxServerity bbs = EnumDescription.ValueOf<BusyBoxServerity>(m.Groups["PRIORITY"].Value);
					msg.Severity = (SyslogSeverity)Convert.ToInt32(bbs);

				}
				catch { }
			}
			if (!String.IsNullOrWhiteSpace(m.Groups["APPNAME"].Value))
			{
				msg.AppName = m.Groups["APPNAME"].Value;
			}

			if (!String.IsNullOrWhiteSpace(m.Groups["PROCESSID"].Value))
			{
				msg.ProcessID = m.Groups["PROCESSID"].Value;
			}

			if (m.Groups["MESSAGE"].Success)
			{
				// Trimmed because these patterns allow no space, or an optional one, after the
				// colon, so leading blanks can remain in the group.
				msg.MessageText = m.Groups["MESSAGE"].Value.Trim();
			}
			return msg;
		}

		/// <summary>
		/// Same steps as GetBusyBoxResults, except that SIPSKYPEFORMAT has no PRI or PROCESSID
		/// groups, so those steps are left out.
		/// </summary>
		public static SyslogMessage GetSipSkypeResults(Match m)
		{
			var msg = new SyslogMessage();
			msg.TimeStamp = rfc3339.ParseTimeStamp(m.Groups["TIMESTAMP"].Value);
			if (m.Groups["HOSTNAME"].Success && !String.IsNullOrWhiteSpace(m.Groups["HOSTNAME"].Value))
			{
				msg.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (!String.IsNullOrWhiteSpace(m.Groups["FACILITY"].Value))
			{
				try
				{
					BusyBoxFacility bbf = EnumDescription.ValueOf<BusyBoxFacility>(m.Groups["FACILITY"].Value);
					msg.Facility = (SyslogFacility)Convert.ToInt32(bbf);
				}
				catch { }
			}
			if (!String.IsNullOrWhiteSpace(m.Groups["PRIORITY"].Value))
			{
				try
				{
					BusyBoxServerity bbs = EnumDescription.ValueOf<BusyBoxServerity>(m.Groups["PRIORITY"].Value);
					msg.Severity = (SyslogSeverity)Convert.ToInt32(bbs);

				}
				catch { }
			}
			if (!String.IsNullOrWhiteSpace(m.Groups["APPNAME"].Value))
			{
				msg.AppName = m.Groups["APPNAME"].Value;
			}

			if (m.Groups["MESSAGE"].Success)
			{
				msg.MessageText = m.Groups["MESSAGE"].Value.Trim();
			}
			return msg;
		}

		/// <summary>
		/// Registered as the handler for the firewall, CP2 and timestamp-only patterns; all of its
		/// mapping comes from GetBusyBoxResults.
		/// </summary>
		public static SyslogMessage GetBusyBoxFWResults(Match m)
		{
			return GetBusyBoxResults(m);
		}

		/// <summary>
		/// For "&lt;34&gt;1 2003-10-11T22:14:15.003Z host su - ID47 - hello", PRI is 34 and VERSION
		/// is 1. PROCESSID and SD are "-", so ProcessID stays unset and no structured data is
		/// added, and MessageText becomes "hello".
		/// </summary>
		public static SyslogMessage GetRFC5424Results(Match m)
		{
			var msg = new SyslogMessage();
			if (m.Groups["PRI"].Success)
			{
				var p = Int32.Parse(m.Groups["PRI"].Value);
				SetPriorityValues(msg, p);
			}
			else
			{
				msg.Facility = SyslogFacility.Unknown;
				msg.Severity = SyslogSeverity.Unknown;
			}
			if (m.Groups["VERSION"].Success)
			{
				msg.Version = m.Groups["VERSION"].Value;
			}
			msg.TimeStamp = rfc3339.ParseTimeStamp(m.Groups["TIMESTAMP"].Value);
			if (m.Groups["HOSTNAME"].Value != "-")
			{
				msg.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (m.Groups["APPNAME"].Value != "-")
			{
				msg.AppName = m.Groups["APPNAME"].Value;
			}
			if (m.Groups["PROCESSID"].Value != "-")
			{
				msg.ProcessID = m.Groups["PROCESSID"].Value;
			}
			if (m.Groups["MSGID"].Value != "-")
			{
				msg.MessageID = m.Groups["MSGID"].Value;
			}
			// The SD pattern guarantees a leading '[' here, but malformed content inside the
			// brackets makes ParseStructuredData throw FormatException out of Parse.
			GetStructuredData(msg, m.Groups["SD"].Value);
			if (m.Groups["MESSAGE"].Success && m.Groups["MESSAGE"].Value != "-")
			{
				msg.MessageText = m.Groups["MESSAGE"].Value;
			}
			return msg;
		}

		/// <summary>
		/// Signature shared by every registered format handler; a null result makes Parse move on
		/// to the next pattern.
		/// </summary>
		internal delegate SyslogMessage ParseMessage(Match m);

		/// <summary>
		/// Returns null for null input or when no pattern matches. Exceptions thrown by a handler
		/// are not caught. Surrounding whitespace is trimmed before matching.
		/// </summary>
		public SyslogMessage Parse(string text)
		{
			if (text == null)
			{
				return null;
			}
			text = text.Trim();

			SyslogMessage msg = null;
			foreach (var item in this.patternParsers)
			{
				var match = item.Item1.Match(text);
				if (match.Success)
				{
					var parseDg = item.Item2;
					// A null handler is skipped and msg keeps its value, which is still null
					// because the loop stops at the first non-null result.
					if (parseDg != null)
					{
						msg = parseDg(match);
					}
					if (msg != null)
					{
						break;
					}
				}
			}
			return msg;
		}

		/// <summary>
		/// Fills an existing message instead of creating one. Unlike the static handler, it does
		/// not read PRI, lets a failed facility or priority lookup throw, and stores the message
		/// untrimmed.
		/// </summary>
		private void GetBusyBoxResults(SyslogMessage result, Match bbox)
		{
			result.TimeStamp = rfc3339.ParseTimeStamp(bbox.Groups["TIMESTAMP"].Value);
			if (bbox.Groups["HOSTNAME"].Success && !String.IsNullOrWhiteSpace(bbox.Groups["HOSTNAME"].Value))
			{
				result.HostName = bbox.Groups["HOSTNAME"].Value;
			}
			if (!String.IsNullOrWhiteSpace(bbox.Groups["FACILITY"].Value))
			{
				var bbf = EnumDescription.ValueOf<BusyBoxFacility>(bbox.Groups["FACILITY"].Value);
				result.Facility = (SyslogFacility)Convert.ToInt32(bbf);
			}
			if (!String.IsNullOrWhiteSpace(bbox.Groups["PRIORITY"].Value))
			{
				var bbs = EnumDescription.ValueOf<BusyBoxServerity>(bbox.Groups["PRIORITY"].Value);
				result.Severity = (SyslogSeverity)Convert.ToInt32(bbs);
			}
			if (!String.IsNullOrWhiteSpace(bbox.Groups["APPNAME"].Value))
			{
				result.AppName = bbox.Groups["APPNAME"].Value;
			}

			if (!String.IsNullOrWhiteSpace(bbox.Groups["PROCESSID"].Value))
			{
				result.ProcessID = bbox.Groups["PROCESSID"].Value;
			}

			if (bbox.Groups["MESSAGE"].Success)
			{
				result.MessageText = bbox.Groups["MESSAGE"].Value;
			}
		}

		/// <summary>
		/// Joins the parts from startIndex with single spaces, except that a "-" part is appended
		/// without a leading space. For example, ["a","-","b"] from index 0 gives "a- b".
		/// </summary>
		private void ProcessMessage(SyslogMessage result, string[] parts, int startIndex)
		{
			var sb = new StringBuilder();
			for (int i = startIndex; i < parts.Length; i++)
			{
				if (parts[i] != "-" && i != startIndex)
				{
					sb.AppendFormat(" {0}", parts[i]);
				}
				else
				{
					sb.Append(parts[i]);
				}
			}
			result.MessageText = sb.ToString();
		}

		/// <summary>
		/// Expects at least six parts in the order priority with version, timestamp, host, app
		/// name, process id, message id; fewer parts cause IndexOutOfRangeException.
		/// </summary>
		private void ProcessHeader(SyslogMessage result, string[] parts)
		{
			ProcessPriorityVersion(result, parts[0]);
			ProcessTimestamp(result, parts[1]);
			result.HostName = ProcessString(parts[2], 255);
			result.AppName = ProcessString(parts[3], 48);
			result.ProcessID = ProcessString(parts[4], 128);
			result.MessageID = ProcessString(parts[5], 32);
		}

		/// <summary>
		/// Maps the nil value "-" to an empty string and returns any other text unchanged.
		/// </summary>
		private string ProcessString(string p, int maxlen)
		{
			if (p != "-")
				return p;
			return string.Empty;
		}

		/// <summary>
		/// Runs the ANTLR pipeline. The text's UTF-8 bytes feed the RFC 3339 lexer, its tokens feed
		/// the parser's timestamp rule, and the listener collects TimeStamp while the tree is
		/// walked.
		/// </summary>
		private void ProcessTimestamp(SyslogMessage result, string timestamp)
		{
			var str = new AntlrInputStream(new MemoryStream(Encoding.UTF8.GetBytes(timestamp)));
			var lexer = new rfc3339Lexer(str);
			var toks = new CommonTokenStream(lexer);
			var parser = new rfc3339Parser(toks);
			var walker = new Antlr4.Runtime.Tree.ParseTreeWalker();
			var listener = new rfc3339Listener();
			walker.Walk(listener, parser.timestamp());
			result.TimeStamp = listener.TimeStamp;
		}

		/// <summary>
		/// Needs both parts as "&lt;PRI&gt;VERSION". "&lt;34&gt;1" gives PRI 34 and version "1",
		/// but "&lt;34&gt;" alone does not match, so facility and severity become Unknown and
		/// Version is left as it was.
		/// </summary>
		private void ProcessPriorityVersion(SyslogMessage result, string p)
		{
			var regex = new Regex(@"<(?<PRI>\d+)>(?<VERSION>\d+)");
			var m = regex.Match(p);
			if (m.Groups["PRI"].Success)
			{
				var priority = Int32.Parse(m.Groups["PRI"].Value);
				SetPriorityValues(result, priority);
			}
			else
			{
				result.Facility = SyslogFacility.Unknown;
				result.Severity = SyslogSeverity.Unknown;
			}
			if (m.Groups["VERSION"].Success)
			{
				result.Version = m.Groups["VERSION"].Value;
			}
		}

		/// <summary>
		/// Instance counterpart of the static RFC 3164 handler, writing into the given message
		/// instead of a new one.
		/// </summary>
		private void GetRFC3164Results(SyslogMessage result, Match m)
		{
			if (m.Groups["PRI"].Success)
			{
				var p = Int32.Parse(m.Groups["PRI"].Value);
				SetPriorityValues(result, p);
			}
			else
			{
				result.Facility = SyslogFacility.Unknown;
				result.Severity = SyslogSeverity.Unknown;
			}
			result.TimeStamp = rfc3339.ParseTimeStamp(m.Groups["TIMESTAMP"].Value);
			if (m.Groups["HOSTNAME"].Success && m.Groups["HOSTNAME"].Value != "-")
			{
				result.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (m.Groups["APPNAME"].Value != "-")
			{
				result.AppName = m.Groups["APPNAME"].Value;
			}
			if (m.Groups["PROCESSID"].Value != "-")
			{
				result.ProcessID = m.Groups["PROCESSID"].Value;
			}
			if (m.Groups["MESSAGE"].Success)
			{
				result.MessageText = m.Groups["MESSAGE"].Value;
			}
		}

		/// <summary>
		/// Like the static RFC 5424 handler, but writes into the given message and leaves
		/// structured data untouched.
		/// </summary>
		private void GetRFC5424Results(SyslogMessage result, Match m)
		{
			if (m.Groups["PRI"].Success)
			{
				var p = Int32.Parse(m.Groups["PRI"].Value);
				SetPriorityValues(result, p);
			}
			else
			{
				result.Facility = SyslogFacility.Unknown;
				result.Severity = SyslogSeverity.Unknown;
			}
			if (m.Groups["VERSION"].Success)
			{
				result.Version = m.Groups["VERSION"].Value;
			}
			result.TimeStamp = rfc3339.ParseTimeStamp(m.Groups["TIMESTAMP"].Value);
			if (m.Groups["HOSTNAME"].Value != "-")
			{
				result.HostName = m.Groups["HOSTNAME"].Value;
			}
			if (m.Groups["APPNAME"].Value != "-")
			{
				result.AppName = m.Groups["APPNAME"].Value;
			}
			if (m.Groups["PROCESSID"].Value != "-")
			{
				result.ProcessID = m.Groups["PROCESSID"].Value;
			}
			if (m.Groups["MSGID"].Value != "-")
			{
				result.MessageID = m.Groups["MSGID"].Value;
			}
			if (m.Groups["MESSAGE"].Success && m.Groups["MESSAGE"].Value != "-")
			{
				result.MessageText = m.Groups["MESSAGE"].Value;
			}
		}

		/// <summary>
		/// Reads one or more bracketed elements such as [id k="v" k2="v2"][id2 k="v"]. The first
		/// character must be '[', otherwise FormatException is thrown, as it also is for empty
		/// input. An element is added to the list only when its closing ']' is read, so an element
		/// still open at the end of input is not returned.
		/// </summary>
		public static IList<StructuredDataElement> ParseStructuredData(String sd)
		{
			var list = new List<StructuredDataElement>();
			sd = sd.Trim();
			StructuredDataElement sde = null;

			using (StringReader reader = new StringReader(sd))
			{
				if ((char)reader.Read() == '[')
				{
					sde = new StructuredDataElement();
				}
				else
				{
					throw new FormatException();
				}
				sde = new StructuredDataElement();
				sde.ID = reader.ReadUntilSpace();
				while (reader.Peek() != -1)
				{
					// The key is the text up to '=', and the value must open with a double quote.
					string key = reader.ReadUntilCharAndThenConsume('=');
					if (reader.Read() != '"')
					{
						throw new FormatException();
					}
					string value = reader.ReadUntilCharAndThenConsume('"');

					// A value ending in a backslash means the quote just consumed was escaped, so
					// the quote is put back and reading runs on to the next quote. For a="x\"y",
					// the first read yields x\ and the loop turns it into x\"y before unescaping.
					while (value.EndsWith(@"\"))
					{
						string next = @"""" + reader.ReadUntilCharAndThenConsume('"');
						value += next;
					}
					value = Utils.SyslogUtil.UnescapeStructuredDataValue(value);
					sde.Properties.Add(key, value);

					// After optional spaces, ']' closes the current element and '[' opens the next
					// one with its ID. Otherwise the next key/value pair of the same element
					// follows.
					reader.MaybeConsumeSpaces();
					if (reader.Peek() == ']')
					{
						reader.Read();
						list.Add(sde);
						sde = null;
					}
					if (reader.Peek() == '[')
					{
						reader.Read();
						sde = new StructuredDataElement();
						var id = reader.ReadUntilSpace();
						sde.ID = id;
					}
				}
			}

			return list;
		}

		/// <summary>
		/// A nil SD of "-" adds nothing; otherwise the parsed elements are appended, in order, to
		/// the message's existing list.
		/// </summary>
		private static void GetStructuredData(SyslogMessage result, string sdString)
		{
			if (sdString == "-")
			{
				return;
			}
			var sd = ParseStructuredData(sdString);
			foreach (var item in sd)
			{
				result.StructuredData.Add(item);
			}
		}

		/// <summary>
		/// Splitting the numeric PRI into facility and severity is left to SyslogUtil.GetPriValues;
		/// this method only copies both results onto the message.
		/// </summary>
		private static void SetPriorityValues(SyslogMessage msg, int priorityValue)
		{
			SyslogFacility facility;
			SyslogSeverity severity;
			Utils.SyslogUtil.GetPriValues(priorityValue, out facility, out severity);

			msg.Facility = facility;
			msg.Severity = severity;
		}
	}

	/// <summary>
	/// Has no state or behavior beyond a parameterless constructor.
	/// </summary>
	public class Token
	{
		public Token()
		{
		}
	}
}
