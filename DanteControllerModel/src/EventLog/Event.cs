using System;

namespace DanteController.Model.EventLog
{
    /// <summary>
    /// One entry of the event log: when it happened, its kind, the device it concerns and what
    /// happened. Clock-status events can be cleared apart from the others.
    /// </summary>
    public class Event
    {
        public Event()
        {
            Timestamp = DateTime.Now;
        }

        public DateTime Timestamp { get; set; }

        public EventType Type { get; set; }

        public String DeviceName { get; set; }

        public String Description { get; set; }

        public bool IsClockStatusEvent { get; set; }
    }
}
