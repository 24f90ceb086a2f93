using System.ComponentModel;

namespace WindowsDialer.Utils
{
    /// <summary>
    /// The LinePartyState enum values are equivalent to the ones of the parent enum:
    /// LINE_PARTY_STATE found in Line_Events_Interface.h header file.
    /// For more information:
    /// @see AppLinePartyState() in DialerModel class
    /// </summary>
    public enum LinePartyState
    {
        [Description("IDLE")]
        enIDLE = 0,        // Line is silent

        [Description("DIAL_TONE")]
        enDIAL_TONE = 1, // Local Dial Tone

        [Description("DIALING")]
        enDIALING = 2, // Local user has started dialing a number (or entered 1st digit)

        [Description("RINGING")]
        enRINGING = 3, // Outbound call is Ringing on remote side

        [Description("BUSY")]
        enBUSY = 4, // The number your are dialing is busy

        [Description("ACTIVE")]
        enACTIVE = 5, // Call is in progress, can be local only (not yet connected) or established 

        [Description("HOLD")]
        enHOLD = 6, // Call is on Hold and the other end-point cannot be heard

        [Description("INCOMING")]
        enINCOMING = 7, // Incoming call is ringing (receiving end)

        /// <summary>
        /// Its Description is "CONFERENCE_ACTIVE", so the label reads "CONFERENCE\nACTIVE" though
        /// the member name is CONFERENCE.
        /// </summary>
        [Description("CONFERENCE_ACTIVE")]
        enCONFERENCE = 8, // Call is in Conference

        [Description("CONFERENCE_HOLD")]
        enCONFERENCE_HOLD = 9, // Call is in Conference and on Hold

        [Description("TRANSFER_HOLD")]
        enTRANSFER_HOLD = 10,  // Call is being Transferred (transferee in INCOMING mode ringing)

        [Description("TRANSFER_ACTIVE")]
        enTRANSFER_ACTIVE = 11,  // Call is being Transferred, the other end-point cannot be heard

        [Description("TRANSFERRING_DIAL_TONE")]
        enTRANSFERRING_DIAL_TONE = 12, // Local Dial Tone for a call to be Transferred

        [Description("TRANSFERRING_DIALING")]
        enTRANSFERRING_DIALING = 13, // Local user has started dialing a transfer request

        [Description("TRANSFERRING_RINGING")]
        enTRANSFERRING_RINGING = 14, // Outbound transfer call is Ringing on remote side

        [Description("TRANSFERRING_BUSY")]
        enTRANSFERRING_BUSY = 15,// Transferring to a busy number

        [Description("TRANSFERRING_ACTIVE")]
        enTRANSFERRING_ACTIVE = 16, // Call to be transferred is in progress, the other end-point can be heard

        [Description("TRANSFERRING_HOLD")]
        enTRANSFERRING_HOLD = 17, // Call to be transferred is on hold  at transferor

        [Description("BLIND_TRANSFER_HOLD")]
        enBLIND_TRANSFER_HOLD = 18,    // Call is being Transferred (transferee in INCOMING mode ringing) after user pressed xfer

        [Description("BLIND_TRANSFERRING_DIAL_TONE")]
        enBLIND_TRANSFERRING_DIAL_TONE = 19, // Local Dial Tone for a call to be Blind Transferred

        [Description("BLIND_TRANSFERRING_DIALING")]
        enBLIND_TRANSFERRING_DIALING = 20, // Local user has started dialing a blind transfer request

        [Description("BLIND_TRANSFERRING_RINGING")]
        enBLIND_TRANSFERRING_RINGING = 21, // Outbound call is Ringing on remote side as blind transfer

        [Description("BLIND_TRANSFERRING_BUSY")]
        enBLIND_TRANSFERRING_BUSY = 22,// Blind Transferring to a busy number

        /// <summary>
        /// This is the initial state of every ActiveCall, and it counts as not in progress.
        /// </summary>
        [Description("NOTINITIALIZED")]
        enNOTINITIALIZED = 23, // Not initialized yet

        /// <summary>
        /// Not excluded by IsCallInProgress, so a line in this state runs the talk timer.
        /// </summary>
        [Description("CFW")]
        enCFW = 24,                     // Call forwarding is enabled
        /// <summary>
        /// These in-process states also count as in progress for the timers.
        /// </summary>
        [Description("INPROCESS")]
        enINPROCESS = 25, // Call state change in progress

