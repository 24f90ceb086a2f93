using System.IO;
using System.Linq;
using System.Text;
using Antlr4.Runtime;
using Xunit;
using ZalviVio;
using static Common.Utahsystem;

namespace Tests.ZalviVio
{
    public class IdealCmdGrammarTests
    {
        // The way MacroCommand's BinaryToIdealCmdText.GenerateParser and TranslateToIRCommand join
        // the parts: the line gets its separator, is lexed from UTF-8 bytes and parsed with the
        // reporter as the only error listener.
        private static IdealCmdGrammarParser Parser(string line, ErrorListener errors)
        {
            string text = RegexTools.AddLineSeperator(line);
            var lexer = new IdealCmdGrammarLexer(new AntlrInputStream(new MemoryStream(Encoding.UTF8.GetBytes(text))));
            var parser = new IdealCmdGrammarParser(new CommonTokenStream(lexer));
            parser.RemoveErrorListeners();
            parser.AddErrorListener(errors);
            return parser;
        }

        [Fact]
        public void SetAndWaitLinesParseIntoTheCommandTree()
        {
            var errors = new ErrorListener();
            var set = Parser("set Mic1.Gate Gain -5", errors).command_stmt().set_statment().setvaluefilter_stmt();
            var wait = Parser("wait 5 // pause", errors).command_stmt().wait_cmd();

            Assert.False(errors.HasErrors, errors.ToString());
            Assert.Equal("Mic1.Gate", set.location().GetText());
            var pair = set.propertyValueList().propertyKeyPair(0);
            Assert.Equal("Gain", pair.IDENTIFIER().GetText());
            Assert.Equal("-5", pair.propertyValue().numericValue().INTEGER().GetText());
            Assert.Equal("5", wait.INTEGER().GetText());
            Assert.NotNull(wait.SEMICOLON());
        }

        [Theory]
        [InlineData("set route In1 Out1 Gated -10.50 Mute Off")]
        [InlineData("set Out1 FilterType PEQ, Frequency 1000.00, Enable True")]
        [InlineData("set Out1 FilterType None")]
        [InlineData("factoryreset")]
        [InlineData("// only a comment")]
        public void TheLinesTheEditorWritesParseWithoutErrors(string line)
        {
            var parser = Parser(line, new ErrorListener());
            parser.command_stmt();

            Assert.Equal(0, parser.NumberOfSyntaxErrors);
        }

        [Fact]
        public void AnExtraneousTokenIsReportedByTheErrorListener()
        {
            var errors = new ErrorListener();
            Parser("set Mic1 Gain 5 6", errors).command_stmt();

            Assert.Equal(1, errors.Count);
            Assert.StartsWith("column 16 at 6: extraneous input '6'", errors.Errors.Single());
        }

        [Fact]
        public void AMismatchedTokenIsReportedByTheErrorListener()
        {
            var errors = new ErrorListener();
            Parser("wait later", errors).command_stmt();

            Assert.True(errors.HasErrors);
            Assert.StartsWith("column 5 at later: mismatched input 'later'", errors.Errors.First());
        }

        [Fact]
        public void AMismatchedTokenIsThrownByTheExceptionErrorStrategy()
        {
            var errors = new ErrorListener();
            var parser = Parser("wait later again", errors);
            parser.ErrorHandler = new ExceptionErrorStrategy();

            // The strategy throws from wait_cmd's error report; command_stmt catches it and keeps
            // it, and the parse stops there.
            var command = parser.command_stmt();
            var thrown = Assert.IsType<RecognitionException>(command.exception);
            Assert.StartsWith("mismatched input 'later' expecting one of", thrown.Message);
            Assert.Equal(1, command.wait_cmd().ChildCount);
        }

        [Fact]
        public void AddLineSeperatorPutsTheSeparatorBeforeATrailingComment()
        {
            Assert.Equal("set x Gain 5 ;// note", RegexTools.AddLineSeperator("set x Gain 5 // note"));
            Assert.Equal("wait 5;", RegexTools.AddLineSeperator("wait 5"));
            Assert.Equal("wait 5;", RegexTools.AddLineSeperator("wait 5;"));
            Assert.Equal("// note", RegexTools.AddLineSeperator("// note"));
        }

        [Fact]
        public void AnIndentedCommentLineParsesWithoutErrors()
        {
            var parser = Parser("    // only a comment", new ErrorListener());
            parser.command_stmt();

            Assert.Equal(0, parser.NumberOfSyntaxErrors);
        }

        [Fact]
        public void ATrailingCommentHoldingASecondMarkerParsesWithoutErrors()
        {
            var errors = new ErrorListener();
            var wait = Parser("wait 5 // pause // then go on", errors).command_stmt().wait_cmd();

            Assert.False(errors.HasErrors, errors.ToString());
            Assert.NotNull(wait.SEMICOLON());
        }
    }

    public class PlatformEditorCmdCapabilityTests
    {
        [Fact]
        public void APlatformsEditorGivesItsCommandsAndNounCapabilities()
        {
            var ideal = new PlatformEditorCmdCapability(UtahPlatforms.Ideal, CmdEditorSupported.MacroEditor);

            Assert.Equal(14, ideal.CommandCount);
            Assert.Contains(TimpCommandId.FACTORYRESET, ideal.AllowedCommands);
            var filter = Assert.IsAssignableFrom<IFilterCapability>(ideal.GetCommandNounCapabilty(TimpCommandId.SET, TimpCmdNouns.filterlocation));
            Assert.Equal(IOFlowType.Out, filter.FilterFlowTypes[FilterTypes.BesselCrossover]);
            var route = Assert.IsAssignableFrom<IMultiLocCapability>(ideal.GetCommandNounCapabilty(TimpCommandId.QUERY, TimpCmdNouns.route));
            Assert.True(route.AllowMultipleProperties);
            Assert.Null(ideal.GetCommandNounCapabilty(TimpCommandId.SET, TimpCmdNouns.Macro));
            Assert.Null(ideal.GetCommandCapabilities(TimpCommandId.LOAD));
        }

        [Fact]
        public void CrosspointTypesAreThoseAllowedOnTheRoutableType()
        {
            Assert.Equal(new[] { CrosspointType.FilterMatrix, CrosspointType.MeterMatrix, CrosspointType.Generic1 },
                PlatformEditorCmdCapability.GetAllowCrosspointTypes(UtahPlatforms.GreenRiver, RoutableType.Filter));
            Assert.Equal(new[] { CrosspointType.Generic1 },
                PlatformEditorCmdCapability.GetAllowCrosspointTypes(UtahPlatforms.TimpLite, RoutableType.Mux));
            Assert.Empty(PlatformEditorCmdCapability.GetAllowCrosspointTypes(UtahPlatforms.Ideal, RoutableType.GPIO));
            Assert.Empty(PlatformEditorCmdCapability.GetAllowCrosspointTypes(UtahPlatforms.Sundance, RoutableType.Well));
        }
    }
}
