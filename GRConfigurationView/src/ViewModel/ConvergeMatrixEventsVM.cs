using Common;
using GRConfigurationView.Properties;
using GRConfigurationView.View;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;


namespace GRConfigurationView.ViewModel
{
    /// <summary>
    /// This class is a ViewModel for editing/displaying the matrix events and their commands
    /// </summary>
    public class ConvergeMatrixEventsVM : ViewModelSupport.ViewModelBase
    {
        #region member vars
 
        Model.Kernel _kernel;
        Config _config;
        private readonly ConfigurationsTabViewVM.ConfigMode _mode;
        private readonly Model.PhysicalRoom _physRoom;
        ICommand _addEventCommand, _deleteEventCommand, _editEventCommand;
        private ConvergeMatrixEvent _selectedEvent;

        // New commands VM members
        private ICommand _addLocalCommand, _addRemoteCommand, _deleteCommand, _moveUpCmd, _moveDownCmd;
        
        private ConvMatrixEvtCmdVM _selectedCmd;
        private ObservableCollection<ConvMatrixEvtCmdVM> _cmdVMs;

        private List<ConvergeMatrixEvent> _events;
        private ObservableCollection<ConvergeMatrixEvent> _convergeMatrixEventsOC;

        #endregion
           

        #region constructor

        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="kernel"></param>
        /// <param name="config"></param>
        /// <param name="mode"></param>
        public ConvergeMatrixEventsVM(Kernel kernel, Config config, ConfigurationsTabViewVM.ConfigMode mode)
        {
            _mode = mode;
            _kernel = kernel;
            _config = config;
         
            // The list comes straight from the config and is sorted in place; Events shows a copy
            // of it in an ObservableCollection, so later changes to the config are only seen after
            // the list is fetched again.
            _events = config.GetConvergeMatrixEventsList();
            // OrderByKey gives ascending EventID order. The sort is not stable, so events with
            // equal IDs come out in no fixed order.
            _events.Sort(OrderByKey);

            _physRoom = _kernel.GetSystemRoom();
       
            //Move to ObservableCollection so everything binds better
            _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events);

         }
        #endregion

        #region Properties

        /// <summary>
        /// List of events in the systemConfiguration
        /// </summary>
        public IEnumerable<ConvergeMatrixEvent> Events
        {
            get
            {
               return _convergeMatrixEventsOC;

            }
        }
        
        /// <summary>
        /// The select Event being edited
        /// </summary>
        public ConvergeMatrixEvent SelectedEvent
        {
            get
            {
                return _selectedEvent;
            }

            set
            {
                // A null value clears the command rows and the selected command but keeps the same
                // collection object. A non-null value always builds a new collection, so the
                // "Commands" notification below is what makes the view rebind.
                if (value != null)
                {
                    if (_selectedEvent != null)
                    {
                        _cmdVMs.Clear();
                        // This unhooks a handler, but no line shown here ever hooks
                        // _eventToEdit_PropertyChanged.
                        _selectedEvent.PropertyChanged -= _eventToEdit_PropertyChanged;
                        _selectedEvent = null;
                    }

                    _selectedEvent = value;
                    _cmdVMs = new ObservableCollection<ConvMatrixEvtCmdVM>();

                    // Each command VM is built from the event plus its position, so a row's
                    // CmdIndex is its index in CommandList. For three commands the indexes are 0,
                    // 1 and 2.
                    int queueIndex = 0;
                    foreach (ConvMatrixEvtCommand cmd in _selectedEvent.CommandList)
                    {
                        _cmdVMs.Add(new ConvMatrixEvtCmdVM(_selectedEvent, queueIndex++,  _kernel, _physRoom));
                    }

                }
                else
                {
                    if (_cmdVMs != null)
                        _cmdVMs.Clear();
                    _selectedEvent = null;
                    _selectedCmd = null;
                }
                RaisePropertyChanged("SelectedEvent");
                RaisePropertyChanged("Commands");

            }
        }

