/*
 * Backs the add/edit dialog for one scheduled event of a PhysicalRoom. The constructor sets
 * defaults for a new one-time event, or copies an existing event's name, frequency, recurrence and
 * times into the bound fields. The view edits those fields through properties, and some of them
 * raise change notifications that keep related controls in step. OKBtnCommand validates the input,
 * merges the separately edited dates and times, then adds a new ScheduledEvent to the room or
 * updates the existing one by ID, and raises RequestClose. CancelCommand raises RequestClose
 * without saving anything.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;

using Common;
using Common.Dialogs;
using static Common.Utahsystem;
using Model;
using ViewModelSupport;

namespace GRScheduledEvents.ViewModel
{
    /// <summary>
    /// The four frequency flags work as a radio group: on OK the event is saved according to the
    /// first flag that is set, in the order one-time, daily, weekly, monthly.
    /// </summary>
    public class AddEditScheduledEventVM : ViewModelBase
    {
        #region Data

        /// <summary>
        /// Room that owns the events. It is read for an event being edited and for name conflicts,
        /// and written on OK through AddScheduledEvent or UpdateScheduledEvent.
        /// </summary>
        PhysicalRoom _physRoom;
        bool _oneTimeChecked;
        bool _dailyChecked;
        bool _weeklyChecked;
        bool _monthlyChecked;
        bool _expireChecked;
        /// <summary>
        /// Only the hour, minute and second of _startTime and _endTime are used on save; the
        /// calendar day comes from _startDate and _endDate.
        /// </summary>
        DateTime _startTime;
        DateTime _endTime;
        string _eventName;
        string _eventDescription;
        private DateTime _endDate;
        private DateTime _startDate;
        /// <summary>
        /// Holds an EMonthlyRecurrenceType cast to int: it is cast from the enum on load and back
        /// to it on save.
        /// </summary>
        int _selectedMonthlyFrequency;
        /// <summary>
        /// Zero-based weekday, Sunday = 0 through Saturday = 6, matching the order of the
        /// seven-entry recurrence day list.
        /// </summary>
        int _selectedMonthlyDayIndex;
        /// <summary>
        /// Zero-based, while the model's WeeklyRecurrence is one-based: a stored value of 2 loads
        /// as index 1 and is saved back as 2.
        /// </summary>
        int _weeklyRecurrenceIndex;
        bool _weeklySundayChecked;
        bool _weeklyMondayChecked;
        bool _weeklyTuesdayChecked;
        bool _weeklyWednesdayChecked;
        bool _weeklyThursdayChecked;
        bool _weeklyFridayChecked;
        bool _weeklySaturdayChecked;
        bool _monthlyByWeekdayChecked;
        bool _monthlyByDateChecked;
        /// <summary>
        /// Zero-based day of the month for by-date monthly events, so index 14 means day 15.
        /// </summary>
        int _selectedMonthlyDateIndex;
        /// <summary>
        /// Zero means a new event is being created; any other value is the ID of the event being
        /// edited, and it selects update mode on OK.
        /// </summary>
        uint _editScheduleEventID;
        RelayCommand _OKBtnCommand;
        RelayCommand _cancelCommand;
        string _dialogTitle;
        /// <summary>
        /// Filled once in the constructor from the kernel and used on OK to reject names already in
        /// use.
        /// </summary>
        List<string> _compareNameList;
        /// <summary>
        /// Bound state for whether the start date can be edited. It is false for by-date monthly
        /// events, whose start date is rebuilt from the chosen day of the month on save.
        /// </summary>
        private bool _allowStartDate = true;

        #endregion // Data

        #region Constructor

        /// <summary>
        /// Every field is reset first, so each branch below only sets what differs from the
        /// defaults; newName is used only when editScheduledEventID is zero.
        /// </summary>
        public AddEditScheduledEventVM(Kernel kernel, PhysicalRoom physRoom, uint editScheduledEventID, string newName)
        {
            this._physRoom = physRoom;
            this._dialogTitle = Properties.Resources.AddEditSchedEvtAddSchedEvtStr;
            this._editScheduleEventID = editScheduledEventID;
            this._oneTimeChecked = false;
            this._dailyChecked = false;
            this._weeklyChecked = false;
            this._monthlyChecked = false;
            this._selectedMonthlyFrequency = 0;
            this._selectedMonthlyDayIndex = 0;
            this._weeklyRecurrenceIndex = 0;
            this._weeklySundayChecked = false;
            this._weeklyMondayChecked = false;
            this._weeklyTuesdayChecked = false;
            this._weeklyWednesdayChecked = false;
            this._weeklyThursdayChecked = false;
            this._weeklyFridayChecked = false;
            this._weeklySaturdayChecked = false;
            // End time and end date default to 12:00 today even when the event never expires,
            // because OK always merges them into an end value.
            this._endTime = new DateTime(2010, 1, 1, 12, 0, 0, DateTimeKind.Unspecified);
            this._endDate = DateTime.Today.Date;
            this._selectedMonthlyDateIndex = 0;
            this._monthlyByWeekdayChecked = true;

            // Read before the new/edit split, so both modes check names against the same list.
            _compareNameList = kernel.GetAllObjectNames();

            // With no ID the dialog opens as a new one-time event under the given name, starting
            // today at 12:00 with no expiration.
            if (_editScheduleEventID == 0)
            {
                this._eventName = newName;
                this._oneTimeChecked = true;
                this._expireChecked = false;
                this._startTime = new DateTime(2010, 1, 1, 12, 0, 0, DateTimeKind.Unspecified);
                this._startDate = DateTime.Today.Date;
            }
            else
            {
                // If no event has this ID, only the title changes: the name stays null and no
                // frequency flag is set, so OK stops at the required-name check.
                ScheduledEvent schedEvent = this._physRoom.GetScheduledEvent(this._editScheduleEventID);

                this._dialogTitle = Properties.Resources.AddEditSchedEvtEditSchedEvtStr;

                if (schedEvent != null)
                {
                    this._eventName = schedEvent.Name;
                    this._eventDescription = schedEvent.Description;

                    switch (schedEvent.EventType)
                    {
                        case Common.Utahsystem.EScheduledEventType.OneTime:
                            this._oneTimeChecked = true;
                            break;
                        case Common.Utahsystem.EScheduledEventType.Daily:
                            this._dailyChecked = true;
                            break;
                        case Common.Utahsystem.EScheduledEventType.Weekly:
                            // WeeklyRecurrenceDays is read with Sunday at index 0 and Saturday at
                            // index 6, the same order OnOKBtnClicked uses when it rebuilds the
                            // list.
                            this._weeklySundayChecked = schedEvent.WeeklyRecurrenceDays[0];
                            this._weeklyMondayChecked = schedEvent.WeeklyRecurrenceDays[1];
                            this._weeklyTuesdayChecked = schedEvent.WeeklyRecurrenceDays[2];
                            this._weeklyWednesdayChecked = schedEvent.WeeklyRecurrenceDays[3];
                            this._weeklyThursdayChecked = schedEvent.WeeklyRecurrenceDays[4];
                            this._weeklyFridayChecked = schedEvent.WeeklyRecurrenceDays[5];
                            this._weeklySaturdayChecked = schedEvent.WeeklyRecurrenceDays[6];
                            this._weeklyRecurrenceIndex = schedEvent.WeeklyRecurrence - 1;
                            this._weeklyChecked = true;
                            break;
                        case Common.Utahsystem.EScheduledEventType.Monthly:
                            // Specific means a fixed day of the month, read from StartTime: a
                            // start on day 15 selects index 14. The start date control is disabled
                            // because that date is rebuilt on save.
                            if (schedEvent.MonthlyRecurrence == EMonthlyRecurrenceType.Specific)
                            {
                                this._monthlyByDateChecked = true;
                                this._selectedMonthlyDateIndex = schedEvent.StartTime.Day - 1;
                                this._allowStartDate = false;
                            }
                            else
                            {
                                // For weekday-based monthly events the first set entry in
                                // WeeklyRecurrenceDays becomes the selected weekday; if no entry
                                // is set, the index stays 0 (Sunday).
                                this._selectedMonthlyFrequency = (int)schedEvent.MonthlyRecurrence;
                                for (int i = 0; i < 7; i++)
                                {
                                    if (schedEvent.WeeklyRecurrenceDays[i] == true)
                                    {
                                        this._selectedMonthlyDayIndex = i;
                                        break;
                                    }
                                }
                            }
                            // The flag is set through the field, not MonthlyChecked, so
                            // AllowStartDate is not changed here; only the Specific case above
                            // disables it.
                            this._monthlyChecked = true;
                            break;
                    }
                    // The same timestamp goes into both fields; OK later takes only the date parts
                    // of _startDate and only the time parts of _startTime.
                    this._startTime = schedEvent.StartTime;
                    this._startDate = schedEvent.StartTime;
                    this._expireChecked = schedEvent.HasExpirationTime;

                    // Without expiration, the 12:00 today defaults set above remain in place.
                    if (this._expireChecked == true)
                    {
                        this._endTime = schedEvent.EndTime;
                        this._endDate = schedEvent.EndTime;
                    }
                }
            }
        }
        #endregion

        #region Request Close

        #region RequestClose [event]

        /// <summary>
        /// Raised when this workspace should be removed from the UI.
        /// </summary>
        public event EventHandler RequestClose;

        #endregion // RequestClose [event]

        #region OnRequestClose

        /// <summary>
        /// Only notifies subscribers. Closing the view is up to whoever handles the event, and
        /// nothing happens if no one has subscribed.
        /// </summary>
        void OnRequestClose()
        {
            if (this.RequestClose != null)
                this.RequestClose(this, EventArgs.Empty);
        }

        #endregion // OnRequestClose

        #endregion // Request Close
       

        #region Bound View Properties

        /// <summary>
        /// Created on first read and reused afterwards. It can always execute, so validation
        /// happens inside OnOKBtnClicked instead of by disabling the button.
        /// </summary>
        public ICommand OKBtnCommand
        {
            get
            {
                if (_OKBtnCommand == null)
                {
                    this._OKBtnCommand = new RelayCommand(param => this.OnOKBtnClicked(),
                                                          param => true);
                }
                return this._OKBtnCommand;
            }
        }

        /// <summary>
        /// Closes without saving, so any edits stay only in this view model.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    this._cancelCommand = new RelayCommand(param => this.OnRequestClose(),
                                                           param => true);
                }

                return _cancelCommand;
            }
        }

        public List<string> CompareNameList
        {
            get
            {
                return _compareNameList;
            }

        }

        public string EventName
        {
            get
            {
                return this._eventName;
            }
            set
            {
                this._eventName = value;
            }
        }

        public string EventDescription
        {
            get
            {
                return this._eventDescription;
            }
            set
            {
                this._eventDescription = value;
            }
        }

        public bool OneTimeChecked
        {
            get
            {
                return this._oneTimeChecked;
            }
            set
            {
                // One-time events cannot expire: selecting one-time clears ExpireChecked and
                // notifies the view, and OK passes false for expiration anyway.
                if (value == true && this._expireChecked == true)
                {
                    this._expireChecked = false;
                    RaisePropertyChanged("ExpireChecked");
                }

                this._oneTimeChecked = value;
                RaisePropertyChanged("OneTimeChecked");
            }
        }

        public bool DailyChecked
        {
            get
            {
                return this._dailyChecked;
            }
            set
            {
                this._dailyChecked = value;
                RaisePropertyChanged("DailyChecked");
            }
        }

        public bool WeeklyChecked
        {
            get
            {
                return this._weeklyChecked;
            }
            set
            {
                this._weeklyChecked = value;
                RaisePropertyChanged("WeeklyChecked");
            }
        }

        public bool MonthlyChecked
        {
            get
            {
                return this._monthlyChecked;
            }
            set
            {
                this._monthlyChecked = value;
                // Turning monthly on disables the start date and turning it off enables it again.
                // The two monthly selections are announced again so the view refreshes them.
                AllowStartDate = !value;
                RaisePropertyChanged("MonthlyChecked");
                RaisePropertyChanged("SelectedMonthlyFrequency");
                RaisePropertyChanged("SelectedMonthlyDayIndex");                
            }
        }

        public bool MonthlyByWeekdayRB
        {
            get { return this._monthlyByWeekdayChecked; }
            set
            {
                this._monthlyByWeekdayChecked = value;
                RaisePropertyChanged("MonthlyByWeekdayRB");
            }
        }

        /// <summary>
        /// When true, OK saves the monthly event as Specific, built from SelectedMonthlyDate, and
        /// whatever SelectedMonthlyFrequency held is replaced.
        /// </summary>
        public bool MonthlyByDateRB
        {
            get { return this._monthlyByDateChecked; }
            set { _monthlyByDateChecked = value; }
        }

        public int SelectedMonthlyDate
        {
            get { return _selectedMonthlyDateIndex; }
            set { _selectedMonthlyDateIndex = value; }
        }

        public bool AllowStartDate
        {
            get { return this._allowStartDate; }
            set 
            { 
                this._allowStartDate = value;
                RaisePropertyChanged("AllowStartDate");
            }
        }

        public bool ExpireChecked
        {
            get
            {
                return this._expireChecked;
            }
            set
            {
                this._expireChecked = value;
                RaisePropertyChanged("ExpireChecked");
            }
        }

        /// <summary>
        /// Only the time of day is used on save; the date part of this value is ignored.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                this._startTime = value;
            }
        }

        public DateTime EndTime
        {
            get
            {
                return this._endTime;
            }
            set
            {
                this._endTime = value;
            }
        }

        /// <summary>
        /// Always returns today's date. The setter discards any value, so nothing can move it.
        /// </summary>
        public DateTime EarliestStartEndDate
        {
            get
            {
                return DateTime.Today.Date;
            }
            set
            {// Do Nothing
            }
        }

        public int WeeklyRecurrenceIndex
        {
            get
            {
                return this._weeklyRecurrenceIndex;
            }
            set
            {
                this._weeklyRecurrenceIndex = value;
            }
        }

        /// <summary>
        /// Only the year, month and day are used on save; any time part is ignored.
        /// </summary>
        public DateTime StartDate
        {
            get { return _startDate; }
            set { _startDate = value; }
        }

        public DateTime EndDate
        {
            get { return _endDate; }
            set { _endDate = value; }
        }


        /// <summary>
        /// On OK, a by-date monthly event overwrites this with Specific before saving.
        /// </summary>
        public int SelectedMonthlyFrequency
        {
            get
            {
                return this._selectedMonthlyFrequency;
            }
            set
            {
                this._selectedMonthlyFrequency = value;
            }
        }

        public int SelectedMonthlyDayIndex
        {
            get
            {
                return this._selectedMonthlyDayIndex;
            }
            set
            {
                this._selectedMonthlyDayIndex = value;
            }
        }

        public bool WeeklySundayChecked
        {
            get
            {
                return this._weeklySundayChecked;
            }
            set
            {
                this._weeklySundayChecked = value;
            }
        }

        public bool WeeklyMondayChecked
        {
            get
            {
                return this._weeklyMondayChecked;
            }
            set
            {
                this._weeklyMondayChecked = value;
            }
        }

        public bool WeeklyTuesdayChecked
        {
            get
            {
                return this._weeklyTuesdayChecked;
            }
            set
            {
                this._weeklyTuesdayChecked = value;
            }
        }

        public bool WeeklyWednesdayChecked
        {
            get
            {
                return this._weeklyWednesdayChecked;
            }
            set
            {
                this._weeklyWednesdayChecked = value;
            }
        }

        public bool WeeklyThursdayChecked
        {
            get
            {
                return this._weeklyThursdayChecked;
            }
            set
            {
                this._weeklyThursdayChecked = value;
            }
        }

        public bool WeeklyFridayChecked
        {
            get
            {
                return this._weeklyFridayChecked;
            }
            set
            {
                this._weeklyFridayChecked = value;
            }
        }

        public bool WeeklySaturdayChecked
        {
            get
            {
                return this._weeklySaturdayChecked;
            }
            set
            {
                this._weeklySaturdayChecked = value;
            }
        }

        /// <summary>
        /// Read-only: the constructor sets it to the add title and switches it to the edit title
        /// when an ID is given.
        /// </summary>
        public string DialogTitle
        {
            get
            {
                return _dialogTitle;
            }
        }


        #endregion // Bound View Properties


        #region Private Members
        /// <summary>
        /// Validation runs in three steps: IsScheduledEventValid, then the name pattern, then the
        /// kernel name list. Each failure shows a message and returns with the dialog still open.
        /// Only after all three pass does it save and raise RequestClose.
        /// </summary>
        void OnOKBtnClicked()
        {
            
            Regex r;
            // Merges the day chosen in StartDate with the time of day in StartTime and drops
            // milliseconds: today's date with a 12:00 time gives today at 12:00:00.
            DateTime evtStartDateTime = new DateTime(_startDate.Year, _startDate.Month, _startDate.Day, _startTime.Hour, _startTime.Minute, _startTime.Second);
            // Built even when the event does not expire, because every constructor and update call
            // below takes an end value.
            DateTime evtEndDateTime = new DateTime(_endDate.Year, _endDate.Month, _endDate.Day, _endTime.Hour, _endTime.Minute, _endTime.Second);

            // IsScheduledEventValid runs first, so a null or empty name is rejected before
            // Regex.IsMatch, which throws on a null input.
            if (IsScheduledEventValid(evtEndDateTime, evtStartDateTime) == true)
            {
                // The pattern and its error message each come from a new UtahsystemRegex instance.
                r = new Regex(new UtahsystemRegex().GENERIC_NAME_REGEX);
                if (!r.IsMatch(this._eventName))
                {
                    MessageBox.Show(new UtahsystemRegex().GENERIC_NAME_REGEX_ERROR_MSG, Properties.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // CompareNameList holds the kernel's object names (devices, rooms, components and
                // groups), so a timer can't take one of them.
                if (CompareNameList.Contains(this._eventName))
                {
                    MessageBox.Show(Properties.Resources.NameAlreadyInUse, Properties.Resources.Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // Only the first set frequency flag is used. If none is set, nothing is added or
                // updated, but the dialog still closes.
                if (this._oneTimeChecked == true)
                {
                    if (this._editScheduleEventID == 0)
                    {
                        // One-time events pass a recurrence of 0, no day list and the default
                        // monthly type, and expiration is always false.
                        ScheduledEvent schedEvent = new ScheduledEvent(this._eventName, this._eventDescription,
                                                                       evtStartDateTime, evtEndDateTime, false,
                                                                       EScheduledEventType.OneTime, 0, null,
                                                                       default(EMonthlyRecurrenceType));
                        if (schedEvent != null)
                        {
                            this._physRoom.AddScheduledEvent(schedEvent);
                        }
                    }
                    else
                    {
                        this._physRoom.UpdateScheduledEvent(this._editScheduleEventID, this._eventName,
                                                            this._eventDescription, evtStartDateTime, evtEndDateTime,
                                                            false,
                                                            EScheduledEventType.OneTime, 0, null,
                                                            default(EMonthlyRecurrenceType));
                    }
                }
                else if (this._dailyChecked == true)
                {
                    if (this._editScheduleEventID == 0)
                    {
                        ScheduledEvent schedEvent = new ScheduledEvent(this._eventName, this._eventDescription,
                                                                       evtStartDateTime, evtEndDateTime,
                                                                       this._expireChecked, EScheduledEventType.Daily, 0,
                                                                       null,
                                                                       default(EMonthlyRecurrenceType));

                        if (schedEvent != null)
                        {
                            this._physRoom.AddScheduledEvent(schedEvent);
                        }
                    }
                    else
                    {
                        this._physRoom.UpdateScheduledEvent(this._editScheduleEventID, this._eventName,
                                                            this._eventDescription, evtStartDateTime, evtEndDateTime,
                                                            this._expireChecked,
                                                            EScheduledEventType.Daily, 0, null,
                                                            default(EMonthlyRecurrenceType));
                    }
                }
                else if (this._weeklyChecked == true)
                {
                    // The order must match how the constructor reads WeeklyRecurrenceDays: Sunday
                    // first, Saturday last.
                    List<bool> recurrenceDays = new List<bool>(7);
                    recurrenceDays.Add(this._weeklySundayChecked);
                    recurrenceDays.Add(this._weeklyMondayChecked);
                    recurrenceDays.Add(this._weeklyTuesdayChecked);
                    recurrenceDays.Add(this._weeklyWednesdayChecked);
                    recurrenceDays.Add(this._weeklyThursdayChecked);
                    recurrenceDays.Add(this._weeklyFridayChecked);
                    recurrenceDays.Add(this._weeklySaturdayChecked);

                    if (this._editScheduleEventID == 0)
                    {
                        ScheduledEvent schedEvent = new ScheduledEvent(this._eventName, this._eventDescription,
                                                                       evtStartDateTime, evtEndDateTime,
                                                                       this._expireChecked, EScheduledEventType.Weekly,
                                                                       this._weeklyRecurrenceIndex + 1,
                                                                       recurrenceDays,
                                                                       default(EMonthlyRecurrenceType));

                        if (schedEvent != null)
                        {
                            this._physRoom.AddScheduledEvent(schedEvent);
                        }
                    }
                    else
                    {
                        this._physRoom.UpdateScheduledEvent(this._editScheduleEventID, this._eventName,
                                                            this._eventDescription, evtStartDateTime, evtEndDateTime,
                                                            this._expireChecked,
                                                            EScheduledEventType.Weekly, this._weeklyRecurrenceIndex + 1,
                                                            recurrenceDays,
                                                            default(EMonthlyRecurrenceType));
                    }
                }
                else if (this._monthlyChecked == true)
                {
                    // Seven false entries, then exactly one set at the selected weekday.
                    // _selectedMonthlyDayIndex must lie in 0..6, or the indexer throws.
                    List<bool> recurrenceDays = new List<bool>(7);
                    for (int i = 0; i < 7; i++)
                    {
                        recurrenceDays.Add(false);
                    }

                    recurrenceDays[this._selectedMonthlyDayIndex] = true;

                    // By-date mode replaces the selected frequency with Specific and rebuilds the
                    // start from the chosen day: index 14 with a 09:30 start time gives day 15 at
                    // 09:30:00.
                    if (_monthlyByDateChecked)
                    {
                        _selectedMonthlyFrequency = (int)EMonthlyRecurrenceType.Specific;

                        // Only the day of the month and the time of day matter here; January of
                        // the current year is used because it has 31 days, so every selectable day
                        // is valid.
                        evtStartDateTime = new DateTime(DateTime.Now.Year, 1, _selectedMonthlyDateIndex + 1, _startTime.Hour, _startTime.Minute, _startTime.Second);

                    }

                    // The weekday list is still sent in by-date mode, with the entry at
                    // _selectedMonthlyDayIndex set.
                    if (this._editScheduleEventID == 0)
                    {
                        ScheduledEvent schedEvent = new ScheduledEvent(this._eventName, this._eventDescription,
                                                                       evtStartDateTime, evtEndDateTime,
                                                                       this._expireChecked, EScheduledEventType.Monthly,
                                                                       0, recurrenceDays,
                               (EMonthlyRecurrenceType) this._selectedMonthlyFrequency);

                        if (schedEvent != null)
                        {
                            this._physRoom.AddScheduledEvent(schedEvent);
                        }
                    }
                    else
                    {
                        this._physRoom.UpdateScheduledEvent(this._editScheduleEventID, this._eventName,
                                                            this._eventDescription,
                                                            evtStartDateTime, evtEndDateTime,
                                                            this._expireChecked, EScheduledEventType.Monthly, 0,
                                                            recurrenceDays,
                                                            (EMonthlyRecurrenceType)
                                                            this._selectedMonthlyFrequency);
                    }
                }
                // Reached after a save branch has run, or when no frequency flag was set.
                OnRequestClose();
            }
        }

        /// <summary>
        /// Checks run in this order: name present, name not used by another event in this room, end
        /// after start when expiring, and at least one weekday for weekly events. The first failure
        /// shows a message and returns false.
        /// </summary>
        bool IsScheduledEventValid(DateTime evtEndDateTime, DateTime evtStartDateTime)
        {
            if (string.IsNullOrEmpty(this._eventName))
            {
                C1MessageBox.Show(Properties.Resources.AddEditSchedEvtEventNameReqStr,
                                  Properties.Resources.AddEditSchedEvtNameErrorStr);
                return false;
            }

            // Looks up the name within this room only. A match passes only when editing and the
            // match is the event being edited, so saving an edit with its name unchanged is
            // allowed.
            ScheduledEvent schedEvent = this._physRoom.GetScheduledEvent(this._eventName);
            if (schedEvent != null)
            {
                bool validName = false;
                if (this._editScheduleEventID != 0)
                {
                    // This is an edit, so if the names match, make sure we are editing the same event
                    if (schedEvent.ID == this._editScheduleEventID)
                    {
                        validName = true;
                    }
                }
                if (!validName)
                {
                    C1MessageBox.Show(Properties.Resources.AddEditSchedEvtNameTakenStr,
                                      Properties.Resources.AddEditSchedEvtNameConflictStr);
                    return false;
                }
            }

            // Enforced only when expiring, and an end equal to the start is rejected: both today
            // at 12:00 fails.
            if (this._expireChecked &&
                evtEndDateTime <= evtStartDateTime)
            {
                C1MessageBox.Show(Properties.Resources.AddEditSchedEvtEndDateErrStr,
                                  Properties.Resources.AddEditSchedEvtDateErrStr);
                return false;
            }

            // Monthly events need no such check, because OK always builds their day list with
            // exactly one entry set.
            if (this._weeklyChecked &&
                this._weeklySundayChecked == false &&
                this._weeklyMondayChecked == false &&
                this._weeklyTuesdayChecked == false &&
                this._weeklyWednesdayChecked == false &&
                this._weeklyThursdayChecked == false &&
                this._weeklyFridayChecked == false &&
                this._weeklySaturdayChecked == false)
            {
                C1MessageBox.Show(Properties.Resources.AddEditSchedEvtPleaseSelectDaysStr,
                                  Properties.Resources.AddEditSchedEvtRecurrRequiredStr);
                return false;
            }

            return true;
        }
        #endregion // Private Members
    }
}
