/*
 * Builds the run-macros screen for one subroom of a physical room. Each constructor resolves the
 * room and subroom from the kernel, then fills the lists of audio configuration, macro, GPIO pin
 * and timer view models that the view binds to. Commands send either a compiled command packet or
 * a named run request through the shared communication manager, and a failed send is reported with
 * a message box. MacroVM listens for the manager's run-command reply after a successful send and
 * reports a failed run. Entering the view can push changed live values after a prompt, and leaving
 * it calls ReCopyRunningValuesCopy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using Common.Interfaces;
using System.Windows;
using ViewModelSupport;
using TNConfigurationView.View;
using Microsoft.Win32;
using ConsolePreferences.Properties;
using Model;
using TNKernelManager;

namespace TNConfigurationView.ViewModel
{
    /// <summary>
    /// EnterView and ExitView come from IMainViewVM and are the hooks for switching to and from
    /// this screen.
    /// </summary>
    public class RunMacrosVM : ViewModelBase, IMainViewVM
    {
        private Kernel _kernel;
        private PhysicalRoom _physRoom;
        private Subroom _subroom;
        private List<AudioConfigVM> _audioConfigVMList;
        private TNCommMgr.TNCommunicationManager _commMgr;
        private readonly KernelMgr _kernelMgr;
        /// <summary>
        /// Decides whether _configObject is cast to Preset or AudioConfiguration when pin and timer
        /// view models are built. The two must agree, or the cast throws InvalidCastException.
        /// </summary>
        private readonly ConfigurationsTabViewVM.ConfigMode _mode;
        private readonly object _configObject;

        #region Properties
        public List<MacroVM> MacroVMList { get; private set; }
        /// <summary>
        /// The list is sorted by name on every read, while the backing list keeps the subroom
        /// dictionary's own order.
        /// </summary>
        public IEnumerable<AudioConfigVM> AudioConfigVMList { get { return _audioConfigVMList.OrderBy(r => r.Name); } }
        public List<GPIOPinVM> InputPins {get; private set;}
        public List<GPIOPinVM> OutputPins {get; private set;}
        public List<TimerMacroVM> Timers { get; private set; }
        private DividerControlUC _dividerContent;
        public DividerControlUC DividerContent
        {
            get
            {
                // Built on first access, so the divider view model uses the kernel manager, room
                // and communication manager already set by whichever constructor ran.
                if (_dividerContent == null)
                {
                    _dividerContent = new DividerControlUC();
                    var dividerControlVM = new DividerControlVM(_kernelMgr, _physRoom, _commMgr);
                    _dividerContent.DataContext = dividerControlVM;
                }
                return _dividerContent;
            }
        }
        #endregion

        #region Commands

        private RelayCommand _runMacro;

        public ICommand RunMacro
        {
            get
            {
                if (_runMacro == null)
                {
                    // Created once and reused, with the command parameter passed straight to the
                    // handler.
                    _runMacro = new RelayCommand(param => this.RunMacroCommandHandler(param));
                    
                }
                return _runMacro;
            }
        }

        #endregion Commands

        #region Command Handlers

        private void RunMacroCommandHandler(object cmd)
        {
            // A parameter that is not a ConfigCmdVM, or one with blank command text, is ignored
            // without any message.
            var theCmd = cmd as MacroCommandCompiler.ViewModel.ConfigCmdVM;

            if (theCmd != null && !string.IsNullOrWhiteSpace(theCmd.CommandText))
            {

                WelsaTro.CCommand command = theCmd.BinaryCommand;

                // A missing BinaryCommand gets the same message as a failed send, and nothing is
                // sent.
                if (command == null)
                {
                    C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                    return;
                }
                
                // The command is converted into an SPacket because that is the form
                // SendCommandToStack takes on this path.
                WelsaTro.C1Packet.SPacket sPack = RoomRWrappers.Helper.SPacketHelpers.CCommandToSPacket(command);

                // Only the send result is checked here, and no reply handler is attached on this
                // path.
                if (!_commMgr.SendCommandToStack(sPack))
                {
                    C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                    return;
                }
            }
        }

        private void CommMgr_RunCommandArrivedEvent(WelsaTro.CRunCommand runCommand)
        {
            // Replies whose CommandType is neither 0 nor 1 are ignored and leave the handler
            // attached.
            if (runCommand.CommandType != 0 && runCommand.CommandType != 1) return;

            // Removing with a new delegate works because delegates compare equal when their target
            // and method match.
            _commMgr.RunCommandArrivedEvent -= new TNCommMgr.TNCommunicationManager.RunCommandArrived(CommMgr_RunCommandArrivedEvent);

            if (!runCommand.SuccessStatus)
            {
                C1MessageBox.Show(string.Format(Properties.Resources.MacroFailedToRun, runCommand.Message), Properties.Resources.Error);
                return;
            }
        }

        #endregion Command Handlers


        
        /// <summary>
        /// The room and subroom lookups come first because every list below is drawn from them. In
        /// this constructor the caller supplies the mode and the config object, and
        /// mainWindowInterface is not stored.
        /// </summary>
        public RunMacrosVM(IMainVM mainWindowInterface, Kernel kernel,
                    TNCommMgr.TNCommunicationManager commMgr,
                    uint roomID, uint subroomID,
                    ConfigurationsTabViewVM.ConfigMode mode, object ConfigObject, KernelMgr kernelMgr)
        {
            _commMgr = commMgr;
            _audioConfigVMList = new List<AudioConfigVM>();
            MacroVMList = new List<MacroVM>();
            _kernel = kernel;
            _physRoom = _kernel.GetPhysicalRoom(roomID);
            _subroom = _physRoom.GetSubroom(subroomID);

            _mode = mode;
            _configObject = ConfigObject;
            _kernelMgr = kernelMgr;

            //find audioconfigs we have to work with, sort by name
            foreach (AudioConfiguration ac in _subroom.AudioConfigs.Values)
            {
                // One view model is built for each audio configuration in the subroom.
                _audioConfigVMList.Add(new AudioConfigVM(ac, _subroom, _commMgr, kernelMgr));
            }

            //find Macros we have to work with, sort by name
            foreach (Macro mac in _physRoom.Macros)
            {
                // Macros come from the physical room rather than the subroom and stay in the
                // room's order.
                MacroVMList.Add(new MacroVM(mac, _commMgr));
            }

            //find IOPins we have to work with, sort first by Device ID and Pin Number
            List<GPIOPin> pins = _physRoom.GetAllGPIOPins(_subroom.ID, Utahsystem.EGPIOPinType.Logic_Input);
            // Three queries are merged, so pins of all three types for this subroom end up in one
            // list before sorting.
            pins.AddRange(_physRoom.GetAllGPIOPins(_subroom.ID, Utahsystem.EGPIOPinType.Open_Collector_Output));
            pins.AddRange(_physRoom.GetAllGPIOPins(_subroom.ID, Utahsystem.EGPIOPinType.ePinType_Both));


            InputPins = new List<GPIOPinVM>();
            OutputPins = new List<GPIOPinVM>();
            if (pins.Count > 0)
            {
                // Sorts by device ID, then by pin number. For example, pins (device 2, pin 1), (1,
                // 3) and (1, 2) come out as (1, 2), (1, 3), (2, 1).
                pins = pins.OrderBy(obj => obj.IDofDevice).ThenBy(obj => obj.PinNumber).ToList();
                foreach (GPIOPin pin in pins)
                {
                    // Only ePinType_Both pins go to InputPins, and Logic_Input and
                    // Open_Collector_Output pins fall through to OutputPins. In each case _mode
                    // picks the cast of _configObject.
                    if (pin.PinType == Utahsystem.EGPIOPinType.ePinType_Both && _mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                    {
                        // The device name is looked up in the kernel for every pin, not cached per
                        // device.
                        InputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (Preset)_configObject, kernel, _physRoom));
                    }
                    else if (pin.PinType == Utahsystem.EGPIOPinType.ePinType_Both && _mode == ConfigurationsTabViewVM.ConfigMode.AudioConfig)
                    {
                        InputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (AudioConfiguration)_configObject, kernel, _physRoom));
                    }
                    else if (_mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                    {
                        OutputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (Preset)_configObject, kernel, _physRoom));
                    }
                    else
                    {
                        OutputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (AudioConfiguration)_configObject, kernel, _physRoom));
                    }
                }
            }

            //find Timers we have to work with, sort by name
            Timers = new List<TimerMacroVM>();
            List<ScheduledEvent> events = _physRoom.GetAllScheduledEvents();

            if (events.Count > 0)
            {
                // Timers are added in name order, one per scheduled event in the room.
                foreach (ScheduledEvent theEvent in events.OrderBy(r => r.Name))
                {
                    if (_mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                    {
                        Timers.Add(new TimerMacroVM(theEvent, (Preset)_configObject, kernel, _physRoom));
                    }
                    else
                    {
                        Timers.Add(new TimerMacroVM(theEvent, (AudioConfiguration)_configObject, kernel, _physRoom));
                    }

                }

            }

        }

        /// <summary>
        /// This constructor takes the kernel from the kernel manager's running-values wrapper
        /// instead of a parameter. It fixes the mode to AudioConfig and finds the config object by
        /// audioConfigID in the subroom.
        /// </summary>
        public RunMacrosVM(KernelMgr kernelMgr,
                           TNCommMgr.TNCommunicationManager commMgr,
                           uint physRoomID, uint subroomID, uint audioConfigID)
        {
            _commMgr = commMgr;
            _kernelMgr = kernelMgr;
            _audioConfigVMList = new List<AudioConfigVM>();
            MacroVMList = new List<MacroVM>();
            // This is a direct cast, so a wrapper that is not an ITNKernelWrapper throws
            // InvalidCastException.
            TNModelWrappers.Interfaces.ITNKernelWrapper kernelWrapper = (TNModelWrappers.Interfaces.ITNKernelWrapper)kernelMgr.RunningValuesWrapper;
            _kernel = kernelWrapper.TheKernel;
            _physRoom = _kernel.GetPhysicalRoom(physRoomID);
            _subroom = _physRoom.GetSubroom(subroomID);
            // With the mode fixed to AudioConfig, every pin below is built with the
            // AudioConfiguration cast.
            _mode = ConfigurationsTabViewVM.ConfigMode.AudioConfig;
            _configObject = _subroom.GetAudioConfiguration(audioConfigID);

            //find audioconfigs we have to work with, sort by name
            foreach (AudioConfiguration ac in _subroom.AudioConfigs.Values)
            {
                _audioConfigVMList.Add(new AudioConfigVM(ac, _subroom, _commMgr, kernelMgr));
            }

            //find Macros we have to work with, sort by name
            foreach (Macro mac in _physRoom.Macros)
            {
                MacroVMList.Add(new MacroVM(mac, _commMgr));
            }

            //find IOPins we have to work with, sort first by Device ID and Pin Number
            List<GPIOPin> pins = _physRoom.GetAllGPIOPins(_subroom.ID, Utahsystem.EGPIOPinType.Logic_Input);
            pins.AddRange(_physRoom.GetAllGPIOPins(_subroom.ID, Utahsystem.EGPIOPinType.Open_Collector_Output));
            pins.AddRange(_physRoom.GetAllGPIOPins(_subroom.ID, Utahsystem.EGPIOPinType.ePinType_Both));


            InputPins = new List<GPIOPinVM>();
            OutputPins = new List<GPIOPinVM>();
            if (pins.Count > 0)
            {
                pins = pins.OrderBy(obj => obj.IDofDevice).ThenBy(obj => obj.PinNumber).ToList();
                foreach (GPIOPin pin in pins)
                {
                    if (pin.PinType == Utahsystem.EGPIOPinType.ePinType_Both && _mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                    {
                        InputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (Preset)_configObject, _kernel, _physRoom));
                    }
                    else if (pin.PinType == Utahsystem.EGPIOPinType.ePinType_Both && _mode == ConfigurationsTabViewVM.ConfigMode.AudioConfig)
                    {
                        InputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (AudioConfiguration)_configObject, _kernel, _physRoom));
                    }
                    else if (_mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                    {
                        OutputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (Preset)_configObject, _kernel, _physRoom));
                    }
                    else
                    {
                        OutputPins.Add(new GPIOPinVM(pin, _kernel.GetDevice(pin.IDofDevice).Name, (AudioConfiguration)_configObject, _kernel, _physRoom));
                    }
                }
            }

            //find Timers we have to work with, sort by name
            Timers = new List<TimerMacroVM>();
            List<ScheduledEvent> events = _physRoom.GetAllScheduledEvents();

            if (events.Count > 0)
            {
                foreach (ScheduledEvent theEvent in events.OrderBy(r => r.Name))
                {
                    if (_mode == ConfigurationsTabViewVM.ConfigMode.Preset)
                    {
                        Timers.Add(new TimerMacroVM(theEvent, (Preset)_configObject, _kernel, _physRoom));
                    }
                    else
                    {
                        // Timers built by this constructor receive null in place of the
                        // configuration object.
                        Timers.Add(new TimerMacroVM(theEvent, null, _kernel, _physRoom));
                    }

                }

            }

        }

        #region IMainViewVM view switching implementation


        public void EnterView()
        {
            // The prompt appears only when the kernel manager reports changed live values, and
            // otherwise entering the view does nothing.
            if (_kernelMgr.HasLiveValuesChanged())
            {
                string qstring = Common.Properties.Resources.SyncDeviceQuestion;
                string qTitle = Common.Properties.Resources.SyncDeviceQuestionTitle;
                // The backup checkbox starts from the saved setting and is passed by ref so the
                // dialog can change it.
                bool doBackupToggle = Settings.Default.DoBackupOnCommit; 
                CommitResult res = CommitPromptDlg.Show(qstring, qTitle, CommitPromptButton.YesNo,
                    System.Windows.MessageBoxImage.Question, ECommitPromptResult.No,
                    ref doBackupToggle);
                // The toggle is saved before the answer is checked, so the choice persists even
                // when the user answers No.
                Settings.Default.DoBackupOnCommit = doBackupToggle; 
                Settings.Default.Save();

                ECommitPromptResult response = res.CommitPromptResult;
                // Any answer other than Yes, including the default No, skips both syncing and
                // pushing.
                if (response != ECommitPromptResult.Yes)
                {
                    // even though there is no commit entering run macros, set the values back as you leave the view
                    return;
                }

                // Presets are synced before the optional backup and the push, so both work from
                // the synced state.
                _kernelMgr.SyncAllActivePartitionPresets();

                // The backup passes false for applyCurrentValues. If its save dialog is cancelled,
                // the push below still happens.
                if (res.DoBackup)
                    SaveLiveProject(false);

                // write to the DSP.
                _kernelMgr.PushDocument(9, 1);
            }


        }

        public void ExitView()
        {
            // Runs on every exit, whether or not anything was pushed on entry.
            _kernelMgr.ReCopyRunningValuesCopy();
        }

        #endregion


        /// <summary>
        /// Returns true only when the user confirms the dialog and the kernel manager reports a
        /// successful save. A cancelled dialog returns false without syncing.
        /// </summary>
        public bool SaveLiveProject(bool applyCurrentValues)
        {
            bool returnValue = false;

            string defaultFolder = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), Utahsystem.ProjectPath);
            
            // The default name is the active kernel's project name, then "_L", then a timestamp of
            // month, day, two-digit year, unpadded 24-hour hour, minutes and seconds, with
            // extension PCCP2X.
            string defaultFileName = string.Format("{0}_L{1}.PCCP2X", _kernelMgr.ActiveKernelWrapper.TheKernel.ProjectName, DateTime.Now.ToString("MMddyyHmmss"));
            SaveFileDialog saveFileDlg = new SaveFileDialog()
            {
                InitialDirectory = defaultFolder,
                FileName = defaultFileName,
                Filter = CommonMethods.FileFilter(Utahsystem.EFileTypes.SolutionFile, true, false, false),
                FilterIndex = 1
            };
            // ShowDialog returns a nullable bool, so comparing with true treats both null and
            // false as a cancel.
            if (saveFileDlg.ShowDialog() == true)
            {
                _kernelMgr.SyncAllActivePartitionPresets();
                returnValue = _kernelMgr.SaveLiveProjectToFile(saveFileDlg.FileName, applyCurrentValues);
            }

            return returnValue;
        }


    }

    /// <summary>
    /// Wraps one Macro for display and sends a run request for it by name through the communication
    /// manager.
    /// </summary>
    public class MacroVM
    {
        #region Fields

        ICommand _runMacroCmd;
        /// <summary>
        /// Created by ProgressWaitForRelease, then released and cleared by ProgressStopWaiting.
        /// </summary>
        System.Threading.AutoResetEvent _autoEvent;
        private TNCommMgr.TNCommunicationManager _commMgr;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="macro"></param>
        /// <param name="commMgr"></param>
        public MacroVM(Macro macro, TNCommMgr.TNCommunicationManager commMgr)
        {
            TheMacro = macro;
            _commMgr = commMgr;
        }

        #endregion

        #region Properties

        public Macro TheMacro { get; set; }

        /// <summary>
        /// Reads through to TheMacro, so TheMacro must be set before the view binds to Name.
        /// </summary>
        public string Name { get { return TheMacro.Name; } }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Event Handler for Run Macro Button
        /// </summary>
        public ICommand RunMacroCommand
        {
            get
            {
                if (_runMacroCmd == null)
                {
                    // The can-execute predicate always returns true, so this command never
                    // disables its button.
                    _runMacroCmd = new RelayCommand(param => this.RunMacroCmd(), param => true);
                }
                return _runMacroCmd;
            }
        }


        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Run Macro
        /// </summary>
        private void RunMacroCmd()
        {

            // Without a communication manager the command does nothing and shows no message.
            if (_commMgr != null)
            {
                // The request carries only CommandType 0 and the macro name.
                WelsaTro.CRunCommand cCmd = new WelsaTro.CRunCommand()
                {
                    CommandType = 0,
                    CommandName = TheMacro.Name
                };
                // GetPacketData supplies the bytes here, unlike the SPacket conversion used by
                // RunMacrosVM.
                if (!_commMgr.SendCommandToStack(cCmd.GetPacketData()))
                {
                    C1MessageBox.Show(Properties.Resources.RunMacroCommandFailedToSend, Properties.Resources.Error);
                    return;
                }
                // The handler is subscribed only after a successful send, so a failed send leaves
                // nothing attached. The handler removes itself when a reply of type 0 or 1
                // arrives.
                _commMgr.RunCommandArrivedEvent += new TNCommMgr.TNCommunicationManager.RunCommandArrived(CommMgr_RunCommandArrivedEvent);

            }

        }


        private void CommMgr_RunCommandArrivedEvent(WelsaTro.CRunCommand runCommand)
        {
            // Replies of any other CommandType are ignored and keep this handler subscribed.
            if (runCommand.CommandType != 0 && runCommand.CommandType != 1) return;

            // One matching reply detaches the handler, even when that reply reports a failure.
            _commMgr.RunCommandArrivedEvent -= new TNCommMgr.TNCommunicationManager.RunCommandArrived(CommMgr_RunCommandArrivedEvent);

            if (!runCommand.SuccessStatus)
            {
                C1MessageBox.Show(string.Format(Properties.Resources.MacroFailedToRun, runCommand.Message), Properties.Resources.Error);
                return;
            }
        }

        private void ProgressWaitForRelease()
        {

            _autoEvent = new System.Threading.AutoResetEvent(false);
            // WaitOne blocks the calling thread until ProgressStopWaiting calls Set on this same
            // event.
            _autoEvent.WaitOne();

        }

        private void ProgressStopWaiting()
        {
            if (_autoEvent != null)
            {
                _autoEvent.Set();
                // Clearing the field after Set means a second call does nothing.
                _autoEvent = null;
            }
        }

        #endregion

    }
}
