 /*
  * Drives the dialer screen. It collects keypad digits or a SIP URI, keeps the toolbar buttons and
  * title in step with the active screen, and turns key presses into call requests or socket
  * commands. Digit commands build InputNumber. The on-hook and off-hook commands hand InputNumber
  * or SIPURIContent to ExecuteCallByNumberEvt, while the right button and flash commands send key
  * commands through the box manager's socket. Assigning CurrentScreen always runs
  * ScreenStateChangedHandler, which sets the toolbar from the box manager's current custom UI
  * action. Choosing the speed-dial screen opens a modal popup built from contacts fetched through
  * GetPhoneBookContactsEvt. The host attaches the events and calls InitDefaultData to set up the
  * starting layout.
  */
 using CommonResources.Properties;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using CommonResources;
using Common;
using WindowsDialer.ShareModel;
using System.Collections.Generic;
using WindowsDialer.Screen.Popups.SpeedDial;
using WindowsDialer.Utils;
// Follow separate namespace for ViewModels
namespace WindowsDialer.Screen.Dialer.ViewModel
{
    /// <summary>
    /// ViewModel for Dialer
    /// </summary>
    public class DialerVM : SimpleViewModelBase
    {
       
        #region Declarations

        /// <summary>
        /// Used only by the two socket-sending methods, which log any exception they catch so that
        /// a failed send never propagates into the command binding.
        /// </summary>
        private ILogger _logger = new Logger(typeof(DialerVM));
        private bool _isOnDialpadMode;
        private bool _isOnSIPMode;
        private bool _isBackspaceEnable;
        private bool _isOnHook;
        private bool _canShowFlashLighting;
        /// <summary>
        /// Starts empty so the title binding has a value before InitDefaultData or the screen
        /// handler assigns the dialer caption.
        /// </summary>
        private String _titleSubToolbar = "";
        private bool _canShowSpeedDialPopup;
        
        private bool _canShowCustomButton1;
        private bool _canShowCustomButton2;
        private bool _canShowCustomButton3;
        private bool _canShowCustomButton4;
        private bool _canShowCustomButton5;

        private String _customButton1Content;
        private String _customButton2Content;
        private String _customButton3Content;
        private String _customButton4Content;
        private String _customButton5Content;
        

        /// <summary>
        /// Both start empty rather than null, so the first digit press appends to "" and backspace
        /// sees a length of 0.
        /// </summary>
        String _SIPURIContent = "";
        String _inputNumber = "";
        bool _canShowLeftButton;
        bool _canShowRightButton;
        bool _canShowCancelButton;
        /// <summary>
        /// Supplies the current custom UI action (add call, assisted or blind transfer, or anything
        /// else), the off-hook line party id, and the socket used to send key commands.
        /// </summary>
        TelvevanBoxManager _boxManager;

        #region Declarations - Current Screen
        /// <summary>
        /// Has no change notification of its own; its setter exists only to re-run the layout
        /// logic.
        /// </summary>
        CurrentScreen _currentScreen;
        #endregion

        /// <summary>
        /// Read only for the active connection's phone type when a redial is sent.
        /// </summary>
        GeneralDialerSettings _generalDialerSettings;

        #region Declarations - All Commands
        ICommand _leftButtonCommand;
        ICommand _rightButtonCommand;
        ICommand _number1Command;
        ICommand _number2Command;
        ICommand _number3Command;
        ICommand _number4Command;
        ICommand _number5Command;
        ICommand _number6Command;
        ICommand _number7Command;
        ICommand _number8Command;
        ICommand _number9Command;
        ICommand _number0Command;
        ICommand _numberAstericCommand;
        ICommand _numberSharpCommand;
        ICommand _backspaceCommand;
        ICommand _selectedDialpadCommand;
        ICommand _selectedSIPCommand;
        ICommand _onHookCommand;
        ICommand _offHookCommand;
        ICommand _holdButtonCommand;
        ICommand _flashLightingCommand;
        #endregion



        #endregion

        #region Properties

        #region Properties - Current Screen
        /// <summary>
        /// Every assignment re-applies the toolbar layout, even when the value is unchanged.
        /// Assigning Dialer_SpeedDial also opens the modal speed-dial popup, and the assignment
        /// does not return until that popup closes. No PropertyChanged is raised for this property.
        /// </summary>
        public CurrentScreen CurrentScreen
        {
            get { return _currentScreen; }
            set
            {
                _currentScreen = value;
                ScreenStateChangedHandler(value);
            }
        }
        #endregion

