/*
 * Drives the active-calls panel: callers add and remove calls in an observable list, and a
 * selection index picks the call that the soft keys and commands act on. Setting that index
 * recomputes every key's enablement, label and icon from the selected call's line state. Each
 * button command turns that state into key command strings from CmdProvider and sends them through
 * the box manager's socket, sometimes as ordered sequences with short pauses. A one-second
 * dispatcher timer advances the call timers and mirrors the first call onto the landline fields,
 * and a theme subscription redraws icons from the last stored button states. Dispose must run to
 * unhook the settings event and stop the timer.
 */
using Common;
using CommonResources.Properties;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Themes.Enumerations;
using WindowsDialer.Screen.ActiveCalls.Model;
using WindowsDialer.Screen.Popups.TransferType;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;
using System.Threading;
using System.Windows;
using Utils = WindowsDialer.Utils;
using WindowsDialer.Screen.Popups.KeypadActiveCall.ViewModel;
using WindowsDialer.Screen.Popups.KeypadActiveCall.View;


namespace WindowsDialer.Screen.ActiveCalls.ViewModel
{
    /// <summary>
    /// View model for the active-calls panel. It lists the calls, keeps button enablement, labels
    /// and icons in step with the selected call's line state, and sends key commands to the phone
    /// box through the box manager.
    /// </summary>
    public class ActiveCallVM : SimpleViewModelBase
    {
        /// <summary>
        /// Signature for relaying a button's name and state. Keypad dialogs raise it, and this
        /// class forwards the pair unchanged through ButtonStateChangedEvt.
        /// </summary>
        public delegate void ButtonStateChangedHandler(string btnName, ButtonState state);
        #region Field
                /// <summary>
                /// Command handlers write warnings for unhandled states and caught exceptions here,
                /// while several other paths write to the console instead.
                /// </summary>
                ILogger _logger = new Logger(typeof(ActiveCallVM));

        /// <summary>
        /// Backing store for the call list. The timer, the button logic and the commands all read
        /// it through the property, so replacing the instance takes effect on their next use.
        /// </summary>
        private ObservableCollection<ActiveCall> _currentActiveCalls;
        /// <summary>
        /// Shared settings object. This class reads its active connection and theme, and subscribes
        /// to its theme event in the constructor and unsubscribes in Dispose.
        /// </summary>
        private GeneralDialerSettings _generalDialerSettings;

        /// <summary>
        /// The call the soft keys and most commands act on. It is set only from
        /// SelectedActiveCallIndex and stays null until a valid index arrives. Removing a call from
        /// the list does not clear it.
        /// </summary>
        private ActiveCall _selectingActiveCall;
        /// <summary>
        /// Holds the raw index as last set, even when it was out of range, so it can differ from
        /// the position of the selected call.
        /// </summary>
        private int _selectedActiveCallIndex;

        /// <summary>
        /// Visibility flags for five custom buttons. Nothing in this class changes them; they are
        /// set through their public properties.
        /// </summary>
        private bool _canShowCustomButton1;
        private bool _canShowCustomButton2;
        private bool _canShowCustomButton3;
        private bool _canShowCustomButton4;
        private bool _canShowCustomButton5;

        /// <summary>
        /// Labels for the same five custom buttons, also set only from outside through the
        /// properties.
        /// </summary>
        private string _customButton1Content;
        private string _customButton2Content;
        private string _customButton3Content;
        private string _customButton4Content;
        private string _customButton5Content;

        /// <summary>
        /// Enablement of the VoIP soft keys. UpdateSoftKeysInterface writes them according to the
        /// selected call's state, and some states leave some of them unchanged.
        /// </summary>
        private bool _isHoldResumeAnswerButtonEnable;
        private bool _isTransferButtonEnable;
        private bool _isConferenceButtonEnable;
        private bool _isEndCallButtonEnable;
        private bool _isNewCallButtonEnable;
        private bool _isKeypadButtonEnable;

        /// <summary>
        /// Button labels taken from the Resources strings. For example, the end key reads Reject
        /// for an incoming call and Cancel during most transfer states.
        /// </summary>
        private string _endCallContent;
        private string _transferButtonContent;
        private string _holdResumeAnswerContent;

        /// <summary>
        /// Label of the single landline key, which switches between end call and answer.
        /// </summary>
        private string _endCallTelcoContent;

        /// <summary>
        /// Landline display fields. AddActiveCallToList fills them from the call added last,
        /// RefreshTelcoScreen from the first call, and each tick refreshes the timer from the first
        /// call.
        /// </summary>
        private string _telcoCallName;
        private string _telcoCallPhoneType;
        private string _telcoCallPhone;
        private string _telcoCallStatus;
        private string _telcoCallTimer;
        /// <summary>
        /// Starts with the light-theme hold image, so the button shows an icon before any state has
        /// been applied.
        /// </summary>
        private string _holdResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_hold_normal.png";
        private string _endCallTelcoSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_endcall_normal.png";

        /// <summary>
        /// Last state names passed to the two icon methods. A theme change replays them. The empty
        /// start value matches no case, so no icon changes until a real state has been stored.
        /// </summary>
        private string _currentStateVoIPButton = "";
        private string _currentStateTelcoButton = "";

        /// <summary>
        /// Landline keypad key. It is enabled for an active call and disabled for an incoming one;
        /// all other states leave it as it was.
        /// </summary>
        private bool _isKeypadTelcoButtonEnable;

        /// <summary>
        /// Refreshed on each tick from the active connection's phone type. With no connection set
        /// it keeps its previous value.
        /// </summary>
        private bool _isOnVOIPConnection;

        /// <summary>
        /// Fires ActiveCall_Tick once a second from construction until Dispose stops it and sets
        /// the field to null.
        /// </summary>
        private DispatcherTimer _activeCallTimer;

        /// <summary>
        /// Every key command leaves through this manager's socket send. It also supplies free line
        /// numbers and records which user action is in progress.
        /// </summary>
        private TelvevanBoxManager _boxManager;

        /// <summary>
        /// Public hooks for callers to assign. This class never invokes either of them itself.
        /// </summary>
        public Action<ActiveCall> GenerateCallLogsRequest;
        public Func<List<Contact>> GetPhoneBookContacts;
        #endregion

