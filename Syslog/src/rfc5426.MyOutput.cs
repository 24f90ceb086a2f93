using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace Syslog {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public interface Irfc5426Listener : IParseTreeListener {
	void EnterSyslogmsg([NotNull] rfc5426Parser.SyslogmsgContext context);
	void ExitSyslogmsg([NotNull] rfc5426Parser.SyslogmsgContext context);
	void EnterHeader([NotNull] rfc5426Parser.HeaderContext context);
	void ExitHeader([NotNull] rfc5426Parser.HeaderContext context);
	void EnterPriority([NotNull] rfc5426Parser.PriorityContext context);
	void ExitPriority([NotNull] rfc5426Parser.PriorityContext context);
	void EnterPriorityValue([NotNull] rfc5426Parser.PriorityValueContext context);
	void ExitPriorityValue([NotNull] rfc5426Parser.PriorityValueContext context);
	void EnterVersion([NotNull] rfc5426Parser.VersionContext context);
	void ExitVersion([NotNull] rfc5426Parser.VersionContext context);
	void EnterHostname([NotNull] rfc5426Parser.HostnameContext context);
	void ExitHostname([NotNull] rfc5426Parser.HostnameContext context);
	void EnterAppname([NotNull] rfc5426Parser.AppnameContext context);
	void ExitAppname([NotNull] rfc5426Parser.AppnameContext context);
	void EnterMsgtimestamp([NotNull] rfc5426Parser.MsgtimestampContext context);
	void ExitMsgtimestamp([NotNull] rfc5426Parser.MsgtimestampContext context);
	void EnterMessage([NotNull] rfc5426Parser.MessageContext context);
	void ExitMessage([NotNull] rfc5426Parser.MessageContext context);
	void EnterStructured_data([NotNull] rfc5426Parser.Structured_dataContext context);
	void ExitStructured_data([NotNull] rfc5426Parser.Structured_dataContext context);
	void EnterIpaddress([NotNull] rfc5426Parser.IpaddressContext context);
	void ExitIpaddress([NotNull] rfc5426Parser.IpaddressContext context);
	void EnterFqdn([NotNull] rfc5426Parser.FqdnContext context);
	void ExitFqdn([NotNull] rfc5426Parser.FqdnContext context);
	void EnterHostName([NotNull] rfc5426Parser.HostNameContext context);
	void ExitHostName([NotNull] rfc5426Parser.HostNameContext context);
	void EnterSdElement([NotNull] rfc5426Parser.SdElementContext context);
	void ExitSdElement([NotNull] rfc5426Parser.SdElementContext context);
	void EnterSdParam([NotNull] rfc5426Parser.SdParamContext context);
	void ExitSdParam([NotNull] rfc5426Parser.SdParamContext context);
	void EnterTimestamp([NotNull] rfc5426Parser.TimestampContext context);
	void ExitTimestamp([NotNull] rfc5426Parser.TimestampContext context);
	void EnterNewdatetime([NotNull] rfc5426Parser.NewdatetimeContext context);
	void ExitNewdatetime([NotNull] rfc5426Parser.NewdatetimeContext context);
	void EnterOlddatetime([NotNull] rfc5426Parser.OlddatetimeContext context);
	void ExitOlddatetime([NotNull] rfc5426Parser.OlddatetimeContext context);
	void EnterPartialdate([NotNull] rfc5426Parser.PartialdateContext context);
	void ExitPartialdate([NotNull] rfc5426Parser.PartialdateContext context);
	void EnterFulldate([NotNull] rfc5426Parser.FulldateContext context);
	void ExitFulldate([NotNull] rfc5426Parser.FulldateContext context);
	void EnterFulltime([NotNull] rfc5426Parser.FulltimeContext context);
	void ExitFulltime([NotNull] rfc5426Parser.FulltimeContext context);
	void EnterTimesecfrac([NotNull] rfc5426Parser.TimesecfracContext context);
	void ExitTimesecfrac([NotNull] rfc5426Parser.TimesecfracContext context);
	void EnterTimeOffset([NotNull] rfc5426Parser.TimeOffsetContext context);
	void ExitTimeOffset([NotNull] rfc5426Parser.TimeOffsetContext context);
	void EnterTimeNumOffset([NotNull] rfc5426Parser.TimeNumOffsetContext context);
	void ExitTimeNumOffset([NotNull] rfc5426Parser.TimeNumOffsetContext context);
	void EnterPartialtime([NotNull] rfc5426Parser.PartialtimeContext context);
	void ExitPartialtime([NotNull] rfc5426Parser.PartialtimeContext context);
	void EnterHhmmss([NotNull] rfc5426Parser.HhmmssContext context);
	void ExitHhmmss([NotNull] rfc5426Parser.HhmmssContext context);
	void EnterDatedigits([NotNull] rfc5426Parser.DatedigitsContext context);
	void ExitDatedigits([NotNull] rfc5426Parser.DatedigitsContext context);
}
} // namespace Syslog
namespace Syslog {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public interface Irfc5426Visitor<Result> : IParseTreeVisitor<Result> {
	Result VisitSyslogmsg([NotNull] rfc5426Parser.SyslogmsgContext context);
	Result VisitHeader([NotNull] rfc5426Parser.HeaderContext context);
	Result VisitPriority([NotNull] rfc5426Parser.PriorityContext context);
	Result VisitPriorityValue([NotNull] rfc5426Parser.PriorityValueContext context);
	Result VisitVersion([NotNull] rfc5426Parser.VersionContext context);
	Result VisitHostname([NotNull] rfc5426Parser.HostnameContext context);
	Result VisitAppname([NotNull] rfc5426Parser.AppnameContext context);
	Result VisitMsgtimestamp([NotNull] rfc5426Parser.MsgtimestampContext context);
	Result VisitMessage([NotNull] rfc5426Parser.MessageContext context);
	Result VisitStructured_data([NotNull] rfc5426Parser.Structured_dataContext context);
	Result VisitIpaddress([NotNull] rfc5426Parser.IpaddressContext context);
	Result VisitFqdn([NotNull] rfc5426Parser.FqdnContext context);
	Result VisitHostName([NotNull] rfc5426Parser.HostNameContext context);
	Result VisitSdElement([NotNull] rfc5426Parser.SdElementContext context);
	Result VisitSdParam([NotNull] rfc5426Parser.SdParamContext context);
	Result VisitTimestamp([NotNull] rfc5426Parser.TimestampContext context);
	Result VisitNewdatetime([NotNull] rfc5426Parser.NewdatetimeContext context);
	Result VisitOlddatetime([NotNull] rfc5426Parser.OlddatetimeContext context);
	Result VisitPartialdate([NotNull] rfc5426Parser.PartialdateContext context);
	Result VisitFulldate([NotNull] rfc5426Parser.FulldateContext context);
	Result VisitFulltime([NotNull] rfc5426Parser.FulltimeContext context);
	Result VisitTimesecfrac([NotNull] rfc5426Parser.TimesecfracContext context);
	Result VisitTimeOffset([NotNull] rfc5426Parser.TimeOffsetContext context);
	Result VisitTimeNumOffset([NotNull] rfc5426Parser.TimeNumOffsetContext context);
	Result VisitPartialtime([NotNull] rfc5426Parser.PartialtimeContext context);
	Result VisitHhmmss([NotNull] rfc5426Parser.HhmmssContext context);
	Result VisitDatedigits([NotNull] rfc5426Parser.DatedigitsContext context);
}
} // namespace Syslog
