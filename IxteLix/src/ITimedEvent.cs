/*
 * Declares the contract for one scheduled event. It holds the event's timing, recurrence and
 * naming fields, along with the check, reset, compare, copy and payload conversion members shared
 * by the settings records here. A payload is read out through GetPayloadData's out parameter and
 * its bool result. It is read in through SetPayloadData, whose copy flag defaults to false and
 * whose notification flag defaults to true.
 */
using static IxteLix.C1Packet;
using System.ComponentModel;
using IxteLix;

namespace IxteLix
{
    public partial interface ITimedEvent
    {
        /// <summary>
        /// Scheduled event. Start and end times are ushorts, while start and end dates are strings.
        /// HasValidData is settable separately from IsValid.
        /// </summary>
        bool HasValidData { get; set; }
        uint ID { get; set; }
        ushort EndTime { get; set; }
        ushort StartTime { get; set; }
        /// <summary>
        /// NumberOccurrences and RepeatCount are bytes, so each is capped at 255.
        /// </summary>
        byte NumberOccurrences { get; set; }
        byte RepeatCount { get; set; }
        string StartDate { get; set; }
        string EndDate { get; set; }
        string Description { get; set; }
        ushort EventType { get; set; }
        byte WeekdayRecurrence { get; set; }
        ushort MonthlyRecurrenceType { get; set; }
        bool HasExpirationTime { get; set; }
        string Name { get; set; }
        byte WeeklyRecurrence { get; set; }
        CLocationID LocationID { get; set; }
        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);
        int GetHashCode();
        bool GetPayloadData(out SPayload payload);
        bool SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true);
        void SetValues(CTimedEvent timedevent);
    }
}