        [Description("TRANSFERRING_INPROCESS")]
        enTRANSFERRING_INPROCESS = 26, // Transferring call state change in progress

        [Description("BLIND_TRANSFERRING_INPROCESS")]
        enBLIND_TRANSFERRING_INPROCESS = 27, // Blind Transferring call state change in progress
    }

    /// <summary>
    /// These correspond to the LINE_REGISTRY_STATUS found in Line_Events_Interface.h header file.
    /// These values need to be kept in sync with those
    /// </summary>
    public enum LineRegistryStatus
    {
        [Description("NO_PROXY_DEFINED")]
        enNoProxyDefined,
        [Description("NOT_REGISTERED")]
        enNotRegistered,
        [Description("REGISTERED_PRIMARY")]
        enRegistered,
        [Description("REGISTERED_SECONDARY")]
        enRegisteredSecondary,
        [Description("USER_RECONFIGURE_REQUEST")]
        enUserReconfigureRequest,        
    }

    public enum VolumeCommandType
    {
        enUp,
        enDown
    }

    public enum BoxSpecialNotifications
    {
        enNone,
        enMicActive,
        enMicMuted,
        enVolumeUp,
        enVolumeDown,        
        enVolumeMin,
        enVolumeMax,
        enDNDNotSet,
        enDNDMute,
        enDNDReject,
        enGroupVolumeMax,
        enGroupVolumeMin,
    }
    // Holds dialer states
    // Corresponds to AppDialerStates enum in MainInterface.h
    public enum AppDialerState
    {
        enNotInitialized = 0,
        enStartUp,
        enIdle,
        enInCall,
        enAddNewCall,
        enOffHook,
    }

    public enum CallForwardingType
    {
        [Description("CFW-NONE")]
        enNone,
        [Description("CFW-UNCONDITIONAL")]
        enAll,
        [Description("CFW-NO_REPLY")]
        enOnNoReply,
        [Description("CFW-BUSY")]
        enOnBusy
    }

    public enum TransferType
    {
        [Description("Blind")]
        enBlind,
        [Description("Assigned")]
        enAssigned,
        [Description("Unknown")]
        enUnknown
    }

    public enum CallHistoryType
    {
        [Description("Received")]
        enIncoming,
        [Description("Placed")]
        enPlaced,
        [Description("Missed")]
        enMissed,
        [Description("Unknown")]
        enUnknown
    };

    /// <summary>
    /// Descriptions hold the number shown to the user; the enum value itself is an index from zero,
    /// not the count.
    /// </summary>
    public enum KeepFreqCallsNumbers
    {
        [Description("5")]
        enFive,
        [Description("10")]
        enTen,
        [Description("15")]
        enFifteen,
        [Description("20")]
        enTwenty,
        [Description("25")]
        enTwentyFive
    }

    public enum SortPhoneBookBy
    {
        [Description("First Name")]
        enFirstName,
        [Description("Last Name")]
        enLastName,
        [Description("Company")]
        enCompany,
        [Description("Call Frequency")]
        enCallFrequency,
        [Description("First Name Z-A")]
        enFirstNameDescend,
        [Description("Last Name Z-A")]
        enLastNameDescend,
        [Description("Company Z-A")]
        enCompanyDescend
    }

    public enum DefaultHomeScreen
    {
        [Description("Favorites")]
        enScreenFavorites,
        [Description("Dialer/KeyPad")]
        enScreenDialerKeyPad,
        [Description("Dialer/SIP URI")]
        enScreenDialerSIP,
        [Description("Phone Book")]
        enScreenPhoneBook,
        [Description("Call Log")]
        enScreenCallLog
    }

    public enum DNDMode
    {
        [Description("Mute Ringer")]
        Mute,
        [Description("Reject Calls")]
        Reject
    }

    public enum DateFormat
    {
        [Description("Day, Month Date, Year")]
        enDateFormat1,
        [Description("Day, Date Month, Year")]
        enDateFormat2,
        [Description("DD/MM/YYYY")]
        enDateFormat3,
        [Description("DD/MM/YY")]
        enDateFormat4,
        [Description("MM/DD/YYYY")]
        enDateFormat5,
        [Description("MM/DD/YY")]
        enDateFormat6,
    }

