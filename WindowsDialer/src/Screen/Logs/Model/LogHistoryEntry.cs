/*
 * Holds one call-log row for binding: caller, number, linked contact, duration, call type and
 * start time, plus display strings built from them. CallTime and GroupDate are not computed when
 * read; UpdateTimeFormat and UpdateDateFormat format DtInitiationtime into them. Only CallerName,
 * CallerPhoneNumber, CallTime, GroupDate and IsAbleToDisplay raise change notifications, so
 * changes to the other setters reach a bound view only on its next refresh.
 */
using System;
using WindowsDialer.Utils;

namespace WindowsDialer.Screen.Logs.Model
{
    public class LogHistoryEntry : SimpleViewModelBase  
    {
        /// <summary>
        /// -1 marks an entry that has no id yet; LogsVM gives new entries one from a counter.
        /// </summary>
        private int _Id = -1;

        /// <summary>
        /// -1 means the call is not linked to a phone-book contact; LogsVM tests ContactId &lt; 0
        /// and ContactId &gt; 0 on this value.
        /// </summary>
        private int _iContactId = -1;
        private string _CallerName = string.Empty;

        private string _CallerPhoneNumber = string.Empty;

        private int _CallNumberFrequency = 0;
        private int _iCallDuration = 0;
        private DateTime _dtInitiationtime = DateTime.MinValue;
        private string _callTime = string.Empty;

        private CallHistoryType _enCallHistoryType = CallHistoryType.enUnknown;

        private string _groupDate = string.Empty;

        #region C'tor

        public LogHistoryEntry() {}

        #endregion

        public int Id
        {
            get => _Id;
            set => _Id = value;
        }

        public int ContactId
        {
            get => _iContactId;
            set => _iContactId = value;
        }

        public string CallerName
        {
            get => _CallerName;
            set
            {
                _CallerName = value;
                RaisePropertyChanged(() => CallerName);
            }
        }

        public string CallerPhoneNumber
        {
            get => _CallerPhoneNumber;
            set
            {
                _CallerPhoneNumber = value;
                RaisePropertyChanged(() => CallerPhoneNumber);
            }
        }

        public int CallNumberFrequency
        {
            get => _CallNumberFrequency;
            set => _CallNumberFrequency = value;
        }

        public int CallDuration
        {
            get => _iCallDuration;
            set => _iCallDuration = value;
        }

        public DateTime DtInitiationtime
        {
            get => _dtInitiationtime;
            set => _dtInitiationtime = value;
        }

        public string CallTime
        {
            get => _callTime;
            set
            {
                _callTime = value;
                RaisePropertyChanged(() => CallTime);
            }
        }

        public void UpdateTimeFormat(string timeFormat)
        {
            // Formats the stored start time, so DtInitiationtime must be set first; its setter
            // does not refresh this string, so call this again after changing it.
            CallTime = _dtInitiationtime.ToString(timeFormat);
        }




        public void UpdateDateFormat(string dayFormat)
        {
            // GroupDate is the grouping key of the log view, so every entry with the same
            // formatted day falls into one group; a day-only format such as "dd/MM/yyyy" puts all
            // calls of one day together.
            GroupDate = _dtInitiationtime.ToString(dayFormat);
        }

        public CallHistoryType EnCallHistoryType
        {
            get => _enCallHistoryType;
            set => _enCallHistoryType = value;
        }

        public string GroupDate
        {
            get => _groupDate;
            set
            {
                _groupDate = value;
                RaisePropertyChanged(() => GroupDate);
            }
        }

        public string CallHistoryTypeValue
        {
            get
            {
                // Recomputed on each read and not notified when EnCallHistoryType changes.
                return EnCallHistoryType.GetDescription();
            }
        }

        public string CompanyName
        {
            get;set;
        }


        //  CallDuration in seconds.
        public string CallDurationValue
        {
            get
            {
                // A placeholder appears only for a missed call of zero seconds; a placed call of 0
                // s still shows 00:00:00, and 125 s gives 00:02:05.
                if (_iCallDuration > 0 || _enCallHistoryType != CallHistoryType.enMissed)
                {
                    TimeSpan timeSpanInCall = new TimeSpan();
                    timeSpanInCall = TimeSpan.FromSeconds(_iCallDuration);
                    return timeSpanInCall.ToString();
                }
                else return "-- | -- | --";
               

            }
        }

        private bool _isAbleToDisplay = true;

        public bool IsAbleToDisplay
        {

            get { return _isAbleToDisplay; }
            set { _isAbleToDisplay = value; RaisePropertyChanged(()=>IsAbleToDisplay);

            }
        }
    }
}
