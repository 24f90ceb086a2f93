using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace ZalviVio {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public class IdealCmdGrammarParser : Parser {
	public const int
		QUERY_TOK=1, SET_TOK=2, RESTART_TOK=3, SHUTDOWN_TOK=4, RESET_TOK=5, RUN_TOK=6, 
		WAIT_TOK=7, WAITSEC_TOK=8, MS_TOK=9, NS_TOK=10, SECS_TOK=11, GATED_TOK=12, 
		NONGATED_TOK=13, PREAEC_TOK=14, CROSSPOINT_TOK=15, CLEAR_TOK=16, NONE_TOK=17, 
		FACTORYRESET_TOK=18, ROUTE_TOK=19, FILTER_TOK=20, FILTERTYPE_TOK=21, DELETE_TOK=22, 
		ENABLE_TOK=23, DISABLE_TOK=24, IF_TOK=25, AND_TOK=26, OR_TOK=27, TRUE_TOK=28, 
		FALSE_TOK=29, RAMP_TOK=30, SETRELATIVE_TOK=31, MULT=32, DIV=33, PLUS=34, MINUS=35, 
		GT=36, GE=37, LT=38, LE=39, EQ=40, INTEGER=41, FLOAT=42, UNARY_OPERATOR=43, 
		UNSIGNED_FLOAT=44, IDENTIFIER=45, WS=46, NEWLINE=47, BLOCKCOMMENT=48, LINECOMMENT=49, 
		PERSECONDS=50, SEMICOLON=51, COMMA=52, PERIOD=53, LEFTBRACE=54, RIGHTBRACE=55, 
		LEFTPAREN=56, RIGHTPAREN=57, STRING=58, CHAR=59;
	public const int
		RULE_command_stmt = 0, RULE_wait_cmd = 1, RULE_waitsec_cmd = 2, RULE_run_stmt = 3, 
		RULE_factoryrest_stmt = 4, RULE_restart_stmt = 5, RULE_shutdown_stmt = 6, 
		RULE_query_cmd = 7, RULE_set_statment = 8, RULE_setroute_stmt = 9, RULE_route_parameters = 10, 
		RULE_delete_stmt = 11, RULE_enable_stmt = 12, RULE_disable_stmt = 13, RULE_routeid_stmt = 14, 
		RULE_route_type = 15, RULE_setvaluefilter_stmt = 16, RULE_setfilter_stmt = 17, 
		RULE_setrelative_stmt = 18, RULE_ramp_stmt = 19, RULE_location = 20, RULE_propertyList = 21, 
		RULE_propertyValueList = 22, RULE_propertyKeyPair = 23, RULE_propertyValue = 24, 
		RULE_numericValue = 25;
	protected const int EOF = -1;

	public IdealCmdGrammarParser(ITokenStream input)
		: base(input)
	{
		_interp = new ParserATNSimulator(this, _ATN);
	}

	public class Command_stmtContext : ParserRuleContext {
		public Query_cmdContext query_cmd() {
			return GetRuleContext<Query_cmdContext>(0);
		}
		public Set_statmentContext set_statment() {
			return GetRuleContext<Set_statmentContext>(0);
		}
		public Run_stmtContext run_stmt() {
			return GetRuleContext<Run_stmtContext>(0);
		}
		public Factoryrest_stmtContext factoryrest_stmt() {
			return GetRuleContext<Factoryrest_stmtContext>(0);
		}
		public Restart_stmtContext restart_stmt() {
			return GetRuleContext<Restart_stmtContext>(0);
		}
		public Shutdown_stmtContext shutdown_stmt() {
			return GetRuleContext<Shutdown_stmtContext>(0);
		}
		public Wait_cmdContext wait_cmd() {
			return GetRuleContext<Wait_cmdContext>(0);
		}
		public Waitsec_cmdContext waitsec_cmd() {
			return GetRuleContext<Waitsec_cmdContext>(0);
		}
		public Enable_stmtContext enable_stmt() {
			return GetRuleContext<Enable_stmtContext>(0);
		}
		public Disable_stmtContext disable_stmt() {
			return GetRuleContext<Disable_stmtContext>(0);
		}
		public Delete_stmtContext delete_stmt() {
			return GetRuleContext<Delete_stmtContext>(0);
		}
		public Setrelative_stmtContext setrelative_stmt() {
			return GetRuleContext<Setrelative_stmtContext>(0);
		}
		public Ramp_stmtContext ramp_stmt() {
			return GetRuleContext<Ramp_stmtContext>(0);
		}
		public ITerminalNode Eof() { return GetToken(IdealCmdGrammarParser.EOF, 0); }
		public Command_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_command_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterCommand_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitCommand_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitCommand_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Command_stmtContext command_stmt() {
		Command_stmtContext _localctx = new Command_stmtContext(_ctx, State);
		EnterRule(_localctx, 0, RULE_command_stmt);
		try {
			State = 66;
			ErrorHandler.Sync(this);
			switch (_input.La(1)) {
			case QUERY_TOK:
				EnterOuterAlt(_localctx, 1);
				{
				State = 52; query_cmd();
				}
				break;
			case SET_TOK:
				EnterOuterAlt(_localctx, 2);
				{
				State = 53; set_statment();
				}
				break;
			case RUN_TOK:
				EnterOuterAlt(_localctx, 3);
				{
				State = 54; run_stmt();
				}
				break;
			case FACTORYRESET_TOK:
				EnterOuterAlt(_localctx, 4);
				{
				State = 55; factoryrest_stmt();
				}
				break;
			case RESTART_TOK:
			case RESET_TOK:
				EnterOuterAlt(_localctx, 5);
				{
				State = 56; restart_stmt();
				}
				break;
			case SHUTDOWN_TOK:
				EnterOuterAlt(_localctx, 6);
				{
				State = 57; shutdown_stmt();
				}
				break;
			case WAIT_TOK:
				EnterOuterAlt(_localctx, 7);
				{
				State = 58; wait_cmd();
				}
				break;
			case WAITSEC_TOK:
				EnterOuterAlt(_localctx, 8);
				{
				State = 59; waitsec_cmd();
				}
				break;
			case ENABLE_TOK:
				EnterOuterAlt(_localctx, 9);
				{
				State = 60; enable_stmt();
				}
				break;
			case DISABLE_TOK:
				EnterOuterAlt(_localctx, 10);
				{
				State = 61; disable_stmt();
				}
				break;
			case DELETE_TOK:
				EnterOuterAlt(_localctx, 11);
				{
				State = 62; delete_stmt();
				}
				break;
			case SETRELATIVE_TOK:
				EnterOuterAlt(_localctx, 12);
				{
				State = 63; setrelative_stmt();
				}
				break;
			case RAMP_TOK:
				EnterOuterAlt(_localctx, 13);
				{
				State = 64; ramp_stmt();
				}
				break;
			case EOF:
				EnterOuterAlt(_localctx, 14);
				{
				State = 65; Match(EOF);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Wait_cmdContext : ParserRuleContext {
		public ITerminalNode WAIT_TOK() { return GetToken(IdealCmdGrammarParser.WAIT_TOK, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public ITerminalNode INTEGER() { return GetToken(IdealCmdGrammarParser.INTEGER, 0); }
		public ITerminalNode FLOAT() { return GetToken(IdealCmdGrammarParser.FLOAT, 0); }
		public ITerminalNode[] MS_TOK() { return GetTokens(IdealCmdGrammarParser.MS_TOK); }
		public ITerminalNode MS_TOK(int i) {
			return GetToken(IdealCmdGrammarParser.MS_TOK, i);
		}
		public ITerminalNode[] NS_TOK() { return GetTokens(IdealCmdGrammarParser.NS_TOK); }
		public ITerminalNode NS_TOK(int i) {
			return GetToken(IdealCmdGrammarParser.NS_TOK, i);
		}
		public ITerminalNode[] SECS_TOK() { return GetTokens(IdealCmdGrammarParser.SECS_TOK); }
		public ITerminalNode SECS_TOK(int i) {
			return GetToken(IdealCmdGrammarParser.SECS_TOK, i);
		}
		public Wait_cmdContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_wait_cmd; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterWait_cmd(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitWait_cmd(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitWait_cmd(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Wait_cmdContext wait_cmd() {
		Wait_cmdContext _localctx = new Wait_cmdContext(_ctx, State);
		EnterRule(_localctx, 2, RULE_wait_cmd);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 68; Match(WAIT_TOK);
			State = 72;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (((((_la - 9)) & ~0x3f) == 0 && ((1L << (_la - 9)) & ((1L << (MS_TOK - 9)) | (1L << (NS_TOK - 9)) | (1L << (SECS_TOK - 9)))) != 0)) {
				{
				{
				State = 69;
				_la = _input.La(1);
				if ( !(((((_la - 9)) & ~0x3f) == 0 && ((1L << (_la - 9)) & ((1L << (MS_TOK - 9)) | (1L << (NS_TOK - 9)) | (1L << (SECS_TOK - 9)))) != 0)) ) {
				ErrorHandler.RecoverInline(this);
				}
				else {
					if ( _input.La(1)==EOF ) matchedEOF = true;
					ErrorHandler.ReportMatch(this);
					Consume();
				}
				}
				}
				State = 74;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			State = 75;
			_la = _input.La(1);
			if ( !(_la==INTEGER || _la==FLOAT) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==EOF ) matchedEOF = true;
				ErrorHandler.ReportMatch(this);
				Consume();
			}
			State = 76; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Waitsec_cmdContext : ParserRuleContext {
		public ITerminalNode WAITSEC_TOK() { return GetToken(IdealCmdGrammarParser.WAITSEC_TOK, 0); }
		public ITerminalNode INTEGER() { return GetToken(IdealCmdGrammarParser.INTEGER, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Waitsec_cmdContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_waitsec_cmd; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterWaitsec_cmd(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitWaitsec_cmd(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitWaitsec_cmd(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Waitsec_cmdContext waitsec_cmd() {
		Waitsec_cmdContext _localctx = new Waitsec_cmdContext(_ctx, State);
		EnterRule(_localctx, 4, RULE_waitsec_cmd);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 78; Match(WAITSEC_TOK);
			State = 79; Match(INTEGER);
			State = 80; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Run_stmtContext : ParserRuleContext {
		public ITerminalNode RUN_TOK() { return GetToken(IdealCmdGrammarParser.RUN_TOK, 0); }
		public ITerminalNode IDENTIFIER() { return GetToken(IdealCmdGrammarParser.IDENTIFIER, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Run_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_run_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterRun_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitRun_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRun_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Run_stmtContext run_stmt() {
		Run_stmtContext _localctx = new Run_stmtContext(_ctx, State);
		EnterRule(_localctx, 6, RULE_run_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 82; Match(RUN_TOK);
			State = 83; Match(IDENTIFIER);
			State = 84; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Factoryrest_stmtContext : ParserRuleContext {
		public ITerminalNode FACTORYRESET_TOK() { return GetToken(IdealCmdGrammarParser.FACTORYRESET_TOK, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Factoryrest_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_factoryrest_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterFactoryrest_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitFactoryrest_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFactoryrest_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Factoryrest_stmtContext factoryrest_stmt() {
		Factoryrest_stmtContext _localctx = new Factoryrest_stmtContext(_ctx, State);
		EnterRule(_localctx, 8, RULE_factoryrest_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 86; Match(FACTORYRESET_TOK);
			State = 87; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Restart_stmtContext : ParserRuleContext {
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public ITerminalNode RESTART_TOK() { return GetToken(IdealCmdGrammarParser.RESTART_TOK, 0); }
		public ITerminalNode RESET_TOK() { return GetToken(IdealCmdGrammarParser.RESET_TOK, 0); }
		public Restart_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_restart_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterRestart_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitRestart_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRestart_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Restart_stmtContext restart_stmt() {
		Restart_stmtContext _localctx = new Restart_stmtContext(_ctx, State);
		EnterRule(_localctx, 10, RULE_restart_stmt);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 89;
			_la = _input.La(1);
			if ( !(_la==RESTART_TOK || _la==RESET_TOK) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==EOF ) matchedEOF = true;
				ErrorHandler.ReportMatch(this);
				Consume();
			}
			State = 90; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Shutdown_stmtContext : ParserRuleContext {
		public ITerminalNode SHUTDOWN_TOK() { return GetToken(IdealCmdGrammarParser.SHUTDOWN_TOK, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Shutdown_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_shutdown_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterShutdown_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitShutdown_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitShutdown_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Shutdown_stmtContext shutdown_stmt() {
		Shutdown_stmtContext _localctx = new Shutdown_stmtContext(_ctx, State);
		EnterRule(_localctx, 12, RULE_shutdown_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 92; Match(SHUTDOWN_TOK);
			State = 93; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Query_cmdContext : ParserRuleContext {
		public ITerminalNode QUERY_TOK() { return GetToken(IdealCmdGrammarParser.QUERY_TOK, 0); }
		public LocationContext location() {
			return GetRuleContext<LocationContext>(0);
		}
		public PropertyListContext propertyList() {
			return GetRuleContext<PropertyListContext>(0);
		}
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Query_cmdContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_query_cmd; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterQuery_cmd(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitQuery_cmd(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitQuery_cmd(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Query_cmdContext query_cmd() {
		Query_cmdContext _localctx = new Query_cmdContext(_ctx, State);
		EnterRule(_localctx, 14, RULE_query_cmd);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 95; Match(QUERY_TOK);
			State = 96; location();
			State = 97; propertyList();
			State = 98; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Set_statmentContext : ParserRuleContext {
		public ITerminalNode SET_TOK() { return GetToken(IdealCmdGrammarParser.SET_TOK, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Setroute_stmtContext setroute_stmt() {
			return GetRuleContext<Setroute_stmtContext>(0);
		}
		public Setvaluefilter_stmtContext setvaluefilter_stmt() {
			return GetRuleContext<Setvaluefilter_stmtContext>(0);
		}
		public Set_statmentContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_set_statment; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterSet_statment(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitSet_statment(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSet_statment(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Set_statmentContext set_statment() {
		Set_statmentContext _localctx = new Set_statmentContext(_ctx, State);
		EnterRule(_localctx, 16, RULE_set_statment);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 100; Match(SET_TOK);
			State = 103;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case ROUTE_TOK:
				{
				State = 101; setroute_stmt();
				}
				break;
			case IDENTIFIER:
				{
				State = 102; setvaluefilter_stmt();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			State = 105; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Setroute_stmtContext : ParserRuleContext {
		public Routeid_stmtContext routeid_stmt() {
			return GetRuleContext<Routeid_stmtContext>(0);
		}
		public Route_parametersContext[] route_parameters() {
			return GetRuleContexts<Route_parametersContext>();
		}
		public Route_parametersContext route_parameters(int i) {
			return GetRuleContext<Route_parametersContext>(i);
		}
		public Setroute_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_setroute_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterSetroute_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitSetroute_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSetroute_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Setroute_stmtContext setroute_stmt() {
		Setroute_stmtContext _localctx = new Setroute_stmtContext(_ctx, State);
		EnterRule(_localctx, 18, RULE_setroute_stmt);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 107; routeid_stmt();
			State = 109;
			_errHandler.Sync(this);
			_la = _input.La(1);
			do {
				{
				{
				State = 108; route_parameters();
				}
				}
				State = 111;
				_errHandler.Sync(this);
				_la = _input.La(1);
			} while ( ((((_la - 12)) & ~0x3f) == 0 && ((1L << (_la - 12)) & ((1L << (GATED_TOK - 12)) | (1L << (NONGATED_TOK - 12)) | (1L << (PREAEC_TOK - 12)) | (1L << (CROSSPOINT_TOK - 12)) | (1L << (INTEGER - 12)) | (1L << (FLOAT - 12)) | (1L << (IDENTIFIER - 12)))) != 0) );
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Route_parametersContext : ParserRuleContext {
		public Route_typeContext route_type() {
			return GetRuleContext<Route_typeContext>(0);
		}
		public NumericValueContext numericValue() {
			return GetRuleContext<NumericValueContext>(0);
		}
		public PropertyKeyPairContext propertyKeyPair() {
			return GetRuleContext<PropertyKeyPairContext>(0);
		}
		public Route_parametersContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_route_parameters; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterRoute_parameters(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitRoute_parameters(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRoute_parameters(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Route_parametersContext route_parameters() {
		Route_parametersContext _localctx = new Route_parametersContext(_ctx, State);
		EnterRule(_localctx, 20, RULE_route_parameters);
		try {
			State = 116;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case GATED_TOK:
			case NONGATED_TOK:
			case PREAEC_TOK:
			case CROSSPOINT_TOK:
				EnterOuterAlt(_localctx, 1);
				{
				State = 113; route_type();
				}
				break;
			case INTEGER:
			case FLOAT:
				EnterOuterAlt(_localctx, 2);
				{
				State = 114; numericValue();
				}
				break;
			case IDENTIFIER:
				EnterOuterAlt(_localctx, 3);
				{
				State = 115; propertyKeyPair();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Delete_stmtContext : ParserRuleContext {
		public ITerminalNode DELETE_TOK() { return GetToken(IdealCmdGrammarParser.DELETE_TOK, 0); }
		public Routeid_stmtContext routeid_stmt() {
			return GetRuleContext<Routeid_stmtContext>(0);
		}
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Delete_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_delete_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterDelete_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitDelete_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDelete_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Delete_stmtContext delete_stmt() {
		Delete_stmtContext _localctx = new Delete_stmtContext(_ctx, State);
		EnterRule(_localctx, 22, RULE_delete_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 118; Match(DELETE_TOK);
			State = 119; routeid_stmt();
			State = 120; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Enable_stmtContext : ParserRuleContext {
		public ITerminalNode ENABLE_TOK() { return GetToken(IdealCmdGrammarParser.ENABLE_TOK, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Routeid_stmtContext routeid_stmt() {
			return GetRuleContext<Routeid_stmtContext>(0);
		}
		public LocationContext location() {
			return GetRuleContext<LocationContext>(0);
		}
		public Enable_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_enable_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterEnable_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitEnable_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitEnable_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Enable_stmtContext enable_stmt() {
		Enable_stmtContext _localctx = new Enable_stmtContext(_ctx, State);
		EnterRule(_localctx, 24, RULE_enable_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 122; Match(ENABLE_TOK);
			State = 125;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case ROUTE_TOK:
				{
				State = 123; routeid_stmt();
				}
				break;
			case IDENTIFIER:
				{
				State = 124; location();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			State = 127; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Disable_stmtContext : ParserRuleContext {
		public ITerminalNode DISABLE_TOK() { return GetToken(IdealCmdGrammarParser.DISABLE_TOK, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Routeid_stmtContext routeid_stmt() {
			return GetRuleContext<Routeid_stmtContext>(0);
		}
		public LocationContext location() {
			return GetRuleContext<LocationContext>(0);
		}
		public Disable_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_disable_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterDisable_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitDisable_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDisable_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Disable_stmtContext disable_stmt() {
		Disable_stmtContext _localctx = new Disable_stmtContext(_ctx, State);
		EnterRule(_localctx, 26, RULE_disable_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 129; Match(DISABLE_TOK);
			State = 132;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case ROUTE_TOK:
				{
				State = 130; routeid_stmt();
				}
				break;
			case IDENTIFIER:
				{
				State = 131; location();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			State = 134; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Routeid_stmtContext : ParserRuleContext {
		public ITerminalNode ROUTE_TOK() { return GetToken(IdealCmdGrammarParser.ROUTE_TOK, 0); }
		public ITerminalNode[] IDENTIFIER() { return GetTokens(IdealCmdGrammarParser.IDENTIFIER); }
		public ITerminalNode IDENTIFIER(int i) {
			return GetToken(IdealCmdGrammarParser.IDENTIFIER, i);
		}
		public Routeid_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_routeid_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterRouteid_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitRouteid_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRouteid_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Routeid_stmtContext routeid_stmt() {
		Routeid_stmtContext _localctx = new Routeid_stmtContext(_ctx, State);
		EnterRule(_localctx, 28, RULE_routeid_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 136; Match(ROUTE_TOK);
			State = 137; Match(IDENTIFIER);
			State = 138; Match(IDENTIFIER);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Route_typeContext : ParserRuleContext {
		public ITerminalNode GATED_TOK() { return GetToken(IdealCmdGrammarParser.GATED_TOK, 0); }
		public ITerminalNode NONGATED_TOK() { return GetToken(IdealCmdGrammarParser.NONGATED_TOK, 0); }
		public ITerminalNode PREAEC_TOK() { return GetToken(IdealCmdGrammarParser.PREAEC_TOK, 0); }
		public ITerminalNode CROSSPOINT_TOK() { return GetToken(IdealCmdGrammarParser.CROSSPOINT_TOK, 0); }
		public Route_typeContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_route_type; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterRoute_type(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitRoute_type(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRoute_type(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Route_typeContext route_type() {
		Route_typeContext _localctx = new Route_typeContext(_ctx, State);
		EnterRule(_localctx, 30, RULE_route_type);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 140;
			_la = _input.La(1);
			if ( !(((((_la - 12)) & ~0x3f) == 0 && ((1L << (_la - 12)) & ((1L << (GATED_TOK - 12)) | (1L << (NONGATED_TOK - 12)) | (1L << (PREAEC_TOK - 12)) | (1L << (CROSSPOINT_TOK - 12)))) != 0)) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==EOF ) matchedEOF = true;
				ErrorHandler.ReportMatch(this);
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Setvaluefilter_stmtContext : ParserRuleContext {
		public LocationContext location() {
			return GetRuleContext<LocationContext>(0);
		}
		public PropertyValueListContext propertyValueList() {
			return GetRuleContext<PropertyValueListContext>(0);
		}
		public Setfilter_stmtContext setfilter_stmt() {
			return GetRuleContext<Setfilter_stmtContext>(0);
		}
		public Setvaluefilter_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_setvaluefilter_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterSetvaluefilter_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitSetvaluefilter_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSetvaluefilter_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Setvaluefilter_stmtContext setvaluefilter_stmt() {
		Setvaluefilter_stmtContext _localctx = new Setvaluefilter_stmtContext(_ctx, State);
		EnterRule(_localctx, 32, RULE_setvaluefilter_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 142; location();
			State = 145;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case IDENTIFIER:
				{
				State = 143; propertyValueList();
				}
				break;
			case FILTERTYPE_TOK:
				{
				State = 144; setfilter_stmt();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Setfilter_stmtContext : ParserRuleContext {
		public ITerminalNode FILTERTYPE_TOK() { return GetToken(IdealCmdGrammarParser.FILTERTYPE_TOK, 0); }
		public ITerminalNode NONE_TOK() { return GetToken(IdealCmdGrammarParser.NONE_TOK, 0); }
		public ITerminalNode IDENTIFIER() { return GetToken(IdealCmdGrammarParser.IDENTIFIER, 0); }
		public ITerminalNode COMMA() { return GetToken(IdealCmdGrammarParser.COMMA, 0); }
		public PropertyValueListContext propertyValueList() {
			return GetRuleContext<PropertyValueListContext>(0);
		}
		public Setfilter_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_setfilter_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterSetfilter_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitSetfilter_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSetfilter_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Setfilter_stmtContext setfilter_stmt() {
		Setfilter_stmtContext _localctx = new Setfilter_stmtContext(_ctx, State);
		EnterRule(_localctx, 34, RULE_setfilter_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 147; Match(FILTERTYPE_TOK);
			State = 152;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case IDENTIFIER:
				{
				State = 148; Match(IDENTIFIER);
				State = 149; Match(COMMA);
				State = 150; propertyValueList();
				}
				break;
			case NONE_TOK:
				{
				State = 151; Match(NONE_TOK);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Setrelative_stmtContext : ParserRuleContext {
		public ITerminalNode SETRELATIVE_TOK() { return GetToken(IdealCmdGrammarParser.SETRELATIVE_TOK, 0); }
		public LocationContext location() {
			return GetRuleContext<LocationContext>(0);
		}
		public PropertyValueListContext propertyValueList() {
			return GetRuleContext<PropertyValueListContext>(0);
		}
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Setrelative_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_setrelative_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterSetrelative_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitSetrelative_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSetrelative_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Setrelative_stmtContext setrelative_stmt() {
		Setrelative_stmtContext _localctx = new Setrelative_stmtContext(_ctx, State);
		EnterRule(_localctx, 36, RULE_setrelative_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 154; Match(SETRELATIVE_TOK);
			State = 155; location();
			State = 156; propertyValueList();
			State = 157; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class Ramp_stmtContext : ParserRuleContext {
		public ITerminalNode RAMP_TOK() { return GetToken(IdealCmdGrammarParser.RAMP_TOK, 0); }
		public LocationContext location() {
			return GetRuleContext<LocationContext>(0);
		}
		public PropertyValueListContext propertyValueList() {
			return GetRuleContext<PropertyValueListContext>(0);
		}
		public ITerminalNode SEMICOLON() { return GetToken(IdealCmdGrammarParser.SEMICOLON, 0); }
		public Ramp_stmtContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ramp_stmt; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterRamp_stmt(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitRamp_stmt(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRamp_stmt(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public Ramp_stmtContext ramp_stmt() {
		Ramp_stmtContext _localctx = new Ramp_stmtContext(_ctx, State);
		EnterRule(_localctx, 38, RULE_ramp_stmt);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 159; Match(RAMP_TOK);
			State = 160; location();
			State = 161; propertyValueList();
			State = 162; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class LocationContext : ParserRuleContext {
		public ITerminalNode[] IDENTIFIER() { return GetTokens(IdealCmdGrammarParser.IDENTIFIER); }
		public ITerminalNode IDENTIFIER(int i) {
			return GetToken(IdealCmdGrammarParser.IDENTIFIER, i);
		}
		public ITerminalNode[] PERIOD() { return GetTokens(IdealCmdGrammarParser.PERIOD); }
		public ITerminalNode PERIOD(int i) {
			return GetToken(IdealCmdGrammarParser.PERIOD, i);
		}
		public LocationContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_location; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterLocation(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitLocation(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLocation(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public LocationContext location() {
		LocationContext _localctx = new LocationContext(_ctx, State);
		EnterRule(_localctx, 40, RULE_location);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 164; Match(IDENTIFIER);
			State = 169;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (_la==PERIOD) {
				{
				{
				State = 165; Match(PERIOD);
				State = 166; Match(IDENTIFIER);
				}
				}
				State = 171;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class PropertyListContext : ParserRuleContext {
		public ITerminalNode[] IDENTIFIER() { return GetTokens(IdealCmdGrammarParser.IDENTIFIER); }
		public ITerminalNode IDENTIFIER(int i) {
			return GetToken(IdealCmdGrammarParser.IDENTIFIER, i);
		}
		public ITerminalNode[] COMMA() { return GetTokens(IdealCmdGrammarParser.COMMA); }
		public ITerminalNode COMMA(int i) {
			return GetToken(IdealCmdGrammarParser.COMMA, i);
		}
		public PropertyListContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_propertyList; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterPropertyList(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitPropertyList(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPropertyList(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PropertyListContext propertyList() {
		PropertyListContext _localctx = new PropertyListContext(_ctx, State);
		EnterRule(_localctx, 42, RULE_propertyList);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 172; Match(IDENTIFIER);
			State = 177;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (_la==COMMA) {
				{
				{
				State = 173; Match(COMMA);
				State = 174; Match(IDENTIFIER);
				}
				}
				State = 179;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class PropertyValueListContext : ParserRuleContext {
		public PropertyKeyPairContext[] propertyKeyPair() {
			return GetRuleContexts<PropertyKeyPairContext>();
		}
		public PropertyKeyPairContext propertyKeyPair(int i) {
			return GetRuleContext<PropertyKeyPairContext>(i);
		}
		public ITerminalNode[] COMMA() { return GetTokens(IdealCmdGrammarParser.COMMA); }
		public ITerminalNode COMMA(int i) {
			return GetToken(IdealCmdGrammarParser.COMMA, i);
		}
		public PropertyValueListContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_propertyValueList; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterPropertyValueList(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitPropertyValueList(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPropertyValueList(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PropertyValueListContext propertyValueList() {
		PropertyValueListContext _localctx = new PropertyValueListContext(_ctx, State);
		EnterRule(_localctx, 44, RULE_propertyValueList);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 180; propertyKeyPair();
			State = 185;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (_la==COMMA) {
				{
				{
				State = 181; Match(COMMA);
				State = 182; propertyKeyPair();
				}
				}
				State = 187;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class PropertyKeyPairContext : ParserRuleContext {
		public ITerminalNode IDENTIFIER() { return GetToken(IdealCmdGrammarParser.IDENTIFIER, 0); }
		public PropertyValueContext propertyValue() {
			return GetRuleContext<PropertyValueContext>(0);
		}
		public PropertyKeyPairContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_propertyKeyPair; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterPropertyKeyPair(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitPropertyKeyPair(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPropertyKeyPair(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PropertyKeyPairContext propertyKeyPair() {
		PropertyKeyPairContext _localctx = new PropertyKeyPairContext(_ctx, State);
		EnterRule(_localctx, 46, RULE_propertyKeyPair);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 188; Match(IDENTIFIER);
			State = 189; propertyValue();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class PropertyValueContext : ParserRuleContext {
		public NumericValueContext numericValue() {
			return GetRuleContext<NumericValueContext>(0);
		}
		public ITerminalNode IDENTIFIER() { return GetToken(IdealCmdGrammarParser.IDENTIFIER, 0); }
		public ITerminalNode TRUE_TOK() { return GetToken(IdealCmdGrammarParser.TRUE_TOK, 0); }
		public ITerminalNode FALSE_TOK() { return GetToken(IdealCmdGrammarParser.FALSE_TOK, 0); }
		public PropertyValueContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_propertyValue; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterPropertyValue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitPropertyValue(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitPropertyValue(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public PropertyValueContext propertyValue() {
		PropertyValueContext _localctx = new PropertyValueContext(_ctx, State);
		EnterRule(_localctx, 48, RULE_propertyValue);
		try {
			State = 195;
			_errHandler.Sync(this);
			switch (_input.La(1)) {
			case INTEGER:
			case FLOAT:
				EnterOuterAlt(_localctx, 1);
				{
				State = 191; numericValue();
				}
				break;
			case IDENTIFIER:
				EnterOuterAlt(_localctx, 2);
				{
				State = 192; Match(IDENTIFIER);
				}
				break;
			case TRUE_TOK:
				EnterOuterAlt(_localctx, 3);
				{
				State = 193; Match(TRUE_TOK);
				}
				break;
			case FALSE_TOK:
				EnterOuterAlt(_localctx, 4);
				{
				State = 194; Match(FALSE_TOK);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public class NumericValueContext : ParserRuleContext {
		public ITerminalNode INTEGER() { return GetToken(IdealCmdGrammarParser.INTEGER, 0); }
		public ITerminalNode FLOAT() { return GetToken(IdealCmdGrammarParser.FLOAT, 0); }
		public NumericValueContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_numericValue; } }
		public override void EnterRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.EnterNumericValue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			var typedListener = listener as IIdealCmdGrammarListener;
			if (typedListener != null) typedListener.ExitNumericValue(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IIdealCmdGrammarVisitor<TResult> typedVisitor = visitor as IIdealCmdGrammarVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNumericValue(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public NumericValueContext numericValue() {
		NumericValueContext _localctx = new NumericValueContext(_ctx, State);
		EnterRule(_localctx, 50, RULE_numericValue);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 197;
			_la = _input.La(1);
			if ( !(_la==INTEGER || _la==FLOAT) ) {
			ErrorHandler.RecoverInline(this);
			}
			else {
				if ( _input.La(1)==EOF ) matchedEOF = true;
				ErrorHandler.ReportMatch(this);
				Consume();
			}
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public static readonly string[] ruleNames = {
		"command_stmt", "wait_cmd", "waitsec_cmd", "run_stmt", "factoryrest_stmt", 
		"restart_stmt", "shutdown_stmt", "query_cmd", "set_statment", "setroute_stmt", 
		"route_parameters", "delete_stmt", "enable_stmt", "disable_stmt", "routeid_stmt", 
		"route_type", "setvaluefilter_stmt", "setfilter_stmt", "setrelative_stmt", 
		"ramp_stmt", "location", "propertyList", "propertyValueList", "propertyKeyPair", 
		"propertyValue", "numericValue"
	};

	private static readonly string[] _LiteralNames = {
		null, "'query'", "'set'", "'restart'", "'shutdown'", "'reset'", "'run'", 
		"'wait'", "'waitsec'", "'ms'", "'ns'", "'secs'", "'Gated'", "'NonGated'", 
		"'PreAEC'", "'Crosspoint'", "'Clear'", null, null, "'route'", "'filter'", 
		null, "'delete'", "'enable'", "'disable'", "'if'", "'and'", "'or'", null, 
		null, "'ramp'", "'setrelative'", "'*'", "'/'", "'+'", "'-'", "'>'", "'>='", 
		"'<'", "'<='", "'='", null, null, null, null, null, null, null, null, null, 
		"'/s'", "';'", "','", "'.'", "'{'", "'}'", "'('", "')'"
	};
	private static readonly string[] _SymbolicNames = {
		null, "QUERY_TOK", "SET_TOK", "RESTART_TOK", "SHUTDOWN_TOK", "RESET_TOK", 
		"RUN_TOK", "WAIT_TOK", "WAITSEC_TOK", "MS_TOK", "NS_TOK", "SECS_TOK", 
		"GATED_TOK", "NONGATED_TOK", "PREAEC_TOK", "CROSSPOINT_TOK", "CLEAR_TOK", 
		"NONE_TOK", "FACTORYRESET_TOK", "ROUTE_TOK", "FILTER_TOK", "FILTERTYPE_TOK", 
		"DELETE_TOK", "ENABLE_TOK", "DISABLE_TOK", "IF_TOK", "AND_TOK", "OR_TOK", 
		"TRUE_TOK", "FALSE_TOK", "RAMP_TOK", "SETRELATIVE_TOK", "MULT", "DIV", 
		"PLUS", "MINUS", "GT", "GE", "LT", "LE", "EQ", "INTEGER", "FLOAT", "UNARY_OPERATOR", 
		"UNSIGNED_FLOAT", "IDENTIFIER", "WS", "NEWLINE", "BLOCKCOMMENT", "LINECOMMENT", 
		"PERSECONDS", "SEMICOLON", "COMMA", "PERIOD", "LEFTBRACE", "RIGHTBRACE", 
		"LEFTPAREN", "RIGHTPAREN", "STRING", "CHAR"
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
	public override string GrammarFileName { get { return "IdealCmdGrammar.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	public static readonly string _serializedATN =
		"\x3\xAF6F\x8320\x479D\xB75C\x4880\x1605\x191C\xAB37\x3=\xCA\x4\x2\t\x2"+
		"\x4\x3\t\x3\x4\x4\t\x4\x4\x5\t\x5\x4\x6\t\x6\x4\a\t\a\x4\b\t\b\x4\t\t"+
		"\t\x4\n\t\n\x4\v\t\v\x4\f\t\f\x4\r\t\r\x4\xE\t\xE\x4\xF\t\xF\x4\x10\t"+
		"\x10\x4\x11\t\x11\x4\x12\t\x12\x4\x13\t\x13\x4\x14\t\x14\x4\x15\t\x15"+
		"\x4\x16\t\x16\x4\x17\t\x17\x4\x18\t\x18\x4\x19\t\x19\x4\x1A\t\x1A\x4\x1B"+
		"\t\x1B\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3\x2\x3"+
		"\x2\x3\x2\x3\x2\x3\x2\x5\x2\x45\n\x2\x3\x3\x3\x3\a\x3I\n\x3\f\x3\xE\x3"+
		"L\v\x3\x3\x3\x3\x3\x3\x3\x3\x4\x3\x4\x3\x4\x3\x4\x3\x5\x3\x5\x3\x5\x3"+
		"\x5\x3\x6\x3\x6\x3\x6\x3\a\x3\a\x3\a\x3\b\x3\b\x3\b\x3\t\x3\t\x3\t\x3"+
		"\t\x3\t\x3\n\x3\n\x3\n\x5\nj\n\n\x3\n\x3\n\x3\v\x3\v\x6\vp\n\v\r\v\xE"+
		"\vq\x3\f\x3\f\x3\f\x5\fw\n\f\x3\r\x3\r\x3\r\x3\r\x3\xE\x3\xE\x3\xE\x5"+
		"\xE\x80\n\xE\x3\xE\x3\xE\x3\xF\x3\xF\x3\xF\x5\xF\x87\n\xF\x3\xF\x3\xF"+
		"\x3\x10\x3\x10\x3\x10\x3\x10\x3\x11\x3\x11\x3\x12\x3\x12\x3\x12\x5\x12"+
		"\x94\n\x12\x3\x13\x3\x13\x3\x13\x3\x13\x3\x13\x5\x13\x9B\n\x13\x3\x14"+
		"\x3\x14\x3\x14\x3\x14\x3\x14\x3\x15\x3\x15\x3\x15\x3\x15\x3\x15\x3\x16"+
		"\x3\x16\x3\x16\a\x16\xAA\n\x16\f\x16\xE\x16\xAD\v\x16\x3\x17\x3\x17\x3"+
		"\x17\a\x17\xB2\n\x17\f\x17\xE\x17\xB5\v\x17\x3\x18\x3\x18\x3\x18\a\x18"+
		"\xBA\n\x18\f\x18\xE\x18\xBD\v\x18\x3\x19\x3\x19\x3\x19\x3\x1A\x3\x1A\x3"+
		"\x1A\x3\x1A\x5\x1A\xC6\n\x1A\x3\x1B\x3\x1B\x3\x1B\x2\x2\x2\x1C\x2\x2\x4"+
		"\x2\x6\x2\b\x2\n\x2\f\x2\xE\x2\x10\x2\x12\x2\x14\x2\x16\x2\x18\x2\x1A"+
		"\x2\x1C\x2\x1E\x2 \x2\"\x2$\x2&\x2(\x2*\x2,\x2.\x2\x30\x2\x32\x2\x34\x2"+
		"\x2\x6\x3\x2\v\r\x3\x2+,\x4\x2\x5\x5\a\a\x3\x2\xE\x11\xCB\x2\x44\x3\x2"+
		"\x2\x2\x4\x46\x3\x2\x2\x2\x6P\x3\x2\x2\x2\bT\x3\x2\x2\x2\nX\x3\x2\x2\x2"+
		"\f[\x3\x2\x2\x2\xE^\x3\x2\x2\x2\x10\x61\x3\x2\x2\x2\x12\x66\x3\x2\x2\x2"+
		"\x14m\x3\x2\x2\x2\x16v\x3\x2\x2\x2\x18x\x3\x2\x2\x2\x1A|\x3\x2\x2\x2\x1C"+
		"\x83\x3\x2\x2\x2\x1E\x8A\x3\x2\x2\x2 \x8E\x3\x2\x2\x2\"\x90\x3\x2\x2\x2"+
		"$\x95\x3\x2\x2\x2&\x9C\x3\x2\x2\x2(\xA1\x3\x2\x2\x2*\xA6\x3\x2\x2\x2,"+
		"\xAE\x3\x2\x2\x2.\xB6\x3\x2\x2\x2\x30\xBE\x3\x2\x2\x2\x32\xC5\x3\x2\x2"+
		"\x2\x34\xC7\x3\x2\x2\x2\x36\x45\x5\x10\t\x2\x37\x45\x5\x12\n\x2\x38\x45"+
		"\x5\b\x5\x2\x39\x45\x5\n\x6\x2:\x45\x5\f\a\x2;\x45\x5\xE\b\x2<\x45\x5"+
		"\x4\x3\x2=\x45\x5\x6\x4\x2>\x45\x5\x1A\xE\x2?\x45\x5\x1C\xF\x2@\x45\x5"+
		"\x18\r\x2\x41\x45\x5&\x14\x2\x42\x45\x5(\x15\x2\x43\x45\a\x2\x2\x3\x44"+
		"\x36\x3\x2\x2\x2\x44\x37\x3\x2\x2\x2\x44\x38\x3\x2\x2\x2\x44\x39\x3\x2"+
		"\x2\x2\x44:\x3\x2\x2\x2\x44;\x3\x2\x2\x2\x44<\x3\x2\x2\x2\x44=\x3\x2\x2"+
		"\x2\x44>\x3\x2\x2\x2\x44?\x3\x2\x2\x2\x44@\x3\x2\x2\x2\x44\x41\x3\x2\x2"+
		"\x2\x44\x42\x3\x2\x2\x2\x44\x43\x3\x2\x2\x2\x45\x3\x3\x2\x2\x2\x46J\a"+
		"\t\x2\x2GI\t\x2\x2\x2HG\x3\x2\x2\x2IL\x3\x2\x2\x2JH\x3\x2\x2\x2JK\x3\x2"+
		"\x2\x2KM\x3\x2\x2\x2LJ\x3\x2\x2\x2MN\t\x3\x2\x2NO\a\x35\x2\x2O\x5\x3\x2"+
		"\x2\x2PQ\a\n\x2\x2QR\a+\x2\x2RS\a\x35\x2\x2S\a\x3\x2\x2\x2TU\a\b\x2\x2"+
		"UV\a/\x2\x2VW\a\x35\x2\x2W\t\x3\x2\x2\x2XY\a\x14\x2\x2YZ\a\x35\x2\x2Z"+
		"\v\x3\x2\x2\x2[\\\t\x4\x2\x2\\]\a\x35\x2\x2]\r\x3\x2\x2\x2^_\a\x6\x2\x2"+
		"_`\a\x35\x2\x2`\xF\x3\x2\x2\x2\x61\x62\a\x3\x2\x2\x62\x63\x5*\x16\x2\x63"+
		"\x64\x5,\x17\x2\x64\x65\a\x35\x2\x2\x65\x11\x3\x2\x2\x2\x66i\a\x4\x2\x2"+
		"gj\x5\x14\v\x2hj\x5\"\x12\x2ig\x3\x2\x2\x2ih\x3\x2\x2\x2jk\x3\x2\x2\x2"+
		"kl\a\x35\x2\x2l\x13\x3\x2\x2\x2mo\x5\x1E\x10\x2np\x5\x16\f\x2on\x3\x2"+
		"\x2\x2pq\x3\x2\x2\x2qo\x3\x2\x2\x2qr\x3\x2\x2\x2r\x15\x3\x2\x2\x2sw\x5"+
		" \x11\x2tw\x5\x34\x1B\x2uw\x5\x30\x19\x2vs\x3\x2\x2\x2vt\x3\x2\x2\x2v"+
		"u\x3\x2\x2\x2w\x17\x3\x2\x2\x2xy\a\x18\x2\x2yz\x5\x1E\x10\x2z{\a\x35\x2"+
		"\x2{\x19\x3\x2\x2\x2|\x7F\a\x19\x2\x2}\x80\x5\x1E\x10\x2~\x80\x5*\x16"+
		"\x2\x7F}\x3\x2\x2\x2\x7F~\x3\x2\x2\x2\x80\x81\x3\x2\x2\x2\x81\x82\a\x35"+
		"\x2\x2\x82\x1B\x3\x2\x2\x2\x83\x86\a\x1A\x2\x2\x84\x87\x5\x1E\x10\x2\x85"+
		"\x87\x5*\x16\x2\x86\x84\x3\x2\x2\x2\x86\x85\x3\x2\x2\x2\x87\x88\x3\x2"+
		"\x2\x2\x88\x89\a\x35\x2\x2\x89\x1D\x3\x2\x2\x2\x8A\x8B\a\x15\x2\x2\x8B"+
		"\x8C\a/\x2\x2\x8C\x8D\a/\x2\x2\x8D\x1F\x3\x2\x2\x2\x8E\x8F\t\x5\x2\x2"+
		"\x8F!\x3\x2\x2\x2\x90\x93\x5*\x16\x2\x91\x94\x5.\x18\x2\x92\x94\x5$\x13"+
		"\x2\x93\x91\x3\x2\x2\x2\x93\x92\x3\x2\x2\x2\x94#\x3\x2\x2\x2\x95\x9A\a"+
		"\x17\x2\x2\x96\x97\a/\x2\x2\x97\x98\a\x36\x2\x2\x98\x9B\x5.\x18\x2\x99"+
		"\x9B\a\x13\x2\x2\x9A\x96\x3\x2\x2\x2\x9A\x99\x3\x2\x2\x2\x9B%\x3\x2\x2"+
		"\x2\x9C\x9D\a!\x2\x2\x9D\x9E\x5*\x16\x2\x9E\x9F\x5.\x18\x2\x9F\xA0\a\x35"+
		"\x2\x2\xA0\'\x3\x2\x2\x2\xA1\xA2\a \x2\x2\xA2\xA3\x5*\x16\x2\xA3\xA4\x5"+
		".\x18\x2\xA4\xA5\a\x35\x2\x2\xA5)\x3\x2\x2\x2\xA6\xAB\a/\x2\x2\xA7\xA8"+
		"\a\x37\x2\x2\xA8\xAA\a/\x2\x2\xA9\xA7\x3\x2\x2\x2\xAA\xAD\x3\x2\x2\x2"+
		"\xAB\xA9\x3\x2\x2\x2\xAB\xAC\x3\x2\x2\x2\xAC+\x3\x2\x2\x2\xAD\xAB\x3\x2"+
		"\x2\x2\xAE\xB3\a/\x2\x2\xAF\xB0\a\x36\x2\x2\xB0\xB2\a/\x2\x2\xB1\xAF\x3"+
		"\x2\x2\x2\xB2\xB5\x3\x2\x2\x2\xB3\xB1\x3\x2\x2\x2\xB3\xB4\x3\x2\x2\x2"+
		"\xB4-\x3\x2\x2\x2\xB5\xB3\x3\x2\x2\x2\xB6\xBB\x5\x30\x19\x2\xB7\xB8\a"+
		"\x36\x2\x2\xB8\xBA\x5\x30\x19\x2\xB9\xB7\x3\x2\x2\x2\xBA\xBD\x3\x2\x2"+
		"\x2\xBB\xB9\x3\x2\x2\x2\xBB\xBC\x3\x2\x2\x2\xBC/\x3\x2\x2\x2\xBD\xBB\x3"+
		"\x2\x2\x2\xBE\xBF\a/\x2\x2\xBF\xC0\x5\x32\x1A\x2\xC0\x31\x3\x2\x2\x2\xC1"+
		"\xC6\x5\x34\x1B\x2\xC2\xC6\a/\x2\x2\xC3\xC6\a\x1E\x2\x2\xC4\xC6\a\x1F"+
		"\x2\x2\xC5\xC1\x3\x2\x2\x2\xC5\xC2\x3\x2\x2\x2\xC5\xC3\x3\x2\x2\x2\xC5"+
		"\xC4\x3\x2\x2\x2\xC6\x33\x3\x2\x2\x2\xC7\xC8\t\x3\x2\x2\xC8\x35\x3\x2"+
		"\x2\x2\xF\x44Jiqv\x7F\x86\x93\x9A\xAB\xB3\xBB\xC5";
	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
}

}
