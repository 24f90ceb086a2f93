using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MacroCommandCompiler.CommandComponents;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using Model;
using Model.Interfaces;
using ViewModelSupport;
using ZalviVio;

namespace MacroCommandCompiler.ViewModel
{
    /// <summary>
    /// The guided command editor: the command is shown as a row of words, each chosen from the
    /// words that may stand there; a choice rebuilds the command's text, and the text gives the
    /// row again.
    /// </summary>
    public class CmdEditorVM : ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly IRoomResources _roomModel;
        private readonly UtahPlatforms _platform;
        private readonly CmdEditorSupported _editor;
        private readonly MacroSubroomPair? _macroSubroomPair;
        private readonly Config _config;
        private string _command;
        private List<ICmdViewModel> _tokens = new List<ICmdViewModel>();
        private bool _showCommandTextHint;

        public CmdEditorVM(string cmd, Kernel kernel, IRoomResources roomModel, UtahPlatforms platform, CmdEditorSupported editor, MacroSubroomPair? macroSubroomPair = null, Config config = null)
        {
            _kernel = kernel;
            _roomModel = roomModel;
            _platform = platform;
            _editor = editor;
            _macroSubroomPair = macroSubroomPair;
            _config = config;
            Command = cmd;
        }

        public string Command
        {
            get { return _command; }
            set
            {
                _command = value;
                UpdateTokens();
                RaisePropertyChanged("Command");
                RaisePropertyChanged("IsCompleteAndValid");
            }
        }

        /// <summary>
        /// The words of the command, each with the words that may stand in its place.
        /// </summary>
        public IEnumerable<ICmdViewModel> Tokens
        {
            get { return _tokens; }
        }

        public bool IsCompleteAndValid
        {
            get { return BinaryProcessor.ValidateStringCommand(_command, _roomModel, null, _platform, _editor, _macroSubroomPair, _config, _kernel); }
        }

        public bool ShowCommandTextHint
        {
            get { return _showCommandTextHint; }
            set
            {
                _showCommandTextHint = value;
                RaisePropertyChanged("ShowCommandTextHint");
            }
        }

        private void UpdateTokens()
        {
            foreach (var token in _tokens)
            {
                token.PropertyChanged -= TokenChanged;
            }
            var suggestions = SuggestionsGenerator.ParseAndSuggest(_command, _kernel, _roomModel, null, _platform, _editor, _macroSubroomPair, _config);
            _tokens = suggestions != null ? suggestions.ToList() : new List<ICmdViewModel>();
            foreach (var token in _tokens)
            {
                token.PropertyChanged += TokenChanged;
            }
            RaisePropertyChanged("Tokens");
        }

        /// <summary>
        /// A word chosen in the row rewrites the command from the row's words.
        /// </summary>
        private void TokenChanged(object sender, PropertyChangedEventArgs e)
        {
            Command = CmdVMHelper.EnumerableICmdViewModelToString(_tokens, _platform, _editor);
        }
    }
}
