using System;
using System.Collections.Generic;
using System.Windows.Input;
using Common;
using Common.Converters;
using MacroCommandCompiler.Processors;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using ViewModelSupport;
using ZalviVio;
using static Common.Utahsystem;

namespace MacroCommandCompiler.ViewModel
{
    /// <summary>
    /// The command a configuration runs on one event of one object (a pin going high or low, a
    /// timer): its text and its compiled binary form are kept as the configuration's event action,
    /// or the room's where no configuration is given (a running room's timers).
    /// </summary>
    public class ConfigCmdVM : ViewModelBase, IUtahCommandVM
    {
        private readonly Config _config;
        private readonly EEventType _eventType;
        private readonly Kernel _kernel;
        private readonly IRoomResources _roomModel;
        private readonly CmdEditorSupported _editor;
        private readonly UtahPlatforms _platform;
        private uint _eventId;
        private bool _isBeingEdited;
        private bool _showCommandTextHint;
        private string _commandStatus;
        private ICommand _editCommand;

        public ConfigCmdVM(Config config, uint eventId, EEventType eventType, Kernel kernel, IRoomResources roomModel, CmdEditorSupported editor = CmdEditorSupported.None, UtahPlatforms platform = UtahPlatforms.None)
        {
            _config = config;
            _eventId = eventId;
            _eventType = eventType;
            _kernel = kernel;
            _roomModel = roomModel;
            _editor = editor;
            _platform = platform;
            UpdateStatus();
        }

        /// <summary>
        /// Raised when the command's text box loses the focus, with the event the command is for.
        /// </summary>
        public event Action<ConfigCmdVM, EEventType> HighLowLostFocusEvent;

        /// <summary>
        /// The text as the configuration holds it.
        /// </summary>
        public string PlainCommandString
        {
            get { return (_config != null ? _config.GetEventAction(_eventType, _eventId) : _roomModel.GetEventAction(_eventType, _eventId)) ?? string.Empty; }
        }

        /// <summary>
        /// Setting the text compiles it and stores both forms as the event action; a text that
        /// does not compile is kept with an empty binary command.
        /// </summary>
        public string CommandText
        {
            get { return PlainCommandString; }
            set
            {
                string text = value ?? string.Empty;
                CCommand binaryCommand = BinaryProcessor.ToCCommand(text, _roomModel, null, _platform, _editor, null, _config, _kernel);
                if (_config != null)
                {
                    _config.UpdateEventAction(_eventType, _eventId, text);
                    _config.UpdateEventAction(_eventType, _eventId, binaryCommand ?? new CCommand());
                }
                else
                {
                    _roomModel.UpdateEventAction(_eventType, _eventId, text);
                    _roomModel.UpdateEventAction(_eventType, _eventId, binaryCommand ?? new CCommand());
                }
                UpdateStatus();
                RaisePropertyChanged("CommandText");
                RaisePropertyChanged("PlainCommandString");
            }
        }

        /// <summary>
        /// The compiled command, or null when the text does not compile.
        /// </summary>
        public CCommand BinaryCommand
        {
            get { return BinaryProcessor.ToCCommand(PlainCommandString, _roomModel, null, _platform, _editor, null, _config, _kernel); }
        }

        public int CmdIndex
        {
            get { return 0; }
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

        public IEnumerable<string> HintText
        {
            get
            {
                var predictions = SuggestionsGenerator.Parse(PlainCommandString, _kernel, _roomModel, null, _platform, _editor, null, _config);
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

        /// <summary>
        /// Editing ends when the text box loses the focus, which is reported to the listeners.
        /// </summary>
        public bool IsBeingEdited
        {
            get { return _isBeingEdited; }
            set
            {
                bool ended = _isBeingEdited && !value;
                _isBeingEdited = value;
                if (ended)
                {
                    HighLowLostFocusEvent?.Invoke(this, _eventType);
                }
            }
        }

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
        /// Takes the command of another event, as a preset takes the master's.
        /// </summary>
        public void StageCommand(ConfigCmdVM source)
        {
            CommandText = source.PlainCommandString;
        }

        /// <summary>
        /// Moves the event action to another object of the same event type.
        /// </summary>
        public void ChangeEventId(uint newEventId)
        {
            string text = PlainCommandString;
            if (_config != null)
                _config.DeleteEventAction(_eventType, _eventId);
            else
                _roomModel.DeleteEventAction(_eventType, _eventId);
            _eventId = newEventId;
            CommandText = text;
        }

        private void UpdateStatus()
        {
            string text = PlainCommandString;
            CmdEditorStatus status = string.IsNullOrWhiteSpace(text) ? CmdEditorStatus.Empty
                : BinaryProcessor.ValidateStringCommand(text, _roomModel, null, _platform, _editor, null, _config, _kernel) ? CmdEditorStatus.Valid : CmdEditorStatus.Invalid;
            CommandStatus = EnumDescription.GetDescription(status);
        }

        private void ExecuteEditCommand(object param)
        {
            using (var editor = new View.CmdEditorDlg(PlainCommandString, _kernel, _roomModel, _platform, _editor, null, _config))
            {
                if (editor.ShowDialog().GetValueOrDefault())
                {
                    CommandText = editor.Command;
                }
            }
        }
    }
}