        /// <summary>
        /// Normally set to the dialer caption by ScreenStateChangedHandler; on the dialpad during
        /// add call or a transfer it becomes that action's caption instead.
        /// </summary>
        public String TitleSubToolbar
        {
            get { return _titleSubToolbar; }
            set
            {
                _titleSubToolbar = value;
                RaisePropertyChanged("TitleSubToolbar");
            }
        }

        #region Properties - Left and Right Button
        /// <summary>
        /// Recomputed by ScreenStateChangedHandler on each screen change and also set directly by
        /// InitDefaultData.
        /// </summary>
        public bool CanShowLeftButton
        {
            get { return _canShowLeftButton; }
            set
            {
                _canShowLeftButton = value;
                RaisePropertyChanged("CanShowLeftButton");
            }
        }
        public bool CanShowRightButton
        {
            get { return _canShowRightButton; }
            set
            {
                _canShowRightButton = value;
                RaisePropertyChanged("CanShowRightButton");
            }
        }
        public bool CanShowCancelButton
        {
            get { return _canShowCancelButton; }
            set
            {
                _canShowCancelButton = value;
                RaisePropertyChanged("CanShowCancelButton");
            }
        }
        #endregion

        /// <summary>
        /// True only after PhoneTypeChanged reports a Telco type; InitDefaultData clears it.
        /// </summary>
        public bool CanShowFlashLighting
        {
            get { return _canShowFlashLighting; }
            set
            {
                _canShowFlashLighting = value;
                RaisePropertyChanged("CanShowFlashLighting");
            }
        }

        /// <summary>
        /// Setting this also moves CurrentScreen to Dialer_Dialpad (true) or Dialer_SIP (false).
        /// The toolbar layout is therefore recomputed on every assignment, before the change
        /// notification for this property is raised.
        /// </summary>
        public bool IsOnDialpadMode
        {
            get { return _isOnDialpadMode ; }
            set
            {
                _isOnDialpadMode = value;
                if (value == true)
                    CurrentScreen = CurrentScreen.Dialer_Dialpad;
                else
                    CurrentScreen = CurrentScreen.Dialer_SIP;
                
                RaisePropertyChanged("IsOnDialpadMode");            
            }
        }
        
        /// <summary>
        /// Mirrored into IsBackspaceEnable and read by CanPressBackspace, so setting it false both
        /// clears the backspace flag and makes BackspaceCommand's can-execute check fail.
        /// </summary>
        public bool IsOnHook
        {
            get { return _isOnHook; }
            set
            {
                _isOnHook = value;
                IsBackspaceEnable = value;
                RaisePropertyChanged("IsOnHook");
            }
        }

        public bool CanShowSpeedDialPopup
        {
            get { return _canShowSpeedDialPopup; }
            set
            {
                _canShowSpeedDialPopup = value;
                RaisePropertyChanged("CanShowSpeedDialPopup");
            }
        }
                
        /// <summary>
        /// Dialed by the hook commands when not in dialpad mode, and passed to SipURIKeyUPEvt when
        /// Return is pressed.
        /// </summary>
        public String SIPURIContent
        {
            get { return _SIPURIContent; }
            set
            {
                _SIPURIContent = value;
                RaisePropertyChanged("SIPURIContent");
            }
        }

        /// <summary>
        /// Built one key at a time by the digit commands and trimmed by backspace. A long backspace
        /// press clears it, and a speed-dial hold overwrites it. The hook commands dial it in
        /// dialpad mode.
        /// </summary>
        public String InputNumber
        {
            get { return _inputNumber; }
            set 
            {
                _inputNumber = value;
                RaisePropertyChanged("InputNumber");
            }
        }

        #region Properties - Custom Buttons
        public bool CanShowCustomButton1
        {
            get { return _canShowCustomButton1; }
            set
            {
                _canShowCustomButton1 = value;
                RaisePropertyChanged("CanShowCustomButton1");
            }
        }
        public bool CanShowCustomButton2
        {
            get { return _canShowCustomButton2; }
            set
            {
                _canShowCustomButton2 = value;
                RaisePropertyChanged("CanShowCustomButton2");
            }
        }
        public bool CanShowCustomButton3
        {
            get { return _canShowCustomButton3; }
            set
            {
                _canShowCustomButton3 = value;
                RaisePropertyChanged("CanShowCustomButton3");
            }
        }
        public bool CanShowCustomButton4
        {
            get { return _canShowCustomButton4; }
            set
            {
                _canShowCustomButton4 = value;
                RaisePropertyChanged("CanShowCustomButton4");
            }
        }
        public bool CanShowCustomButton5
        {
            get { return _canShowCustomButton5; }
            set
            {
                _canShowCustomButton5 = value;
                RaisePropertyChanged("CanShowCustomButton5");
            }
        }

