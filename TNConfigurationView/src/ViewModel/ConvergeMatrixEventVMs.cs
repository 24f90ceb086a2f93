/*
 * Two view models that edit the converge matrix events of one audio configuration and the commands
 * inside each event. ConvergeMatrixEventsVM reads the event list from a Config, sorts it by
 * EventID and exposes it for binding, with modal dialogs to add or edit an event and a delete
 * action. Selecting an event builds one ConvMatrixEvtCmdVM per entry of that event's CommandList.
 * Each command VM shows a local command as text converted from its binary CCommand, or a remote
 * command as plain text checked against a CALL/EXECUTE pattern, and reports an Empty/Valid/Invalid
 * status with hint lines from an error reporter. Commands are changed in place in the event's
 * list, and after every add, delete or move the list VM rebuilds all command VMs so each stored
 * index again matches its position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

using Slf;
using Common;
using Common.Interfaces;
using TNKernelManager;
using Model;
using Model.Interfaces;
using ZalviVio;
using ViewModelSupport;
using MacroCommandCompiler;
using MacroCommandCompiler.Processors;
using MacroCommandCompiler.View;
using TNConfigurationView.View;
using GRConfigurationView.View;
using RmrProtocol_V10;

namespace TNConfigurationView.ViewModel
{
    #region ---------------------============== ConvMatrixEvtCmdVM ==============-------------------------
    /// <summary>
    /// Wraps the command at one fixed position of an event's CommandList and edits it in place
    /// through that shared list.
    /// </summary>
    public class ConvMatrixEvtCmdVM : ViewModelBase, IUtahCommandVM, IMainViewVM
    {
        private readonly IRoomResources _roomResources ;
        /// <summary>
        /// Position of the wrapped command in the event's CommandList when this VM was built. It is
        /// not updated when the list changes, so the owner rebuilds the VMs after each reorder or
        /// removal.
        /// </summary>
        private readonly uint _cmdIndex;
        
        private ICommand _editCommand;
        private ConvergeMatrixEvent _eventToEdit;
        /// <summary>
        /// The same command object held in the event's list, so setters here change the event
        /// directly.
        /// </summary>
        private ConvMatrixEvtCommand _cachedCMXECommand;
        /// <summary>
        /// Starts as Empty, and the constructor's status check sets it again.
        /// </summary>
        private CmdEditorStatus _cmdStatus = CmdEditorStatus.Empty;
        private readonly Kernel _kernel;
        private bool isBeingEdited = false;

        /// <summary>
        /// Collects the errors and warnings of the latest validation. HintText and
        /// ShowCommandTextHint read from it.
        /// </summary>
        private IErrorReporter _reporter;
        /// <summary>
        /// Text form of a local command. It stays empty until the CommandText getter converts the
        /// binary command or a value is set.
        /// </summary>
        private string _cachedLocalCommand = string.Empty ;
        /// <summary>
        /// Accepts CALL or EXECUTE, in three letter cases, followed by whitespace and digits. The
        /// named groups show which keyword matched and capture the number.
        /// </summary>
        private readonly string remoteCmdValidationExp = @"(\s*)((?<macro>call|Call|CALL)|(?<preset>EXECUTE|execute|Execute))(\s+)(?<number>[0-9]+)" ;
        private readonly IEnumerable<TimpCommandId> _allowedCommands = new TimpCommandId[]{
            TimpCommandId.CALL ,
            TimpCommandId.EXECUTE };

        /// <summary>
        /// Creates the error reporter that every other constructor relies on through chaining.
        /// </summary>
        public ConvMatrixEvtCmdVM()
        {
            _reporter = new ErrorListener() ;
        }

        /// <summary>
        /// Rejects a missing room with an InvalidOperationException before any command is read,
        /// because the text conversions need the room resources.
        /// </summary>
        private ConvMatrixEvtCmdVM(IRoomResources roomModel) : this()
        {
            if (roomModel == null)
                throw new InvalidOperationException("Did not receive a physical room object");

            _roomResources = roomModel;
        }

        /// <summary>
        /// cmdIndex must be a valid position in theEvent.CommandList, since the command is read
        /// from there at once. The status is then computed, and a local command reports Empty
        /// because its text has not been converted yet.
        /// </summary>
        public ConvMatrixEvtCmdVM(ConvergeMatrixEvent theEvent, int cmdIndex, Kernel kernel, 
            IRoomResources roomModel) : this(roomModel)
        {
            _eventToEdit = theEvent;
            _kernel = kernel;
            _cmdIndex = (uint)cmdIndex;
            _cachedCMXECommand = _eventToEdit.CommandList[cmdIndex];
            UpdateCommandStatus();
        }


        public bool IsBeingEdited
        {
            get { return isBeingEdited; }
            set { isBeingEdited = value; }
        }

        public string TargetDevice
        {
            get { return _cachedCMXECommand.TargetDevice; }
            set { _cachedCMXECommand.TargetDevice = value; }
        }

        public bool IsLocalTarget
        {
            get { return _cachedCMXECommand.IsLocalTarget; }
        }

        /// <summary>
        /// Local commands are shown as text converted from the binary CCommand. Remote commands are
        /// shown as the stored text. With no command the value is an empty string.
        /// </summary>
        public string CommandText
        {
            get
            {
                if (_cachedCMXECommand != null)
                {
                    if (_cachedCMXECommand.IsLocalTarget)
                    {
                        // The conversion runs only while the cache is blank. The status is then
                        // checked again, because the constructor saw an empty cache and reported
                        // Empty.
                        if (string.IsNullOrWhiteSpace(_cachedLocalCommand))
                        {
                            _cachedLocalCommand = BinaryProcessor.BinaryCmdToString(_cachedCMXECommand.Command, _roomResources, UtahPlatforms.Telvevan) ;
                            UpdateCommandStatus();
                        }
                        return _cachedLocalCommand;
                    }
                    else
                    {
                        return _cachedCMXECommand.TextCommand;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
            // The text is cached before branching, even for remote commands. For a local command
            // the binary is replaced only when parsing returns a command. If parsing fails, the
            // old binary stays but the cached text holds the new input, so validation reports it
            // as Invalid.
            set
            {
                _cachedLocalCommand = value;

                if (_cachedCMXECommand.IsLocalTarget)
                {
                    var newCommand = BinaryProcessor.ToCCommand(_cachedLocalCommand, _roomResources, _reporter, UtahPlatforms.Telvevan, CmdEditorSupported.Timp);
                    if (newCommand != null) _cachedCMXECommand.Command = new CCommand(newCommand);
                }
                else
                {
                    _cachedCMXECommand.TextCommand = value;
                }
                UpdateCommandStatus();
                RaisePropertyChanged("CommandText");
            }
        }

        public uint CmdIndex
        {
            get { return _cmdIndex; }
        }

        public ICommand EditCommand
        {
            get
            {
                if (_editCommand == null)
                {
                    _editCommand = new RelayCommand(
                        param => ExecuteEditCommand(param),
                        param => CanExecuteEditCommand(param)
                        );
                }
                return _editCommand;
            }
        }

        /// <summary>
        /// Exposes the status as its enum description text. The setter maps a description back to
        /// the enum value and notifies the hint properties as well.
        /// </summary>
        public string CommandStatus
        {
            get
            {
                return Common.Converters.EnumDescription.GetDescription(_cmdStatus);
            }
            set
            {
                _cmdStatus = Common.Converters.EnumDescription.ValueOf<CmdEditorStatus>(value);
                RaisePropertyChanged("CommandStatus") ;
                RaisePropertyChanged("ShowCommandTextHint");
                RaisePropertyChanged("HintText");
            }
            
        }

        #region ---  IUtahCommandVM ---
        
        /// <summary>
        /// Validation is already done by UpdateCommandStatus on every text change, so this member
        /// has no body.
        /// </summary>
        public void ForceValidation() 
        {
        }
        
        #endregion

        #region --- IMainViewVM

        /// <summary>
        /// Makes the view read CommandText again, which converts a local binary command if the
        /// cache is still blank.
        /// </summary>
        public void ForceCmdTextUpdate()
        {
            RaisePropertyChanged("CommandText");

        }

        public void EnterView()
        {
        }

        public void ExitView()
        {
        }

        #endregion

        
        #region --- Support Methods ---

        private bool CanExecuteEditCommand(object param)
        {
            return true;
        }

        /// <summary>
        /// An Invalid command opens the editor in EditMode with a blank text, so the user starts
        /// over. The dialog is modal and owned by the main window.
        /// </summary>
        private void ExecuteEditCommand(object e)
        {
            if (_cmdStatus == CmdEditorStatus.Invalid)
            {
                _cmdStatus = CmdEditorStatus.EditMode ;
                _cachedLocalCommand = string.Empty ;
            }
            var dlg = new CmdEditorDlg(_cachedLocalCommand, _kernel, _roomResources, UtahPlatforms.Telvevan, CmdEditorSupported.Timp)
            {
                Owner = System.Windows.Application.Current.MainWindow,
            };
            dlg.ShowDialog();
            // Assigning through CommandText runs the conversion, validation and notification for
            // the accepted text.
            if (dlg.DialogResult == true)
            {
                CommandText = dlg.Command;
            }
        }

        /// <summary>
        /// Clears the reporter first, so the hints show only the messages from this run.
        /// </summary>
        private void UpdateCommandStatus()
        {
            _reporter.ClearAll();

            if (_cachedCMXECommand.IsLocalTarget)
            {
                // Local commands are validated from the cached text, not the binary. Blank or
                // whitespace-only text counts as Empty.
                if (string.IsNullOrWhiteSpace(_cachedLocalCommand))
                {
                    _cmdStatus = CmdEditorStatus.Empty ;
                }
                else if (BinaryProcessor.ValidateStringCommand(_cachedLocalCommand, _roomResources, _reporter, UtahPlatforms.Telvevan, CmdEditorSupported.Timp))
                {
                    _cmdStatus = CmdEditorStatus.Valid;
                }
                else
                {
                    _cmdStatus = CmdEditorStatus.Invalid;
                }
            }
            else
            {
                // Remote commands are checked against the stored text, so a remote command that
                // was only loaded is checked too.
                if (string.IsNullOrWhiteSpace(_cachedCMXECommand.TextCommand))
                {
                    _cmdStatus = CmdEditorStatus.Empty;
                }
                else if (ValidateRemoteCmd(_cachedCMXECommand.TextCommand))
                {
                    _cmdStatus = CmdEditorStatus.Valid;
                }
                else
                {
                    _cmdStatus = CmdEditorStatus.Invalid;
                }
            }
            // The hint properties depend on the reporter that was just filled, so they are
            // notified together with the status.
            RaisePropertyChanged("CommandStatus");
            RaisePropertyChanged("ShowCommandTextHint");
            RaisePropertyChanged("HintText");
        }

        /// <summary>
        /// Only the number range is checked beyond the pattern. For example "call 255" passes,
        /// "call 300" fails the 1 to 255 range, "Execute 12" passes, "execute 33" fails the 1 to 32
        /// range, and "cAll 5" fails because it matches no keyword form.
        /// </summary>
        private bool ValidateRemoteCmd( string testStr )
        {
            Regex rgx = new Regex( remoteCmdValidationExp ) ;
            // Match searches the whole string, so the pattern can succeed on a part of the text
            // that follows other characters.
            Match m = rgx.Match( testStr ) ;
            if ( m.Success )
            {
                try
                {
                    // A number too large for UInt16, such as "CALL 70000", makes the conversion
                    // throw. The catch below logs this and returns false.
                    UInt16 num = Convert.ToUInt16(m.Groups["number"].Value) ;
                    if (m.Groups["macro"].Length > 0)
                    {
                        if ((num >= 1) && (num <= 255))
                        {
                            return true;
                        }
                    }
                    else if (m.Groups["preset"].Length > 0)
                    {
                        if ((num >= 1) && (num <= 32))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[ConvMatrixEvtCmdVM][ValidateRemoteCmd] Error {0} ",
                        ex.ToString());
                    return false;
                }
            }
            return false;
        }

        #endregion

    #region --- IUtahCommandVM (continued) ---
    /// <summary>
    /// Gives the interface a signed copy of the unsigned index.
    /// </summary>
    int IUtahCommandVM.CmdIndex
    {
       get { return (int) _cmdIndex; }
    }

    public bool ShowCommandTextHint
    {
      get
      {
          return _reporter != null && (_reporter.HasErrors || _reporter.HasWarnings);
      }
    }

    /// <summary>
    /// Errors are listed first, then warnings. Without a reporter the list is empty.
    /// </summary>
    public IEnumerable<string> HintText
    {
      get
      {
        if (_reporter != null)
        {
          var strings = new List<string>();

          if (_reporter.HasErrors)
          {
            foreach (var error in _reporter.Errors)
            {
              strings.Add(error);
            }
          }

          if (_reporter.HasWarnings)
          {
            foreach (var warning in _reporter.Warnings)
            {
              strings.Add(warning);
            }
          }
          return strings;
        }
        return new List<string>();
      }
    }
    #endregion


        public void ChangeEventId(uint newEventId)
        {
        }
    }
    #endregion





    #region ---------------------============== ConvergeMatrixEventsVM ==============-------------------------
    /// <summary>
    /// Owns the event list of one configuration, the selected event, and the command VMs built for
    /// that event.
    /// </summary>
    public class ConvergeMatrixEventsVM : ViewModelBase
    {
        private readonly Kernel _kernel;
        private readonly PhysicalRoom _physRoom;
        private readonly Subroom _subroom;
        /// <summary>
        /// Source and store of the events. Every event change goes through it, and the list is then
        /// read back from it.
        /// </summary>
        private readonly Config _config;

        #region --- Fields ---
        private ICommand _addEventCommand;
        private ICommand _deleteEventCommand ;
        private ICommand _editEventCommand;
        private ConvergeMatrixEvent _selectedEvent;

        private ICommand _addLocalCommand ;
        private ICommand _addRemoteCommand;
        private ICommand _deleteCommand ;
        private ICommand _moveUpCmd ;
        private ICommand _moveDownCmd ;

        private ConvMatrixEvtCmdVM _selectedCmd;
        /// <summary>
        /// One VM per command of the selected event, in list order. It stays null until an event is
        /// first selected.
        /// </summary>
        private ObservableCollection<ConvMatrixEvtCmdVM> _cmdVMs;



        #endregion

        /// <summary>
        /// Sorted copy of the configuration's events, replaced after each add, edit or delete.
        /// </summary>
        private  List<ConvergeMatrixEvent> _events;
        private ObservableCollection<ConvergeMatrixEvent> _convergeMatrixEventsOC;

        /// <summary>
        /// Sorts the events by EventID before wrapping them, so the view shows them in ascending
        /// order.
        /// </summary>
        public ConvergeMatrixEventsVM(Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config)
        {
            _kernel = kernel;
            _physRoom = physRoom;
            _subroom = subroom;
            _config = config;

            _events = config.GetConvergeMatrixEventsList();
            _events.Sort(OrderByKey);
            _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events); 
        }

        /// <summary>
        /// Picks the active kernel in Normal edit mode and the running-values kernel in any other
        /// mode, then finds the room, subroom and audio configuration by their IDs.
        /// </summary>
        public ConvergeMatrixEventsVM(KernelMgr kernelMgr, uint physRoomID, uint subroomID, uint configID, uint editMode)
        {
            IKernelWrapper _kernelWrapper = null;

            if ((EEditMode)editMode == EEditMode.Normal)
            {
                _kernelWrapper = kernelMgr.ActiveKernelWrapper;
            }
            else
            {
                _kernelWrapper = kernelMgr.RunningValuesWrapper;
            }

            Kernel kernel = _kernelWrapper.TheKernel;
            PhysicalRoom physRoom = kernel.GetPhysicalRoom(physRoomID);
            Subroom subroom = physRoom.GetSubroom(subroomID);
            Config config = subroom.GetAudioConfiguration(configID);

            _kernel = kernel;
            _physRoom = physRoom;
            _subroom = subroom;
            _config = config;

            _events = config.GetConvergeMatrixEventsList();
            _events.Sort(OrderByKey);
            _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events);
        }

        public IEnumerable<ConvergeMatrixEvent> Events
        {
            get { return _convergeMatrixEventsOC; }
            
        }

        /// <summary>
        /// Choosing an event detaches the previous event's handler and builds a new command
        /// collection, with indexes 0 to n-1 in list order. Setting null clears the commands and
        /// the selected command. "Commands" is raised because the collection object may have
        /// changed.
        /// </summary>
        public ConvergeMatrixEvent SelectedEvent
        {
            get { return _selectedEvent; }
            set
            {
                if (value != null)
                {
                    if (_selectedEvent != null)
                    {
                        _cmdVMs.Clear();
                        _selectedEvent.PropertyChanged -= this._eventToEdit_PropertyChanged;
                        _selectedEvent = null;
                    }
                    _selectedEvent = value;
                    _cmdVMs = new ObservableCollection<ConvMatrixEvtCmdVM>();
                    int ndx = 0;
                    foreach (ConvMatrixEvtCommand cmd in _selectedEvent.CommandList)
                    {
                        _cmdVMs.Add(new ConvMatrixEvtCmdVM(_selectedEvent, ndx++, _kernel, _physRoom) );
                    }
                }
                else
                {
                    _cmdVMs.Clear();
                    _selectedEvent = null;
                    _selectedCmd = null;
                }
                RaisePropertyChanged("SelectedEvent");
                RaisePropertyChanged("Commands");
             }
         }


        #region --- Commands ---
        /// <summary>
        /// The RelayCommand properties below are created on first read and the same object is
        /// reused after that.
        /// </summary>
        public ICommand AddEventCmd
        {
            get
            {
                if (_addEventCommand == null)
                {
                    _addEventCommand = new RelayCommand(
                        param => ExecuteAddEventCommand(param),
                        param => CanExecuteAddEventCommand(param)
                        );
                }
                return _addEventCommand;
            }
        }

        public ICommand DeleteEventCmd
        {
            get
            {
                if (_deleteEventCommand == null)
                {
                    _deleteEventCommand = new RelayCommand(
                        param => ExecuteDeleteEventCommand(param),
                        param => CanExecuteDeleteEventCommand(param)
                        );
                }
                return _deleteEventCommand;
            }
        }

        public ICommand EditEventCmd
        {
            get
            {
                if (_editEventCommand == null)
                {
                    _editEventCommand = new RelayCommand(
                        param => ExecuteEditEventCommand(param),
                        param => CanExecuteEditEventCommand(param)
                        );
                }
                return _editEventCommand;
            }
        }



        //===   Commands for Commands ===

        public ICommand AddLocalCmd
        {
            get
            {
                if (_addLocalCommand == null)
                {
                    _addLocalCommand = new RelayCommand(
                        param => ExecuteAddLocalCommand(param),
                        param => CanExecuteAddCommand(param)
                        );
                }
                return _addLocalCommand;
            }
        }

        public ICommand AddRemoteCmd
        {
            get
            {
                if (_addRemoteCommand == null)
                {
                    _addRemoteCommand = new RelayCommand(
                        param => ExecuteAddRemoteCommand(param),
                        param => CanExecuteAddCommand(param)
                        );
                }
                return _addRemoteCommand;
            }
        }

        /// <summary>
        /// Returns null when no event is selected. The setter ignores null values and does nothing
        /// without a selection.
        /// </summary>
        public string Description
        {
            get { return _selectedEvent != null ? _selectedEvent.Description : null; }
            set { if (value != null && _selectedEvent != null) _selectedEvent.Description = value; }
        }

        /// <summary>
        /// Reads and writes the event's Description, in the same way as the Description property.
        /// </summary>
        public string Name
        {
            get { return _selectedEvent != null ? _selectedEvent.Description : null; }
            set { if (value != null && _selectedEvent != null) _selectedEvent.Description = value; }
        }

        public ObservableCollection<ConvMatrixEvtCmdVM> Commands
        {
            get
            {
                return _cmdVMs;
            }
        }

        public ConvMatrixEvtCmdVM SelectedCmd
        {
            get { return _selectedCmd; }
            set
            {
                _selectedCmd = value;
                RaisePropertyChanged("SelectedCmd");
            }
        }

        /// <summary>
        /// True only while an event is selected.
        /// </summary>
        public bool CommandListEnabled
        {
            get { return _selectedEvent != null; }
        }

        public ICommand DeleteCmd
        {
            get
            {
                if (_deleteCommand == null)
                {
                    _deleteCommand = new RelayCommand(
                        param => ExecuteDeleteCommand(param),
                        param => CanExecuteDeleteCommand(param)
                        );
                }
                return _deleteCommand;
            }
        }

        public ICommand MoveUpCmd
        {
            get
            {
                if (_moveUpCmd == null)
                {
                    _moveUpCmd = new RelayCommand(
                        param => ExecuteMoveUpCommand(param),
                        param => CanExecuteMoveCmdUp(param)
                        );
                }
                return _moveUpCmd;
            }
        }

        public ICommand MoveDownCmd
        {
            get
            {
                if (_moveDownCmd == null)
                {
                    _moveDownCmd = new RelayCommand(
                        param => ExecuteMoveDownCommand(param),
                        param => CanExecuteMoveCmdDown(param)
                        );
                }
                return _moveDownCmd;
            }
        }
        #endregion


        #region --- Commands Support Methods ---

        /// <summary>
        /// Proposes a new event ID, lets the user confirm it in a dialog, adds the event with no
        /// action command, and selects it.
        /// </summary>
        private void ExecuteAddEventCommand(object e)
        {
            List<ConvergeMatrixEvent> eventsList = _config.GetConvergeMatrixEventsList();
            // An empty list keeps the proposal at 1.
            uint eventId = 1;
            List<uint> eventsIdsList = new List<uint>();
            eventsIdsList = eventsList.Select(custEvntObject => custEvntObject.EventID).ToList();

            if (eventsList != null && eventsList.Count > 0)
            {
                // Starts from the ID of the last event as the configuration returns it, then steps
                // up while the ID is taken and wraps from 255 to 1. For example, IDs {1,2,3} give
                // 4, and IDs {254,255} with 255 last give 256, which wraps to 1. With 255 events
                // the loop does not run and the last ID is proposed.
                eventId = eventsList.Last().EventID;
                while (eventsIdsList.Contains(eventId) && eventsList.Count < 255)
                {
                    eventId++;
                    if (eventId > 255)
                    {
                        eventId = 1;
                    }
                }
            }

           AddCustomEventDialog dlg = new AddCustomEventDialog(eventId, eventsIdsList)
           {
             Title= Properties.Resources.AddEvent,
             Owner = System.Windows.Application.Current.MainWindow
           };
            dlg.ShowDialog();

            if (dlg.DialogResult == true)
            {
               // The dialog's name field is read as the numeric event ID, and Convert.ToUInt32
               // throws if the text is not a number in range.
               uint newEventId = Convert.ToUInt32(dlg.CustomEventName);
               string newEventDescr = dlg.CustomEventDescription;
               CCommand actionCommand = null; 
                try
                {
                    _config.AddConvergeMatrixEvent(newEventId, newEventDescr, actionCommand);
                    ConvergeMatrixEvent newCustEv = _config.GetConvergeMatrixEvent(newEventId);
                    // Selecting the new event builds its (empty) command list in the view.
                    this.SelectedEvent = newCustEv;
                }
                catch (Exception ex)
                {
                    LoggerService.GetLogger().Error("[ConvergeMatrixEventsVM][ExecuteAddEventCommand] Error {0} ",
                        ex.ToString());
                    // The failure is logged and rethrown, so the event list below is not
                    // refreshed.
                    throw;
                }
                
                _events = _config.GetConvergeMatrixEventsList();
                  _events.Sort(OrderByKey);

                // A new collection object replaces the old one, so "Events" must be raised for
                // bindings to read it.
                _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events); 
                RaisePropertyChanged("Events");
            }               
        }

        /// <summary>
        /// Deletes only when the parameter is an event that the configuration still holds, then
        /// reloads and sorts the list.
        /// </summary>
        private void ExecuteDeleteEventCommand(object e)
        {
            ConvergeMatrixEvent devEvent = e as ConvergeMatrixEvent;
            if (devEvent != null)
            {
                if (_config.GetConvergeMatrixEvent(devEvent.EventID) != null)
                {
                    _config.DeleteConvergeMatrixEvent(devEvent.EventID);
                    _events = _config.GetConvergeMatrixEventsList();
                    _events.Sort(OrderByKey);

                    _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events);  
                    RaisePropertyChanged("Events");
                }
            }
        }

        /// <summary>
        /// The dialog receives the existing event and all taken IDs. On OK the event is updated
        /// under its old ID with the new ID and description, and the list is reloaded and sorted.
        /// </summary>
        private object ExecuteEditEventCommand(object param)
        {
            List<ConvergeMatrixEvent> eventsList = _config.GetConvergeMatrixEventsList();
            ConvergeMatrixEvent devEvent = param as ConvergeMatrixEvent;
            if (devEvent != null)
            {
                if (_config.GetConvergeMatrixEvent(devEvent.EventID) != null)
                {
                    List<uint> eventsIdsList = new List<uint>();
                    eventsIdsList = eventsList.Select(custEvntObject => custEvntObject.EventID).ToList();
         
                    AddCustomEventDialog dlg = new AddCustomEventDialog(devEvent, eventsIdsList)
                    {
                        Title = Properties.Resources.EditEvent,
                        Owner = System.Windows.Application.Current.MainWindow
                    };
                    dlg.ShowDialog();

                    if (dlg.DialogResult == true)
                    {
                        _config.UpdateConvergeMatrixEventInfo(devEvent.EventID, Convert.ToUInt32(dlg.CustomEventName), dlg.CustomEventDescription);

                        _events = _config.GetConvergeMatrixEventsList();
                        _events.Sort(OrderByKey);
                        _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events);  
                        RaisePropertyChanged("Events");
                    }               
                }
            }
            return null;
        }
 
        /// <summary>
        /// Orders events by ascending EventID; equal IDs compare as 0.
        /// </summary>
        private int OrderByKey(ConvergeMatrixEvent e1, ConvergeMatrixEvent e2)
        {
            if (e1.EventID > e2.EventID)
            {
                return 1;
            }
            else if (e1.EventID == e2.EventID)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Editing is allowed only for an event that the configuration still holds.
        /// </summary>
        private bool CanExecuteEditEventCommand(object param)
        {
            ConvergeMatrixEvent devEvent = param as ConvergeMatrixEvent;
            if (devEvent != null)
            {
                if (_config.GetConvergeMatrixEvent(devEvent.EventID) != null)
                {
                    return true;
                }                
            }
            return false;
        }

        private bool CanExecuteAddEventCommand(object e)
        {
             return true ;
        }

        /// <summary>
        /// Deleting uses the same rule as editing: the parameter must be an event the configuration
        /// still holds.
        /// </summary>
        private bool CanExecuteDeleteEventCommand(object e)
        {
            ConvergeMatrixEvent devEvent = e as ConvergeMatrixEvent;
            if (devEvent != null)
            {
                if (_config.GetConvergeMatrixEvent(devEvent.EventID) != null)
                {
                    return true;
                }
            }
            return false;
        }

        private void ExecuteAddLocalCommand(object e)
        {
            AddNewCommand(true) ;
        }

        private void ExecuteAddRemoteCommand(object e)
        {
            AddNewCommand(false);
        }

        /// <summary>
        /// Removes by the selected VM's stored index, then rebuilds all VMs so the remaining
        /// indexes close the gap.
        /// </summary>
        private void ExecuteDeleteCommand(object e)
        {
            if (_selectedEvent != null && _selectedCmd != null)
            {
                _selectedEvent.CommandList.RemoveAt((int)_selectedCmd.CmdIndex);
                RefreshCommandsList();
            }
        }

        /// <summary>
        /// Commands can only be added while an event is selected.
        /// </summary>
        private bool CanExecuteAddCommand(object e)
        {
            if (_selectedEvent == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Needs both a selected event and a selected command.
        /// </summary>
        private bool CanExecuteDeleteCommand(object e)
        {
            if (_selectedEvent == null)
            {
                return false;
            }

            if (_selectedCmd == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Finds the position by searching the VM list. With three commands, positions 0 and 1 can
        /// move down and position 2 cannot.
        /// </summary>
        private bool CanExecuteMoveCmdDown(object param)
        {
            if (_selectedEvent == null)
            {
                return false;
            }

            if (_selectedCmd != null)
            {
                int ndx = _cmdVMs.IndexOf(_selectedCmd) ;
                if ((ndx >= 0) && (_cmdVMs.Count > 1) && (ndx < _cmdVMs.Count - 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the stored CmdIndex instead of searching. Position 0 cannot move up, and any later
        /// position within the list can.
        /// </summary>
        private bool CanExecuteMoveCmdUp(object param)
        {
            if (_selectedEvent == null)
            {
                return false;
            }

            if (_selectedCmd != null)
            {
                if ((_selectedCmd.CmdIndex < _cmdVMs.Count) && (_selectedCmd.CmdIndex > 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Relies on the CanExecute rule that the index is above 0. For example, with [A,B,C] and C
        /// at 2, removal gives [A,B] and inserting at 1 gives [A,C,B]. The rebuilt VM at 1 (C) is
        /// then selected.
        /// </summary>
        private void ExecuteMoveUpCommand(object param)
        {

            if (_selectedCmd != null)
            {
                int ndx = (int)_selectedCmd.CmdIndex ;
                List<ConvMatrixEvtCommand> cmdList = _selectedEvent.CommandList;
                ConvMatrixEvtCommand tmp = cmdList[ndx];

                
                cmdList.RemoveAt((int)_selectedCmd.CmdIndex);
                cmdList.Insert(ndx - 1, tmp);
                RefreshCommandsList();
                this.SelectedCmd = Commands[ndx - 1];
                RaisePropertyChanged("SelectedCmd");
            }
        }

        /// <summary>
        /// With [A,B,C] and A at 0, removal gives [B,C] and inserting at 1 gives [B,A,C]. The
        /// rebuilt VM at 1 (A) is selected, and the CanExecute rule keeps the index below the last
        /// position.
        /// </summary>
        private void ExecuteMoveDownCommand(object param)
        {
            if (_selectedCmd != null)
            {
                int ndx = (int)_selectedCmd.CmdIndex ;
                List<ConvMatrixEvtCommand> cmdList = _selectedEvent.CommandList;
                ConvMatrixEvtCommand tmp = cmdList[ndx];

                cmdList.RemoveAt((int)_selectedCmd.CmdIndex);
                cmdList.Insert(ndx + 1, tmp);
                RefreshCommandsList();
                this.SelectedCmd = Commands[ndx + 1];
                RaisePropertyChanged("SelectedCmd");
            }
        }

        private void ExecuteGuideMeCommand(object param)
        {
        }


        private void Commands_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }


        /// <summary>
        /// Forwards an event's property change under the same name, so bindings on this VM refresh.
        /// </summary>
        private void _eventToEdit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }


        /// <summary>
        /// New VMs take their index from the current list order and read the commands again. Old
        /// VMs are discarded, since their stored indexes may no longer match.
        /// </summary>
        private void RefreshCommandsList()
        {
            _cmdVMs.Clear();
            int ndx = 0;
            foreach (ConvMatrixEvtCommand cmd in _selectedEvent.CommandList)
            {
                _cmdVMs.Add(new ConvMatrixEvtCmdVM(_selectedEvent, ndx++, _kernel, _physRoom));
            }
        }



        /// <summary>
        /// Local commands get the target "LOCAL" and remote ones an empty target. Both start with
        /// empty text and an empty CCommand.
        /// </summary>
        private void AddNewCommand(bool addLocalCmd)
        {
            string targetDevice = "" ;
            if (addLocalCmd)
            {
                targetDevice = "LOCAL";
            }
            if (_selectedEvent != null)
            {
                List<ConvMatrixEvtCommand> cmdList = _selectedEvent.CommandList ;
                // The old count is the position of the appended command, so it indexes the new VM
                // after the rebuild.
                int newNdx = cmdList.Count;

                var newCmd = new ConvMatrixEvtCommand(targetDevice, addLocalCmd, string.Empty, new CCommand());
                cmdList.Add(newCmd);

                RefreshCommandsList();

                // The field is set directly, so SelectedCmd is raised by hand after Commands.
                _selectedCmd = _cmdVMs[newNdx];
                RaisePropertyChanged("Commands");
                RaisePropertyChanged("SelectedCmd");
             }
        }

        #endregion ~ Support Methods
    }

    #endregion ~ ConvergeMatrixEventsVM
}
