using System.Linq;
using MacroCommandCompiler;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using MacroCommandCompiler.ViewModel;
using RmrProtocol_V10;
using Xunit;
using ZalviVio;

namespace Tests.MacroCommandCompiler
{
    public class CompileTests
    {
        /// <summary>
        /// A set on a group or on a TIMP channel, a route and a run command compile to their binary
        /// commands, and each binary command reads back, its bytes kept, as a text that compiles to
        /// the same bytes.
        /// </summary>
        [Theory]
        [InlineData("set Mics Gain -10.5", "set Mics Gain -10.5")]
        [InlineData("set Mic1 Gain -10.5", "set Mic1 Gain -10.5")]
        [InlineData("set route Mic1 Out1 Gated", "set route Mic1 Out1 Gated")]
        [InlineData("set Out1 Gain -6", "set Out1 Gain -6.0")]
        [InlineData("run Macro M1", "run Macro M1")]
        public void ACommandCompilesAndItsBinaryReadsBackAsItsText(string text, string expected)
        {
            var room = new MacroRoom();

            CCommand command = room.Compile(text);
            string back = room.Text(command);

            Assert.Equal(expected, string.Join(" ", MacroRoom.Words(back)));
            Assert.Equal(command.Cmd, room.Compile(back).Cmd);
        }

        /// <summary>
        /// A query names the property it reads, in its binary command and in the text it reads
        /// back as, whether or not a value follows the property.
        /// </summary>
        [Theory]
        [InlineData("query Mic1 Gain")]
        [InlineData("query Mic1 Gain -3")]
        public void AQueryOfAChannelsGainCompilesAndReadsBackWithItsProperty(string text)
        {
            var room = new MacroRoom();

            CCommand command = room.Compile(text);
            var get = Common.Helpers.Decoder.FromCCommand(command) as CGetValue;

            Assert.Equal(CMicrophone.Gain_PropertyID, get.PropertyID);
            Assert.Equal(new[] { "Mic1", "Gain" }, MacroRoom.Words(room.Text(command)).Skip(1));
        }

        /// <summary>
        /// A route's attenuation, within the matrices' range, is carried in its crosspoint and
        /// written back after its type.
        /// </summary>
        [Fact]
        public void ARouteWithAnAttenuationCompilesAndReadsBackWithIt()
        {
            var room = new MacroRoom();

            CCommand command = room.Compile("set route Mic1 Out1 Gated Attenuation -3.5");
            var matrix = Common.Helpers.Decoder.FromCCommand(command) as CMatrixCmd;

            Assert.True(matrix.UseAttenuation);
            Assert.Equal(-3.5m, matrix.Crosspoint.Attenuation);
            Assert.Equal("set route Mic1 Out1 Gated -3.5", string.Join(" ", MacroRoom.Words(room.Text(command))));
        }

        /// <summary>
        /// A set on a group names the group in its binary command, which a group rename reads.
        /// </summary>
        [Fact]
        public void ASetOnAGroupNamesTheGroup()
        {
            var room = new MacroRoom();

            var set = Common.Helpers.Decoder.FromCCommand(room.Compile("set Mics Gain -10.5")) as CSetValue;

            Assert.NotNull(set);
            Assert.Equal("Mics", set.GroupName);
            Assert.Equal(room.Group.ID, set.GroupID);
        }

        /// <summary>
        /// A misspelt property, an unknown object and an unknown verb are refused, with the reason
        /// in the error trace; a good command passes, in the macro recorder too.
        /// </summary>
        [Theory]
        [InlineData("set Mics Gian -3")]
        [InlineData("set Nobody Gain -3")]
        [InlineData("frobnicate Mics")]
        public void ValidateStringCommandRefusesABadCommand(string text)
        {
            var room = new MacroRoom();
            var errors = new ErrorTrace();

            Assert.False(BinaryProcessor.ValidateStringCommand(text, room.Room, errors, MacroRoom.Platform, MacroRoom.Editor, null, null, room.Kernel));
            Assert.Null(BinaryProcessor.ToCCommand(text, room.Room, new ErrorTrace(), MacroRoom.Platform, MacroRoom.Editor, null, null, room.Kernel));
            Assert.True(BinaryProcessor.ValidateStringCommand("set Mics Gain -3", room.Room, null, MacroRoom.Platform, MacroRoom.Editor, null, null, room.Kernel));
            Assert.True(BinaryProcessor.ValidateStringCommand("set Mics Gain -3", room.Room, null, MacroRoom.Platform, CmdEditorSupported.MacroRecorder, null, null, room.Kernel));
        }

        /// <summary>
        /// A TIMP GPIO pin's command, in the ConfigCmdVM that TNGPIOConfig's HighLowVM makes for it: a
        /// control pin runs a macro and a status pin sets a location; a control pin takes no set.
        /// Its command editor rebuilds the command from a chosen word.
        /// </summary>
        [Fact]
        public void AGPIOPinsCommandCompilesOnlyWithItsEditorsVerb()
        {
            var room = new MacroRoom();
            var config = new global::Model.AudioConfiguration(new CAudioConfiguration { ID = 1, Name = "Config" });
            System.Func<CmdEditorSupported, string, ConfigCmdVM> pin = (editor, text) => new ConfigCmdVM(config, 1, Common.Utahsystem.EEventType.GPIOHigh, room.Kernel, room.Room, editor, UtahPlatforms.Timp) { CommandText = text };

            Assert.Equal(room.Compile("run Macro M1").Cmd, pin(CmdEditorSupported.TimpGPIOControl, "run Macro M1").BinaryCommand.Cmd);
            Assert.Equal("Valid Command", pin(CmdEditorSupported.TimpGPIOStatus, "set Mic1 Gain -3").CommandStatus);
            Assert.Equal("Invalid Command", pin(CmdEditorSupported.TimpGPIOControl, "set Mic1 Gain -3").CommandStatus);

            var dialog = new CmdEditorVM("run Macro M1", room.Kernel, room.Room, UtahPlatforms.Timp, CmdEditorSupported.TimpGPIOControl, null, config);
            ((CmdMultiSelectData)dialog.Tokens.Last()).SetSelected("M1");
            Assert.Equal("run Macro M1", dialog.Command);
        }

