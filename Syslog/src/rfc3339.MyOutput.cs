using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace Syslog {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public interface Irfc3339Listener : IParseTreeListener {
	void EnterTimestamp([NotNull] rfc3339Parser.TimestampContext context);
	void ExitTimestamp([NotNull] rfc3339Parser.TimestampContext context);
	void EnterNewdatetime([NotNull] rfc3339Parser.NewdatetimeContext context);
	void ExitNewdatetime([NotNull] rfc3339Parser.NewdatetimeContext context);
	void EnterOlddatetime([NotNull] rfc3339Parser.OlddatetimeContext context);
	void ExitOlddatetime([NotNull] rfc3339Parser.OlddatetimeContext context);
	void EnterPartialdate([NotNull] rfc3339Parser.PartialdateContext context);
	void ExitPartialdate([NotNull] rfc3339Parser.PartialdateContext context);
	void EnterFulldate([NotNull] rfc3339Parser.FulldateContext context);
	void ExitFulldate([NotNull] rfc3339Parser.FulldateContext context);
	void EnterFulltime([NotNull] rfc3339Parser.FulltimeContext context);
	void ExitFulltime([NotNull] rfc3339Parser.FulltimeContext context);
	void EnterTimesecfrac([NotNull] rfc3339Parser.TimesecfracContext context);
	void ExitTimesecfrac([NotNull] rfc3339Parser.TimesecfracContext context);
	void EnterTimeOffset([NotNull] rfc3339Parser.TimeOffsetContext context);
	void ExitTimeOffset([NotNull] rfc3339Parser.TimeOffsetContext context);
	void EnterTimeNumOffset([NotNull] rfc3339Parser.TimeNumOffsetContext context);
	void ExitTimeNumOffset([NotNull] rfc3339Parser.TimeNumOffsetContext context);
	void EnterPartialtime([NotNull] rfc3339Parser.PartialtimeContext context);
	void ExitPartialtime([NotNull] rfc3339Parser.PartialtimeContext context);
	void EnterHhmmss([NotNull] rfc3339Parser.HhmmssContext context);
	void ExitHhmmss([NotNull] rfc3339Parser.HhmmssContext context);
	void EnterDatedigits([NotNull] rfc3339Parser.DatedigitsContext context);
	void ExitDatedigits([NotNull] rfc3339Parser.DatedigitsContext context);
}
} // namespace Syslog
namespace Syslog {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public interface Irfc3339Visitor<Result> : IParseTreeVisitor<Result> {
	Result VisitTimestamp([NotNull] rfc3339Parser.TimestampContext context);
	Result VisitNewdatetime([NotNull] rfc3339Parser.NewdatetimeContext context);
	Result VisitOlddatetime([NotNull] rfc3339Parser.OlddatetimeContext context);
	Result VisitPartialdate([NotNull] rfc3339Parser.PartialdateContext context);
	Result VisitFulldate([NotNull] rfc3339Parser.FulldateContext context);
	Result VisitFulltime([NotNull] rfc3339Parser.FulltimeContext context);
	Result VisitTimesecfrac([NotNull] rfc3339Parser.TimesecfracContext context);
	Result VisitTimeOffset([NotNull] rfc3339Parser.TimeOffsetContext context);
	Result VisitTimeNumOffset([NotNull] rfc3339Parser.TimeNumOffsetContext context);
	Result VisitPartialtime([NotNull] rfc3339Parser.PartialtimeContext context);
	Result VisitHhmmss([NotNull] rfc3339Parser.HhmmssContext context);
	Result VisitDatedigits([NotNull] rfc3339Parser.DatedigitsContext context);
}
} // namespace Syslog