        #region Constructor
        /// <summary>
        /// Both arguments are used straight away: the settings object is dereferenced to subscribe
        /// to its theme event, so a null argument throws here.
        /// </summary>
        public ActiveCallVM(GeneralDialerSettings generalDialerSettings, TelvevanBoxManager telvevanBoxManager)
        {
            _generalDialerSettings = generalDialerSettings;
            _generalDialerSettings.ActiveThemeChangedEvt += GeneralDialerSettings_ActiveThemeChangedEvt;
            _boxManager = telvevanBoxManager;

            // Assigned through the property so that bindings are told about the new collection.
            CurrentActiveCalls = new ObservableCollection<ActiveCall>();

            // A one-second dispatcher timer ticks on the UI thread, so it can update call timers
            // and bound properties directly. Dispose unhooks and stops it.
            _activeCallTimer = new DispatcherTimer();
            // The four-argument TimeSpan is days, hours, minutes and seconds, so this is one
            // second.
            _activeCallTimer.Interval = new TimeSpan(0, 0, 0, 1);
            _activeCallTimer.Tick += ActiveCall_Tick;
            _activeCallTimer.Start();
        }
        #endregion

        #region Properties & Commands

        #region Commands
        /// <summary>
        /// Raised when an open keypad reports a button change and when a caller invokes
        /// ButtonAction.
        /// </summary>
        public event ButtonStateChangedHandler ButtonStateChangedEvt;
        /// <summary>
        /// Lazily created command instances. Each is cached after the first read so that every
        /// binding gets the same object.
        /// </summary>
        private ICommand
            _answerHoldResumeCommand,
            _endCallCancelRejectCommand,
            _newCallCommand,
            _conferenceCommand,
            _transferCommand,
            _keypadCommand;

