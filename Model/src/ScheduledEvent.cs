using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Globalization;

using RmrProtocol_V10;
using static Common.Utahsystem;
using Slf;

namespace Model
{
    /// <summary>
    /// ScheduledEvent
    /// </summary>
    public class ScheduledEvent
    {
        private UInt32 _ID = 0;
        private String _name;
        private String _description = String.Empty;
        private DateTime _startDateTime;
        private DateTime _endDateTime;
        private EScheduledEventType _eventType;
        private Int32 _weeklyRecurrence = 0;
        private List<Boolean> _weekDayRecurrence;
        private EMonthlyRecurrenceType _monthlyRecurrence = 0;
        private Boolean _hasExpirationTime = false;

        /// <summary>
        /// Default ctor for xml serialization
        /// </summary>
        protected ScheduledEvent()
        {
        }

        /// <summary>
        /// The end time is stored only when hasEndTime is set. Otherwise it stays at
        /// default(DateTime). An empty or whitespace description is kept as String.Empty.
        /// </summary>
        public ScheduledEvent(String name,
                              String description,
                              DateTime startDateTime,
                              DateTime endDateTime,
                              Boolean hasEndTime,
                              EScheduledEventType evtType, 
                              Int32 weeklyRecurrence = 0, 
                              List<Boolean> weekDayRecurrence = null, 
                              EMonthlyRecurrenceType monthlyRecurrence = EMonthlyRecurrenceType.None, 
                              UInt32 ID = 0)
        {
            _ID = ID;
            _name = name;
            if (!String.IsNullOrWhiteSpace(description))
            {
                _description = description;
            }
            _startDateTime = startDateTime;
            _hasExpirationTime = hasEndTime;
            if (hasEndTime)
            {
                _endDateTime = endDateTime;
            }
            _eventType = evtType;
            _weeklyRecurrence = weeklyRecurrence;
            _weekDayRecurrence = weekDayRecurrence;
            _monthlyRecurrence = monthlyRecurrence;
        }


        // Added for the CIP schedule implantation to support Utah scheduling
        /// <summary>
        /// Scheduled Event Constructor that takes the scheduled event definition
        /// as XML and builds a model on this side of the Model/Control
        /// </summary>
        /// <param name="schedEventElement"></param>
        public ScheduledEvent(XElement schedEventElement)
        {
            // Any missing attribute or bad value is logged and thrown on to the caller.
            try
            {
                _name = (String)schedEventElement.Attribute("Name");
                // Unlike the other constructors, a missing Description attribute leaves the
                // description null here, not String.Empty.
                _description = (String)schedEventElement.Attribute("Description");
                _ID = (UInt32)schedEventElement.Attribute("ID");
                _startDateTime = (DateTime)schedEventElement.Attribute("StartDateTime");
                _hasExpirationTime = (Boolean)schedEventElement.Attribute("HasExpirationTime");
                if (_hasExpirationTime)
                {
                    _endDateTime = (DateTime)schedEventElement.Attribute("ExpirationDateTime");
                }
                _eventType = (EScheduledEventType)((Int32)schedEventElement.Attribute("ScheduledEventType"));
                _weeklyRecurrence = (Int32)schedEventElement.Attribute("WeeklyRecurrence");
                _monthlyRecurrence = (EMonthlyRecurrenceType)((Int32)schedEventElement.Attribute("MonthlyRecurrenceType"));
                // The weekday list is read only for EveryWeekday and Weekly events. For other
                // types it stays null.
                if (EScheduledEventType.EveryWeekday == _eventType ||
                    EScheduledEventType.Weekly == _eventType)
                {
                    // The seven flags are read in Monday-to-Sunday order, the same order
                    // GetRmrObject packs from bit 6 down.
                    _weekDayRecurrence = new List<Boolean>
                        {
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Monday"),
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Tuesday"),
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Wednesday"),
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Thursday"),
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Friday"),
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Saturday"),
                            (Boolean)schedEventElement.Element("WeeklyRecurrenceDays").Attribute("Sunday")
                        };
                }
            }
            catch (Exception exc)
            {
                LoggerService.GetLogger().Error("[ScheduledEvent][ScheduledEvent] Error {0} ", exc.ToString());
                throw;
            }
        }