        /// <summary>
        ///  Adds an event to the empty row of the datagrid that is available so the user can edit the name and description of the event
        /// </summary>
        public ICommand AddEventCmd
        {
            get
            {
                if (_addEventCommand == null)
                    _addEventCommand = new RelayCommand(
                        param => ExecuteAddEventCommand(param),
                        param => CanExecuteAddEventCommand(param));
                return _addEventCommand;
            }
        }
        /// <summary>
        /// Removes the event from the SystemConfiguration
        /// </summary>
        public ICommand DeleteEventCmd
        {
            get
            {
                if (_deleteEventCommand == null)
                    _deleteEventCommand = new RelayCommand(
                        param => ExecuteDeleteEventCommand(param),
                        param => CanExecuteDeleteEventCommand(param));
                return _deleteEventCommand;
            }
        }
        /// <summary>
        /// Gives editing capablilities to the rows for that particular event
        /// </summary>
        public ICommand EditEventCmd
        {
            get
            {
                if (_editEventCommand == null)
                    _editEventCommand = new RelayCommand(
                        param => ExecuteEditEventCommand(param),
                        param => CanExecuteEditEventCommand(param));
                return _editEventCommand;
            }
        }

        /// <summary>
        /// Adds a new local command and the options that go along with the command.
        /// Also, will add new command and update view right away
        /// </summary>
        public ICommand AddLocalCmd
        {

            get
            {
                if (_addLocalCommand == null)
                    _addLocalCommand = new RelayCommand(
                        param => ExecuteAddLocalCommand(param),
                        param => CanExecuteAddCommand(param));
                return _addLocalCommand;
            }
        }

        public ICommand AddRemoteCmd
        {

            get
            {
                if (_addRemoteCommand == null)
                    _addRemoteCommand = new RelayCommand(
                        param => ExecuteAddRemoteCommand(param),
                        param => CanExecuteAddCommand(param));
                return _addRemoteCommand;
            }
        }



        /// <summary>
        /// Gets/Sets the description of the event
        /// </summary>
        public string Description
        {
            get
            {
                if (_selectedEvent != null)
                {
                    return _selectedEvent.Description;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    if (_selectedEvent != null)
                    {
                        _selectedEvent.Description = value;
                       
                    }
                }

            }
        }
        /// <summary>
        /// Gets/Sets the name of the event
        /// </summary>
        public string Name
        {
            get
            {
                if (_selectedEvent != null)
                {
                    // Name reads and writes Description, the same as the Description property
                    // does.
                    return _selectedEvent.Description;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    if (_selectedEvent != null)
                    {
                        _selectedEvent.Description = value;
                      
                    }
                }

            }
        }

        /// <summary>
        /// Gets the events commands VM list
        /// </summary>
        public ObservableCollection<ConvMatrixEvtCmdVM> Commands
        {
            get
            {
                return _cmdVMs;
            }
        }


        public ConvMatrixEvtCmdVM SelectedCmd
        {
            get
            {
                return _selectedCmd;
            }
            set
            {
                _selectedCmd = value;
                RaisePropertyChanged("SelectedCmd");
            }
        }

        public bool CommandListEnabled
        {
            get { return (_selectedEvent != null); }
        }

      
        /// <summary>
        /// Removes the selected cmdVM from the event
        /// </summary>
        public ICommand DeleteCmd
        {
            get
            {
                if (_deleteCommand == null)
                    _deleteCommand = new RelayCommand(
                        param => ExecuteDeleteCommand(param),
                        param => CanExecuteDeleteCommand(param));
                return _deleteCommand;
            }
        }
        /// <summary>
        /// Command that moves the cmd up within the list of commands
        /// </summary>
        public ICommand MoveUpCmd
        {
            get
            {
                if (_moveUpCmd == null)
                    _moveUpCmd = new RelayCommand(
                        param => ExecuteMoveUpCommand(param),
                        param => CanExecuteMoveCmdUp(param));
                return _moveUpCmd;
            }
        }
        /// <summary>
        /// Command that moves the cmd down within the list of commands
        /// </summary>
        public ICommand MoveDownCmd
        {
            get
            {
                if (_moveDownCmd == null)
                    _moveDownCmd = new RelayCommand(
                        param => ExecuteMoveDownCommand(param),
                        param => CanExecuteMoveCmdDown(param));
                return _moveDownCmd;
            }
        }

        #endregion