        /// <summary>
        /// Every command here reports itself as always executable. Which buttons are usable is
        /// instead exposed through the separate Is...ButtonEnable properties.
        /// </summary>
        public ICommand AnswerHoldResumeCommand
        {
            get
            {
                // The ?? with an assignment builds the RelayCommand on the first read and returns
                // the cached one afterwards. The command parameter is ignored.
                return _answerHoldResumeCommand ?? (_answerHoldResumeCommand = new RelayCommand(param =>
                {
                    ExecuteAnswerHoldResumeCommand();
                }, param =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Ends, cancels or rejects depending on the connection type and the selected call's state.
        /// </summary>
        public ICommand EndCallCancelRejectCommand
        {
            get
            {
                return _endCallCancelRejectCommand ?? (_endCallCancelRejectCommand = new RelayCommand(param =>
                {
                    ExecuteEndCallCancelRejectCommand();
                }, param =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Opens a new line after putting the current call on hold.
        /// </summary>
        public ICommand NewCallCommand
        {
            get
            {
                return _newCallCommand ?? (_newCallCommand = new RelayCommand(param =>
                {
                    ExecuteNewCallCommand();
                }, param =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Merges held calls into a conference, with a different key sequence for each selected
        /// state.
        /// </summary>
        public ICommand ConferenceCommand
        {
            get
            {
                return _conferenceCommand ?? (_conferenceCommand = new RelayCommand(param =>
                {
                    ExecuteConferenceCommand();
                }, param =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Either opens the transfer-type dialog or sends the transfer key directly, depending on
        /// the selected call's state.
        /// </summary>
        public ICommand TransferCommand
        {
            get
            {
                return _transferCommand ?? (_transferCommand = new RelayCommand(param =>
                {
                    ExecuteTransferCommand();
                }, param =>
                {
                    return true;
                }));
            }
        }

        /// <summary>
        /// Opens the keypad dialog for the active connection.
        /// </summary>
        public ICommand KeypadCommand
        {
            get
            {
                return _keypadCommand ?? (_keypadCommand = new RelayCommand(param =>
                {
                    ExecuteKeypadCommand();
                }, param =>
                {
                    return true;
                }));
            }
        }
        #endregion
        #region UI Components
        #region Customer Buttons
        /// <summary>
        /// Like every property setter here, it raises a change notification even when the new value
        /// equals the old one.
        /// </summary>
        public bool CanShowCustomButton1
        {
            set
            {
                _canShowCustomButton1 = value;
                RaisePropertyChanged("CanShowCustomButton1");
            }
            get { return _canShowCustomButton1; }
        }

        public bool CanShowCustomButton2
        {
            set
            {
                _canShowCustomButton2 = value;
                RaisePropertyChanged("CanShowCustomButton2");
            }
            get { return _canShowCustomButton2; }
        }

        public bool CanShowCustomButton3
        {
            set
            {
                _canShowCustomButton3 = value;
                RaisePropertyChanged("CanShowCustomButton3");
            }
            get { return _canShowCustomButton3; }
        }

        public bool CanShowCustomButton4
        {
            set
            {
                _canShowCustomButton4 = value;
                RaisePropertyChanged("CanShowCustomButton4");
            }
            get { return _canShowCustomButton4; }
        }

        public bool CanShowCustomButton5
        {
            set
            {
                _canShowCustomButton5 = value;
                RaisePropertyChanged("CanShowCustomButton5");
            }
            get { return _canShowCustomButton5; }
        }

        /// <summary>
        /// Text shown on the first custom button, supplied from outside this class.
        /// </summary>
        public string CustomButton1Content
        {
            set
            {
                _customButton1Content = value;
                RaisePropertyChanged("CustomButton1Content");
            }
            get { return _customButton1Content; }
        }

        public string CustomButton2Content
        {
            set
            {
                _customButton2Content = value;
                RaisePropertyChanged("CustomButton2Content");
            }
            get { return _customButton2Content; }
        }

        public string CustomButton3Content
        {
            set
            {
                _customButton3Content = value;
                RaisePropertyChanged("CustomButton3Content");
            }
            get { return _customButton3Content; }
        }

        public string CustomButton4Content
        {
            set
            {
                _customButton4Content = value;
                RaisePropertyChanged("CustomButton4Content");
            }
            get { return _customButton4Content; }
        }

        public string CustomButton5Content
        {
            set
            {
                _customButton5Content = value;
                RaisePropertyChanged("CustomButton5Content");
            }
            get { return _customButton5Content; }
        }
        #endregion
        #region ActiveCall ListView
        /// <summary>
        /// Replacing the collection raises a change, but the selected call still refers to an item
        /// of the old collection until the index is set again.
        /// </summary>
        public ObservableCollection<ActiveCall> CurrentActiveCalls
        {
            set
            {
                _currentActiveCalls = value;
                RaisePropertyChanged("CurrentActiveCalls");
            }
            get { return _currentActiveCalls; }
        }

        /// <summary>
        /// Setting the index first updates the selected call and then recomputes every button, so
        /// the bindings see consistent state when the change is raised.
        /// </summary>
        public int SelectedActiveCallIndex
        {
            // Because the keys are recomputed even when the value is unchanged, setting the same
            // index again after a call's state changes refreshes the buttons. Example: with two
            // calls, setting 5 keeps the previous call selected but still reruns the key update
            // for it.
            set
            {
                _selectedActiveCallIndex = value;
                UpdateSelectingActiveCall(value);
                UpdateSoftKeysInterface();
                RaisePropertyChanged("SelectedActiveCallIndex");
            }
            get { return _selectedActiveCallIndex; }
        }
        #endregion
        /// <summary>
        /// Written by the timer from the active connection, so it can trail a connection change by
        /// up to one tick.
        /// </summary>
        public bool IsOnVOIPConnection
        {
            set
            {
                _isOnVOIPConnection = value;
                RaisePropertyChanged("IsOnVOIPConnection");
            }
            get { return _isOnVOIPConnection; }
        }
        /// <summary>
        /// Enablement of the landline keypad key, set only in the active and incoming cases of the
        /// soft-key update.
        /// </summary>
        public bool IsKeypadTelcoButtonEnable
        {
            set
            {
                _isKeypadTelcoButtonEnable = value;
                RaisePropertyChanged("IsKeypadTelcoButtonEnable");
            }
            get { return _isKeypadTelcoButtonEnable; }
        }
        /// <summary>
        /// Shared key that answers, holds or resumes; its label and icon change with the state.
        /// </summary>
        public bool IsHoldResumeAnswerButtonEnable
        {
            set
            {
                _isHoldResumeAnswerButtonEnable = value;
                RaisePropertyChanged("IsHoldResumeAnswerButtonEnable");
            }
            get { return _isHoldResumeAnswerButtonEnable; }
        }

        public string HoldResumeAnswerContent
        {

            set
            {
                _holdResumeAnswerContent = value;
                RaisePropertyChanged("HoldResumeAnswerContent");
            }
            get { return _holdResumeAnswerContent; }
        }

        /// <summary>
        /// Image path for the hold, resume or answer key, chosen by state and theme in
        /// UpdateButtonSourceImage.
        /// </summary>
        public string HoldResumeAnswerSource
        {

            set
            {
                _holdResumeAnswerSource = value;
                RaisePropertyChanged("HoldResumeAnswerSource");
            }
            get { return _holdResumeAnswerSource; }
        }

        /// <summary>
        /// Image path for the landline key, chosen by state and theme in
        /// UpdateButtonSourceImageTelco.
        /// </summary>
        public string EndCallTelcoSource
        {

            set
            {
                _endCallTelcoSource = value;
                RaisePropertyChanged("EndCallTelcoSource");
            }
            get { return _endCallTelcoSource; }
        }

        public string EndCallTelcoContent
        {
            set
            {
                _endCallTelcoContent = value;
                RaisePropertyChanged("EndCallTelcoContent");
            }
            get { return _endCallTelcoContent; }
        }

        public bool IsTransferButtonEnable
        {
            set
            {
                _isTransferButtonEnable = value;
                RaisePropertyChanged("IsTransferButtonEnable");
            }
            get { return _isTransferButtonEnable; }
        }
        public bool IsConferenceButtonEnable
        {
            set
            {
                _isConferenceButtonEnable = value;
                RaisePropertyChanged("IsConferenceButtonEnable");
            }
            get { return _isConferenceButtonEnable; }
        }
        public bool IsEndCallButtonEnable
        {
            set
            {
                _isEndCallButtonEnable = value;
                RaisePropertyChanged("IsEndCallButtonEnable");
            }
            get { return _isEndCallButtonEnable; }
        }
        public bool IsNewCallButtonEnable
        {
            set
            {
                _isNewCallButtonEnable = value;
                RaisePropertyChanged("IsNewCallButtonEnable");
            }
            get { return _isNewCallButtonEnable; }
        }
        public bool IsKeypadButtonEnable
        {
            set
            {
                _isKeypadButtonEnable = value;
                RaisePropertyChanged("IsKeypadButtonEnable");
            }
            get { return _isKeypadButtonEnable; }
        }

        /// <summary>
        /// Label of the end key: end call, reject or cancel, depending on the state.
        /// </summary>
        public string EndCallContent
        {
            set
            {
                _endCallContent = value;
                RaisePropertyChanged("EndCallContent");
            }
            get { return _endCallContent; }
        }

        /// <summary>
        /// Label of the transfer key, which reads Complete while an assisted transfer is in
        /// progress.
        /// </summary>
        public string TransferButtonContent
        {
            set
            {
                _transferButtonContent = value;
                RaisePropertyChanged("TransferButtonContent");
            }
            get { return _transferButtonContent; }
        }

        public string TelcoCallName
        {
            set
            {
                _telcoCallName = value;
                RaisePropertyChanged("TelcoCallName");
            }
            get
            {
                return _telcoCallName;
            }
        }

        public string TelcoCallPhoneType
        {
            set
            {
                _telcoCallPhoneType = value;
                RaisePropertyChanged("TelcoCallPhoneType");
            }

            get
            {
                return _telcoCallPhoneType;
            }
        }

        public string TelcoCallPhone
        {
            set
            {
                _telcoCallPhone = value;
                RaisePropertyChanged("TelcoCallPhone");
            }

            get { return _telcoCallPhone; }
        }

        public string TelcoCallStatus
        {
            set
            {
                _telcoCallStatus = value;
                RaisePropertyChanged("TelcoCallStatus");
            }

            get { return _telcoCallStatus; }
        }

        /// <summary>
        /// Refreshed every second from the first call while the connection is a landline.
        /// </summary>
        public string TelcoCallTimer
        {
            set
            {
                _telcoCallTimer = value;
                RaisePropertyChanged("TelcoCallTimer");
            }

            get { return _telcoCallTimer; }
        }

        #endregion
        #endregion

        #region Method
        /// <summary>
        /// Unsubscribes from the settings event so that the long-lived settings object no longer
        /// keeps this view model alive, and stops the timer before releasing it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The settings object is not released here; only this handler is removed from its
            // event.
            _generalDialerSettings.ActiveThemeChangedEvt -= GeneralDialerSettings_ActiveThemeChangedEvt;

            // The handler is removed before the timer is stopped, and the field is then cleared,
            // so the timer is not used again after Dispose.
            _activeCallTimer.Tick -= ActiveCall_Tick;
            _activeCallTimer.IsEnabled = false;
            _activeCallTimer.Stop();
            _activeCallTimer = null;

            // Base cleanup runs last, after this class's own references have been released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs every second. It advances the talk and hold timers, mirrors the first call's
        /// landline timer, and refreshes whether the active connection is VoIP.
        /// </summary>
        private void ActiveCall_Tick(object sender, EventArgs e)
        {
            // Iterates over a snapshot so that adding or removing calls during the tick does not
            // break the enumeration.
            foreach (ActiveCall activeCall in CurrentActiveCalls.ToList())
            {
                // Calls still in process are not timed yet, so their timers start only once the
                // call gets past that state.
                if (activeCall.EnLinePartyState != LinePartyState.enINPROCESS)
                {
                    // The current clock time is passed to each update. How it turns into the
                    // displayed timers is up to ActiveCall.
                    activeCall.UpdateCallActiveTimer(DateTime.Now);

                    activeCall.UpdateCallHoldTimer(DateTime.Now);
                }
            }

            // The landline view shows only the first call, so its timer alone is copied out.
            // A missing connection skips the copy.
            if (CurrentActiveCalls.Any() && _generalDialerSettings.ActiveConnection?.PhoneType == DialerPhoneType.enTelco)
            {
                // Copies the first call's landline timer string into the bound landline timer.
                TelcoCallTimer = CurrentActiveCalls[0].CallTelcoTimer;
            }

            // Unlike the line above, the settings object is null-checked here as well.
            Connections conn = _generalDialerSettings?.ActiveConnection;
            if (conn != null)
            {
                // With no connection the flag keeps its previous value.
                IsOnVOIPConnection = conn.PhoneType == DialerPhoneType.enVoIP;
            }
        }

        /// <summary>
        /// Indexes outside the list leave the previous selection in place. An index of -1, which a
        /// list uses for no selection, keeps the last call as the selected one.
        /// </summary>
        private void UpdateSelectingActiveCall(int index)
        {
            try
            {
                // Example: with three calls, indexes 0 to 2 select a call, while 3 or -1 keep the
                // previous selection. The bounds check runs before the indexer, so an out-of-range
                // index never reaches it.
                if (CurrentActiveCalls.Count > index && index >= 0)
                {
                    _selectingActiveCall = CurrentActiveCalls[index];
                }
            }
            catch (Exception ex)
            {
                // Writes to the console, not to the logger.
                Console.WriteLine("Can't UpdateSelectingActiveCall. " + ex.Message);
            }
        }

        /// <summary>
        /// Pushes the current theme into each call, so images owned by the calls follow the theme.
        /// It iterates a snapshot of the list.
        /// </summary>
        private void UpdateImageSourcesByThemeChanged()
        {
            foreach (ActiveCall activeCall in CurrentActiveCalls.ToList())
            {
                // Each call receives the same theme value from the settings.
                activeCall.ActiveTheme = _generalDialerSettings.Theme;
            }
        }

        /// <summary>
        /// Counts the calls that ActiveCall reports as in progress. The conference button needs at
        /// least two of them.
        /// </summary>
        private int CountInProgressCall()
        {
            // The result depends only on ActiveCall.IsCallInProgress, so which states count is
            // decided there.
            int count = 0;

            foreach (ActiveCall activeCall in CurrentActiveCalls)
            {
                if (activeCall.IsCallInProgress())
                {
                    count++;
                }
            }

            return (count);
        }
        /// <summary>
        /// Stores the state before the theme switch, so a later theme change can redraw the same
        /// icon. Unknown state strings, including the initial empty one, leave the icon unchanged.
        /// </summary>
        private void UpdateButtonSourceImage(string state)
        {
            // Stored before the theme check, so the state is remembered in both branches and can
            // be replayed later.
            _currentStateVoIPButton = state;

            if (_generalDialerSettings.Theme == ETheme.Light)
            {
                // Light theme uses the normal images. The dark branch below uses the selected
                // images or a dark resume icon for the same states.
                switch (state)
                {
                    case "Hold":
                        HoldResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_hold_normal.png";
                        break;
                    case "Resume":
                        HoldResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_call_resume.png";
                        break;
                    case "Answer":
                        HoldResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_newcall_normal.png";
                        break;

                }

            }
            else
            {
                switch (state)
                {
                    case "Hold":
                        HoldResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_hold_selected.png";
                        break;
                    case "Resume":
                        HoldResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_call_resume_dark.png";
                        break;
                    case "Answer":
                        HoldResumeAnswerSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_newcall_selected.png";
                        break;

                }

            }

        }

        /// <summary>
        /// Landline version of the icon switch. It keeps its own last state for redraws after a
        /// theme change.
        /// </summary>
        private void UpdateButtonSourceImageTelco(string state)
        {
            // Stored first so that the theme callback can replay it later.
            _currentStateTelcoButton = state;
            if (_generalDialerSettings.Theme == ETheme.Light)
            {
                // Landline icons cover only two states: end call and answer.
                switch (state)
                {
                    case "EndCall":
                        EndCallTelcoSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_endcall_normal.png";
                        break;
                    case "Answer":
                        EndCallTelcoSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_newcall_normal.png";
                        break;
                }

            }
            else
            {
                switch (state)
                {
                    case "EndCall":
                        EndCallTelcoSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_endcall_selected.png";
                        break;
                    case "Answer":
                        EndCallTelcoSource = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_newcall_selected.png";
                        break;
                }

            }
        }

        /// <summary>
        /// Sets every soft key for the selected call's state. It does nothing when no call is
        /// selected. The states in the first group leave the buttons as they were.
        /// </summary>
        private void UpdateSoftKeysInterface()
        {
            // With no selection nothing is recomputed, so the buttons keep their last values.
            if (_selectingActiveCall != null)
            {
                // Each case sets the buttons it needs. A property a case does not set keeps the
                // value from the last state shown.
                switch (_selectingActiveCall.EnLinePartyState)
                {
                    case LinePartyState.enIDLE:
                    case LinePartyState.enTRANSFERRING_DIAL_TONE:
                    case LinePartyState.enTRANSFERRING_DIALING:
                    case LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE:
                    case LinePartyState.enBLIND_TRANSFERRING_DIALING:
                    case LinePartyState.enNOTINITIALIZED:
                    case LinePartyState.enCFW:
                        break;
                    // While dialling or ringing, only the end key works. The hold key is reset to
                    // its hold label and icon.
                    case LinePartyState.enDIAL_TONE:
                    case LinePartyState.enDIALING:
                    case LinePartyState.enRINGING:
                        {
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                        }
                        break;
                    // Busy sets the labels but leaves the hold icon as it was.
                    case LinePartyState.enBUSY:
                        {
                            // Same enablement as dialling and ringing.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                        }
                        break;
                    case LinePartyState.enACTIVE:
                        {
                            // On a landline connection the transfer, hold and new-call keys stay
                            // disabled even for an active call. A missing connection is treated
                            // the same way.
                            bool enabled = _generalDialerSettings.ActiveConnection != null && _generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP ? true : false;

                            // Example: an active call on a VoIP connection enables transfer, hold
                            // and new call; on a landline connection all three stay disabled.
                            IsTransferButtonEnable = enabled;
                            IsHoldResumeAnswerButtonEnable = enabled;
                            IsNewCallButtonEnable = enabled;
							
                            // The keypad and end keys are enabled for an active call on either
                            // connection type.
                            IsKeypadButtonEnable = true;
                            IsEndCallButtonEnable = true;
                            // A conference needs at least two calls in progress, the selected one
                            // included.
                            if (CountInProgressCall() >= 2)
                            {
                                IsConferenceButtonEnable = true;
                            }
                            else
                            {
                                IsConferenceButtonEnable = false;
                            }
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;

                            // The landline key is set only here and in the incoming case. In this
                            // state it shows end call.
                            EndCallTelcoContent = Resources.sEndCall;
                            UpdateButtonSourceImageTelco("EndCall");

                            IsKeypadTelcoButtonEnable = true;
                        }
                        break;
                    // Ending a held call directly is not offered; it has to be resumed first. The
                    // landline fields are left unchanged in this state.
                    case LinePartyState.enHOLD:
                        {
                            IsTransferButtonEnable = false;
                            // Only resume (through the shared key), new call and possibly
                            // conference are usable while the call is on hold.
                            IsHoldResumeAnswerButtonEnable = true;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = false;
                            IsNewCallButtonEnable = true;
                            HoldResumeAnswerContent = Resources.sResume;
                            UpdateButtonSourceImage("Resume");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                            // Counts in-progress calls over the whole list, so other held calls
                            // can enable merging.
                            if (CountInProgressCall() >= 2)
                            {
                                IsConferenceButtonEnable = true;
                            }
                            else
                            {
                                IsConferenceButtonEnable = false;
                            }
                        }
                        break;
                    case LinePartyState.enINCOMING:
                        {
                            // An incoming call turns the shared key into Answer and the end key
                            // into Reject. Transfer, keypad, new call and conference are disabled.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = true;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sAnswer;
                            UpdateButtonSourceImage("Answer");
                            EndCallContent = Resources.sReject;
                            TransferButtonContent = Resources.sTransfer;

                            // The landline key also reads Answer, and its keypad is disabled until
                            // the call is connected.
                            EndCallTelcoContent = Resources.sAnswer;
                            UpdateButtonSourceImageTelco("Answer");

                            IsKeypadTelcoButtonEnable = false;
                        }
                        break;
                    case LinePartyState.enINPROCESS:
                    case LinePartyState.enTRANSFERRING_INPROCESS:
                    case LinePartyState.enBLIND_TRANSFERRING_INPROCESS:
                        {
                            // While a call is being set up, only the end key works, and the hold
                            // label and icon are reset.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                        }
                        break;
                    case LinePartyState.enCONFERENCE:
                        {
                            // Inside a conference the hold, keypad, end and new-call keys are
                            // enabled and transfer is disabled. Conference stays enabled while two
                            // or more calls are in progress, so more held calls can be merged.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = true;
                            IsKeypadButtonEnable = true;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = true;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                            if (CountInProgressCall() >= 2)
                            {
                                IsConferenceButtonEnable = true;
                            }
                            else
                            {
                                IsConferenceButtonEnable = false;
                            }
                        }
                        break;
                    case LinePartyState.enCONFERENCE_HOLD:
                        {
                            // A held conference allows only resume and new call. Both end and
                            // conference are disabled.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = true;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = false;
                            IsNewCallButtonEnable = true;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sResume;
                            UpdateButtonSourceImage("Resume");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                        }
                        break;
                    case LinePartyState.enTRANSFER_HOLD:
                        {
                            // During a held transfer only the end key can be enabled, and that
                            // depends on the list size below.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sTransfer;
                            // While a transfer is held, the call can be ended only when it is the
                            // last one in the list.
                            if (CurrentActiveCalls.Count == 1)
                            {
                                IsEndCallButtonEnable = true;
                            }
                            else
                            {
                                IsEndCallButtonEnable = false;
                            }
                        }
                        break;
                    // The transfer-active and transferring states that follow do not touch the
                    // hold label or icon unless they set them explicitly, so earlier values stay
                    // visible.
                    case LinePartyState.enTRANSFER_ACTIVE:
                        {
                            // The transfer key is enabled and reads Complete, so pressing it sends
                            // the transfer key to finish the transfer.
                            IsTransferButtonEnable = true;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            EndCallContent = Resources.sEndCall;
                            TransferButtonContent = Resources.sComplete;
                        }
                        break;
                    case LinePartyState.enTRANSFERRING_RINGING:
                        {
                            // The far end is ringing. The end key becomes Cancel, and the transfer
                            // can already be completed.
                            IsTransferButtonEnable = true;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sComplete;
                        }
                        break;
                    case LinePartyState.enTRANSFERRING_BUSY:
                        {
                            // Busy target: completing is disabled and only cancel is offered.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sComplete;
                        }
                        break;
                    case LinePartyState.enTRANSFERRING_ACTIVE:
                        {
                            // The transfer target has answered. Complete and cancel are both
                            // offered, and the hold label and icon are reset.
                            IsTransferButtonEnable = true;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sComplete;
                        }
                        break;
                    case LinePartyState.enTRANSFERRING_HOLD:
                        {
                            // The transfer leg is held. Resume, complete and cancel are all
                            // offered.
                            IsTransferButtonEnable = true;
                            IsHoldResumeAnswerButtonEnable = true;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sResume;
                            UpdateButtonSourceImage("Resume");
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sComplete;
                        }
                        break;
                    case LinePartyState.enBLIND_TRANSFER_HOLD:
                        {
                            // A blind transfer on hold offers only cancel.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sComplete;
                        }
                        break;
                    case LinePartyState.enBLIND_TRANSFERRING_RINGING:
                        {
                            // Blind transfer ringing or busy offers only cancel. The transfer
                            // label returns to plain Transfer.
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sTransfer;
                        }
                        break;
                    case LinePartyState.enBLIND_TRANSFERRING_BUSY:
                        {
                            IsTransferButtonEnable = false;
                            IsHoldResumeAnswerButtonEnable = false;
                            IsKeypadButtonEnable = false;
                            IsEndCallButtonEnable = true;
                            IsNewCallButtonEnable = false;
                            IsConferenceButtonEnable = false;
                            HoldResumeAnswerContent = Resources.sHold;
                            UpdateButtonSourceImage("Hold");
                            EndCallContent = Resources.sResLabelCancel;
                            TransferButtonContent = Resources.sTransfer;
                        }
                        break;
                }
            }
        }

        #region Callback
        /// <summary>
        /// Redraws both icon sets for the last stored states with the new theme's images.
        /// </summary>
        private void GeneralDialerSettings_ActiveThemeChangedEvt()
        {
            // If a state string is still empty, its switch matches nothing and that icon stays as
            // it was.
            UpdateButtonSourceImage(_currentStateVoIPButton);
            UpdateButtonSourceImageTelco(_currentStateTelcoButton);
        }
        #endregion

        #region Command
        /// <summary>
        /// Acts on the selected call's state: answer or resume by its ID, or hold the connected
        /// call. Failures from sending are logged rather than shown.
        /// </summary>
        private void ExecuteAnswerHoldResumeCommand()
        {
            try
            {
                // With no selection the command does nothing.
                if (_selectingActiveCall != null)
                {
                    switch (_selectingActiveCall.EnLinePartyState)
                    {
                        // Answering an incoming call.
                        case LinePartyState.enINCOMING:
                            {
                                // With a single call in the list there is nothing else to park, so
                                // the party key is sent straight away.
                                if (CurrentActiveCalls.Count > 1)
                                {
                                    foreach (ActiveCall ac in CurrentActiveCalls)
                                    {
                                        // Only enHOLD counts as already parked; a call in
                                        // enCONFERENCE_HOLD or any transfer state still triggers
                                        // the hold key.
                                        if (ac.EnLinePartyState != LinePartyState.enHOLD)
                                        {
                                            // The hold key carries no call ID; it acts on
                                            // whichever call the box currently has connected. It
                                            // is sent at most once because the loop breaks after
                                            // the first call found that is not on hold.
                                            _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                                            // The pause gives the box time to act on the hold key
                                            // before the party key arrives. It blocks the UI
                                            // thread for 200 ms, because commands run on the
                                            // dispatcher.
                                            Thread.Sleep(200);
                                            break;
                                        }
                                    }
                                }

                                // Runs after any hold key is sent, so when other calls exist the
                                // current call is parked first and only then is the selected line
                                // asked to pick up; sending the party key first would leave two
                                // calls connected at once.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);
                            }
                            break;
                        // Active, conference and transferring-active calls are held with the hold
                        // key alone, with no ID.
                        case LinePartyState.enACTIVE:
                            {
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);
                            }
                            break;
                        // Resuming a held call follows the same pattern as answering: park any
                        // connected call first, then pick up the selected call by its ID.
                        case LinePartyState.enHOLD:
                            {
                                // When the list holds only this call, nothing else needs parking.
                                if (CurrentActiveCalls.Count > 1)
                                {
                                    foreach (ActiveCall ac in CurrentActiveCalls)
                                    {
                                        if (ac.EnLinePartyState != LinePartyState.enHOLD)
                                        {
                                            _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                                            Thread.Sleep(200);
                                            break;
                                        }
                                    }
                                }

                                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);
                            }
                            break;
                        case LinePartyState.enCONFERENCE:
                            {
                                // Holds the connected conference.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);
                            }
                            break;
                        // Resuming a held conference also parks any connected call first, then
                        // picks up the selected conference's ID.
                        case LinePartyState.enCONFERENCE_HOLD:
                            {
                                if (CurrentActiveCalls.Count > 1)
                                {
                                    foreach (ActiveCall ac in CurrentActiveCalls)
                                    {
                                        if (ac.EnLinePartyState != LinePartyState.enHOLD)
                                        {
                                            _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                                            Thread.Sleep(200);
                                            break;
                                        }
                                    }
                                }

                                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);
                            }
                            break;
                        case LinePartyState.enTRANSFERRING_ACTIVE:
                            {
                                // Holds the active transfer leg.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);
                            }
                            break;
                        // Resumes a held transfer leg by its ID, after parking any connected call.
                        case LinePartyState.enTRANSFERRING_HOLD:
                            {
                                if (CurrentActiveCalls.Count > 1)
                                {
                                    foreach (ActiveCall ac in CurrentActiveCalls)
                                    {
                                        if (ac.EnLinePartyState != LinePartyState.enHOLD)
                                        {
                                            _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                                            Thread.Sleep(200);
                                            break;
                                        }
                                    }
                                }

                                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);
                            }
                            break;
                        // Any other state sends nothing and only logs a warning with the state's
                        // description.
                        default:
                            _logger.LogWarningMessage("btnHold click. Don't know how to handle for this state: " + _selectingActiveCall.EnLinePartyState.GetDescription());
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only exceptions from inside this block are logged. The command itself reports
                // nothing to the user.
                _logger.LogException(ex);
            }
        }
        /// <summary>
        /// On a VoIP connection the key sent depends on the selected call's state. On a landline
        /// the hook key is sent with an answer or hang-up argument.
        /// </summary>
        private void ExecuteEndCallCancelRejectCommand()
        {
            // Nothing is sent while there is no active connection.
            if (_generalDialerSettings.ActiveConnection == null)
                return;
            if (_generalDialerSettings.ActiveConnection.PhoneType == DialerPhoneType.enVoIP)
            {
                // On VoIP with no selection, nothing is sent.
                if (_selectingActiveCall != null)
                {
                    switch (_selectingActiveCall.EnLinePartyState)
                    {
                        // Rejects the incoming call by its ID.
                        case LinePartyState.enINCOMING:
                            _boxManager._Socket_SendMessage(CmdProvider.getKeyRejectCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);
                            break;
                        case LinePartyState.enRINGING:
                        case LinePartyState.enBUSY:
                        case LinePartyState.enACTIVE:
                        case LinePartyState.enTRANSFER_HOLD:
                        case LinePartyState.enTRANSFER_ACTIVE:
                        case LinePartyState.enTRANSFERRING_RINGING:
                        case LinePartyState.enTRANSFERRING_BUSY:
                        case LinePartyState.enTRANSFERRING_ACTIVE:
                        case LinePartyState.enBLIND_TRANSFER_HOLD:
                        case LinePartyState.enBLIND_TRANSFERRING_RINGING:
                        case LinePartyState.enBLIND_TRANSFERRING_BUSY:
                        case LinePartyState.enINPROCESS:
                        case LinePartyState.enTRANSFERRING_INPROCESS:
                        case LinePartyState.enBLIND_TRANSFERRING_INPROCESS:
                            // In these states the end action is the party key for the selected
                            // call's ID, which the box treats as ending or cancelling that leg.
                            _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);
                            break;
                        case LinePartyState.enCONFERENCE:
                            // In a conference the hook key is sent without an ID, so it acts on
                            // the whole connected conference and not just the selected party.
                            _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enVoIP), true);
                            break;

                        // States not listed, such as enHOLD and enCONFERENCE_HOLD, send nothing
                        // and only write to the console.
                        default:
                            Console.WriteLine("btnEndCall click. Don't know how to handle for this state: " + _selectingActiveCall.EnLinePartyState.GetDescription());
                            break;
                    }
                }
            }
            else
            {
                // On a landline the panel acts only on the first call. The hook key's trailing
                // argument is 1 to answer an incoming call and 0 to hang up otherwise. It throws
                // if the list is empty.
                if (CurrentActiveCalls[0].EnLinePartyState == LinePartyState.enINCOMING)
                {
                    _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enTelco) + " 1", true);
                }
                else
                {
                    _boxManager._Socket_SendMessage(CmdProvider.getKeyHookCmd(1, DialerPhoneType.enTelco) + " 0", true);
                }
            }
        }
        /// <summary>
        /// Opens a new outgoing line if the box manager reports one as free.
        /// </summary>
        private void ExecuteNewCallCommand()
        {
            // The -1 start value is overwritten by the call just below.
            int index_free_line = -1;

            // The box manager decides which line number is free.
            index_free_line = _boxManager.GetFreePartyLineNumber();

            // A free-line result of 0 or below means no line is available, and nothing is sent.
            if (index_free_line > 0)
            {
                // Marks the action as adding a call before the hold key, so the state changes that
                // follow are read as part of the new-call flow.
                _boxManager.EnCustomUserUIaction = CustomUserUIactions.enAddCall;

                _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                // The current call is put on hold, then the free line is opened by its number.
                // Both keys are sent back to back with no pause.
                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + index_free_line.ToString(), true);
            }
        }

        /// <summary>
        /// Merges calls into a conference. The key sequence depends on whether the selected call is
        /// active, already in a conference, or on hold. No selection does nothing.
        /// </summary>
        private void ExecuteConferenceCommand()
        {
            if (_selectingActiveCall != null)
            {
                switch (_selectingActiveCall.EnLinePartyState)
                {
                    case LinePartyState.enACTIVE:
                        {
                            // Set when any call in the list is a held conference; the scan stops
                            // at the first one.
                            bool joinExistentConference = false;
                            // Starts at 1 so the count ends as a one-based position.
                            int idConference = 1;

                            foreach (ActiveCall ac in CurrentActiveCalls)
                            {
                                if (ac.EnLinePartyState == LinePartyState.enCONFERENCE_HOLD)
                                {
                                    joinExistentConference = true;
                                    break;
                                }
                                // Counts only the calls before the first conference-held one, so
                                // after the loop idConference is that call's one-based position in
                                // the list. Example: the list is [ACTIVE, HOLD, CONFERENCE_HOLD],
                                // which gives 3. The join below reads it to find that call.
                                idConference++;
                            }

                            if (joinExistentConference == true)
                            {
                                // Parks the selected active call so that the held conference can
                                // become the connected call.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                                // Picks up the held conference by its ID before the selected
                                // call is added.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + CurrentActiveCalls[idConference - 1].ID.ToString(), true);

                                // Each party is added as a conference key with the party's ID,
                                // followed by a bare conference key. The bare key is sent after
                                // every added party, so the pair must stay together and in this
                                // order.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);

                                _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP), true);

                                // Then every other plain held call is added to the same
                                // conference.
                                foreach (ActiveCall ac in CurrentActiveCalls)
                                {
                                    // The selected call is skipped because it was already added
                                    // just above.
                                    if ((ac.EnLinePartyState == LinePartyState.enHOLD) && (ac.ID != _selectingActiveCall.ID))
                                    {
                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + ac.ID.ToString(), true);

                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP), true);
                                    }
                                }
                            }
                            else
                            {
                                // With no held conference, every plain held call is merged into
                                // the currently active call.
                                foreach (ActiveCall ac in CurrentActiveCalls)
                                {
                                    // Each held call is added to the conference around the active
                                    // call with the conference-key pair.
                                    if (ac.EnLinePartyState == LinePartyState.enHOLD)
                                    {
                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + ac.ID.ToString(), true);

                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP), true);
                                    }
                                }
                            }
                        }
                        break;
                    // The selected call is already in a conference, so every plain held call is
                    // added to it.
                    case LinePartyState.enCONFERENCE:
                        {
                            foreach (ActiveCall ac in CurrentActiveCalls)
                            {
                                if (ac.EnLinePartyState == LinePartyState.enHOLD)
                                {
                                    _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + ac.ID.ToString(), true);

                                    _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP), true);
                                }
                            }
                        }
                        break;
                    // The selected call is on hold. It either joins an existing held conference or
                    // becomes the base of a new one.
                    case LinePartyState.enHOLD:
                        {
                            bool joinExistentConference = false;
                            int idConference = 1;

                            foreach (ActiveCall ac in CurrentActiveCalls)
                            {
                                if (ac.EnLinePartyState == LinePartyState.enCONFERENCE_HOLD)
                                {
                                    joinExistentConference = true;
                                    break;
                                }
                                idConference++;
                            }

                            // The same position scan as in the active case found a held
                            // conference.
                            if (joinExistentConference == true)
                            {
                                // Selects the conference by its one-based position in the list,
                                // not by an ID. Example: CONFERENCE_HOLD third in the list sends
                                // party 3. This only matches a line number while positions and IDs
                                // stay aligned.
                                String cmd = CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + idConference.ToString();

                                _boxManager._Socket_SendMessage(cmd, true);

                                // Then the selected held call is added by its ID, followed by the
                                // bare conference key.
                                cmd = CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString();

                                _boxManager._Socket_SendMessage(cmd, true);

                                cmd = CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP);

                                _boxManager._Socket_SendMessage(cmd, true);

                                // The remaining held calls, excluding the selected one, are added
                                // in list order.
                                foreach (ActiveCall ac in CurrentActiveCalls)
                                {
                                    if ((ac.EnLinePartyState == LinePartyState.enHOLD) && (ac.ID != _selectingActiveCall.ID))
                                    {
                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + ac.ID.ToString(), true);

                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP), true);
                                    }
                                }
                            }
                            else
                            {
                                // Only the first active call found triggers the hold key. If none
                                // is active, the party key follows with no pause.
                                foreach (ActiveCall ac in CurrentActiveCalls)
                                {
                                    if (ac.EnLinePartyState == LinePartyState.enACTIVE)
                                    {
                                        // Parks the active call before the selected held call is
                                        // picked up, so that call can become the base of the new
                                        // conference.
                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyHoldCmd(1, DialerPhoneType.enVoIP), true);

                                        Thread.Sleep(200);
                                        break;
                                    }
                                }

