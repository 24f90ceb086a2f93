using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace Syslog {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public class rfc5426Parser : Parser {
	public const int
		Dot=1, WS=2, SP=3, LESSTHAN=4, GREATERTHAN=5, HYPHEN=6, LEFTSQBRACKET=7, 
		RIGHTSQBRACKET=8, EQUALS=9, DOUBLEQOUTE=10, ID=11, STRING=12, INT=13, 
		MONTHS=14, COLON=15, COMMA=16, SPACE=17, DOT=18, PLUS=19, TEE=20, ZEE=21, 
		JANUARY=22, FEBRUARY=23, MARCH=24, APRIL=25, MAY=26, JUNE=27, JULY=28, 
		AUGUST=29, SEPTEMBER=30, OCTOBER=31, NOVEMBER=32, DECEMBER=33;
	public const int
		RULE_syslogmsg = 0, RULE_header = 1, RULE_priority = 2, RULE_priorityValue = 3, 
		RULE_version = 4, RULE_hostname = 5, RULE_appname = 6, RULE_msgtimestamp = 7, 
		RULE_message = 8, RULE_structured_data = 9, RULE_ipaddress = 10, RULE_fqdn = 11, 
		RULE_hostName = 12, RULE_sdElement = 13, RULE_sdParam = 14, RULE_timestamp = 15, 
		RULE_newdatetime = 16, RULE_olddatetime = 17, RULE_partialdate = 18, 
		RULE_fulldate = 19, RULE_fulltime = 20, RULE_timesecfrac = 21, RULE_timeOffset = 22, 
		RULE_timeNumOffset = 23, RULE_partialtime = 24, RULE_hhmmss = 25, RULE_datedigits = 26;
	public static readonly string[] ruleNames = {
		"syslogmsg", "header", "priority", "priorityValue", "version", "hostname", 
		"appname", "msgtimestamp", "message", "structured_data", "ipaddress", 
		"fqdn", "hostName", "sdElement", "sdParam", "timestamp", "newdatetime", 
		"olddatetime", "partialdate", "fulldate", "fulltime", "timesecfrac", "timeOffset", 
		"timeNumOffset", "partialtime", "hhmmss", "datedigits"
	};

	private static readonly string[] _LiteralNames = {
		null, null, null, null, "'<'", "'>'", "'-'", "'['", "']'", "'='", "'\"'", 
		null, null, null, null, "':'", "','", null, null, "'+'", "'T'", "'Z'", 
		"'Jan'", "'Feb'", "'Mar'", "'Apr'", "'May'", "'Jun'", "'Jul'", "'Aug'", 
		"'Sep'", "'Oct'", "'Nov'", "'Dec'"
	};
	private static readonly string[] _SymbolicNames = {
		null, "Dot", "WS", "SP", "LESSTHAN", "GREATERTHAN", "HYPHEN", "LEFTSQBRACKET", 
		"RIGHTSQBRACKET", "EQUALS", "DOUBLEQOUTE", "ID", "STRING", "INT", "MONTHS", 
		"COLON", "COMMA", "SPACE", "DOT", "PLUS", "TEE", "ZEE", "JANUARY", "FEBRUARY", 
		"MARCH", "APRIL", "MAY", "JUNE", "JULY", "AUGUST", "SEPTEMBER", "OCTOBER", 
		"NOVEMBER", "DECEMBER"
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

	[System.Obsolete("Use IRecognizer.Vocabulary instead.")]
	public override string[] TokenNames
	{
		get
		{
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

	public override string GrammarFileName { get { return "rfc5426.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	public rfc5426Parser(ITokenStream input)
		: base(input)
	{
		_interp = new ParserATNSimulator(this, _ATN);
	}
	[RuleVersion(0)]
	public SyslogmsgContext syslogmsg() {
		SyslogmsgContext _localctx = new SyslogmsgContext(_ctx, State);
		EnterRule(_localctx, 0, RULE_syslogmsg);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 54; header();
			State = 55; Match(SP);
			State = 56; structured_data();
			State = 59;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if (_la==SP) {
				{
				State = 57; Match(SP);
				State = 58; message();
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

	[RuleVersion(0)]
	public HeaderContext header() {
		HeaderContext _localctx = new HeaderContext(_ctx, State);
		EnterRule(_localctx, 2, RULE_header);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 61; priority();
			State = 62; version();
			State = 63; Match(SP);
			State = 64; msgtimestamp();
			State = 65; Match(SP);
			State = 66; hostname();
			State = 67; Match(SP);
			State = 68; appname();
			State = 69; Match(SP);
			State = 70;
			_la = _input.La(1);
			if ( !(_la==HYPHEN || _la==INT) ) {
			_errHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==TokenConstants.Eof ) matchedEOF = true;
				_errHandler.ReportMatch(this);
				Consume();
			}
			State = 71; Match(SP);
			State = 72;
			_la = _input.La(1);
			if ( !(_la==HYPHEN || _la==INT) ) {
			_errHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==TokenConstants.Eof ) matchedEOF = true;
				_errHandler.ReportMatch(this);
				Consume();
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

	[RuleVersion(0)]
	public PriorityContext priority() {
		PriorityContext _localctx = new PriorityContext(_ctx, State);
		EnterRule(_localctx, 4, RULE_priority);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 74; Match(LESSTHAN);
			State = 75; Match(INT);
			State = 76; Match(GREATERTHAN);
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

	[RuleVersion(0)]
	public PriorityValueContext priorityValue() {
		PriorityValueContext _localctx = new PriorityValueContext(_ctx, State);
		EnterRule(_localctx, 6, RULE_priorityValue);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 78; Match(INT);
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

	[RuleVersion(0)]
	public VersionContext version() {
		VersionContext _localctx = new VersionContext(_ctx, State);
		EnterRule(_localctx, 8, RULE_version);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 80; Match(INT);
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

	[RuleVersion(0)]
	public HostnameContext hostname() {
		HostnameContext _localctx = new HostnameContext(_ctx, State);
		EnterRule(_localctx, 10, RULE_hostname);
		try {
			State = 88;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case ID:
			case INT:
				EnterOuterAlt(_localctx, 1);
				{
				State = 85;
				_errHandler.Sync(this);
				switch ( Interpreter.AdaptivePredict(_input,1,_ctx) ) {
				case 1:
					{
					State = 82; ipaddress();
					}
					break;
				case 2:
					{
					State = 83; fqdn();
					}
					break;
				case 3:
					{
					State = 84; Match(ID);
					}
					break;
				}
				}
				break;
			case HYPHEN:
				EnterOuterAlt(_localctx, 2);
				{
				State = 87; Match(HYPHEN);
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

	[RuleVersion(0)]
	public AppnameContext appname() {
		AppnameContext _localctx = new AppnameContext(_ctx, State);
		EnterRule(_localctx, 12, RULE_appname);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 90;
			_la = _input.La(1);
			if ( !(_la==HYPHEN || _la==ID) ) {
			_errHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==TokenConstants.Eof ) matchedEOF = true;
				_errHandler.ReportMatch(this);
				Consume();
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

	[RuleVersion(0)]
	public MsgtimestampContext msgtimestamp() {
		MsgtimestampContext _localctx = new MsgtimestampContext(_ctx, State);
		EnterRule(_localctx, 14, RULE_msgtimestamp);
		try {
			State = 94;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case INT:
			case MONTHS:
				EnterOuterAlt(_localctx, 1);
				{
				State = 92; timestamp();
				}
				break;
			case HYPHEN:
				EnterOuterAlt(_localctx, 2);
				{
				State = 93; Match(HYPHEN);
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

	[RuleVersion(0)]
	public MessageContext message() {
		MessageContext _localctx = new MessageContext(_ctx, State);
		EnterRule(_localctx, 16, RULE_message);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 96; Match(ID);
			State = 103;
			_errHandler.Sync(this);
			_la = _input.La(1);
			do {
				{
				{
				State = 97; Match(SP);
				State = 99;
				_errHandler.Sync(this);
				_la = _input.La(1);
				do {
					{
					{
					State = 98; Match(ID);
					}
					}
					State = 101;
					_errHandler.Sync(this);
					_la = _input.La(1);
				} while ( _la==ID );
				}
				}
				State = 105;
				_errHandler.Sync(this);
				_la = _input.La(1);
			} while ( _la==SP );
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

	[RuleVersion(0)]
	public Structured_dataContext structured_data() {
		Structured_dataContext _localctx = new Structured_dataContext(_ctx, State);
		EnterRule(_localctx, 18, RULE_structured_data);
		int _la;
		try {
			State = 113;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case HYPHEN:
				EnterOuterAlt(_localctx, 1);
				{
				State = 107; Match(HYPHEN);
				}
				break;
			case LEFTSQBRACKET:
				EnterOuterAlt(_localctx, 2);
				{
				State = 109;
				_errHandler.Sync(this);
				_la = _input.La(1);
				do {
					{
					{
					State = 108; sdElement();
					}
					}
					State = 111;
					_errHandler.Sync(this);
					_la = _input.La(1);
				} while ( _la==LEFTSQBRACKET );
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

	[RuleVersion(0)]
	public IpaddressContext ipaddress() {
		IpaddressContext _localctx = new IpaddressContext(_ctx, State);
		EnterRule(_localctx, 20, RULE_ipaddress);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 115; Match(INT);
			State = 116; Match(Dot);
			State = 117; Match(INT);
			State = 118; Match(Dot);
			State = 119; Match(INT);
			State = 120; Match(Dot);
			State = 121; Match(INT);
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

	[RuleVersion(0)]
	public FqdnContext fqdn() {
		FqdnContext _localctx = new FqdnContext(_ctx, State);
		EnterRule(_localctx, 22, RULE_fqdn);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 123; Match(ID);
			State = 126;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if (_la==Dot) {
				{
				State = 124; Match(Dot);
				State = 125; Match(ID);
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

	[RuleVersion(0)]
	public HostNameContext hostName() {
		HostNameContext _localctx = new HostNameContext(_ctx, State);
		EnterRule(_localctx, 24, RULE_hostName);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 128; Match(ID);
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

	[RuleVersion(0)]
	public SdElementContext sdElement() {
		SdElementContext _localctx = new SdElementContext(_ctx, State);
		EnterRule(_localctx, 26, RULE_sdElement);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 130; Match(LEFTSQBRACKET);
			State = 131; Match(ID);
			State = 136;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (_la==SP) {
				{
				{
				State = 132; Match(SP);
				State = 133; sdParam();
				}
				}
				State = 138;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			State = 139; Match(RIGHTSQBRACKET);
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

	[RuleVersion(0)]
	public SdParamContext sdParam() {
		SdParamContext _localctx = new SdParamContext(_ctx, State);
		EnterRule(_localctx, 28, RULE_sdParam);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 141; Match(ID);
			State = 142; Match(EQUALS);
			State = 143; Match(STRING);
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

	[RuleVersion(0)]
	public TimestampContext timestamp() {
		TimestampContext _localctx = new TimestampContext(_ctx, State);
		EnterRule(_localctx, 30, RULE_timestamp);
		try {
			State = 147;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case INT:
				EnterOuterAlt(_localctx, 1);
				{
				State = 145; newdatetime();
				}
				break;
			case MONTHS:
				EnterOuterAlt(_localctx, 2);
				{
				State = 146; olddatetime();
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

	[RuleVersion(0)]
	public NewdatetimeContext newdatetime() {
		NewdatetimeContext _localctx = new NewdatetimeContext(_ctx, State);
		EnterRule(_localctx, 32, RULE_newdatetime);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 149; fulldate();
			State = 150; Match(TEE);
			State = 151; fulltime();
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

	[RuleVersion(0)]
	public OlddatetimeContext olddatetime() {
		OlddatetimeContext _localctx = new OlddatetimeContext(_ctx, State);
		EnterRule(_localctx, 34, RULE_olddatetime);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 153; partialdate();
			State = 154; Match(SPACE);
			State = 155; hhmmss();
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

	[RuleVersion(0)]
	public PartialdateContext partialdate() {
		PartialdateContext _localctx = new PartialdateContext(_ctx, State);
		EnterRule(_localctx, 36, RULE_partialdate);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 157; Match(MONTHS);
			State = 158; Match(SPACE);
			State = 159; datedigits();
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

	[RuleVersion(0)]
	public FulldateContext fulldate() {
		FulldateContext _localctx = new FulldateContext(_ctx, State);
		EnterRule(_localctx, 38, RULE_fulldate);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 161; Match(INT);
			State = 162; Match(HYPHEN);
			State = 163; Match(INT);
			State = 164; Match(HYPHEN);
			State = 165; Match(INT);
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

	[RuleVersion(0)]
	public FulltimeContext fulltime() {
		FulltimeContext _localctx = new FulltimeContext(_ctx, State);
		EnterRule(_localctx, 40, RULE_fulltime);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 167; partialtime();
			State = 169;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if ((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << HYPHEN) | (1L << ZEE) | (1L << PLUS))) != 0)) {
				{
				State = 168; timeOffset();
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

	[RuleVersion(0)]
	public TimesecfracContext timesecfrac() {
		TimesecfracContext _localctx = new TimesecfracContext(_ctx, State);
		EnterRule(_localctx, 42, RULE_timesecfrac);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 171; Match(DOT);
			State = 173;
			_errHandler.Sync(this);
			_la = _input.La(1);
			do {
				{
				{
				State = 172; Match(INT);
				}
				}
				State = 175;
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

	[RuleVersion(0)]
	public TimeOffsetContext timeOffset() {
		TimeOffsetContext _localctx = new TimeOffsetContext(_ctx, State);
		EnterRule(_localctx, 44, RULE_timeOffset);
		try {
			State = 179;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case ZEE:
				EnterOuterAlt(_localctx, 1);
				{
				State = 177; Match(ZEE);
				}
				break;
			case HYPHEN:
			case PLUS:
				EnterOuterAlt(_localctx, 2);
				{
				State = 178; timeNumOffset();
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

	[RuleVersion(0)]
	public TimeNumOffsetContext timeNumOffset() {
		TimeNumOffsetContext _localctx = new TimeNumOffsetContext(_ctx, State);
		EnterRule(_localctx, 46, RULE_timeNumOffset);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 181;
			_la = _input.La(1);
			if ( !(_la==HYPHEN || _la==PLUS) ) {
			_errHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==TokenConstants.Eof ) matchedEOF = true;
				_errHandler.ReportMatch(this);
				Consume();
			}
			State = 182; Match(INT);
			State = 183; Match(COLON);
			State = 184; Match(INT);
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

	[RuleVersion(0)]
	public PartialtimeContext partialtime() {
		PartialtimeContext _localctx = new PartialtimeContext(_ctx, State);
		EnterRule(_localctx, 48, RULE_partialtime);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 186; hhmmss();
			State = 188;
			_errHandler.Sync(this);
			_la = _input.La(1);
			if (_la==DOT) {
				{
				State = 187; timesecfrac();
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

	[RuleVersion(0)]
	public HhmmssContext hhmmss() {
		HhmmssContext _localctx = new HhmmssContext(_ctx, State);
		EnterRule(_localctx, 50, RULE_hhmmss);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 190; Match(INT);
			State = 191; Match(COLON);
			State = 192; Match(INT);
			State = 193; Match(COLON);
			State = 194; Match(INT);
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

	[RuleVersion(0)]
	public DatedigitsContext datedigits() {
		DatedigitsContext _localctx = new DatedigitsContext(_ctx, State);
		EnterRule(_localctx, 52, RULE_datedigits);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 199;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case INT:
				{
				State = 198; Match(INT);
				}
				break;
			case SPACE:
				{
				State = 196; Match(SPACE);
				State = 197; Match(INT);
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

	public class SyslogmsgContext : ParserRuleContext {
		public HeaderContext header() {
			return GetRuleContext<HeaderContext>(0);
		}
		public ITerminalNode[] SP() { return GetTokens(rfc5426Parser.SP); }
		public ITerminalNode SP(int i) {
			return GetToken(rfc5426Parser.SP, i);
		}
		public Structured_dataContext structured_data() {
			return GetRuleContext<Structured_dataContext>(0);
		}
		public MessageContext message() {
			return GetRuleContext<MessageContext>(0);
		}
		public SyslogmsgContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_syslogmsg; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterSyslogmsg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitSyslogmsg(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSyslogmsg(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class HeaderContext : ParserRuleContext {
		public PriorityContext priority() {
			return GetRuleContext<PriorityContext>(0);
		}
		public VersionContext version() {
			return GetRuleContext<VersionContext>(0);
		}
		public ITerminalNode[] SP() { return GetTokens(rfc5426Parser.SP); }
		public ITerminalNode SP(int i) {
			return GetToken(rfc5426Parser.SP, i);
		}
		public MsgtimestampContext msgtimestamp() {
			return GetRuleContext<MsgtimestampContext>(0);
		}
		public HostnameContext hostname() {
			return GetRuleContext<HostnameContext>(0);
		}
		public AppnameContext appname() {
			return GetRuleContext<AppnameContext>(0);
		}
		public ITerminalNode[] INT() { return GetTokens(rfc5426Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc5426Parser.INT, i);
		}
		public ITerminalNode[] HYPHEN() { return GetTokens(rfc5426Parser.HYPHEN); }
		public ITerminalNode HYPHEN(int i) {
			return GetToken(rfc5426Parser.HYPHEN, i);
		}
		public HeaderContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_header; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterHeader(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitHeader(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHeader(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class PriorityContext : ParserRuleContext {
		public ITerminalNode LESSTHAN() { return GetToken(rfc5426Parser.LESSTHAN, 0); }
		public ITerminalNode INT() { return GetToken(rfc5426Parser.INT, 0); }
		public ITerminalNode GREATERTHAN() { return GetToken(rfc5426Parser.GREATERTHAN, 0); }
		public PriorityContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_priority; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterPriority(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitPriority(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPriority(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class PriorityValueContext : ParserRuleContext {
		public ITerminalNode INT() { return GetToken(rfc5426Parser.INT, 0); }
		public PriorityValueContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_priorityValue; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterPriorityValue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitPriorityValue(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPriorityValue(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class VersionContext : ParserRuleContext {
		public ITerminalNode INT() { return GetToken(rfc5426Parser.INT, 0); }
		public VersionContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_version; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterVersion(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitVersion(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitVersion(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class HostnameContext : ParserRuleContext {
		public IpaddressContext ipaddress() {
			return GetRuleContext<IpaddressContext>(0);
		}
		public FqdnContext fqdn() {
			return GetRuleContext<FqdnContext>(0);
		}
		public ITerminalNode ID() { return GetToken(rfc5426Parser.ID, 0); }
		public ITerminalNode HYPHEN() { return GetToken(rfc5426Parser.HYPHEN, 0); }
		public HostnameContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_hostname; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterHostname(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitHostname(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHostname(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class AppnameContext : ParserRuleContext {
		public ITerminalNode ID() { return GetToken(rfc5426Parser.ID, 0); }
		public ITerminalNode HYPHEN() { return GetToken(rfc5426Parser.HYPHEN, 0); }
		public AppnameContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_appname; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterAppname(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitAppname(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAppname(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class MsgtimestampContext : ParserRuleContext {
		public TimestampContext timestamp() {
			return GetRuleContext<TimestampContext>(0);
		}
		public ITerminalNode HYPHEN() { return GetToken(rfc5426Parser.HYPHEN, 0); }
		public MsgtimestampContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_msgtimestamp; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterMsgtimestamp(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitMsgtimestamp(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitMsgtimestamp(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class MessageContext : ParserRuleContext {
		public ITerminalNode[] ID() { return GetTokens(rfc5426Parser.ID); }
		public ITerminalNode ID(int i) {
			return GetToken(rfc5426Parser.ID, i);
		}
		public ITerminalNode[] SP() { return GetTokens(rfc5426Parser.SP); }
		public ITerminalNode SP(int i) {
			return GetToken(rfc5426Parser.SP, i);
		}
		public MessageContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_message; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterMessage(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitMessage(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitMessage(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class Structured_dataContext : ParserRuleContext {
		public ITerminalNode HYPHEN() { return GetToken(rfc5426Parser.HYPHEN, 0); }
		public SdElementContext[] sdElement() {
			return GetRuleContexts<SdElementContext>();
		}
		public SdElementContext sdElement(int i) {
			return GetRuleContext<SdElementContext>(i);
		}
		public Structured_dataContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_structured_data; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterStructured_data(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitStructured_data(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitStructured_data(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class IpaddressContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc5426Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc5426Parser.INT, i);
		}
		public ITerminalNode[] Dot() { return GetTokens(rfc5426Parser.Dot); }
		public ITerminalNode Dot(int i) {
			return GetToken(rfc5426Parser.Dot, i);
		}
		public IpaddressContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ipaddress; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterIpaddress(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitIpaddress(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitIpaddress(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class FqdnContext : ParserRuleContext {
		public ITerminalNode[] ID() { return GetTokens(rfc5426Parser.ID); }
		public ITerminalNode ID(int i) {
			return GetToken(rfc5426Parser.ID, i);
		}
		public ITerminalNode Dot() { return GetToken(rfc5426Parser.Dot, 0); }
		public FqdnContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_fqdn; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterFqdn(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitFqdn(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFqdn(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class HostNameContext : ParserRuleContext {
		public ITerminalNode ID() { return GetToken(rfc5426Parser.ID, 0); }
		public HostNameContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_hostName; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterHostName(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitHostName(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHostName(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class SdElementContext : ParserRuleContext {
		public ITerminalNode LEFTSQBRACKET() { return GetToken(rfc5426Parser.LEFTSQBRACKET, 0); }
		public ITerminalNode ID() { return GetToken(rfc5426Parser.ID, 0); }
		public ITerminalNode RIGHTSQBRACKET() { return GetToken(rfc5426Parser.RIGHTSQBRACKET, 0); }
		public ITerminalNode[] SP() { return GetTokens(rfc5426Parser.SP); }
		public ITerminalNode SP(int i) {
			return GetToken(rfc5426Parser.SP, i);
		}
		public SdParamContext[] sdParam() {
			return GetRuleContexts<SdParamContext>();
		}
		public SdParamContext sdParam(int i) {
			return GetRuleContext<SdParamContext>(i);
		}
		public SdElementContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_sdElement; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterSdElement(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitSdElement(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSdElement(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class SdParamContext : ParserRuleContext {
		public ITerminalNode ID() { return GetToken(rfc5426Parser.ID, 0); }
		public ITerminalNode EQUALS() { return GetToken(rfc5426Parser.EQUALS, 0); }
		public ITerminalNode STRING() { return GetToken(rfc5426Parser.STRING, 0); }
		public SdParamContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_sdParam; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterSdParam(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitSdParam(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSdParam(this);
			else return visitor.VisitChildren(this);
		}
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
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterTimestamp(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitTimestamp(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimestamp(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class NewdatetimeContext : ParserRuleContext {
		public FulldateContext fulldate() {
			return GetRuleContext<FulldateContext>(0);
		}
		public ITerminalNode TEE() { return GetToken(rfc5426Parser.TEE, 0); }
		public FulltimeContext fulltime() {
			return GetRuleContext<FulltimeContext>(0);
		}
		public NewdatetimeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_newdatetime; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterNewdatetime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitNewdatetime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNewdatetime(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class OlddatetimeContext : ParserRuleContext {
		public PartialdateContext partialdate() {
			return GetRuleContext<PartialdateContext>(0);
		}
		public ITerminalNode SPACE() { return GetToken(rfc5426Parser.SPACE, 0); }
		public HhmmssContext hhmmss() {
			return GetRuleContext<HhmmssContext>(0);
		}
		public OlddatetimeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_olddatetime; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterOlddatetime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitOlddatetime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitOlddatetime(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class PartialdateContext : ParserRuleContext {
		public ITerminalNode MONTHS() { return GetToken(rfc5426Parser.MONTHS, 0); }
		public ITerminalNode SPACE() { return GetToken(rfc5426Parser.SPACE, 0); }
		public DatedigitsContext datedigits() {
			return GetRuleContext<DatedigitsContext>(0);
		}
		public PartialdateContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_partialdate; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterPartialdate(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitPartialdate(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPartialdate(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class FulldateContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc5426Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc5426Parser.INT, i);
		}
		public ITerminalNode[] HYPHEN() { return GetTokens(rfc5426Parser.HYPHEN); }
		public ITerminalNode HYPHEN(int i) {
			return GetToken(rfc5426Parser.HYPHEN, i);
		}
		public FulldateContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_fulldate; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterFulldate(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitFulldate(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFulldate(this);
			else return visitor.VisitChildren(this);
		}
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
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterFulltime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitFulltime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFulltime(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TimesecfracContext : ParserRuleContext {
		public ITerminalNode DOT() { return GetToken(rfc5426Parser.DOT, 0); }
		public ITerminalNode[] INT() { return GetTokens(rfc5426Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc5426Parser.INT, i);
		}
		public TimesecfracContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timesecfrac; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterTimesecfrac(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitTimesecfrac(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimesecfrac(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TimeOffsetContext : ParserRuleContext {
		public ITerminalNode ZEE() { return GetToken(rfc5426Parser.ZEE, 0); }
		public TimeNumOffsetContext timeNumOffset() {
			return GetRuleContext<TimeNumOffsetContext>(0);
		}
		public TimeOffsetContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timeOffset; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterTimeOffset(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitTimeOffset(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimeOffset(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class TimeNumOffsetContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc5426Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc5426Parser.INT, i);
		}
		public ITerminalNode COLON() { return GetToken(rfc5426Parser.COLON, 0); }
		public ITerminalNode PLUS() { return GetToken(rfc5426Parser.PLUS, 0); }
		public ITerminalNode HYPHEN() { return GetToken(rfc5426Parser.HYPHEN, 0); }
		public TimeNumOffsetContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_timeNumOffset; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterTimeNumOffset(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitTimeNumOffset(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTimeNumOffset(this);
			else return visitor.VisitChildren(this);
		}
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
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterPartialtime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitPartialtime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPartialtime(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class HhmmssContext : ParserRuleContext {
		public ITerminalNode[] INT() { return GetTokens(rfc5426Parser.INT); }
		public ITerminalNode INT(int i) {
			return GetToken(rfc5426Parser.INT, i);
		}
		public ITerminalNode[] COLON() { return GetTokens(rfc5426Parser.COLON); }
		public ITerminalNode COLON(int i) {
			return GetToken(rfc5426Parser.COLON, i);
		}
		public HhmmssContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_hhmmss; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterHhmmss(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitHhmmss(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitHhmmss(this);
			else return visitor.VisitChildren(this);
		}
	}

	public class DatedigitsContext : ParserRuleContext {
		public ITerminalNode SPACE() { return GetToken(rfc5426Parser.SPACE, 0); }
		public ITerminalNode INT() { return GetToken(rfc5426Parser.INT, 0); }
		public DatedigitsContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_datedigits; } }
		public override void EnterRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.EnterDatedigits(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			Irfc5426Listener typedListener = listener as Irfc5426Listener;
			if (typedListener != null) typedListener.ExitDatedigits(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			Irfc5426Visitor<TResult> typedVisitor = visitor as Irfc5426Visitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDatedigits(this);
			else return visitor.VisitChildren(this);
		}
	}

	public static readonly string _serializedATN = "";
	public static readonly ATN _ATN = new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
}
}