        public String CustomButton1Content
        {
            get { return _customButton1Content; }
            set
            {
                _customButton1Content = value;
                RaisePropertyChanged("CustomButton1Content");
            }
        }
        public String CustomButton2Content
        {
            get { return _customButton2Content; }
            set
            {
                _customButton2Content = value;
                RaisePropertyChanged("CustomButton2Content");
            }
        }
        public String CustomButton3Content
        {
            get { return _customButton3Content; }
            set
            {
                _customButton3Content = value;
                RaisePropertyChanged("CustomButton3Content");
            }
        }
        public String CustomButton4Content
        {
            get { return _customButton4Content; }
            set
            {
                _customButton4Content = value;
                RaisePropertyChanged("CustomButton4Content");
            }
        }
        public String CustomButton5Content
        {
            get { return _customButton5Content; }
            set
            {
                _customButton5Content = value;
                RaisePropertyChanged("CustomButton5Content");
            }
        }
        #endregion

        /// <summary>
        /// Set through IsOnHook and also directly by InitDefaultData. It only feeds the binding;
        /// the backspace command's can-execute check reads IsOnHook itself.
        /// </summary>
        public bool IsBackspaceEnable
        {
            get { return _isBackspaceEnable; }
            set
            {
                _isBackspaceEnable = value;
                RaisePropertyChanged("IsBackspaceEnable");
            }
        }

        #endregion



        #region Commands

        #region Commands - Left and Right Buttons
        /// <summary>
        /// Each command is created on first get and cached, so every binding shares one instance.
        /// The left button always switches to the speed-dial screen.
        /// </summary>
        public ICommand LeftButtonCommand
        {
            get
            {
                if (_leftButtonCommand == null)
                {
                    _leftButtonCommand = new RelayCommand(param => this.ExecuteLeftButtonClicked(), (param) => true);
                }
                return _leftButtonCommand;
            }
        }

        /// <summary>
        /// The right button sends a redial, or the key-party command during add call or a transfer;
        /// see ExecuteRightButtonClicked.
        /// </summary>
        public ICommand RightButtonCommand
        {
            get
            {
                if (_rightButtonCommand == null)
                {
                    _rightButtonCommand = new RelayCommand(param => this.ExecuteRightButtonClicked(), (param) => true);
                }
                return _rightButtonCommand;
            }
        }
        #endregion

        /// <summary>
        /// Each digit, star and hash command appends one character to InputNumber and can always
        /// execute.
        /// </summary>
        public ICommand Number1Command
        {
            get
            {
                if (_number1Command == null)
                {
                    _number1Command = new RelayCommand(param => this.ExecuteNumber1Command(), (param) => true);
                }
                return _number1Command;
            }
        }

        public ICommand Number2Command
        {
            get
            {
                if (_number2Command == null)
                {
                    _number2Command = new RelayCommand(param => this.ExecuteNumber2Command(), (param) => true);
                }
                return _number2Command;
            }
        }

        public ICommand Number3Command
        {
            get
            {
                if (_number3Command == null)
                {
                    _number3Command = new RelayCommand(param => this.ExecuteNumber3Command(), (param) => true);
                }
                return _number3Command;
            }
        }

        public ICommand Number4Command
        {
            get
            {
                if (_number4Command == null)
                {
                    _number4Command = new RelayCommand(param => this.ExecuteNumber4Command(), (param) => true);
                }
                return _number4Command;
            }
        }

        public ICommand Number5Command
        {
            get
            {
                if (_number5Command == null)
                {
                    _number5Command = new RelayCommand(param => this.ExecuteNumber5Command(), (param) => true);
                }
                return _number5Command;
            }
        }

        public ICommand Number6Command
        {
            get
            {
                if (_number6Command == null)
                {
                    _number6Command = new RelayCommand(param => this.ExecuteNumber6Command(), (param) => true);
                }
                return _number6Command;
            }
        }