        #region Methods & Command handling

        /// <summary>
        /// Adds a new custom event to the config.
        /// </summary>
        /// <param name="e"></param>
        private  void ExecuteAddEventCommand(object e)
         {
            List<ConvergeMatrixEvent> eventList = _config.GetConvergeMatrixEventsList();
            // The ID search starts from the ID of the last entry in the config list, as the config
            // returns it, not from the largest ID. It steps up through the values and wraps from
            // 255 back to 1, so a free ID is found within 1..255.
            uint eventID = 1;

            List<uint> eventIDs = (from custEvntObject in eventList
                                   select custEvntObject.EventID).ToList<uint>();

            if (eventList != null && eventList.Count > 0)
            {
                eventID = eventList.Last().EventID;

                // Once the config holds 255 events the loop does not run, so the proposed ID can
                // be one that is already used. The dialog gets eventIDs, so it can check for
                // duplicates itself.
                while (eventIDs.Contains(eventID) && eventList.Count< 255)
                {
                    eventID++;
                    if (eventID > 255)
                    {
                        eventID = 1;
                    }
                }
            }

            AddCustomEventDialog custEventDlg = new AddCustomEventDialog(eventID, eventIDs);
            custEventDlg.Title = Resources.AddEvent;
            custEventDlg.Owner = Application.Current.MainWindow;
            custEventDlg.ShowDialog();

            if (custEventDlg.DialogResult.HasValue)
            {
                if (custEventDlg.DialogResult.Value == true)
                {
                    // CustomEventName from the dialog is read as the numeric event key.
                    // Convert.ToUInt32 throws if the text is not a whole number from 0 to
                    // 4294967295.
                    uint key = Convert.ToUInt32(custEventDlg.CustomEventName);
                    string name = custEventDlg.CustomEventDescription;
                    CCommand custEvntCmd = null;
                    try
                    {
                        // The event is created with a null command. SelectedEvent is set before
                        // the list is reloaded, so the selected instance is the one the config
                        // returned.
                        _config.AddConvergeMatrixEvent(key, name, custEvntCmd);

                        // Update Properties
                        ConvergeMatrixEvent currCmdEvent = _config.GetConvergeMatrixEvent(key);
                        SelectedEvent = currCmdEvent;

                    }
                    catch (Exception)
                    {
                        throw;
                    }

                    _events = _config.GetConvergeMatrixEventsList();
                    _events.Sort(OrderByKey);

                    // Update Properties
                    _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events);
                    RaisePropertyChanged("Events");
                }
            }
        }

        /// <summary>
        /// Removes the selected event from the config and reloads the list of events
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteDeleteEventCommand(object e)
        {
            ConvergeMatrixEvent selectedEvent = e as ConvergeMatrixEvent;
            if (selectedEvent != null
                && _config.GetConvergeMatrixEvent(selectedEvent.EventID) != null)
            {
                
                _config.DeleteConvergeMatrixEvent(selectedEvent.EventID);

                _events = _config.GetConvergeMatrixEventsList();
                _events.Sort(OrderByKey);
               
                // Update Properties
                _convergeMatrixEventsOC = new ObservableCollection<ConvergeMatrixEvent>(_events);
                RaisePropertyChanged("Events");
               
            }
           
        }

        /// <summary>
        /// When edit update is selected it validates the custom event then saves all the fields and saves.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private object ExecuteEditEventCommand(object param)
        {
             // The dialog runs only for an event the config still knows. In every case the method
             // returns null, because RelayCommand needs a delegate.
             ConvergeMatrixEvent eventToEdit = param as ConvergeMatrixEvent;
            // Get the current list of events
            List<ConvergeMatrixEvent> currEventList = _config.GetConvergeMatrixEventsList();

            // Verifies that it is a valid Event
            if (eventToEdit != null
                && _config.GetConvergeMatrixEvent(eventToEdit.EventID) != null)
            {

                // Create a list of event IDs. Pass to dialog box for duplicate check
                List<uint> eventIDs = new List<uint>();
                eventIDs = (from custEvntObject in currEventList
                                       select custEvntObject.EventID).ToList<uint>();


                //Open up the Edit window to edit the Custom Event
                AddCustomEventDialog custEventDlg = new AddCustomEventDialog(eventToEdit, eventIDs);
                custEventDlg.Title = Resources.EditEvent;
     
                custEventDlg.Owner = Application.Current.MainWindow;
                custEventDlg.ShowDialog();
                
                if (custEventDlg.DialogResult.HasValue)
                {
                    if (custEventDlg.DialogResult.Value == true)
                    {
                        //Sets properties on details panel
                        _config.UpdateConvergeMatrixEventInfo(eventToEdit.EventID,
                            Convert.ToUInt32(custEventDlg.CustomEventName),
                            custEventDlg.CustomEventDescription);

                        _events = _config.GetConvergeMatrixEventsList();
                        _events.Sort(OrderByKey);

                        // Update Properties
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
                return 1;

            if (e1.EventID == e2.EventID)
                return 0;

            return -1;

        }

        /// <summary>
        /// validates the selected object from the ui then accesses the event for editing
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool CanExecuteEditEventCommand(object param)
        {
            ConvergeMatrixEvent eventToEdit = param as ConvergeMatrixEvent;
            // Verifies that it is a valid event
            if (eventToEdit != null
                && _config.GetConvergeMatrixEvent(eventToEdit.EventID) != null)
            {
                return true;
            }

            return false;


        }
        /// <summary>
        /// can always execute add event command
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanExecuteAddEventCommand(object e)
        {
            return true;
        }
        /// <summary>
        /// Checks if the selected object is a valid event
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanExecuteDeleteEventCommand(object e)
        {
            ConvergeMatrixEvent selectedEvent = e as ConvergeMatrixEvent;

            if (selectedEvent != null
                && _config.GetConvergeMatrixEvent(selectedEvent.EventID) != null)
            {
                return true;
            }

            return false;

        }
        
        
       
        /// <summary>
        /// Command that adds a new local command and the options that go along with the command.
        /// Also, will add new command and update view right away
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteAddLocalCommand(object e)
        {
            AddNewCommand(true);
        }

        /// <summary>
        /// Command that adds a new remote command and the options that go along with the command.
        /// Also, will add new command and update view right away
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteAddRemoteCommand(object e)
        {
            AddNewCommand(false);
        }

      

        /// <summary>
        /// Command to execute when the Delete Cmd button is clicked
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteDeleteCommand(object e)
        {
            // The single & makes both sides be evaluated; both are only null checks.
            if (_selectedEvent != null & _selectedCmd != null)
            {
               
                // CmdIndex is the command's position in CommandList, because RefreshCommandsList
                // numbers the VMs in the same order. The VM list is rebuilt afterwards so the
                // indexes stay equal to the positions.
                _selectedEvent.CommandList.RemoveAt((int)_selectedCmd.CmdIndex);
                RefreshCommandsList();

            }

        }


        /// <summary>
        ///  Single button validation to see if a user can add. A command can only be added
        ///  when an event is selected.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanExecuteAddCommand(object e)
        {
            if (_selectedEvent == null)
                return false;
            return true;
        }
        /// <summary>
        /// Validation that checks that there is a selected event and a selected cmd
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool CanExecuteDeleteCommand(object e)
        {

            if (_selectedEvent == null)
                return false;
            if (_selectedCmd == null)
                return false;

            return true;
        }

        /// <summary>
        /// Validate to see if you can move the cmd down. There cannot be only one cmd in the list 
        /// and it will not allow you to try and move the last command down.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool CanExecuteMoveCmdDown(object param)
        {
            if (_selectedEvent == null)
                return false;

            if (_selectedCmd != null)
            {
                int index = _cmdVMs.IndexOf(_selectedCmd);

                // The down move is allowed only when the selection is in the list and is not the
                // last row. For a count of 3, index 0 or 1 passes and index 2 does not.
                if (index >= 0
                    && _cmdVMs.Count > 1
                    && index < (_cmdVMs.Count - 1))
                {
                    return true;
                }

            }

            return false;
        }

       
        /// <summary>
        /// Validate to see if you can move the cmd up.  Cmds list through index starting at zero, so
        /// you cannot move a Cmd up without a zero or one index or you will get an error.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool CanExecuteMoveCmdUp(object param)
        {
            if (_selectedEvent == null)
                return false;

            // This uses CmdIndex rather than IndexOf, which is fine while the VMs stay numbered
            // from RefreshCommandsList. Index 0 cannot move up.
            if (_selectedCmd != null && _selectedCmd.CmdIndex < _cmdVMs.Count && _selectedCmd.CmdIndex > 0)
            {
                return true;
            }
            return false;
        }
    
        /// <summary>
        /// Moves the selcted Cmd the list of Cmds up resaves to the event and
        /// updates the Cmd list
        /// </summary>
        /// <param name="param"></param>
        private void ExecuteMoveUpCommand(object param)
        {
            if (_selectedCmd != null)
            {
                uint index = _selectedCmd.CmdIndex;
                List<ConvMatrixEvtCommand> cmdList = _selectedEvent.CommandList;

                // The command is removed before it is reinserted, so index - 1 is still the target
                // position. For example, moving index 2 to index 1 in [a,b,c] gives [a,c,b].
                ConvMatrixEvtCommand thisCmd = cmdList[(int)index];
                cmdList.RemoveAt((int)_selectedCmd.CmdIndex);
                cmdList.Insert((int)(index - 1), thisCmd);

                RefreshCommandsList();

                // RefreshCommandsList made new VM objects, so the selection has to be set again on
                // the new instance at the new position.
                SelectedCmd = Commands[(int)(index - 1)];
                RaisePropertyChanged("SelectedCmd");
            }
        }

        /// <summary>
        /// Moves the selcted Cmd the list of Cmds down resaves to the event and
        /// updates the Cmd list
        /// </summary>
        /// <param name="param"></param>
        private void ExecuteMoveDownCommand(object param)
        {
            if (_selectedCmd != null)
            {
                uint index = _selectedCmd.CmdIndex;
                List<ConvMatrixEvtCommand> cmdList = _selectedEvent.CommandList;

                ConvMatrixEvtCommand thisCmd = cmdList[(int)index];
                cmdList.RemoveAt((int)_selectedCmd.CmdIndex);
                // After the removal the list is one shorter, so index + 1 is the slot just after
                // the command that was next. Moving index 0 in [a,b,c] gives [b,a,c].
                cmdList.Insert((int)(index + 1), thisCmd);

                RefreshCommandsList();

                SelectedCmd = Commands[(int)(index + 1)];
                RaisePropertyChanged("SelectedCmd");
            }

        }

        private void ExecuteGuideMeCommand(object param)
        {
        }

        private void Commands_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        private void _eventToEdit_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }



        /// <summary>
        /// The VMs are rebuilt from the current CommandList so every CmdIndex matches its position
        /// again after an add, delete or move. _selectedEvent must not be null here.
        /// </summary>
        private void RefreshCommandsList()
        {
            _cmdVMs.Clear();

            int queueIndex = 0;
            foreach (ConvMatrixEvtCommand cmd in _selectedEvent.CommandList)
            {
                _cmdVMs.Add(new ConvMatrixEvtCmdVM(_selectedEvent, queueIndex++, _kernel, _physRoom));      
            }
        }

        private void AddNewCommand(bool addLocalCmd)
        {
            // A remote command gets an empty location string and a local one gets "LOCAL"; the
            // bool is passed on to the command as well.
            string locationString = "";

            if (addLocalCmd)
                locationString = "LOCAL";
                

            // Make sure that an event is selected
            if (_selectedEvent != null)
            {
                // add a new command to the event consisting of a new ocmmand to the local processor : LOCAL
                List<ConvMatrixEvtCommand> cl = _selectedEvent.CommandList;
                // The count is taken before the Add, so it is the index the new command will have.
                int newCmdIdx = cl.Count;
                
                cl.Add(new ConvMatrixEvtCommand(locationString, addLocalCmd, "", new CCommand()));

                RefreshCommandsList();

                // Set the new cmd VM to the be SelectedCmd - this will filter up to the UI
                _selectedCmd = _cmdVMs[newCmdIdx];

                RaisePropertyChanged("Commands");
                RaisePropertyChanged("SelectedCmd");

            }

        }



        #endregion

    }
}