                                // The selected held call becomes the connected call, and the
                                // remaining held calls are then added to it one by one.
                                _boxManager._Socket_SendMessage(CmdProvider.getKeyPartyCmd(1, DialerPhoneType.enVoIP) + " " + _selectingActiveCall.ID.ToString(), true);

                                // The selected call is skipped because it is now the connected
                                // call.
                                foreach (ActiveCall ac in CurrentActiveCalls)
                                {
                                    if ((ac.EnLinePartyState == LinePartyState.enHOLD) && (ac.ID != _selectingActiveCall.ID))
                                    {
                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP) + " " + ac.ID.ToString(), true);
                                        _boxManager._Socket_SendMessage(CmdProvider.getKeyConferenceCmd(1, DialerPhoneType.enVoIP), true);
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        _logger.LogWarningMessage("btnConference_Click. Don't know how to handle for this state: " + _selectingActiveCall.EnLinePartyState.GetDescription());
                        break;
                }
            }
        }

        /// <summary>
        /// Starts a transfer from an active call, or completes or advances a transfer that is
        /// already in progress.
        /// </summary>
        private void ExecuteTransferCommand()
        {
            Console.WriteLine("ExecuteTransferCommand");

            // Only a plain active call opens the transfer-type dialog. In every other state, such
            // as completing an assisted transfer, the transfer key is sent directly.
            // _selectingActiveCall is not null-checked here.
            if (_selectingActiveCall.EnLinePartyState == LinePartyState.enACTIVE)
            {
                // A new dialog is built for each transfer. It is owned by the main window, so it
                // stays above it while open.
                TransferTypeDlg _transferTypeDlg = new TransferTypeDlg();
                _transferTypeDlg.Owner = Application.Current.MainWindow;
                // ShowDialog returns a nullable bool, so Cancel or closing the window (false or
                // null) sends nothing.
                if (_transferTypeDlg.ShowDialog() == true)
                {
                    // The chosen type is read only after the dialog has closed with a true result.
                    TransferType enTransferType = _transferTypeDlg.EnTransferType;

                    switch (enTransferType)
                    {
                        case TransferType.enAssigned:
                            // The UI action is recorded before the key is sent, so the box manager
                            // already knows the intent when the state updates come back.
                            _boxManager.EnCustomUserUIaction = CustomUserUIactions.enAssignedTransfer;

                            _boxManager._Socket_SendMessage(CmdProvider.getKeyTransferCmd(1, DialerPhoneType.enVoIP), true);
                            break;
                        // Any type other than enAssigned falls through to a blind transfer.
                        default:
                            _boxManager.EnCustomUserUIaction = CustomUserUIactions.enBlindTransfer;

                            _boxManager._Socket_SendMessage(CmdProvider.getKeyBlindTransferCmd(1, DialerPhoneType.enVoIP), true);
                            break;
                    }
                }
            }
            else
            {
                // Example: in enTRANSFER_ACTIVE, where the key reads Complete, this sends the
                // plain transfer key.
                _boxManager._Socket_SendMessage(CmdProvider.getKeyTransferCmd(1, DialerPhoneType.enVoIP), true);
            }
        }

        /// <summary>
        /// Opens the keypad as a modal dialog and relays its button events out through
        /// ButtonStateChangedEvt.
        /// </summary>
        private void ExecuteKeypadCommand()
        {
            // With no connection, no keypad is opened.
            if (_generalDialerSettings.ActiveConnection == null)
                return;
            // The keypad view model receives the box manager and the active connection's phone
            // type.
            KeypadDlgVM _keypadVM = new KeypadDlgVM(_boxManager, _generalDialerSettings.ActiveConnection.PhoneType);

            // Forwarding is connected before the dialog opens, so key events raised while it is
            // shown reach this class's listeners.
            _keypadVM.ButtonStateChangedEvt += ButtonStateChangedEvtHandler;

            KeypadDlg _keypadDlg = new KeypadDlg
            {
                DataContext = _keypadVM,
                Owner = Application.Current.MainWindow
            };

            // Subscribed before ShowDialog, which blocks until the window closes, so the cleanup
            // handler is already attached when Closed fires.
            _keypadDlg.Closed += KeypadDlg_Closed;

            // Blocks until the keypad window closes. The Closed handler then performs the cleanup.
            _keypadDlg.ShowDialog();
        }

        /// <summary>
        /// Unhooks both handlers and disposes the keypad view model when the dialog closes, so
        /// neither object stays referenced from here.
        /// </summary>
        private void KeypadDlg_Closed(object sender, EventArgs e)
        {
            // The sender is the dialog that closed. Its DataContext holds the view model created
            // when it was opened.
            KeypadDlg _keypadDlg = sender as KeypadDlg;
            if (_keypadDlg != null)
            {
                KeypadDlgVM _keypadVm = _keypadDlg.DataContext as KeypadDlgVM;
                if (_keypadVm != null)
                {
                    _keypadDlg.Closed -= KeypadDlg_Closed;

                    _keypadVm.ButtonStateChangedEvt -= ButtonStateChangedEvtHandler;

                    // Disposed only after both handlers have been removed, so no further events
                    // from it arrive here.
                    _keypadVm.Dispose();
                }
            }
        }

        /// <summary>
        /// Passes the keypad's event on to this class's subscribers, if there are any.
        /// </summary>
        private void ButtonStateChangedEvtHandler(string btnName, ButtonState state)
        {
            ButtonStateChangedEvt?.Invoke(btnName, state);
        }
        #endregion

        #endregion

        #region Method Call From ViewModel
        /// <summary>
        /// A call not in the list is ignored. Removing a call does not change the selection or the
        /// landline fields.
        /// </summary>
        public void RemoveActiveCallFromList(ActiveCall activeCall)
        {
            if (CurrentActiveCalls.Contains(activeCall))
            {
                CurrentActiveCalls.Remove(activeCall);
            }
        }

        /// <summary>
        /// Applies the current theme before the call enters the list, so it shows the right images
        /// from the start. The landline fields always show the call added last.
        /// </summary>
        public void AddActiveCallToList(ActiveCall activeCall)
        {
            // The theme is set on the call before the call is added to the list.
            activeCall.ActiveTheme = _generalDialerSettings.Theme;

            // Adding to the observable collection notifies bound views of the new row.
            CurrentActiveCalls.Add(activeCall);

            // The landline fields take the new call's values, even when other calls are already
            // listed.
            TelcoCallStatus = activeCall.CallStatus;
            TelcoCallName = activeCall.CallName;
            TelcoCallPhoneType = activeCall.CallPhoneType;
            TelcoCallPhone = activeCall.CallPhone;
            TelcoCallTimer = activeCall.CallTelcoTimer;
        }

        /// <summary>
        /// Lets callers raise the same button event that the keypad relays, with the same name and
        /// state.
        /// </summary>
        public void ButtonAction(string btnName, ButtonState state)
        {
            ButtonStateChangedEvt?.Invoke(btnName, state);
        }

        #endregion

        /// <summary>
        /// Shows the first call on the landline view. First throws when the list is empty, and that
        /// case is caught and written to the console.
        /// </summary>
        internal void RefreshTelcoScreen()
        {
            try
            {
                // Only the first call's details are copied. The timer field is left to the tick
                // handler.
                ActiveCall activeCall = CurrentActiveCalls.First();
                TelcoCallStatus = activeCall.CallStatus;
                TelcoCallName = activeCall.CallName;
                TelcoCallPhoneType = activeCall.CallPhoneType;
                TelcoCallPhone = activeCall.CallPhone;
            }

            catch (Exception ex)
            {
                Console.WriteLine("RefreshTelcoScreen failure. " + ex.Message);
            }
        }
    }
}