        public ICommand Number7Command
        {
            get
            {
                if (_number7Command == null)
                {
                    _number7Command = new RelayCommand(param => this.ExecuteNumber7Command(), (param) => true);
                }
                return _number7Command;
            }
        }

        public ICommand Number8Command
        {
            get
            {
                if (_number8Command == null)
                {
                    _number8Command = new RelayCommand(param => this.ExecuteNumber8Command(), (param) => true);
                }
                return _number8Command;
            }
        }

        public ICommand Number9Command
        {
            get
            {
                if (_number9Command == null)
                {
                    _number9Command = new RelayCommand(param => this.ExecuteNumber9Command(), (param) => true);
                }
                return _number9Command;
            }
        }

        public ICommand Number0Command
        {
            get
            {
                if (_number0Command == null)
                {
                    _number0Command = new RelayCommand(param => this.ExecuteNumber0Command(), (param) => true);
                }
                return _number0Command;
            }
        }

        public ICommand NumberAstericCommand
        {
            get
            {
                if (_numberAstericCommand == null)
                {
                    _numberAstericCommand = new RelayCommand(param => this.ExecuteNumberAstericCommand(), (param) => true);
                }
                return _numberAstericCommand;
            }
        }

        public ICommand NumberSharpCommand
        {
            get
            {
                if (_numberSharpCommand == null)
                {
                    _numberSharpCommand = new RelayCommand(param => this.ExecuteNumberSharpCommand(), (param) => true);
                }
                return _numberSharpCommand;
            }
        }

        /// <summary>
        /// This is the only command whose can-execute check depends on state, namely IsOnHook.
        /// </summary>
        public ICommand BackspaceCommand
        {
            get
            {
                if (_backspaceCommand == null)
                {
                    _backspaceCommand = new RelayCommand(param => this.ExecuteBackspaceCommand(param), (param) => CanPressBackspace());
                }
                return _backspaceCommand;
            }
        }
        /// <summary>
        /// Returns IsOnHook, so backspace is allowed only while it is true.
        /// </summary>
        private bool CanPressBackspace()
        {
            if (IsOnHook == false)
                return false;
            return true;
        }
        /// <summary>
        /// Both mode commands only set IsOnDialpadMode, which in turn switches CurrentScreen and
        /// its layout.
        /// </summary>
        public ICommand SelectedDialpadCommand
        {
            get
            {
                if (_selectedDialpadCommand == null)
                {
                    _selectedDialpadCommand = new RelayCommand(param => this.ExecuteSelectedDialpadCommand(), (param) => true);
                }
                return _selectedDialpadCommand;
            }
        }
        public ICommand SelectedSIPURICommand
        {
            get
            {
                if (_selectedSIPCommand == null)
                {
                    _selectedSIPCommand = new RelayCommand(param => this.ExecuteSelectedSIPCommand(), (param) => true);
                }
                return _selectedSIPCommand;
            }
        }

        /// <summary>
        /// The on-hook and off-hook commands run the same dialing logic; see ExecuteOnHookCommand.
        /// </summary>
        public ICommand OnHookCommand
        {
            get
            {
                if (_onHookCommand == null)
                {
                    _onHookCommand = new RelayCommand(param => this.ExecuteOnHookCommand(), (param) => true);
                }
                return _onHookCommand;
            }
        }

        public ICommand OffHookCommand
        {
            get
            {
                if (_offHookCommand == null)
                {
                    _offHookCommand = new RelayCommand(param => this.ExecuteOffHookCommand(), (param) => true);
                }
                return _offHookCommand;
            }
        }

        /// <summary>
        /// Receives the held key's name as the command parameter; see ExecuteHoldButtonCommand.
        /// </summary>
        public ICommand HoldButtonCommand
        {
            get
            {
                if (_holdButtonCommand == null)
                {
                    _holdButtonCommand = new RelayCommand(param => this.ExecuteHoldButtonCommand(param),(param) => true);
                }
                return _holdButtonCommand;
            }
        }

