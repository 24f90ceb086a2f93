namespace Syslog {
using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public class rfc3339Parser : Parser {
	public const int
		INT=1, MONTHS=2, HYPHEN=3, COLON=4, COMMA=5, SPACE=6, DOT=7, PLUS=8, 
		TEE=9, ZEE=10, JANUARY=11, FEBRUARY=12, MARCH=13, APRIL=14, MAY=15, JUNE=16, 
		JULY=17, AUGUST=18, SEPTEMBER=19, OCTOBER=20, NOVEMBER=21, DECEMBER=22;
	public const int
		RULE_timestamp = 0, RULE_newdatetime = 1, RULE_olddatetime = 2, RULE_partialdate = 3, 
		RULE_fulldate = 4, RULE_fulltime = 5, RULE_timesecfrac = 6, RULE_timeOffset = 7, 
		RULE_timeNumOffset = 8, RULE_partialtime = 9, RULE_hhmmss = 10, RULE_datedigits = 11;
	public static readonly string[] ruleNames = {
		"timestamp", "newdatetime", "olddatetime", "partialdate", "fulldate", 
		"fulltime", "timesecfrac", "timeOffset", "timeNumOffset", "partialtime", 
		"hhmmss", "datedigits"
	};

	private static readonly string[] _LiteralNames = {
		null, null, null, "'-'", "':'", "','", "' '", "'.'", "'+'", "'T'", "'Z'", 
		"'Jan'", "'Feb'", "'Mar'", "'Apr'", "'May'", "'Jun'", "'Jul'", "'Aug'", 
		"'Sep'", "'Oct'", "'Nov'", "'Dec'"
	};
	private static readonly string[] _SymbolicNames = {
		null, "INT", "MONTHS", "HYPHEN", "COLON", "COMMA", "SPACE", "DOT", "PLUS", 
		"TEE", "ZEE", "JANUARY", "FEBRUARY", "MARCH", "APRIL", "MAY", "JUNE", 
		"JULY", "AUGUST", "SEPTEMBER", "OCTOBER", "NOVEMBER", "DECEMBER"
	};
	public static readonly IVocabulary DefaultVocabulary = new Vocabulary(_LiteralNames, _SymbolicNames);

	[System.Obsolete("Use Vocabulary instead.")]
	public static readonly string[] tokenNames = GenerateTokenNames(DefaultVocabulary, _SymbolicNames.Length);

	private static string[] GenerateTokenNames(IVocabulary vocabulary, int length) {
		string[] tokenNames = new string[length];
		for (int i = 0; i < tokenNames.Length; i++) {
			tokenNames[i] = vocabulary.GetLiteralName(i);
			if (tokenNames[i] == null) {
				tokenNames[i] = vocabulary.GetSymbolicName(i);
			}

			if (tokenNames[i] == null) {
				tokenNames[i] = "<INVALID>";
			}
		}

		return tokenNames;
	}

	[Obsolete("Use IRecognizer.Vocabulary instead.")]
	public override string[] TokenNames {
		get {
			return tokenNames;
		}
	}

	[NotNull]
	public override IVocabulary Vocabulary
	{
		get
		{
			return DefaultVocabulary;
		}
	}

	public override string GrammarFileName { get { return "rfc3339.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	public rfc3339Parser(ITokenStream input) : base(input) {
		_interp = new ParserATNSimulator(this,_ATN);
	}
	public class TimestampContext : ParserRuleContext {
		public NewdatetimeContext newdatetime() {
			return GetRuleContext<NewdatetimeContext>(0);
		}
		public OlddatetimeContext olddatetime() {
			return GetRuleContext<OlddatetimeContext>(0);
		}
		public TimestampContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timestamp; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterTimestamp(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitTimestamp(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimestamp(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public TimestampContext timestamp() {
		TimestampContext _localctx = new TimestampContext(_ctx, State);
		EnterRule(_localctx, 0, RULE_timestamp);
		try {
			State = 26;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case INT:
				EnterOuterAlt(_localctx, 1);
				{
				State = 24; newdatetime();
				}
				break;
			case MONTHS:
				EnterOuterAlt(_localctx, 2);
				{
				State = 25; olddatetime();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class NewdatetimeContext : ParserRuleContext {
		public FulldateContext fulldate() {
			return GetRuleContext<FulldateContext>(0);
		}
		public ITerminalNode TEE() { return GetToken(rfc3339Parser.TEE, 0); }
		public FulltimeContext fulltime() {
			return GetRuleContext<FulltimeContext>(0);
		}
		public NewdatetimeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_newdatetime; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterNewdatetime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitNewdatetime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNewdatetime(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public NewdatetimeContext newdatetime() {
		NewdatetimeContext _localctx = new NewdatetimeContext(_ctx, State);
		EnterRule(_localctx, 2, RULE_newdatetime);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 28; fulldate();
			State = 29; Match(TEE);
			State = 30; fulltime();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class OlddatetimeContext : ParserRuleContext {
		public PartialdateContext partialdate() {
			return GetRuleContext<PartialdateContext>(0);
		}
		public ITerminalNode SPACE() { return GetToken(rfc3339Parser.SPACE, 0); }
		public HhmmssContext hhmmss() {
			return GetRuleContext<HhmmssContext>(0);
		}
		public OlddatetimeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_olddatetime; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterOlddatetime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitOlddatetime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitOlddatetime(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public OlddatetimeContext olddatetime() {
		OlddatetimeContext _localctx = new OlddatetimeContext(_ctx, State);
		EnterRule(_localctx, 4, RULE_olddatetime);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 32; partialdate();
			State = 33; Match(SPACE);
			State = 34; hhmmss();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class PartialdateContext : ParserRuleContext {
		public ITerminalNode MONTHS() { return GetToken(rfc3339Parser.MONTHS, 0); }
		public ITerminalNode SPACE() { return GetToken(rfc3339Parser.SPACE, 0); }
		public DatedigitsContext datedigits() {
			return GetRuleContext<DatedigitsContext>(0);
		}
		public PartialdateContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_partialdate; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterPartialdate(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitPartialdate(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPartialdate(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PartialdateContext partialdate() {
		PartialdateContext _localctx = new PartialdateContext(_ctx, State);
		EnterRule(_localctx, 6, RULE_partialdate);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 36; Match(MONTHS);
			State = 37; Match(SPACE);
			State = 38; datedigits();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class FulldateContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc3339Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc3339Parser.INT, i);
		}
		public ITerminalNode[] HYPHEN() { return GetTokens(rfc3339Parser.HYPHEN); }
		public ITerminalNode HYPHEN(int i) {
			return GetToken(rfc3339Parser.HYPHEN, i);
		}
		public FulldateContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_fulldate; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterFulldate(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitFulldate(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFulldate(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public FulldateContext fulldate() {
		FulldateContext _localctx = new FulldateContext(_ctx, State);
		EnterRule(_localctx, 8, RULE_fulldate);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 40; Match(INT);
			State = 41; Match(HYPHEN);
			State = 42; Match(INT);
			State = 43; Match(HYPHEN);
			State = 44; Match(INT);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class FulltimeContext : ParserRuleContext {
		public PartialtimeContext partialtime() {
			return GetRuleContext<PartialtimeContext>(0);
		}
		public TimeOffsetContext timeOffset() {
			return GetRuleContext<TimeOffsetContext>(0);
		}
		public FulltimeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_fulltime; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterFulltime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitFulltime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFulltime(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public FulltimeContext fulltime() {
		FulltimeContext _localctx = new FulltimeContext(_ctx, State);
		EnterRule(_localctx, 10, RULE_fulltime);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 46; partialtime();
			State = 48;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if ((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << HYPHEN) | (1L << PLUS) | (1L << ZEE))) != 0)) {
				{
				State = 47; timeOffset();
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class TimesecfracContext : ParserRuleContext {
		public ITerminalNode DOT() { return GetToken(rfc3339Parser.DOT, 0); }
		public ITerminalNode[] INT() { return GetTokens(rfc3339Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc3339Parser.INT, i);
		}
		public TimesecfracContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timesecfrac; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterTimesecfrac(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitTimesecfrac(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimesecfrac(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public TimesecfracContext timesecfrac() {
		TimesecfracContext _localctx = new TimesecfracContext(_ctx, State);
		EnterRule(_localctx, 12, RULE_timesecfrac);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 50; Match(DOT);
			State = 52;
			_errHandler.Sync(this);
			_la = _input.La(1);
			do {
				{
				{
				State = 51; Match(INT);
				}
				}
				State = 54;
				_errHandler.Sync(this);
				_la = _input.La(1);
			} while ( _la==INT );
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class TimeOffsetContext : ParserRuleContext {
		public ITerminalNode ZEE() { return GetToken(rfc3339Parser.ZEE, 0); }
		public TimeNumOffsetContext timeNumOffset() {
			return GetRuleContext<TimeNumOffsetContext>(0);
		}
		public TimeOffsetContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timeOffset; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterTimeOffset(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitTimeOffset(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimeOffset(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public TimeOffsetContext timeOffset() {
		TimeOffsetContext _localctx = new TimeOffsetContext(_ctx, State);
		EnterRule(_localctx, 14, RULE_timeOffset);
		try {
			State = 58;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case ZEE:
				EnterOuterAlt(_localctx, 1);
				{
				State = 56; Match(ZEE);
				}
				break;
			case HYPHEN:
			case PLUS:
				EnterOuterAlt(_localctx, 2);
				{
				State = 57; timeNumOffset();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class TimeNumOffsetContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc3339Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc3339Parser.INT, i);
		}
		public ITerminalNode COLON() { return GetToken(rfc3339Parser.COLON, 0); }
		public ITerminalNode PLUS() { return GetToken(rfc3339Parser.PLUS, 0); }
		public ITerminalNode HYPHEN() { return GetToken(rfc3339Parser.HYPHEN, 0); }
		public TimeNumOffsetContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timeNumOffset; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterTimeNumOffset(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitTimeNumOffset(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimeNumOffset(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public TimeNumOffsetContext timeNumOffset() {
		TimeNumOffsetContext _localctx = new TimeNumOffsetContext(_ctx, State);
		EnterRule(_localctx, 16, RULE_timeNumOffset);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 60;
			_la = _input.La(1);
			if ( !(_la==HYPHEN || _la==PLUS) ) {
			_errHandler.RecoverInline(this);
			}
			else {
				if (_input.La(1) == TokenConstants.Eof) matchedEOF = true;
				_errHandler.ReportMatch(this);
				Consume();
			}
			State = 61;
			Match(INT);
			State = 62;
			Match(COLON);
			State = 63;
			Match(INT);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class PartialtimeContext : ParserRuleContext {
		public HhmmssContext hhmmss() {
			return GetRuleContext<HhmmssContext>(0);
		}
		public TimesecfracContext timesecfrac() {
			return GetRuleContext<TimesecfracContext>(0);
		}
		public PartialtimeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_partialtime; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterPartialtime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitPartialtime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPartialtime(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PartialtimeContext partialtime() {
		PartialtimeContext _localctx = new PartialtimeContext(_ctx, State);
		EnterRule(_localctx, 18, RULE_partialtime);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 65; hhmmss();
			State = 67;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if (_la==DOT) {
				{
				State = 66; timesecfrac();
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class HhmmssContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc3339Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc3339Parser.INT, i);
		}
		public ITerminalNode[] COLON() { return GetTokens(rfc3339Parser.COLON); }
		public ITerminalNode COLON(int i) {
			return GetToken(rfc3339Parser.COLON, i);
		}
		public HhmmssContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_hhmmss; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterHhmmss(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitHhmmss(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHhmmss(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public HhmmssContext hhmmss() {
		HhmmssContext _localctx = new HhmmssContext(_ctx, State);
		EnterRule(_localctx, 20, RULE_hhmmss);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 69; Match(INT);
			State = 70; Match(COLON);
			State = 71; Match(INT);
			State = 72; Match(COLON);
			State = 73; Match(INT);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class DatedigitsContext : ParserRuleContext {
		public ITerminalNode SPACE() { return GetToken(rfc3339Parser.SPACE, 0); }
		public ITerminalNode INT() { return GetToken(rfc3339Parser.INT, 0); }
		public DatedigitsContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_datedigits; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.EnterDatedigits(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc3339Listener typedListener = listener as Irfc3339Listener;
			if (typedListener != null) typedListener.ExitDatedigits(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc3339Visitor<TResult> typedVisitor = visitor as Irfc3339Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDatedigits(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public DatedigitsContext datedigits() {
		DatedigitsContext _localctx = new DatedigitsContext(_ctx, State);
		EnterRule(_localctx, 22, RULE_datedigits);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 78;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case INT:
				{
				State = 77; Match(INT);
				}
				break;
			case SPACE:
				{
				State = 75; Match(SPACE);
				State = 76; Match(INT);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			_errHandler.ReportError(this, re);
			_errHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public static readonly string _serializedATN =
		"\x3\xAF6F\x8320\x479D\xB75C\x4880\x1605\x191C\xAB37\x3\x18S\x4\x2\t\x2"+
		"\x4\x3\t\x3\x4\x4\t\x4\x4\x5\t\x5\x4\x6\t\x6\x4\a\t\a\x4\b\t\b\x4\t\t"+
		"\t\x4\n\t\n\x4\v\t\v\x4\f\t\f\x4\r\t\r\x3\x2\x3\x2\x5\x2\x1D\n\x2\x3\x3"+
		"\x3\x3\x3\x3\x3\x3\x3\x4\x3\x4\x3\x4\x3\x4\x3\x5\x3\x5\x3\x5\x3\x5\x3"+
		"\x6\x3\x6\x3\x6\x3\x6\x3\x6\x3\x6\x3\a\x3\a\x5\a\x33\n\a\x3\b\x3\b\x6"+
		"\b\x37\n\b\r\b\xE\b\x38\x3\t\x3\t\x5\t=\n\t\x3\n\x3\n\x3\n\x3\n\x3\n\x3"+
		"\v\x3\v\x5\v\x46\n\v\x3\f\x3\f\x3\f\x3\f\x3\f\x3\f\x3\r\x3\r\x3\r\x5\r"+
		"Q\n\r\x3\r\x2\x2\x2\xE\x2\x2\x4\x2\x6\x2\b\x2\n\x2\f\x2\xE\x2\x10\x2\x12"+
		"\x2\x14\x2\x16\x2\x18\x2\x2\x3\x4\x2\x5\x5\n\nL\x2\x1C\x3\x2\x2\x2\x4"+
		"\x1E\x3\x2\x2\x2\x6\"\x3\x2\x2\x2\b&\x3\x2\x2\x2\n*\x3\x2\x2\x2\f\x30"+
		"\x3\x2\x2\x2\xE\x34\x3\x2\x2\x2\x10<\x3\x2\x2\x2\x12>\x3\x2\x2\x2\x14"+
		"\x43\x3\x2\x2\x2\x16G\x3\x2\x2\x2\x18P\x3\x2\x2\x2\x1A\x1D\x5\x4\x3\x2"+
		"\x1B\x1D\x5\x6\x4\x2\x1C\x1A\x3\x2\x2\x2\x1C\x1B\x3\x2\x2\x2\x1D\x3\x3"+
		"\x2\x2\x2\x1E\x1F\x5\n\x6\x2\x1F \a\v\x2\x2 !\x5\f\a\x2!\x5\x3\x2\x2\x2"+
		"\"#\x5\b\x5\x2#$\a\b\x2\x2$%\x5\x16\f\x2%\a\x3\x2\x2\x2&\'\a\x4\x2\x2"+
		"\'(\a\b\x2\x2()\x5\x18\r\x2)\t\x3\x2\x2\x2*+\a\x3\x2\x2+,\a\x5\x2\x2,"+
		"-\a\x3\x2\x2-.\a\x5\x2\x2./\a\x3\x2\x2/\v\x3\x2\x2\x2\x30\x32\x5\x14\v"+
		"\x2\x31\x33\x5\x10\t\x2\x32\x31\x3\x2\x2\x2\x32\x33\x3\x2\x2\x2\x33\r"+
		"\x3\x2\x2\x2\x34\x36\a\t\x2\x2\x35\x37\a\x3\x2\x2\x36\x35\x3\x2\x2\x2"+
		"\x37\x38\x3\x2\x2\x2\x38\x36\x3\x2\x2\x2\x38\x39\x3\x2\x2\x2\x39\xF\x3"+
		"\x2\x2\x2:=\a\f\x2\x2;=\x5\x12\n\x2<:\x3\x2\x2\x2<;\x3\x2\x2\x2=\x11\x3"+
		"\x2\x2\x2>?\t\x2\x2\x2?@\a\x3\x2\x2@\x41\a\x6\x2\x2\x41\x42\a\x3\x2\x2"+
		"\x42\x13\x3\x2\x2\x2\x43\x45\x5\x16\f\x2\x44\x46\x5\xE\b\x2\x45\x44\x3"+
		"\x2\x2\x2\x45\x46\x3\x2\x2\x2\x46\x15\x3\x2\x2\x2GH\a\x3\x2\x2HI\a\x6"+
		"\x2\x2IJ\a\x3\x2\x2JK\a\x6\x2\x2KL\a\x3\x2\x2L\x17\x3\x2\x2\x2MN\a\b\x2"+
		"\x2NQ\a\x3\x2\x2OQ\a\x3\x2\x2PM\x3\x2\x2\x2PO\x3\x2\x2\x2Q\x19\x3\x2\x2"+
		"\x2\b\x1C\x32\x38<\x45P";
	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
}
} // namespace Syslog