        /// <summary>
        /// The GreenRiver editors compile with their own roots and tables: the macro editor's and a
        /// control pin's run command, a status pin's set.
        /// </summary>
        [Theory]
        [InlineData(CmdEditorSupported.MacroEditor, "run Macro M1")]
        [InlineData(CmdEditorSupported.GPIOControlEditor, "run Macro M1")]
        [InlineData(CmdEditorSupported.GPIOStatusEditor, "set Mic1 Gain -3")]
        public void AGreenRiverEditorsCommandCompiles(CmdEditorSupported editor, string text)
        {
            var room = new MacroRoom();
            var errors = new ErrorTrace();

            CCommand command = BinaryProcessor.ToCCommand(text, room.Room, errors, UtahPlatforms.GreenRiver, editor, null, null, room.Kernel);

            Assert.False(errors.HasErrors, string.Join(" | ", errors.Errors));
            Assert.Equal(room.Compile(text).Cmd, command.Cmd);
        }

        /// <summary>
        /// The GreenRiver macro editor takes a set on a group and on a channel, each reading back
        /// with its value, and offers the room's groups and channels after "set ".
        /// </summary>
        [Fact]
        public void AGreenRiverMacroEditorsSetCompilesAndReadsBack()
        {
            var room = new MacroRoom();

            foreach (string text in new[] { "set Mics Gain -6.5", "set Mic1 Gain -6.5" })
            {
                var errors = new ErrorTrace();
                CCommand command = BinaryProcessor.ToCCommand(text, room.Room, errors, UtahPlatforms.GreenRiver, CmdEditorSupported.MacroEditor, null, null, room.Kernel);
                Assert.False(errors.HasErrors, string.Join(" | ", errors.Errors));
                Assert.Equal(text, string.Join(" ", MacroRoom.Words(BinaryProcessor.BinaryCmdToString(command, room.Room, UtahPlatforms.GreenRiver, room.Kernel))));
            }
            var offered = SuggestionsGenerator.ParseAndSuggest("set ", room.Kernel, room.Room, null, UtahPlatforms.GreenRiver, CmdEditorSupported.MacroEditor)
                .OfType<CmdMultiSelectData>().SelectMany(s => s.PossibleValues).Select(p => p.Name).ToList();
            Assert.Contains("Mics", offered);
            Assert.Contains("Mic1", offered);
        }

        /// <summary>
        /// A location whose first name is no object of the room, before a channel's name, gives
        /// the channel's location data rather than an error.
        /// </summary>
        [Fact]
        public void ALocationWhoseRootNamesNothingGivesTheChannelsLocation()
        {
            var room = new MacroRoom();

            LocationData data = ModelWalker.GetLocationData(room.Room, "Bogus.Mic1");

            Assert.True(data.HasLocation);
        }

        /// <summary>
        /// A location that walks from a channel to a name the channel lacks, or to a value that is
        /// no object, gives location data rather than an exception.
        /// </summary>
        [Theory]
        [InlineData("Mic1.Bogus")]
        [InlineData("Mic1.Gain")]
        public void ALocationWalkingFromAChannelToNoObjectGivesLocationData(string location)
        {
            var room = new MacroRoom();

            LocationData data = ModelWalker.GetLocationData(room.Room, location);

            Assert.NotNull(data);
        }

        /// <summary>
        /// A macro may run another macro, but not itself nor one that runs it back.
        /// </summary>
        [Fact]
        public void ARunCommandThatWouldMakeALoopIsRefused()
        {
            var room = new MacroRoom();
            var other = new global::Model.Macro();
            other.SetMacroId(2, "M2");
            room.Room.AddMacro(other);
            var inM1 = new MacroSubroomPair(room.Room.GetAllSubrooms()[0], room.Macro);
            System.Func<string, bool> validInM1 = text => BinaryProcessor.ValidateStringCommand(text, room.Room, null, MacroRoom.Platform, MacroRoom.Editor, inM1, null, room.Kernel);

            Assert.True(validInM1("run Macro M2"));
            Assert.False(validInM1("run Macro M1"));

            other.AddCommand("run Macro M1", room.Compile("run Macro M1"));
            Assert.False(validInM1("run Macro M2"));
        }

        /// <summary>
        /// The next words offered: the verbs a prefix starts, the kinds of thing a run command
        /// runs, the room's macros and an object's properties.
        /// </summary>
        [Theory]
        [InlineData("se", "set")]
        [InlineData("qu", "query")]
        [InlineData("run ", "Macro")]
        [InlineData("run Macro ", "M1")]
        [InlineData("set Mics G", "Gain")]
        public void SuggestionsGeneratorOffersTheNextWords(string typed, string offered)
        {
            var room = new MacroRoom();

            var suggestions = SuggestionsGenerator.Parse(typed, room.Kernel, room.Room, null, MacroRoom.Platform, MacroRoom.Editor);

            Assert.NotNull(suggestions);
            Assert.Contains(offered, suggestions.Item1);
        }
    }
}
