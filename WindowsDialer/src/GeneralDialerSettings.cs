/*
 * Holds the dialer's application-wide settings and current session state as mutable properties,
 * with strings defaulting to empty and the id counters starting at 1. Five properties (date
 * format, time format, automatic favorites management, frequent-number retention and theme) store
 * their value and then raise a matching parameterless event so subscribers can react. Every other
 * property is a plain auto-property with no notification. Those events fire on every assignment,
 * even when the new value equals the old one, and are skipped when nothing is subscribed.
 */
using Themes.Enumerations;
using WindowsDialer;
using WindowsDialer.ShareModel;
using WindowsDialer.Utils;

namespace WindowsDialer
{
    public class GeneralDialerSettings
    {
        public string RoomNumber { get; set; } = "";
        public string OutboundPhone { get; set; } = "";
        /// <summary>
        /// Both outbound contact ids start at -1, outside the range of the Next...ID counters
        /// below, which start at 1.
        /// </summary>
        public int OutboundContactId { get; set; } = -1;
        public int OutboundContactParentId { get; set; } = -1;
        public string CallLogNumber { get; set; } = "";
        public string CallLogDisplayName { get; set; } = "";
        public bool ExpandPhoneBookEntries { get; set; }
        public bool OpeningWithCommandLineAgruments { get; set; }
        public string InstalledVersion { get; set; } = "";
        bool _automaticalyManageFavorites;
        public bool AutomaticalyManageFavorites
        {
            get { return _automaticalyManageFavorites; }
            // The field is stored before the event is raised, so a handler that reads the property
            // sees the new value; the null-conditional call does nothing when there are no
            // subscribers.
            set { _automaticalyManageFavorites = value; AutomanagedContactChangedEvt?.Invoke(); }
        }
        public WindowsDialer.Utils.SortPhoneBookBy EnSortPhoneBookBy { get; set; }
        public WindowsDialer.Utils.SortPhoneBookBy EnSortFavoritesBy { get; set; }
        WindowsDialer.Utils.DateFormat _enDateFormat;
        public WindowsDialer.Utils.DateFormat EnDateFormat
        {
            get { return _enDateFormat; }
            // Same pattern: store first, then notify, so handlers read the updated format.
            set { _enDateFormat = value; DateFormatChangedEvt?.Invoke(); }
        }
        WindowsDialer.Utils.TimeFormat _enTimeFormat;
        public WindowsDialer.Utils.TimeFormat EnTimeFormat
        {
            get { return _enTimeFormat; }
            set { _enTimeFormat = value; TimeFormatChangedEvt?.Invoke(); }
        }
        
        public WindowsDialer.Utils.DefaultHomeScreen EnDefaultHomeScreen { get; set; }
        KeepFreqCallsNumbers _enKeepFreqCallsNumbers;
        public KeepFreqCallsNumbers EnKeepFreqCallsNumbers
        {
            get { return _enKeepFreqCallsNumbers; } 
            // Raised on every assignment, including when the same value is assigned again.
            set {_enKeepFreqCallsNumbers = value; KeepMostFrequentlyCallNumbersChangedEvt?.Invoke(); }
        }

        public string SecurityPassword { get; set; }
        public int LanguageID { get; set; }

        /// <summary>
        /// These counters start at 1 and nothing in this class advances them.
        /// </summary>
        public int NextContactID { get; set; } = 1;
        public int NextCallLogID { get; set; } = 1;
        public int NextConnectionID { get; set; } = 1;
        public CallForwardingType EnCallForwardingType { get; set; }
        public string CallForwrdNumbr { get; set; }
        public bool SwitchCallForwardingTitle { get; set; }
        /// <summary>
        /// Only code in the same assembly can change this flag; other assemblies can only read it.
        /// </summary>
        public bool EnableDND { get; internal set; }
        /// <summary>
        /// Shared signature for all five change events; handlers get no old or new value and must
        /// read the property themselves.
        /// </summary>
        public delegate void GeneralDialerSettingsDelegateHandler();
        public event GeneralDialerSettingsDelegateHandler DateFormatChangedEvt;
        public event GeneralDialerSettingsDelegateHandler TimeFormatChangedEvt;
        public event GeneralDialerSettingsDelegateHandler AutomanagedContactChangedEvt;
        public event GeneralDialerSettingsDelegateHandler KeepMostFrequentlyCallNumbersChangedEvt;
        public event GeneralDialerSettingsDelegateHandler ActiveThemeChangedEvt;
        ETheme _theme;
        public ETheme Theme 
        {
            get { return _theme; } 
            // Assigning the theme notifies ActiveThemeChangedEvt after the value is stored.
            set { _theme = value; ActiveThemeChangedEvt?.Invoke(); } 
        }
        public DNDMode DNDMode { get; set; }
        public bool OverrideDuplicatedPhoneBookContacts { get; set; }
        public bool UsePasswordProtectSetting { get; set; }
        public bool IsOnActiveCall { get; set; }
        public Connections ActiveConnection { get; set; }
        public bool IsConnected { get; set; }

        public GeneralDialerSettings()
        {
        }
    }
}
