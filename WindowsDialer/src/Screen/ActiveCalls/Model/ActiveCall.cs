/*
 * Models one call on the active-calls screen for data binding: caller details, a line state that
 * drives the status label and icon, and a list of duration timers. Setting EnLinePartyState under
 * a lock recomputes CallStatusImagePath from the state and ActiveTheme, and CallStatus from the
 * state's Description text. Timers are added in a fixed order, active first and then hold, and are
 * refreshed by passing the current time to UpdateCallActiveTimer and UpdateCallHoldTimer. The two
 * updates share the hold start time: the hold update sets it when a hold period begins and the
 * active update clears it once the call leaves hold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindowsDialer.Utils;
using System.Collections.ObjectModel;
using Themes.Enumerations;

namespace WindowsDialer.Screen.ActiveCalls.Model
{
    /// <summary>
    /// Only the display properties call RaisePropertyChanged; the identity, history and timing
    /// setters change values without notifying bound views.
    /// </summary>
    public class ActiveCall : SimpleViewModelBase
    {
        #region Private Member Variables
        private int _iContactId = -1;
        private DateTime _dtCallInitiationTimeStamp = DateTime.MinValue;
        private CallHistoryType _enCallHistoryType = CallHistoryType.enUnknown;
        private bool _bIsCallerIdentified = false;
        private Themes.Enumerations.ETheme _activeTheme;
        private string _callName;
        private string _callPhoneType;
        private string _companyName;
        private string _callPhone;
        /// <summary>
        /// Shown until the first EnLinePartyState assignment overwrites it with text built from the
        /// state.
        /// </summary>
        private string _CallStatusLabel = "CALL ACTIVE";
        /// <summary>
        /// This is the same icon the setter picks for a plain active state under LightBlue,
        /// although the state starts as enNOTINITIALIZED.
        /// </summary>
        private string _CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_call_active.png";
        private string _CallTelcoTimer = "00:00:00";
        /// <summary>
        /// Guards _enLinePartyState; C# locks are re-entrant, so the setter can call IsHoldState
        /// while already holding it.
        /// </summary>
        private readonly object _enLinePartyStateLocker = new object();
        private LinePartyState _enLinePartyState = LinePartyState.enNOTINITIALIZED;
        private int _iActiveCallShift = 0;
        private int _iHoldCallShift = 0;
        private DateTime _dtCallStartTime = DateTime.MinValue;
        /// <summary>
        /// In TimeSpan formatting hh is the hours component (0-23) and the backslashes escape the
        /// colons, so 1 h 2 min 3 s gives 01:02:03 and whole days are dropped.
        /// </summary>
        private static readonly string CALL_DURATION_FORMAT = "{0:hh\\:mm\\:ss}";
        private ObservableCollection<CallTimer> _lstCallTimer = new ObservableCollection<CallTimer>();
        /// <summary>
        /// MinValue means no hold period is being timed.
        /// </summary>
        private DateTime _dtHoldStart = DateTime.MinValue;
        private TimeSpan _tspnHoldStart = TimeSpan.MinValue;
        #endregion Private Member Variables

        #region Public Properties
        public int ID
        {
            get;
            set;
        }

        public int ContactId
        {
            get
            {
                return _iContactId;
            }
            set
            {
                _iContactId = value;
            }
        }

        public bool IsCallerIdentified
        {
            get
            {
                return _bIsCallerIdentified;
            }
            set
            {
                _bIsCallerIdentified = value;
            }

        }

        public ETheme ActiveTheme
        {
            get
            {
                return this._activeTheme;
            }
            set
            {
                this._activeTheme = value;
                // Reassigning the state to itself reruns its setter, so the status icon is chosen
                // again for the new theme.
                this.EnLinePartyState = this.EnLinePartyState;
            }
        }

        public string CallName
        {
            get
            {
                return this._callName;
            }
            set
            {
                this._callName = value;
                this.RaisePropertyChanged("CallName");
            }
        }

        public string CallPhoneType
        {
            get
            {
                return this._callPhoneType;
            }
            set
            {
                this._callPhoneType = value;
                this.RaisePropertyChanged("CallPhoneType");
            }
        }

        public string CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                this._companyName = value;
                this.RaisePropertyChanged("CompanyName");
            }
        }

        public DateTime CallInitiationTimeStamp
        {
            get
            {
                return _dtCallInitiationTimeStamp;
            }
            set
            {
                _dtCallInitiationTimeStamp = value;
            }
        }

        public CallHistoryType EnCallHistoryType
        {
            get
            {
                return _enCallHistoryType;
            }
            set
            {
                _enCallHistoryType = value;
            }
        }
        public string CallPhone
        {
            get
            {
                return this._callPhone;
            }
            set
            {
                this._callPhone = value;
                this.RaisePropertyChanged("CallPhone");
            }
        }
        public string CallStatus
        {
            get
            {
                return this._CallStatusLabel;
            }
            set
            {
                this._CallStatusLabel = value;
                this.RaisePropertyChanged("CallStatus");
            }
        }

        public string CallStatusImagePath
        {
            get
            {
                return this._CallStatusImagePath;
            }
            set
            {
                this._CallStatusImagePath = value;
                this.RaisePropertyChanged("CallStatusImagePath");
            }
        }

        public string CallTelcoTimer
        {
            get
            {
                // Derived on each read from the first timer, which is the active timer when the
                // list was filled through AddCallActiveTimer; with no timers it reads 00:00:00.
                if (_lstCallTimer.Count > 0)
                {
                    _CallTelcoTimer = this._lstCallTimer[0].CallDuration;
                }
                else
                {
                    _CallTelcoTimer = "00:00:00";
                }
                return this._CallTelcoTimer;

            }
            set
            {
                this._CallTelcoTimer = value;
                this.RaisePropertyChanged("CallTelcoTimer");
            }
        }

        public LinePartyState EnLinePartyState
        {
            get
            {
                lock (_enLinePartyStateLocker)
                {
                    return _enLinePartyState;
                }
            }
            set
            {
                lock (_enLinePartyStateLocker)
                {
                    // Everything below runs under the lock, so the icon and label change
                    // notifications fire while it is held.
                    _enLinePartyState = value;

                    // Any theme other than LightBlue takes the second branch. Hold states are
                    // tested first, so a conference on hold gets the hold icon, not the conference
                    // icon.
                    if (this.ActiveTheme == ETheme.LightBlue)
                    {
                        if (IsHoldState())
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_call_held.png";
                        else if (_enLinePartyState == LinePartyState.enINCOMING)
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_newcall_normal.png";
                        else if (_enLinePartyState == LinePartyState.enCONFERENCE)
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_conferencer_normal.png";
                        else
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_call_active.png";
                    }
                    else
                    {
                        if (IsHoldState())
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_hold_selected.png";
                        else if (_enLinePartyState == LinePartyState.enINCOMING)
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_newcall_selected.png";
                        else if (_enLinePartyState == LinePartyState.enCONFERENCE)
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_bb_conferencer_selected.png";
                        else
                            this.CallStatusImagePath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_call_active_dark.png";
                    }

                    string str = WindowsDialer.Utils.EnumEx.GetDescription(_enLinePartyState);

                    // The default case breaks the text at its last underscore, so
                    // TRANSFERRING_DIALING shows as TRANSFERRING over DIALING. The three dial-tone
                    // cases are listed because the default would split DIAL from TONE.
                    switch (str)
                    {
                        case "TRANSFERRING_DIAL_TONE":
                            this.CallStatus = "TRANSFERRING\nDIAL_TONE";
                            break;

                        case "DIAL_TONE":
                            this.CallStatus = "DIAL_TONE";
                            break;

                        case "BLIND_TRANSFERRING_DIAL_TONE":
                            this.CallStatus = "BLIND_TRANSFERRING\nDIAL_TONE";
                            break;

                        default:
                            this.CallStatus = ReplaceLastOccurrence(str, "_", "\n");

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns Source unchanged when Find is absent; otherwise removes the last occurrence and
        /// inserts Replace at the same index. Example: "A_B_C" with "_" gives A_B and C on two
        /// lines.
        /// </summary>
        public static string ReplaceLastOccurrence(string Source, string Find, string Replace)
        {
            int place = Source.LastIndexOf(Find);

            if (place == -1)
                return Source;

            return Source.Remove(place, Find.Length).Insert(place, Replace);
        }

        /// <summary>
        /// True for exactly four states: HOLD, TRANSFERRING_HOLD, TRANSFER_HOLD and
        /// CONFERENCE_HOLD; the icon choice and both timer updates depend on it.
        /// </summary>
        public bool IsHoldState()
        {
            bool bRetVal = false;
            lock (_enLinePartyStateLocker)
            {
                if (_enLinePartyState == LinePartyState.enHOLD ||
                    _enLinePartyState == LinePartyState.enTRANSFERRING_HOLD ||
                    _enLinePartyState == LinePartyState.enTRANSFER_HOLD ||
                    _enLinePartyState == LinePartyState.enCONFERENCE_HOLD
                    )
                {
                    bRetVal = true;
                }

            }
            return bRetVal;
        }

        public bool IsActiveState()
        {
            bool bRetVal = false;
            lock (_enLinePartyStateLocker)
            {
                if (_enLinePartyState == LinePartyState.enACTIVE)
                {
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// True for any state outside the excluded list of idle, not-initialized and every
        /// dial-tone, dialing, busy, ringing or incoming state. ACTIVE, HOLD, CONFERENCE, the
        /// transfer hold and active states, CFW and the INPROCESS states return true, and only then
        /// does active time count.
        /// </summary>
        public bool IsCallInProgress()
        {
            lock (_enLinePartyStateLocker)
            {
                LinePartyState lineState = _enLinePartyState;

                if (lineState != LinePartyState.enIDLE &&
                    lineState != LinePartyState.enNOTINITIALIZED &&
                    lineState != LinePartyState.enDIAL_TONE &&
                    lineState != LinePartyState.enDIALING &&
                    lineState != LinePartyState.enBUSY &&
                    lineState != LinePartyState.enBLIND_TRANSFERRING_DIALING &&
                    lineState != LinePartyState.enTRANSFERRING_DIALING &&
                    lineState != LinePartyState.enTRANSFERRING_DIAL_TONE &&
                    lineState != LinePartyState.enBLIND_TRANSFERRING_DIAL_TONE &&
                    lineState != LinePartyState.enBLIND_TRANSFERRING_BUSY &&
                    lineState != LinePartyState.enTRANSFERRING_BUSY &&
                    lineState != LinePartyState.enRINGING &&
                    lineState != LinePartyState.enBLIND_TRANSFERRING_RINGING &&
                    lineState != LinePartyState.enTRANSFERRING_RINGING &&
                    lineState != LinePartyState.enINCOMING)
                {
                    return true;
                }
            }

            return false;
        }

        public DateTime CallStartTime
        {
            get
            {
                return _dtCallStartTime;
            }
            set
            {
                // Write-once: only the first assignment made while the field is MinValue sticks,
                // so later writes cannot move the base of the active duration.
                if (_dtCallStartTime == DateTime.MinValue)
                {
                    _dtCallStartTime = value;
                }
            }
        }

        /// <summary>
        /// Seconds added to the active duration on every update; unlike HoldCallShift it is never
        /// cleared.
        /// </summary>
        public int ActiveCallShift
        {
            get
            {
                return _iActiveCallShift;
            }
            set
            {
                _iActiveCallShift = value;
            }
        }

        /// <summary>
        /// Seconds by which a hold start is moved back; UpdateCallHoldTimer zeroes it after one
        /// use, so it shifts only the next hold period timed.
        /// </summary>
        public int HoldCallShift
        {
            get
            {
                return _iHoldCallShift;
            }
            set
            {
                _iHoldCallShift = value;
            }
        }

        public ObservableCollection<CallTimer> LstCallTimer
        {
            get
            {
                return _lstCallTimer;
            }
            set
            {
                _lstCallTimer = value;
            }
        }
        #endregion public Properties
       
        #region public Methods
        /// <summary>
        /// Adds only when exactly one entry exists, so the hold timer follows the active one and
        /// repeated calls add no duplicate; on an empty list nothing is added. The 00:00 text lasts
        /// until the first hold update.
        /// </summary>
        public void AddCallHoldTimer(ETheme eTheme)
        {
            if(this._lstCallTimer.Count == 1)
            {
                CallTimer ct = new CallTimer();
                ct.CallDuration = "00:00";
                if(eTheme == ETheme.LightBlue)
                {
                    // Normal
                    ct.ImageTimerPath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_ac_hold_time.png";
                }
                else
                {
                    ct.ImageTimerPath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_ac_hold_time_dark.png";
                }
                
                ct.enTimerType = CallTimerType.enCallTymerHold;
                this._lstCallTimer.Add(ct);
            }
        }
        /// <summary>
        /// Adds only to an empty list, putting the active timer at index 0 where CallTelcoTimer
        /// reads it.
        /// </summary>
        public void AddCallActiveTimer(ETheme eTheme)
        {
            if(this._lstCallTimer.Count == 0)
            {
                CallTimer ct = new CallTimer();
                ct.CallDuration = "00:00";
                if(eTheme == ETheme.LightBlue)
                {
                    // Normal
                    ct.ImageTimerPath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_ac_call_time.png";
                }
                else
                {
                    ct.ImageTimerPath = "pack://application:,,,/CP2_Dialer;component/ResourcesArt/ic_ac_call_time_dark.png";
                }
                
                ct.enTimerType = CallTimerType.enCallTimerActive;
                this._lstCallTimer.Add(ct);
            }
        }
        public void RemoveCallHoldTimer()
        {
            // Iterates a ToList copy because removing from the collection while enumerating it
            // directly would throw InvalidOperationException.
            foreach(var c in this._lstCallTimer.ToList())
            {
                if(c.enTimerType == CallTimerType.enCallTymerHold)
                {
                    this._lstCallTimer.Remove(c);
                }
            }
        }
        public void RemoveCallActiveTimer()
        {
            foreach (var c in this._lstCallTimer.ToList())
            {
                if (c.enTimerType == CallTimerType.enCallTimerActive)
                {
                    this._lstCallTimer.Remove(c);
                }
            }
        }

        /// <summary>
        /// Writes dtNow minus CallStartTime plus ActiveCallShift to every active-type timer, and
        /// does nothing unless IsCallInProgress is true.
        /// </summary>
        public void UpdateCallActiveTimer(DateTime dtNow)
        {
            try
            {
                if (IsCallInProgress())
                {
                    TimeSpan callTakenSpan = dtNow - _dtCallStartTime;

                    foreach (var p in this._lstCallTimer.Where(x => x.enTimerType == CallTimerType.enCallTimerActive))
                    {
                        // The shift is added inside the loop, once per active-type timer. Example:
                        // start 10:00:00, dtNow 10:01:30, shift 20 gives 110 seconds and 00:01:50.
                        if (_iActiveCallShift != 0)
                        {
                            TimeSpan tspn = TimeSpan.FromSeconds(_iActiveCallShift);
                            callTakenSpan = callTakenSpan.Add(tspn);
                        }

                        // Convert.ToInt32 rounds to the nearest second. If CallStartTime was never
                        // set, the span from DateTime.MinValue exceeds the Int32 range, the
                        // conversion throws OverflowException and the catch writes the message to
                        // the console.
                        p.DurationInSeconds = Convert.ToInt32(callTakenSpan.TotalSeconds);
                        p.CallDuration = string.Format(CALL_DURATION_FORMAT, callTakenSpan);
                    }

                    // Clearing the hold start once the call leaves hold makes the next hold period
                    // timed from its own beginning.
                    if (_dtHoldStart != DateTime.MinValue && !IsHoldState())
                    {
                        _dtHoldStart = DateTime.MinValue;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Something went wrong when updating ActiveCallTimer. " + ex.Message);
            }
        }

        public void UpdateCallHoldTimer(DateTime dtNow)
        {
            try
            {
                if (IsHoldState())
                {
                    // First pass of a hold period. The start comes from DateTime.Now while elapsed
                    // time is measured against dtNow, so the count starts near zero only when both
                    // use the same clock.
                    if (_dtHoldStart == DateTime.MinValue)
                    {
                        _dtHoldStart = DateTime.Now;

                        // Example: a shift of 30 moves the start back 30 s, so a pass 5 s later
                        // shows 35 seconds and 00:00:35.
                        if (_iHoldCallShift != 0)
                        {
                            TimeSpan tspn = TimeSpan.FromSeconds(_iHoldCallShift);
                            _dtHoldStart = _dtHoldStart.Subtract(tspn);
                            // We do not need to shift hold time twice
                            _iHoldCallShift = 0;
                        }
                    }

                    _tspnHoldStart = dtNow - _dtHoldStart;

                    foreach (var p in this._lstCallTimer.Where(x => x.enTimerType == CallTimerType.enCallTymerHold))
                    {
                        p.DurationInSeconds = Convert.ToInt32(_tspnHoldStart.TotalSeconds);
                        p.CallDuration = string.Format(CALL_DURATION_FORMAT, _tspnHoldStart);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Something went wrong when updating UpdateCallHoldTimer. " + ex.Message);
            }
        }
        #endregion public Methods

    }
}