        public ScheduledEvent(CTimedEvent cTimedEvt)
        {
            _ID = cTimedEvt.ID;
            _name = cTimedEvt.Name;
            _description = cTimedEvt.Description;
            _eventType = (EScheduledEventType)cTimedEvt.EventType;
            _weeklyRecurrence = (Int32)cTimedEvt.WeeklyRecurrence;
            _monthlyRecurrence = (EMonthlyRecurrenceType)cTimedEvt.MonthlyRecurrenceType;
            _hasExpirationTime = cTimedEvt.HasExpirationTime;
            _weekDayRecurrence = new List<Boolean>();
            // parse out the start and end times into DateTime object
            String mth = String.Empty, day = String.Empty, yr = String.Empty;
            Int32 i = 0;
            // StartDate is read as month, day and year separated by '/'; a date with fewer than
            // two slashes runs past the end and throws. For "07/04/2023" mth is "07", day is "04"
            // and yr is "2023".
            for (i = 0; cTimedEvt.StartDate[i] != '/';)
            {
                mth += cTimedEvt.StartDate[i++];
            }
            ++i;
            for (; cTimedEvt.StartDate[i] != '/';)
            {
                day += cTimedEvt.StartDate[i++];
            }
            i++;
            for (; i < cTimedEvt.StartDate.Length; /* empty */)
            {
                yr += cTimedEvt.StartDate[i++];
            }
            // StartTime packs the hour in the high byte and the minute in the low byte, so 0x0E1E
            // gives 14:30. Seconds are always zero.
            _startDateTime = new DateTime((Int32)Convert.ToInt16(yr),
                                          (Int32)Convert.ToInt16(mth),
                                          (Int32)Convert.ToInt16(day),
                                          (cTimedEvt.StartTime >> 8) & 0x00ff,
                                          (cTimedEvt.StartTime & 0x00ff),
                                          0);
            // same for ending
            if (_hasExpirationTime)
            {
                mth = day = yr = String.Empty;
                for (i = 0; cTimedEvt.EndDate[i] != '/';)
                {
                    mth += cTimedEvt.EndDate[i++];
                }
                ++i;
                for (; cTimedEvt.EndDate[i] != '/';)
                {
                    day += cTimedEvt.EndDate[i++];
                }
                i++;
                for (; i < cTimedEvt.EndDate.Length; /* empty */)
                {
                    yr += cTimedEvt.EndDate[i++];
                }
                _endDateTime = new DateTime((Int32)Convert.ToInt16(yr),
                                            (Int32)Convert.ToInt16(mth),
                                            (Int32)Convert.ToInt16(day),
                                            (cTimedEvt.EndTime >> 8) & 0x00ff,
                                            (cTimedEvt.EndTime & 0x00ff),
                                            0);
            }
            else
            {
                // Without an expiration the device sends no usable end date, so the end time is
                // set to the current local time.
                _endDateTime = DateTime.Now;
            }
            // take apart the weekday recurrence bits
            if (0 != cTimedEvt.WeekdayRecurrence)
            {
                // Bit 6 is Monday and bit 0 is Sunday, so the list fills in Monday-to-Sunday
                // order. 0x41 gives Monday and Sunday set.
                Int32 shift = 6;
                for (Int32 j = 0; j < 7; j++)
                {
                    Boolean day_active = false;
                    day_active = ((cTimedEvt.WeekdayRecurrence >> (shift--) & 0x01) == 1);
                    _weekDayRecurrence.Add(day_active);
                }
            }
            else
            {
                _weekDayRecurrence = null;
            }
        }

        /// <summary>
        /// Unique identifier for this timed event
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Description of the event
        /// </summary>
        public String Description
        {
            get
            {
                return _description;
            }
            set
            {
                // Null or whitespace is stored as String.Empty, so the getter never returns null
                // through this setter.
                if (String.IsNullOrWhiteSpace(value))
                {
                    _description = String.Empty;
                }
                else
                {
                    _description = value;
                }
            }
        }