        /// <summary>
        /// Sends a hook-flash command. Its visibility flag, CanShowFlashLighting, is turned on by
        /// PhoneTypeChanged only for a Telco phone type.
        /// </summary>
        public ICommand FlashLightingCommand
        {
            get
            {
                if (_flashLightingCommand == null)
                {
                    _flashLightingCommand = new RelayCommand(param => this.ExecuteFlashLightingCommandCommand(), (param) => true);
                }
                return _flashLightingCommand;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Only stores the dependencies. No flag or screen state is set here, so every boolean
        /// stays false and CurrentScreen keeps its default value until InitDefaultData runs.
        /// </summary>
        public DialerVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager telvevanBoxManager)
        {
            _generalDialerSettings = generalDialerSettings;
            _boxManager = telvevanBoxManager;            
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised by the hook commands with the typed number or the SIP URI; when no handler is
        /// attached, the press does nothing.
        /// </summary>
        public delegate void ExecuteCallByNumberHandler(String number);
        public event ExecuteCallByNumberHandler ExecuteCallByNumberEvt;
        /// <summary>
        /// Raised by the speed-dial paths with the phone number, the contact's id and -1 as
        /// parentID.
        /// </summary>
        public delegate void ExecuteCallHandler(String strPhone, int iContactId, int parentID);
        public event ExecuteCallHandler ExecuteCallEvt;
        /// <summary>
        /// Called synchronously each time speed-dial numbers are needed. The returned list is only
        /// read, never stored.
        /// </summary>
        public delegate List<Contact> GetPhoneBookContactsHandler();
        public event GetPhoneBookContactsHandler GetPhoneBookContactsEvt;
        /// <summary>
        /// Raised by SipURIKeyUpHandler with the current SIP field text.
        /// </summary>
        public delegate void SipURIKeyUPHandler(String content);
        public event SipURIKeyUPHandler SipURIKeyUPEvt;
        /// <summary>
        /// Raised by ButtonAction, which forwards its arguments unchanged.
        /// </summary>
        public delegate void ButtonStateChangedHandler(String btnName, ButtonState state);
        public event ButtonStateChangedHandler ButtonStateChangedEvt;
        #endregion

        #region Private Methods

        /// <summary>
        /// Going through the CurrentScreen setter is what opens the speed-dial popup.
        /// </summary>
        void ExecuteLeftButtonClicked()
        {
            CurrentScreen = CurrentScreen.Dialer_SpeedDial;
        }

        void ExecuteRightButtonClicked()
        {
            try
            {
                // The action is read at click time, so the button follows whatever mode the box
                // manager is in at that moment.
                CustomUserUIactions actionType = _boxManager.EnCustomUserUIaction;
                switch  (actionType)
                {
                    case CustomUserUIactions.enAddCall:
                    case CustomUserUIactions.enAssignedTransfer:
                    case CustomUserUIactions.enBlindTransfer:
                        {
                            // Builds one message: the key-party command for a VoIP phone, a space,
                            // then the off-hook line party id.
                            _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _boxManager.OffHookLinePartyId.ToString(), true);
                        };break;

                    default: //Key Feature redial
                        {
                            // Uses the active connection's phone type, so the redial goes to
                            // whichever line type is currently active.
                            _boxManager._Socket_SendMessage(CmdProvider.getKeyRedialCmd(1, _generalDialerSettings.ActiveConnection.PhoneType), true);
                        };break;
                }
            }
            catch(Exception ex)
            {
                // Socket or settings failures are logged and swallowed, so a click never throws
                // into the UI.
                _logger.LogException(ex);
            }
        }

        /// <summary>
        /// Sets the toolbar for each screen. Every case shows left and right, hides cancel and uses
        /// the dialer title, except the dialpad during add call or a transfer. A value outside
        /// these three cases changes nothing.
        /// </summary>
        void ScreenStateChangedHandler(CurrentScreen changedTo)
        {
            switch (changedTo)
            {
                case CurrentScreen.Dialer_SpeedDial:
                    {
                        CanShowLeftButton = true;
                        CanShowRightButton = true;
                        CanShowCancelButton = false;
                        TitleSubToolbar = Resources.sDialer;
                        // Called after the flags are set, so the toolbar already shows the
                        // speed-dial layout while the modal popup is open.
                        ExecuteSpeedDial();
                    } break;
                case CurrentScreen.Dialer_Dialpad:
                    {
                        // For example, during a blind transfer the dialpad hides left and right,
                        // shows cancel and uses the blind-transfer caption. Add call uses the
                        // enum's own description as the title.
                        CustomUserUIactions actionType = _boxManager.EnCustomUserUIaction;
                        switch (actionType)
                        {
                            case CustomUserUIactions.enAddCall:
                            case CustomUserUIactions.enAssignedTransfer:
                            case CustomUserUIactions.enBlindTransfer:
                                {
                                    CanShowLeftButton = false;
                                    CanShowRightButton = false;
                                    CanShowCancelButton = true;
                                    if (actionType == CustomUserUIactions.enAddCall)
                                        TitleSubToolbar = actionType.GetDescription();
                                    else if (actionType == CustomUserUIactions.enAssignedTransfer)
                                        TitleSubToolbar = Resources.sCaptionAssistedCallTransfer;
                                    else if (actionType == CustomUserUIactions.enBlindTransfer)
                                        TitleSubToolbar = Resources.sCaptionBlindCallTransfer;
                                }; break;

                            default: //Key Feature redial
                                {
                                    CanShowLeftButton = true;
                                    CanShowRightButton = true;
                                    CanShowCancelButton = false;
                                    TitleSubToolbar = Resources.sDialer;
                                }; break;
                        }
                    } break;
                case CurrentScreen.Dialer_SIP:
                    {
                        CanShowLeftButton = true;
                        CanShowRightButton = true;
                        CanShowCancelButton = false;
                        TitleSubToolbar = Resources.sDialer;
                    } break;
            }
        }

        /// <summary>
        /// Builds nine slots for digits 1 to 9 and fills each slot that a contact's phone entry
        /// claims. It then shows the modal popup, calls the chosen entry and finally returns
        /// CurrentScreen to the dialpad or SIP screen according to IsOnDialpadMode.
        /// </summary>
        void ExecuteSpeedDial()
        {
            // Get All the SpeedDial numbers from Contacts and Display Popup to select one and then execute call.
            List<Contact> allContacts = GetPhoneBookContactsEvt();

            // Index i holds digit i+1. Id -1 marks an empty slot and equals SpeedDialDialogVM's
            // initial ContactId, so picking an empty slot, or picking nothing, leads to no call.
            ObservableCollection<SortEntry> speedDialNumbersToDisplay = new ObservableCollection<SortEntry>();

            try
            {
                // Initialize all 9 speecific emptySpeed dial options
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "1 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "2 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "3 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "4 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "5 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "6 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "7 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "8 - ", Id = -1 });
                speedDialNumbersToDisplay.Add(new SortEntry() { Name = "9 - ", Id = -1 });

                //Set number wherever Speed dial is set
                foreach (Contact eachContact in allContacts)
                {
                    foreach (PhoneEntry phoneEntry in eachContact.LstPhoneEntries)
                    {
                        // Only digits 1 to 9 have a slot. For example, SpdDial 4 writes index 3
                        // with Name "4 - " followed by the contact name. A later contact that
                        // claims the same digit overwrites the earlier one.
                        if ((phoneEntry.SpdDial > 0) && (phoneEntry.SpdDial < 10))
                        {
                            speedDialNumbersToDisplay[phoneEntry.SpdDial - 1].Id = eachContact.Id;
                            speedDialNumbersToDisplay[phoneEntry.SpdDial - 1].Name = phoneEntry.SpdDial.ToString() + " - " + eachContact.Name;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Failed to get the contacts. Just return by ignoring the SpeedDial functionality.
                return;
            }

            // Bring SpeedDial Popup and execute call
            SpeedDialDialogVM speedDialVM = new SpeedDialDialogVM();
            speedDialVM.SpeedDialNumbers = speedDialNumbersToDisplay;
            // ShowDialog blocks until the popup closes; any result other than true, whether false
            // or null, skips the call.
            bool? dailogResult = new SpeedDialDialog { DataContext = speedDialVM, Owner = Application.Current.MainWindow }.ShowDialog();


            if (dailogResult == true)
            {
                // -1 is both the initial ContactId and the Id of every unassigned slot.
                if (speedDialVM.ContactId != -1)
                {
                    // Get the contact id and initialize call.
                    if (allContacts.FindIndex(x => x.Id == speedDialVM.ContactId) < 0)
                        return;

                    // Single expects exactly one contact with this id; the FindIndex check above
                    // has already returned when there is none.
                    Contact contactToBeCalled = allContacts.Single(x => x.Id == speedDialVM.ContactId);
                    if (contactToBeCalled != null)
                    {
                        foreach (PhoneEntry phoneEntry in contactToBeCalled.LstPhoneEntries)
                        {
                            // Every phone entry of the chosen contact whose speed-dial digit
                            // equals the popup's SpdDialDigit is dialed through ExecuteCallEvt,
                            // with parentID -1.
                            if ((phoneEntry.SpdDial > 0) && (phoneEntry.SpdDial == speedDialVM.SpdDialDigit))
                            {
                                ExecuteCallEvt(phoneEntry.PhoneNumber, contactToBeCalled.Id, -1);
                            }
                        }
                    }
                }
            }

            // Returning to the dialpad or SIP screen re-runs that screen's layout, replacing the
            // speed-dial toolbar.
            if (IsOnDialpadMode == true)
                CurrentScreen = CurrentScreen.Dialer_Dialpad;
            else
                CurrentScreen = CurrentScreen.Dialer_SIP;
        }

        /// <summary>
        /// Copies InputNumber into a builder, appends the digit and assigns the result back, so the
        /// setter raises change notification; for example "55" becomes "551".
        /// </summary>
        void ExecuteNumber1Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("1");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber2Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("2");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber3Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("3");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber4Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("4");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber5Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("5");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber6Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("6");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber7Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("7");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber8Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("8");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber9Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("9");
            InputNumber = temp.ToString();
        }

        void ExecuteNumber0Command()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("0");
            InputNumber = temp.ToString();
        }

        /// <summary>
        /// Same append pattern, adding "*".
        /// </summary>
        void ExecuteNumberAstericCommand()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("*");
            InputNumber = temp.ToString();
        }

        /// <summary>
        /// Same append pattern, adding "#".
        /// </summary>
        void ExecuteNumberSharpCommand()
        {
            StringBuilder temp = new StringBuilder(InputNumber);
            temp.Append("#");
            InputNumber = temp.ToString();
        }

        /// <summary>
        /// Drops the last character, so "5512" becomes "551"; an empty number is left as it is. The
        /// parameter is not read.
        /// </summary>
        void ExecuteBackspaceCommand(object i)
        {
            if (InputNumber.Length > 0)
            {
                InputNumber = InputNumber.Remove(InputNumber.Length - 1);                
            }
        }

        void ExecuteSelectedDialpadCommand()
        {
            IsOnDialpadMode = true;
        }

        void ExecuteSelectedSIPCommand()
        {
            IsOnDialpadMode = false;
        }

        /// <summary>
        /// Dials InputNumber in dialpad mode and SIPURIContent otherwise. The value is passed
        /// exactly as typed, including an empty string.
        /// </summary>
        void ExecuteOnHookCommand()
        {
            if (IsOnDialpadMode == true) 
            {
                if (ExecuteCallByNumberEvt != null)
                    ExecuteCallByNumberEvt(InputNumber);
            }
            else
            {
                if (ExecuteCallByNumberEvt != null)
                    ExecuteCallByNumberEvt(SIPURIContent);
            }
        }

        /// <summary>
        /// The parameter is cast to string, so any non-string parameter throws, while null matches
        /// no case. A held "1" to "9" calls the matching speed dial, "Backspace" clears the whole
        /// number, and any other key is ignored.
        /// </summary>
        void ExecuteHoldButtonCommand(object param)
        {
            string s = (string)param;
            switch (s)
            {
                case "1": // User pressed 1 SpeedDial Key
                case "2":
                case "3":    
                case "4":    
                case "5":    
                case "6":    
                case "7":    
                case "8":    
                case "9":
                    {
                        // For example, a held "7" parses to 7 and calls the first phone entry
                        // whose SpdDial is 7.
                        CheckSpeedDialAndCall(Int32.Parse(s));
                    } break;

                case "Backspace":
                    {
                        InputNumber = "";
                    }break;

                default:break;
            }
        }

        /// <summary>
        /// Scans contacts and their entries in list order and stops at the first entry whose digit
        /// matches. With no match, InputNumber is unchanged and no call is made.
        /// </summary>
        void CheckSpeedDialAndCall(int speedDialNumb)
        {
            List<Contact> allContacts = GetPhoneBookContactsEvt();

            //Check Matching SpeedDial and execute call
            foreach (Contact eachContact in allContacts)
            {
                foreach (PhoneEntry phoneEntry in eachContact.LstPhoneEntries)
                {
                    if ((phoneEntry.SpdDial > 0) && (phoneEntry.SpdDial == speedDialNumb))
                    {
                        // The number is placed in the input field before the call event is raised,
                        // so the field shows what is being dialed.
                        InputNumber = phoneEntry.PhoneNumber.ToString();

                        if (ExecuteCallEvt != null)
                            ExecuteCallEvt(phoneEntry.PhoneNumber, eachContact.Id, -1);

                        //Return the execution since there can not be multiple phone numbers with same SpeedDial.
                        return;
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same dialing path as ExecuteOnHookCommand.
        /// </summary>
        void ExecuteOffHookCommand()
        {
            if (IsOnDialpadMode == true)
            {
                if (ExecuteCallByNumberEvt != null)
                    ExecuteCallByNumberEvt(InputNumber);
            }
            else
            {
                if (ExecuteCallByNumberEvt != null)
                    ExecuteCallByNumberEvt(SIPURIContent);
            }
        }

        /// <summary>
        /// Always sends the flash command for the Telco phone type, independent of the active
        /// connection.
        /// </summary>
        void ExecuteFlashLightingCommandCommand()
        {
            try
            {
                _boxManager._Socket_SendMessage(CmdProvider.getDialerHookFlashCmd(1, DialerPhoneType.enTelco), true);
            }
            catch (Exception ex)
            {
                _logger.LogException(ex);
            }
        }
        #endregion

        #region Public Methods                
        void InitCustomButtonCommand()
        {
            // If you want create new custom buton command, like LeftButtonCommand
            // Set initial value for how many buttons you need.
        }

        /// <summary>
        /// The order matters here. Both CurrentScreen and IsOnDialpadMode run the layout handler,
        /// which may show cancel during add call or a transfer. The explicit button flags set
        /// afterwards replace that with left and right shown and cancel hidden.
        /// </summary>
        public void InitDefaultData()
        {
            TitleSubToolbar = Resources.sDialer;
            CurrentScreen = CurrentScreen.Dialer_Dialpad;
            // Setting IsOnHook to true also enables backspace; the later IsBackspaceEnable
            // assignment repeats that.
            IsOnHook = true;
            IsOnDialpadMode = true;
            CanShowFlashLighting = false;
            CanShowSpeedDialPopup = false;
            CanShowLeftButton = true;
            CanShowRightButton = true;
            CanShowCancelButton = false;
            IsBackspaceEnable = true;

            InitCustomButtonCommand();
        }

        /// <summary>
        /// Telco shows the flash control and forces dialpad mode, which also moves CurrentScreen to
        /// the dialpad layout. Any other type only hides the flash control and keeps the current
        /// mode.
        /// </summary>
        public void PhoneTypeChanged(bool isTelco)
        {
            if (isTelco == true)
            {
                CanShowFlashLighting = true;
                IsOnDialpadMode = true;
            }
            else
                CanShowFlashLighting = false;
        }

        /// <summary>
        /// Lets the host choose keypad (true) or SIP (false), with the same screen switch the mode
        /// commands perform.
        /// </summary>
        public void SetKeypadOrSIPActivate(bool isKeypadOn)
        {
            IsOnDialpadMode = isKeypadOn;
        }

        /// <summary>
        /// Only Return raises the event, carrying the current SIPURIContent; other keys and an
        /// unattached event do nothing.
        /// </summary>
        public void SipURIKeyUpHandler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SipURIKeyUPEvt?.Invoke(SIPURIContent);
            }
        }

        /// <summary>
        /// Re-applies the current screen's layout. The speed-dial screen is skipped because
        /// re-running its handler would open the popup again.
        /// </summary>
        public void RefreshLayout()
        {
            if (CurrentScreen != CurrentScreen.Dialer_SpeedDial)
            {
                ScreenStateChangedHandler(CurrentScreen);
            }
        }

        public void ButtonAction(string btnName, ButtonState state)
        {
            ButtonStateChangedEvt?.Invoke(btnName, state);
        }

        /// <summary>
        /// With doRefresh false, add call or either transfer moves to the dialpad, whose layout
        /// then shows cancel and the action's title; any other action changes nothing. With true,
        /// the current layout is re-applied through RefreshLayout.
        /// </summary>
        public void UITransition(bool doRefresh)
        {
            if (!doRefresh)
            {
                CustomUserUIactions actionType = _boxManager.EnCustomUserUIaction;
                switch (actionType)
                {
                    case CustomUserUIactions.enAddCall:
                    case CustomUserUIactions.enAssignedTransfer:
                    case CustomUserUIactions.enBlindTransfer:
                        {
                            CurrentScreen = CurrentScreen.Dialer_Dialpad;
                        }; break;
                }
            }
            else
            {
                RefreshLayout();
            }
        }
        #endregion

        /// <summary>
        /// Holds nothing of its own to release, so disposal is left entirely to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
