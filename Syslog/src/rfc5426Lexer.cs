using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using DFA = Antlr4.Runtime.Dfa.DFA;

namespace Syslog {
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.6.4")]
[System.CLSCompliant(false)]
public class rfc5426Lexer : Lexer {
	public const int
		Dot=1, WS=2, SP=3, LESSTHAN=4, GREATERTHAN=5, HYPHEN=6, LEFTSQBRACKET=7, 
		RIGHTSQBRACKET=8, EQUALS=9, DOUBLEQOUTE=10, ID=11, STRING=12, INT=13, MONTHS=14, 
		COLON=15, COMMA=16, SPACE=17, DOT=18, PLUS=19, TEE=20, ZEE=21, JANUARY=22, 
		FEBRUARY=23, MARCH=24, APRIL=25, MAY=26, JUNE=27, JULY=28, AUGUST=29, 
		SEPTEMBER=30, OCTOBER=31, NOVEMBER=32, DECEMBER=33;

	public static string[] modeNames = {
		"DEFAULT_MODE"
	};

	public static readonly string[] ruleNames = {
		"Dot", "WS", "SP", "LESSTHAN", "GREATERTHAN", "HYPHEN", "LEFTSQBRACKET", 
		"RIGHTSQBRACKET", "DIGIT", "EQUALS", "DOUBLEQOUTE", "ID", "ATOZ", "STRING", 
		"ESC", "USASCII", "INT", "MONTHS", "COLON", "COMMA", "SPACE", "DOT", 
		"PLUS", "TEE", "ZEE", "JANUARY", "FEBRUARY", "MARCH", "APRIL", "MAY", 
		"JUNE", "JULY", "AUGUST", "SEPTEMBER", "OCTOBER", "NOVEMBER", "DECEMBER"
	};


	public rfc5426Lexer(ICharStream input)
		: base(input)
	{
		_interp = new LexerATNSimulator(this,_ATN);
	}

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

	public override string GrammarFileName { get { return "rfc5426.g4"; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string[] ModeNames { get { return modeNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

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

	[NotNull]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1820:TestForEmptyStringsUsingStringLength")]
	public override IVocabulary Vocabulary
	{
		get
		{
			return DefaultVocabulary;
		}
	}

	[Obsolete("Use Vocabulary instead.")]
	public static readonly string[] tokenNames = GenerateTokenNames(DefaultVocabulary, _SymbolicNames.Length);
	public static readonly string _serializedATN = "";
	public static readonly ATN _ATN = new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
}
}