    public enum TimeFormat
    {
        [Description("HH:MM AM/PM")]
        enTimeFormat1,
        [Description("HH:MM:SS AM/PM")]
        enTimeFormat2,
        [Description("HH:MM (24 Hour Clock)")]
        enTimeFormat3,
        [Description("HH:MM:SS (24 Hour Clock)")]
        enTimeFormat4
    }

    public enum DNDStatus
    {
        enNotSet,
        enMute,
        enReject
    }

    public enum CustomUserUIactions
    {
        [Description("UNKNOWN")]
        enNoneAction,
        [Description("FAVORITES")]
        enAddFavorites,
        [Description("ADD NEW CALL")]
        enAddCall,
        [Description("ASSISTED TRANSFER")]
        enAssignedTransfer,
        [Description("BLIND TRANSFER")]
        enBlindTransfer,
        [Description("REDIAL NEW CALL")]
        enRedialNewCall,
        [Description("CALL BACK NEW CALL")]
        enCallBackNewCall,
        [Description("CALL BACK AUTO ACCEPT INCOMING CALL")]
        enCallBackAutoAcceptIncCall,
    };

    public enum DialerConnectionMethod
    {
        [Description("Telnet")]
        enTelnetIP,
        [Description("Serial")]
        enSerial,
        [Description("None")]
        enNone
    }
    /// <summary>
    /// Connection kind of the dialer; enNone is last, so its value is 2, not 0.
    /// </summary>
    public enum DialerPhoneType
    {
        [Description("VoIP")]
        enVoIP,
        [Description("Telco")]
        enTelco,
        [Description("None")]
        enNone
    }
    /// <summary>
    /// enMainMobile's Description is "Mobil", distinct from enMobile's "Mobile", so the two stay
    /// apart when matched by text.
    /// </summary>
    public enum PhoneType
    {
        [Description("Home")]
        enHome,
        [Description("Work")]
        enWork,
        [Description("Mobile")]
        enMobile,
        [Description("Main")]
        enMain,
        [Description("Office")]
        enOffice,
        [Description("Pager")]
        enPager,
        [Description("Other")]
        enOther,
        [Description("Mobil")]
        enMainMobile,
        [Description("SIP")]
        enSIP
    }

    public enum ButtonState
    {
        Press,
        Release
    }

    public enum CustomButton
    {
        Button1,
        Button2,
        Button3,
        Button4,
        Button5
    }

    public enum CurrentScreen
    {
        Favorites_Main,
        Favorites_Edit,
        Favorites_Add,
        Dialer_SpeedDial,
        Dialer_Dialpad,
        Dialer_SIP,
        PhoneBook_Main,
        PhoneBook_Edit,
        PhoneBook_Add,
        Logs_Main,
        Logs_Edit,
        Logs_Clear,
        Setting_Main,
        Setting_Connection,
        Setting_Preferences,
        Setting_PhoneBook,
        Setting_Security,
        Setting_About,
        Setting_AddEdit_Connection,
        Setting_EditConnection,
        Setting_ConnectionInfo,
        Setting_Volumn_UpDown,
        Setting_Mute,
        Setting_Custom
    }

    /// <summary>
    /// The order puts enCallTimerActive at zero, so a new CallTimer left unset is typed as the talk
    /// timer.
    /// </summary>
    public enum CallTimerType
    {
        enCallTimerActive,
        enCallTymerHold
    }

    public enum Screens
    {
         Favorites,
         Dialer,
         PhoneBook,
         Logs,
         Settings
    }

    public enum SettingsTabPages
    {
        enConnection,
        enPreferences,
        enPhoneBook,
        enSecurity,
        enLanguage,
        enCallForwarding,
        enMainSettingsMenu,
        enConnectionInfo,
        enVolume,
        enMute,
        enCustom,
        enConnectionInfos,
        enSoftwareUpdate,
        enAbout
    }

    /// <summary>
    /// The rows of the phone book's sort popup, in the order the popup lists them.
    /// </summary>
    public enum fRowSort
    {
        FR_FIRST_SORT_BY_FIRST_NAME,
        FR_FIRST_SORT_BY_FIRST_NAME_REVERSE,
        FR_FIRST_SORT_BY_LAST_NAME,
        FR_FIRST_SORT_BY_LAST_NAME_REVERSE,
        FR_FIRST_SORT_BY_COMPANY,
        FR_FIRST_SORT_BY_COMPANY_REVERSE
    }
}
