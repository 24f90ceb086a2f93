using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Converters;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.Utils;
using Model;
using Model.Interfaces;
using ViewModelSupport;
using ZalviVio;

namespace MacroCommandCompiler.ViewModel
{
    /// <summary>
    /// One command row of a macro: its text as the editor shows it, read from the macro's binary
    /// command, and written back to the macro's text and binary forms when it is edited.
    /// </summary>
    public class MacroCmdVM : ViewModelBase, IUtahCommandVM
    {
        private readonly MacroSubroomPair _macroSubroomPair;
        private readonly Kernel _kernel;
        private readonly IRoomResources _roomResources;
        private readonly UtahPlatforms _platform;
        private readonly CmdEditorSupported _editor;
        private int _cmdIndex;
        private string _commandText;
        private string _commandStatus;
        private bool _showCommandTextHint;
        private ICommand _editCommand;
        private bool _isInsertionPoint;

        /// <summary>
        /// Raised when the row is made or unmade the macro recorder's insertion point from the view.
        /// </summary>
        public event System.Action<bool, int> SetInsertionPoint;

        public MacroCmdVM(MacroSubroomPair macroSubroomPair, int cmdIndex, Kernel kernel, IRoomResources roomResources, UtahPlatforms platform, CmdEditorSupported editor)
        {
            _macroSubroomPair = macroSubroomPair;
            _cmdIndex = cmdIndex;
            _kernel = kernel;
            _roomResources = roomResources;
            _platform = platform;
            _editor = editor;
            _commandText = CmdVMHelper.GetCmdFromMacro(_macroSubroomPair.Macro, _cmdIndex, _roomResources, _platform, _kernel);
            UpdateStatus();
        }

        /// <summary>
        /// The row's place in the macro; the frame renumbers the rows as they are moved or
        /// deleted.
        /// </summary>
        public int CmdIndex
        {
            get { return _cmdIndex; }
            set
            {
                _cmdIndex = value;
                RaisePropertyChanged("CmdIndex");
            }
        }

        /// <summary>
        /// Whether recorded commands go in after this row; set from the view, it tells the recorder.
        /// </summary>
        public bool IsInsertionPoint
        {
            get { return _isInsertionPoint; }
            set
            {
                SetIsInsertionPoint(value);
                SetInsertionPoint?.Invoke(value, _cmdIndex);
            }
        }

        /// <summary>
        /// Marks or unmarks the row as the insertion point without telling the recorder.
        /// </summary>
        public void SetIsInsertionPoint(bool isInsertionPoint)
        {
            _isInsertionPoint = isInsertionPoint;
            RaisePropertyChanged("IsInsertionPoint");
        }

        /// <summary>
        /// Setting the text compiles it and stores both forms in the macro.
        /// </summary>
        public string CommandText
        {
            get { return _commandText; }
            set
            {
                _commandText = value;
                CmdVMHelper.SetCmdInMacro(_macroSubroomPair, _cmdIndex, _roomResources, value, _platform, _editor, _kernel);
                UpdateStatus();
                RaisePropertyChanged("CommandText");
                RaisePropertyChanged("HintText");
            }
        }

        public string CommandStatus
        {
            get { return _commandStatus; }
            set
            {
                _commandStatus = value;
                RaisePropertyChanged("CommandStatus");
            }
        }

        /// <summary>
        /// The words that may follow the text typed so far.
        /// </summary>
        public IEnumerable<string> HintText
        {
            get
            {
                var predictions = SuggestionsGenerator.Parse(_commandText, _kernel, _roomResources, null, _platform, _editor, _macroSubroomPair);
                return predictions != null ? predictions.Item1 : new List<string>();
            }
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

        public bool IsBeingEdited { get; set; }

        /// <summary>
        /// Opens the guided command editor on this row.
        /// </summary>
        public ICommand EditCommand
        {
            get
            {
                if (_editCommand == null)
                {
                    _editCommand = new RelayCommand(param => ExecuteEditCommand(param), param => true);
                }
                return _editCommand;
            }
        }

        /// <summary>
        /// Reads the text again from the macro, as a command that names another macro changes with
        /// it.
        /// </summary>
        public void ForceCmdTextUpdate()
        {
            _commandText = CmdVMHelper.GetCmdFromMacro(_macroSubroomPair.Macro, _cmdIndex, _roomResources, _platform, _kernel);
            UpdateStatus();
            RaisePropertyChanged("CommandText");
        }

        /// <summary>
        /// A macro's command belongs to no event.
        /// </summary>
        public void ChangeEventId(uint newEventId)
        {
        }

        private void UpdateStatus()
        {
            CmdEditorStatus status;
            if (string.IsNullOrWhiteSpace(_commandText))
            {
                status = CmdEditorStatus.Empty;
            }
            else
            {
                status = BinaryProcessor.ValidateStringCommand(_commandText, _roomResources, null, _platform, _editor, _macroSubroomPair, null, _kernel) ? CmdEditorStatus.Valid : CmdEditorStatus.Invalid;
            }
            CommandStatus = EnumDescription.GetDescription(status);
        }

        private void ExecuteEditCommand(object param)
        {
            var savedCommandStatus = CommandStatus;
            CommandStatus = EnumDescription.GetDescription(CmdEditorStatus.EditMode);
            using (var editor = new View.CmdEditorDlg(_commandText, _kernel, _roomResources, _platform, _editor, _macroSubroomPair, null) { Owner = Application.Current.MainWindow })
            {
                if (editor.ShowDialog().GetValueOrDefault())
                {
                    CommandText = editor.Command;
                }
                else
                {
                    CommandStatus = savedCommandStatus;
                }
            }
        }
    }
}