        /// <summary>
        /// Name of the event
        /// </summary>
        public String Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// The start date of an event
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return _startDateTime;
            }
            set
            {
                _startDateTime = value;
            }
        }

        /// <summary>
        /// The end date of an event
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                return _endDateTime;
            }
            set
            {
                _endDateTime = value;
            }
        }

        /// <summary>
        /// The type of the event
        /// </summary>
        public EScheduledEventType EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                _eventType = value;
            }
        }

        /// <summary>
        /// A non-negative value indicating the number of weeks between recurrences.
        ///	0 => every week.
        /// </summary>
        public Int32 WeeklyRecurrence
        {
            get
            {
                return _weeklyRecurrence;
            }
            set
            {
                _weeklyRecurrence = value;
            }
        }

        /// <summary>
        /// If the eventType is SCHEDULED_EVENT_TYPE__WEEKLY, the weekDayRecurrence member indicates on which days
        /// of the week the event will recur.  If the bit is set, it indicates that the event will be enabled and
        /// disabled on that day of the week.
        /// </summary>
        public List<Boolean> WeeklyRecurrenceDays
        {
            get
            {
                return _weekDayRecurrence;
            }
            set
            {
                _weekDayRecurrence = value;
            }
        }

        /// <summary>
        /// If the event type is SCHEDULED_EVENT_TYPE__MONTHLY, this field indicates the type of recurrence within
        /// a given month.  Events can recur weekly, once a month or twice a month.  The wpifl acronom refers to
        /// first week, second week, third week, fourth week, and last week.  wpiflOne refers to the first recurrence,
        /// wpiflTwo refers to the second recurrence and wpiflBoth refers to both.  For example, if the recurrence type
        /// is wpiflFirstTwo, this means that the event will occur during the first and second week of the month.
        /// </summary>
        public EMonthlyRecurrenceType MonthlyRecurrence
        {
            get
            {
                return _monthlyRecurrence;
            }
            set
            {
                _monthlyRecurrence = value;
            }
        }

        /// <summary>
        /// Indicates if this event has a time after which no event should occur.  If this is set to false, the dateEnd field is not valid.
        /// </summary>
        public Boolean HasExpirationTime
        {
            get
            {
                return _hasExpirationTime;
            }
            set
            {
                _hasExpirationTime = value;
            }
        }

        /// <summary>
        /// Adapting our ScheduledEvent to the RMR protocol
        /// </summary>
        /// <returns></returns>
        internal CTimedEvent GetRmrObject()
        {
            CTimedEvent rmr_object = new CTimedEvent
            {
                ID = _ID,
                Name = _name,
                Description = _description,
            };

            // The hour goes into the high byte and the minute into the low byte, the reverse of
            // the unpacking in the CTimedEvent constructor. 14:30 becomes 0x0E1E.
            UInt32 time = 0;
            // covert the startTime from DateTime object to 16bit scheme
            time = (UInt32)(_startDateTime.Hour << 8);
            time |= (UInt32)_startDateTime.Minute;
            rmr_object.StartTime = (UInt16)time;

            // covert the endTime from DateTime object to 16bit scheme
            time = 0;
            // With no expiration the end time is sent as zero and the end date as an empty string.
            if (_hasExpirationTime)
            {
                time = (UInt32)(_endDateTime.Hour << 8);
                time |= (UInt32)_endDateTime.Minute;
            }
            rmr_object.EndTime = (UInt16)time;
            // covert the date to the Utah expected format MM/DD/YYYY
            IFormatProvider format = new CultureInfo("en-US", true);
            String[] dt_format = _startDateTime.GetDateTimeFormats('d', format);
            rmr_object.StartDate = dt_format[0];
            if (_hasExpirationTime)
            {
                dt_format = _endDateTime.GetDateTimeFormats('d', format);
                rmr_object.EndDate = dt_format[0];
            }
            else
            {
                rmr_object.EndDate = "";
            }
            rmr_object.EventType = (UInt16)_eventType;
            // The cast to Byte keeps only the low eight bits, so weekly recurrence values above
            // 255 wrap.
            rmr_object.WeeklyRecurrence = (Byte)_weeklyRecurrence;
            rmr_object.MonthlyRecurrenceType = (UInt16)_monthlyRecurrence;
            rmr_object.HasExpirationTime = _hasExpirationTime;
            // generate a weekday recurrence word
            Int32 bits = 0;
            // Each list entry is set in turn from bit 6 down to bit 0, so entry 0 (Monday) is bit
            // 6. Entries past the seventh give negative shifts, and the resulting bits are lost in
            // the Byte cast.
            Int32 shift = 6;
            if (null != _weekDayRecurrence)
            {
                foreach (Boolean dayActive in _weekDayRecurrence)
                {
                    if (dayActive)
                    {
                        // set the right bit to form our weekday recurrence word
                        bits |= (0x01 << shift);
                    }
                    shift--;
                }
            }
            rmr_object.WeekdayRecurrence = (Byte)bits;
            return rmr_object;
        }

    } // class
}
